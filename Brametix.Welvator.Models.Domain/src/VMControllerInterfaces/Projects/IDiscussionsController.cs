using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// Controller contract for project discussions. A workflow is located by object type, object ID
    /// and action status together, so all three are needed to identify one workflow.
    /// </summary>
    public interface IDiscussionsController : IUnknown
    {
        /// <summary>
        /// Gets the workflow for a specific action (object id + status).
        /// </summary>
        /// <param name="objectTypeID">identifies the object type</param>
        /// <param name="objectID">identifies object on which the action occurs</param>
        /// <param name="status">identifies action status</param>
        Workflow GetProjectWorkflow(int objectTypeID, ElvabexID objectID, int status);
    }
}
