using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Workflows
{
    #region Using

    /// <summary>
    ///     Workflows Models
    /// </summary>

    #endregion //Using

    /// <summary>
    ///     This model has access to data about workflows
    /// </summary>
    public interface IWorkflowsMSDBase : IMsd
    {
        /// <summary>
        ///     Insert A New Workflow
        /// </summary>
        /// <param name="workflow">new workflow</param>
        /// <returns>The New Workflow ID</returns>
        ElvabexID AddWorkflow(Workflow workflow);

        /// <summary>
        ///     Delete A Workflow
        /// </summary>
        /// <param name="workflowID">Workflow ID to Delete</param>
        void DeleteWorkflow(ElvabexID workflowID);

        /// <summary>
        ///     Get full Workflow object for summary page.
        /// </summary>
        /// <param name="workflowID">Workflow ID to Get</param>
        /// <returns>Full Workflow</returns>
        Workflow GetWorkflowDetails(ElvabexID workflowID);

        /// <summary>
        ///     Get Workflows List (Paged)
        /// </summary>
        /// <param name="pageIndex">Workflow page index</param>
        /// <param name="pageSize">Workflow page max size</param>
        /// <param name="filterInActive">Retrieve Inactive Workflows?</param>
        /// <param name="count">count of the number of rows</param>
        /// <param name="gridSortExpression">Sort expression</param>
        /// <param name="gridSortDirection">Sort direction</param>
        /// <returns>The List of Workflows</returns>
        List<Workflow> GetWorkflowsWithPaging(int pageIndex, int pageSize, string gridSortExpression, string gridSortDirection, bool filterInActive, ref int count);

        /// <summary>
        ///     Update Workflow Description Properties
        /// </summary>
        /// <param name="workflow">Updated Workflow</param>
        void UpdateWorkflowDetails(Workflow workflow);

        /// <summary>
        ///     This function checks if the requestor is the Active (Submitted) Workflow owner for the project.
        /// </summary>
        /// <param name="projectID">Project that is tied to the workflow from which we will gather an object id and an object type</param>
        /// <param name="requestorID">The user requesting this information</param>        
        bool CheckIsActiveWorkflowOwner(int projectID, ElvabexID requestorID);

        /// <summary>
        /// Gets Workflow History by Workflow History ID
        /// </summary>
        /// <param name="historyID">identifies the workflow history item to retrieve</param>
        WorkflowHistory GetWorkflowActionHistory(ElvabexID historyID);

        /// <summary>
        /// Gets all WorkflowHistory items for a given WorkflowActions' ObjectID & ObjectTypeID
        /// </summary>
        /// <param name="objectTypeID">identifies the object type</param>
        /// <param name="objectID">identifies the object to retrieve history for</param>
        List<WorkflowHistory> GetWorkflowHistory(int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Gets the ids of the actions on running workflows owned by the user
        /// </summary>
        IEnumerable<int> GetActionsRunningIds(int userId);

        /// <summary>
        /// Gets the actions on running workflows owned by the user
        /// </summary>
        IEnumerable<WorkflowAction> GetActionsRunning(IEnumerable<int> actionIds);
    }
}
