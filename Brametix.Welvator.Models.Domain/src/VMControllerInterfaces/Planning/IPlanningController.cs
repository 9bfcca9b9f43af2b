using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Planning;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Planning
{
    /// <summary>
    /// Controller contract for planning projects. AddProject returns the new project's int ID.
    /// GetMetrics and GetMatrices accept either planning or normal project class system names, and
    /// GetMetrics removes any metric that the current user's security profiles do not permit.
    /// </summary>
    public interface IPlanningController : IUnknown
    {
        /// <summary>
        /// Creates a new planning project
        /// </summary>
        /// <param name="project">the project to create</param>
        int AddProject(PlanningProject project);

        /// <summary>
        /// Updates an existing planning project
        /// </summary>
        /// <param name="project">the project to update</param>
        void UpdateProject(PlanningProject project);

        /// <summary>
        /// Deletes an existing planning project
        /// </summary>
        /// <param name="id">deletes the planning project with the given ID</param>
        void DeleteProject(int id);

        /// <summary>
        /// Returns a collection of metrics for given class system names (could be planning or normal project class system).
        /// Checks if user have security profile derived security metric permissions and removes metrics that user cannot access from list.
        /// </summary>
        /// <param name="classSystemNames">list of class systems to get metrics for</param>
        List<Metric> GetMetrics(IEnumerable<string> classSystemNames);

        /// <summary>
        /// Returns a list of just the displayed values for list queries.
        /// </summary>
        /// <param name="request">query definition</param>
        /// <param name="returnAllRows">boolean indicating whether all rows should be returned</param>
        /// <returns>list of displayed rows</returns>
        ListQueryResponse GetQueryListValues(ListQueryRequest request, bool returnAllRows);

        /// <summary>
        /// Gets all Matrices for given class system names (could be planning or normal project class system).
        /// </summary>
        /// <param name="classSystemNames">list of class systems to get metrics for</param>
        List<Matrix> GetMatrices(IEnumerable<string> classSystemNames);
    }
}
