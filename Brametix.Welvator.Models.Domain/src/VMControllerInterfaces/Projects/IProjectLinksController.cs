using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;
using Brametix.Welvator.Models.Domain.Entities.Projects;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// The VM Controller for the various Project Portfolio Dialogs.
    /// </summary>
    public interface IProjectLinksController : IUnknown
    {
        /// <summary>
        /// Gets the project link dependency types.
        /// </summary>
        /// <returns>All project link dependency types.</returns>
        IEnumerable<ProjectLinkDependencyType> GetProjectLinkDependencyTypes();

        /// <summary>
        /// Gets the ProjectLinksViewModel.
        /// </summary>
        /// <param name="projectLinkID">
        /// ProjectLink ID to set as selected (initial). Null to not select a ProjectLink.
        /// </param>
        /// <returns></returns>
        ProjectLinksViewModel GetProjectLinksViewModel(int? projectLinkID);
    }
}
