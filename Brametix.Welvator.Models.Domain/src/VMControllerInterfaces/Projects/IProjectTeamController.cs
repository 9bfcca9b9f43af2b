using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;
using Project = Brametix.Welvator.Models.Domain.Entities.Projects.Project;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    // Project Team Methods
    public interface IProjectTeamController  : IUnknown
    {
        /// <summary>
        /// Gets the name, description, startdate (supplied) and at WelvatorDto objects for a single project
        /// </summary>
        /// <param name="projectID"></param>
        /// <returns></returns>
        ProjectTeamViewModel GetProjectTeamView(ElvabexID projectID, bool onlyShowCurrentStage);
        /// <summary>
        /// Updates the project and its Team Members, Deliverables and Activities
        /// </summary>
        /// <param name="project">The new project details</param>
        /// <param name="projectMembers">List of Project Members to update - including ones being removed</param>
        /// <param name="deliverables">List of Project Deliverables to update - including ones being removed</param>
        /// <param name="activities">List of Project Activities to update - including ones being removed</param>
        void UpdateProjectTeam(Project project, List<ProjectMember> projectMembers, List<ProjectGatekeeper> gatekeepers,
                                       List<Deliverable> deliverables, List<ProjectActivity> activities);

        /// <summary>
        /// Gets a Preset team by ID.
        /// </summary>
        /// <param name="teamID">ID of team to retrieve</param>
        /// <returns></returns>
        ProjectTeamViewModel.PresetTeamViewModel GetPresetTeamMembers(int teamID);
    }
}
