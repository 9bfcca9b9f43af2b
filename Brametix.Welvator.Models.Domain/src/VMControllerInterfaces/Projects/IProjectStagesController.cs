using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// Interface for Logic class in the controller layer that provides business logic around project and stage links
    /// </summary>
    public interface IProjectStagesController : IUnknown
    {
        /// <summary>
        /// Populates the view model with the appropriate parameters based on the User Project ID and Phase ID
        /// </summary>
        /// <param name="projectID">Client Project ID</param>
        /// <param name="phaseID">Current Phase ID</param>
        /// <returns>A filled out view model used for display purposes on Project Stages Control</returns>
        ProjectStagesViewModel GetProjectStagesViewModel(int projectID, int phaseID);

        /// <summary>
        /// Sets the Stage lock value: lock or unlock
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="phaseID">Phase ID</param>
        /// <param name="lockState">True: Lock Stage. False: Unlock Stage</param>
        void SetStageLock(int projectID, int phaseID, bool lockState);

        /// <summary>
        /// Call's the underlying model to update the given stage.
        /// </summary>
        void UpdateStage(int projectID, int phaseID, System.Collections.Generic.IEnumerable<ProjectStagesRow> rows);
    }
}
