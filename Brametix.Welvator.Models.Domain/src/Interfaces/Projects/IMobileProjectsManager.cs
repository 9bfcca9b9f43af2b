using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects
{
    /// <summary>
    /// Domain Level n-tier interface for the mobile projects manager
    /// </summary>
    public interface IMobileProjectsManager : IMsd, IUnknown
    {
        /// <summary>
        /// Retrieves permissions for a project.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <returns>Project permissions.</returns>
        MobileProjectPermissions GetProjectPermissions(ElvabexID projectID);

        /// <summary>
        /// Checks if a discussion can be created.
        /// </summary>
        /// <param name="projectId">Project Id</param>
        /// <returns>True if discussion can be created, false if not.</returns>
        bool CanCreateDiscussion(int projectId);
    }
}
