using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Workflows
{
    /// <summary>
    /// VMController for the WorkflowSteps page
    /// </summary>
    public interface IWorkflowStepsController : IUnknown
    {
        /// <summary>
        /// Gets the workflow view (for Steps page)
        /// </summary>
        /// <param name="workflowID">The workflow ID.</param>
        /// <returns></returns>
        Workflow GetWorkflow(int workflowID);

        /// <summary>
        /// Updates the specified workflow.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        void UpdateWorkflow(Workflow workflow);
    }
}
