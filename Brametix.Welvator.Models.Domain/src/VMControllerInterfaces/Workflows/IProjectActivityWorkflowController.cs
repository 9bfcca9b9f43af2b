using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Workflows
{
    /// <summary>
    /// Controller contract for workflows that run on project activities. Each operation identifies
    /// its target by project ID, object type ID and object ID, and these must refer to the same
    /// object. Skipping an action may also update the workflow history and other actions, not just
    /// the skipped one. The deliverable controller below exposes the same operations for
    /// deliverables.
    /// </summary>
    public interface IProjectActivityWorkflowController : IUnknown
    {
        /// <summary>
        /// Gets an Activity entity for the given deliverableID
        /// </summary>
        /// <param name="deliverableID">identifies the deliverable to retrieve an entity for</param>
        ProjectActivity GetActivityWorkflow(ElvabexID deliverableID);

        /// <summary>
        /// Updates a workflow action when it is manually skipped. Also updates the workflow history and other actions if necessary.
        /// </summary>
        /// <param name="projectId">identifies the project which the action resides under</param>
        /// <param name="objectTypeID">identifies the object type</param>
        /// <param name="objectID">identifies the object the workflow is running on</param>
        /// <param name="actionID">identifies the action id</param>
        void ManuallySkipProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, ElvabexID actionID);

        /// <summary>
        /// Update Workflow Actions and add/update comments for actions if necessary.
        /// </summary>
        /// <param name="projectId">identifies the project which the action resides under</param>
        /// <param name="objectTypeID">identifies the object type</param>
        /// <param name="objectID">identifies the object the workflow is running on</param>
        /// <param name="workflow">contains the list of actions with updated attributes & comments on actions</param>
        /// <param name="status">identifies the status that was just updated</param>
        void UpdateProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, Workflow workflow, int status);

        /// <summary>
        /// Start a Project Workflow
        /// </summary>
        /// <param name="projectId">identifies the project which the action resides under</param>
        /// <param name="objectTypeID">identifies the object type</param>
        /// <param name="objectID">identifies the object the workflow is running on</param>
        void StartProjectWorkflow(int projectId, int objectTypeID, ElvabexID objectID);

        /// <summary>
        ///  Stop a Project Workflow
        /// </summary>
        /// <param name="projectId">identifies the project which the action resides under</param>
        /// <param name="objectTypeID">identifies the object type</param>
        /// <param name="objectID">identifies the object the workflow is running on</param>
        void StopProjectWorkflow(int projectId, int objectTypeID, ElvabexID objectID);
    }
}
