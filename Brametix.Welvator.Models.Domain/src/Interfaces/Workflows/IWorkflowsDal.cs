using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Workflows
{
    /// <summary>
    /// This dal interface defines a contract to be followed by any data access layer for Workflows Manager
    /// </summary>
    public interface IWorkflowsDal : IDal, IUnknown
    {
        /// <summary>
        /// Returns list of workflows.
        /// </summary>
        /// <returns>The list of all Workflows</returns>
        List<Workflow> GetWorkflows();

        /// <summary>
        /// Adds a workflow action
        /// </summary>
        /// <param name="workflowAction">Workflow action to be added</param>
        void AddWorkflowAction(WorkflowAction workflowAction);

        /// <summary>
        /// Deletes a workflow action
        /// </summary>
        /// <param name="actionID">Action ID to be deleted</param>
        void DeleteWorkflowAction(int actionID);

        /// <summary>
        /// Get workflow actions for a specified workflow template
        /// </summary>
        /// <param name="workflowID">Workflow ID</param>
        /// <returns>List of Workflow Action</returns>
        List<WorkflowAction> GetWorkflowActions(int workflowID);

        /// <summary>
        /// Updates workflow action
        /// </summary>
        /// <param name="workflowAction">Workflow action to be updated</param>
        void UpdateWorkflowAction(WorkflowAction workflowAction);

        /// <summary>
        /// Adds a workflow
        /// </summary>
        /// <param name="workflow">Workflow to be added</param>
        int AddWorkflow(Workflow workflow);

        /// <summary>
        /// Deletes a workflow
        /// </summary>
        /// <param name="workflowID">Workflow ID to be deleted</param>
        void DeleteWorkflow(int workflowID);

        /// <summary>
        /// Gets details for a specified workflow.
        /// </summary>
        /// <param name="workflowID">Workflow ID</param>
        /// <returns>Specified Workflow details</returns>
        Workflow GetWorkflowDetails(int workflowID);

        /// <summary>
        /// Returns a list of items based on supplied paging, filtering and sorting info.
        /// </summary>
        /// <param name="pageIndex">the index of the page to be returned</param>
        /// <param name="pageSize">the size of the page used for paging</param>
        /// <param name="gridSortExpression">the primary sort column name</param>
        /// <param name="gridSortDirection">ASC or DESC to specifiy the sort direction</param>
        /// <param name="filterInActive">The flag to filter the results for Inactive Workflows</param>
        /// <param name="count">the total count of the items; used to determine the paging success</param>
        /// <returns>A filtered collection of items</returns>
        [System.Obsolete]
        List<Workflow> GetWorkflowsWithPaging(int pageIndex, int pageSize, string gridSortExpression, string gridSortDirection, bool filterInActive, ref int count);

        /// <summary>
        /// Updates workflow
        /// </summary>
        /// <param name="workflow">Workflow to be updated</param>
        void UpdateWorkflowDetails(Workflow workflow);

        /// <summary>
        /// Update adhoc workflow in the database for the specified stage or gate
        /// </summary>
        /// <param name="objectId">object id - e.g. Gate ID or Stage ID</param>
        /// <param name="objectTypeId">object type id - e.g. Hard Gate ID or Stage ID</param>
        /// <param name="workflowId">workflow id</param>
        void UpdateProjectAdhocWorkflow(int objectId, int objectTypeId, int workflowId);

        /// <summary>
        /// Delete adhoc workflow in the database for the specified stage or gate
        /// </summary>
        /// <param name="objectId">object id - e.g. Gate ID or Stage ID</param>
        /// <param name="objectTypeId">object type id - e.g. Hard Gate ID or Stage ID</param>
        void DeleteProjectWorkflowActions(int objectId, int objectTypeId);

        /// <summary>
        /// Gets project running workflow
        /// </summary>
        /// <param name="objectTypeID">object type ID</param>
        /// <param name="objectID">object ID</param>
        /// <returns>The running <see cref="Workflow"/></returns>
        Workflow GetProjectWorkflowRunning(int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Gets project working workflow
        /// </summary>
        /// <param name="objectTypeID">object type ID</param>
        /// <param name="objectID">object ID</param>
        /// <returns>The working <see cref="Workflow"/></returns>
        Workflow GetProjectWorkflowWorking(int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Starts project workflow
        /// </summary>
        /// <param name="objectTypeID">object type ID</param>
        /// <param name="objectID">object ID</param>
        void StartProjectWorkflow(int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Updates project workflow action in running status
        /// </summary>
        /// <param name="objectTypeID">object type ID</param>
        /// <param name="objectID">object ID</param>
        /// <param name="action">workflow action to be updated</param>
        void UpdateProjectWorkflowActionRunning(int objectTypeID, ElvabexID objectID, WorkflowAction action);

        /// <summary>
        /// Updates project workflow action in working status
        /// </summary>
        /// <param name="objectTypeID">object type ID</param>
        /// <param name="objectID">object ID</param>
        /// <param name="action">workflow action to be updated</param>
        void UpdateProjectWorkflowActionWorking(int objectTypeID, ElvabexID objectID, WorkflowAction action);

        /// <summary>
        /// Processes the action resolution of the specified action in specified project.
        /// This realizes logic based on the action state and so on.
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        /// <param name="workflowAction">Action id.</param>
        /// <param name="comments">Comments.</param>
        /// <param name="reauthenticated">Reauthenticated.</param>
        /// <param name="actionState">Action resolution state.</param>
        /// <param name="continueToNext">The flag to indicate if continue to next action, used for NO Action</param>
        void ProcessWorkflowAction(int objectTypeID, ElvabexID objectID, int workflowAction, string comments, bool reauthenticated, int actionState, bool continueToNext);

        /// <summary>
        /// Stops project workflow
        /// </summary>
        /// <param name="objectTypeID">object type ID</param>
        /// <param name="objectID">object ID</param>
        /// <param name="workflowState">workflow state</param>
        void StopProjectWorkflow(int objectTypeID, ElvabexID objectID, int workflowState);

        /// <summary>
        /// Gets workflow history by its ids.
        /// </summary>
        /// <param name="historyIds">History ids.</param>
        IEnumerable<Entities.Workflows.WorkflowHistory> GetHistory(IEnumerable<int> historyIds);

        /// <summary>
        /// Gets history ids of the workflow history taken by the user.
        /// </summary>
        /// <param name="userID">User id</param>
        /// <returns>List of workflow history ids</returns>
        IEnumerable<int> GetHistoryIdsByTakenBy(int userID);

        /// <summary>
        /// Gets documents of the specified workflow history.
        /// </summary>
        /// <param name="historyID">History ID.</param>
        /// <returns>List of documents.</returns>
        List<DocumentVersion> GetWorkflowHistoryDocuments(int historyID);

        /// <summary>
        /// Gets Workflow action history by historyID
        /// </summary>
        /// <param name="historyID">The id of history record</param>
        Entities.Workflows.WorkflowHistory GetWorkflowActionHistory(int historyID);

        /// <summary>
        /// Gets Workflow history for a project
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        List<Entities.Workflows.WorkflowHistory> GetWorkflowHistory(int objectTypeID, ElvabexID objectID);
        
        /// <summary>
        /// Gets action IDs which are active for the current user or by some delegate of the current user
        /// </summary>
        /// <param name="userId">Current user Id</param>
        IEnumerable<int> GetActionsRunningIds(int userId);

        /// <summary>
        /// Gets running actions for a specified identifiers.
        /// </summary>
        /// <param name="actionIds">List of action ids.</param>
        IEnumerable<WorkflowAction> GetActionsRunning(IEnumerable<int> actionIds);
    }
}
