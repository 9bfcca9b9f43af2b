using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Workflows
{
    /// <summary>
    /// Controller for the configure workflow (Step 1) details
    /// </summary>
    public interface IWorkflowDetailsController : IUnknown
    {
        /// <summary>
        /// Gets the workflow details for a given workflow
        /// </summary>
        /// <param name="workflowID">The workflow ID.</param>
        /// <returns></returns>
        Workflow GetWorkflowDetails(int workflowID);

        /// <summary>
        /// Adds the specified workflow.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        /// <returns></returns>
        int AddWorkflow(Workflow workflow);

        /// <summary>
        /// Deletes the workflow.
        /// </summary>
        /// <param name="workflowID">The workflow ID.</param>
        void DeleteWorkflow(int workflowID);

        /// <summary>
        /// Updates the workflow details (name, description, active) only, to the database.
        /// </summary>
        /// <param name="workflow">The workflow, with new details</param>
        void UpdateWorkflowDetails(Workflow workflow);
    }
}
