using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;
using Brametix.Welvator.Models.Domain.Entities.Legacy;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// The VM Controller for various uses of the "Assumptions Dialog".
    /// </summary>
    public interface IProjectActivityController : IUnknown
    {
        /// <summary>
        /// Gets the Activity Details view model for Activity Details Dialog.
        /// </summary>
        /// <param name="projectID">The project ID, this is required to load the attachments as they are stored using the project's file location</param>
        /// <param name="activityID">The activity's ID</param>
        ActivityDetailsViewModel GetActivityDetails(int projectID, int activityID);

        /// <summary>
        /// Deletes the specified project activity.
        /// </summary>
        /// <param name="activity">Project Activity that is selected.</param>
        void DeleteActivity(ProjectActivity activity);
    }
}
