/*
 * Holds the state for editing a preset team on one project: the selected and available teams, the
 * access nodes, three inclusion flags, the selected nodes as a single string, and a list of int
 * node markers that cannot be edited.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    public class PresetTeamViewModel
    {
        public PresetTeam SelectedTeam { get; set; }
        public List<PresetTeam> AvailableTeams { get; set; }
        public List<AccessNode> Nodes { get; set; }
        public bool IncludeProjectTeam { get; set; }
        public bool IncludeGatekeepers { get; set; }
        public bool IncludeWorkflowActionOwners { get; set; }

        public string SelectedNodes { get; set; }
        public int ProjectId { get; set; }

        public List<int> UnEditableNodes { get; set; }
    }
}
