using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.ViewModels.ProcessModels;
using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Matrices
{
    /// <summary>
    /// Contract for loading the matrix metric filters shown for one object. A process model and a
    /// project each have their own method and view type, so the two kinds of filter are never read
    /// through a single call. Each method returns a List, so callers receive filter views in the
    /// order the implementation produces them.
    /// </summary>
    public interface IMatrixMetricFiltersController : IUnknown
    {
        /// <summary>
        /// Gets the ProcessModelMatrixFilterView for the given matrix and process model ids.
        /// </summary>
        /// <param name="processModelID">The process model ID.</param>
        /// <param name="objectTypeID">The object type ID.</param>
        /// <param name="objectID">The object ID.</param>
        /// <returns></returns>
        List<PMMatrixMetricFilterView> GetProcessModelFilterViews(int processModelID, int objectTypeID, int objectID);

        /// <summary>
        /// Gets the ProjectMatrixFilterView for the given matrix and project ids.
        /// </summary>
        /// <param name="projectID">The project ID.</param>
        /// <param name="objectTypeID">The object type ID.</param>
        /// <param name="objectID">The object ID.</param>
        /// <returns></returns>
        List<ProjectMatrixMetricFilterView> GetProjectFilterViews(int projectID, int objectTypeID, int objectID);
    }
}
