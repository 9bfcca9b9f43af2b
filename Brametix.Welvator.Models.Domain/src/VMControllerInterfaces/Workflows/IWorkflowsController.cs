using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Workflows
{
    /// <summary>
    /// Workflow controller for all views of workflows
    /// </summary>
    public interface IWorkflowsController : IUnknown
    {
        /// <summary>
        /// Gets the workflows with the project action count.
        /// </summary>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="gridSortExpression">The grid sort expression.</param>
        /// <param name="gridSortDirection">The grid sort direction.</param>
        /// <param name="filterInActive">If set to <c>true</c> filter in active.</param>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        List<Workflow> GetWorkflowsWithPaging(int pageIndex, int pageSize, string gridSortExpression, string gridSortDirection, bool filterInActive, ref int count);
    }
}
