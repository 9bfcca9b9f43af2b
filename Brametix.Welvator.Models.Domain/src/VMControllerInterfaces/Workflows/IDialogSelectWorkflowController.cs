using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Workflows
{
    /// <summary>
    /// Controller used by DialogSelectWorkflow
    /// </summary>
    public interface IDialogSelectWorkflowController : IUnknown
    {
        /// <summary>
        /// Gets the workflows for the dialog select workflow grid with paging.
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
