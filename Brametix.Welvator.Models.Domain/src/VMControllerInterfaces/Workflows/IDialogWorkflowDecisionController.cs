using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Workflows
{
    /// <summary>
    /// Controller used by DialogWorkflowDecision
    /// </summary>
    public interface IDialogWorkflowDecisionController : IUnknown
    {
        /// <summary>
        /// Gets the project workflow.
        /// </summary>
        /// <param name="objectTypeID">The object type ID.</param>
        /// <param name="objectID">The object ID.</param>
        /// <param name="workflowStatus">The workflow status, 1 = Active, 2 = Suspended (for getting a suspended workflow)</param>
        /// <returns></returns>
        Workflow GetProjectWorkflow(int objectTypeID, ElvabexID objectID, int workflowStatus);

        /// <summary>
        /// Accepts the project workflow action.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="objectTypeID">The object type ID.</param>
        /// <param name="objectID">The object ID.</param>
        /// <param name="actionID">The action ID.</param>
        /// <param name="comments">The comments.</param>
        /// <param name="reauthenticated">if set to <c>true</c> [reauthenticated].</param>
        void AcceptProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);

        /// <summary>
        /// Declines to review project workflow action.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="objectTypeID">The object type ID.</param>
        /// <param name="objectID">The object ID.</param>
        /// <param name="actionID">The action ID.</param>
        /// <param name="comments">The comments.</param>
        /// <param name="reauthenticated">if set to <c>true</c> [reauthenticated].</param>
        void DeclineToReviewProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);

        /// <summary>
        /// Rejects and continues project workflow action.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="objectTypeID">The object type ID.</param>
        /// <param name="objectID">The object ID.</param>
        /// <param name="actionID">The action ID.</param>
        /// <param name="comments">The comments.</param>
        /// <param name="reauthenticated">if set to <c>true</c> [reauthenticated].</param>
        void RejectAndContinueProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);

        /// <summary>
        /// Rejects to rank project workflow action.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="objectTypeID">The object type ID.</param>
        /// <param name="objectID">The object ID.</param>
        /// <param name="actionID">The action ID.</param>
        /// <param name="comments">The comments.</param>
        /// <param name="rejectToRank">The reject to rank.</param>
        /// <param name="reauthenticated">if set to <c>true</c> [reauthenticated].</param>
        void RejectToRankProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, int rejectToRank, bool reauthenticated);

        /// <summary>
        /// Rejects to single action project workflow action.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="objectTypeID">The object type ID.</param>
        /// <param name="objectID">The object ID.</param>
        /// <param name="actionID">The action ID.</param>
        /// <param name="comments">The comments.</param>
        /// <param name="rejectToAction">To action.</param>
        /// <param name="reauthenticated">if set to <c>true</c> [reauthenticated].</param>
        void RejectToSingleActionProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, ElvabexID rejectToAction, bool reauthenticated);

        /// <summary>
        /// Rejects the cancel project workflow action.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="objectTypeID">The object type ID.</param>
        /// <param name="objectID">The object ID.</param>
        /// <param name="actionID">The action ID.</param>
        /// <param name="comments">The comments.</param>
        /// <param name="reauthenticated">if set to <c>true</c> [reauthenticated].</param>
        void RejectCancelProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);
    }
}
