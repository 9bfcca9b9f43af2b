using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Workflows
{
    /// <summary>
    /// Controller used by ProjectWorkflow
    /// </summary>
    public interface IProjectWorkflowController : IUnknown
    {
        /// <summary>
        /// Gets the project workflow.
        /// </summary>
        /// <param name="objectTypeId">The object type id.</param>
        /// <param name="objectId">The object id.</param>
        /// <returns></returns>
        ProjectTask GetProjectWorkflow(int objectTypeId, int objectId);

        /// <summary>
        /// Manually skips the project workflow action.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="objectTypeId">The object type id.</param>
        /// <param name="objectId">The object id.</param>
        /// <param name="actionId">The action id.</param>
        void ManuallySkipProjectWorkflowAction(int projectId, int objectTypeId, int objectId, int actionId);

        /// <summary>
        /// Updates the project workflow action.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="objectTypeId">The object type id.</param>
        /// <param name="objectId">The object id.</param>
        /// <param name="workflow">The workflow.</param>
        /// <param name="status">The status.</param>
        void UpdateProjectWorkflowAction(int projectId, int objectTypeId, int objectId, Workflow workflow, int status);

        /// <summary>
        /// Starts the project workflow.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="objectTypeId">The object type id.</param>
        /// <param name="objectId">The object id.</param>
        void StartProjectWorkflow(int projectId, int objectTypeId, int objectId);

        /// <summary>
        /// Stops the project workflow.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="objectTypeId">The object type id.</param>
        /// <param name="objectId">The object id.</param>
        void StopProjectWorkflow(int projectId, int objectTypeId, int objectId);
    }
}
