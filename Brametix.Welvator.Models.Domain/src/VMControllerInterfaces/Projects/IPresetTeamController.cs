/*
 * Loads preset teams, with or without a project ID, builds the preset team view model for a
 * project and saves changes made through that model.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    public interface IPresetTeamController : IUnknown
    {
        List<PresetTeam> LoadPresetTeam();
        void UpdatePresetTeam(PresetTeamViewModel viewModel);
        PresetTeamViewModel GetPresetTeams(int ProjectId);
        List<PresetTeam> GetLoadPresetTeams(int ProjectId);
    }
}
