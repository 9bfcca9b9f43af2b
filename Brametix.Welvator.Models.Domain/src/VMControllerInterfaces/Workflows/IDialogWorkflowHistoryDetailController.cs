using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Workflows
{
    /// <summary>
    /// Controller used by DialogWorkflowHistoryDetail
    /// </summary>
    public interface IDialogWorkflowHistoryDetailController : IUnknown
    {
        /// <summary>
        /// Gets the workflow history detail (for an action).
        /// </summary>
        /// <param name="historyID">The history ID.</param>
        /// <returns></returns>
        WorkflowHistory GetWorkflowActionHistory(int historyID);
    }
}
