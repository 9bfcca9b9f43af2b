using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Workflows
{
    /// <summary>
    /// Workflows service provides interface to manage our workflows.
    /// </summary>
    public interface IWorkflowsService : IMsd, IUnknown
    {
        /// <summary>
        /// Returns all workflows.
        /// </summary>
        /// <returns>List of Workflows</returns>
        List<Workflow> GetWorkflows();

        /// <summary>
        /// Returns a single workflow by id.
        /// </summary>
        /// <param name="workflowID">ID of the workflow</param>
        /// <returns>A workflow instance</returns>
        Workflow GetWorkflow(int workflowID);

        /// <summary>
        /// Updates workflows actions.
        /// </summary>
        /// <param name="workflowActions">List of workflow actions</param>
        void UpdateWorkflowActions(List<WorkflowAction> workflowActions);
    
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
        /// Returns a list of searchers filtered by the search term AND optional paging, sorting and count filters.
        /// </summary>
        /// <param name="pageIndex">the index of the page to be returned (optional)</param>
        /// <param name="pageSize">the size of the page used for paging (optional)</param>
        /// <param name="gridSortExpression">the primary sort column name (optional)</param>
        /// <param name="gridSortDirection">ASC or DESC to specifiy the sort direction (optional)</param>
        /// <param name="filterInActive">The flag to filter the results for Inactive Workflows</param>
        /// <param name="count">the total count of the items; used to determine the paging success (optional)</param>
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
        /// Gets project currently running workflow of the project
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        Workflow GetProjectWorkflowRunning(int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Gets project currently working workflow of the project
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        Workflow GetProjectWorkflowWorking(int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Starts project workflow
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        void StartProjectWorkflow(int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Stops project workflow
        /// </summary>
        /// <param name="objectTypeID">object type id - e.g. Project-0, Stage Type, or Hard Gate Type</param>
        /// <param name="objectID">Id to distinguish an object within a specific object type</param>
        void StopProjectWorkflow(int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Updates project workflow action in running status
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        /// <param name="workflow">Project's Workflow instance</param>
        void UpdateProjectWorkflowActionRunning(int objectTypeID, ElvabexID objectID, Workflow workflow);

        /// <summary>
        /// Updates project workflow action in working status
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        /// <param name="workflow">Project's Workflow instance</param>
        void UpdateProjectWorkflowActionWorking(int objectTypeID, ElvabexID objectID, Workflow workflow);

        /// <summary>
        /// Accepts project's workflow action.
        /// </summary>
        /// <param name="objectTypeID">object type ID.</param>
        /// <param name="objectID">project ID.</param>
        /// <param name="actionID">The id of action in the workflow.</param>
        /// <param name="comments">Comments for the resolution of currently running action.</param>
        /// <param name="reauthenticated">indicates reauthentication.</param>
        void AcceptProjectWorkflowAction(int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);

        /// <summary>
        /// DeclineToReview project's workflow action.
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        /// <param name="actionID">The id of action in the workflow.</param>
        /// <param name="comments">Comments for the resolution of currently running action.</param>
        /// <param name="reauthenticated">Indicates reauthentication.</param>
        void DeclineToReviewProjectWorkflowAction(int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);

        /// <summary>
        /// Manually Skip project's workflow action.
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        /// <param name="actionID">The id of action in the workflow.</param>
        void ManuallySkipProjectWorkflowAction(int objectTypeID, ElvabexID objectID, int actionID);

        /// <summary>
        /// RejectAndContinue project's workflow action.
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        /// <param name="actionID">The id of action in the workflow.</param>
        /// <param name="comments">Comments for the resolution of currently running action.</param>
        /// <param name="reauthenticated">Indicates reauthentication.</param>
        void RejectAndContinueProjectWorkflowAction(int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);

        /// <summary>
        /// RejectToRank project's workflow action.
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        /// <param name="actionID">The id of action in the workflow.</param>
        /// <param name="comments">Comments for the resolution of currently running action.</param>
        /// <param name="rejectToRank">The rank number.</param>
        /// <param name="reauthenticated">Indicates reauthentication.</param>
        void RejectToRankProjectWorkflowAction(int objectTypeID, ElvabexID objectID, int actionID, string comments, int rejectToRank, bool reauthenticated);

        /// <summary>
        /// RejectToSingleAction project's workflow action.
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        /// <param name="actionID">The id of action in the workflow.</param>
        /// <param name="comments">Comments for the resolution of currently running action.</param>
        /// <param name="rejectToAction">Action id.</param>
        /// <param name="reauthenticated">Indicates reauthentication.</param>
        void RejectToSingleActionProjectWorkflowAction(int objectTypeID, ElvabexID objectID, int actionID, string comments, ElvabexID rejectToAction, bool reauthenticated);

        /// <summary>
        /// RejectCancel project's workflow action.
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        /// <param name="actionID">The id of action in the workflow.</param>
        /// <param name="comments">Comments for the resolution of currently running action.</param>
        /// <param name="reauthenticated">Indicates reauthentication.</param>
        void RejectCancelProjectWorkflowAction(int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);

        /// <summary>
        /// Gets workflow history by its ids.
        /// </summary>
        /// <param name="historyIds">History ids.</param>
        IEnumerable<WorkflowHistory> GetHistory(IEnumerable<int> historyIds);

        /// <summary>
        /// Gets Workflow action history by historyID
        /// </summary>
        /// <param name="historyID">The id of history record</param>
        WorkflowHistory GetWorkflowActionHistory(int historyID);

        /// <summary>
        /// Gets Workflow history of a project
        /// </summary>
        /// <param name="objectTypeID">Object type id (i.e. project type id or a stage type id)</param>
        /// <param name="objectID">Object id (i.e project id or a stage id)</param>
        List<WorkflowHistory> GetWorkflowHistory(int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Gets action IDs which are active for the current user or by some delegate of the current user
        /// </summary>
        /// <param name="userId">Current user Id</param>
        IEnumerable<int> GetActionsRunningIds(int userId);
        
        /// <summary>
        /// Gets history ids of the workflow history taken by the user.
        /// </summary>
        /// <param name="userID">User id</param>
        /// <returns>List of workflow history ids</returns>
        IEnumerable<int> GetHistoryIdsByTakenBy(int userID);
        
        /// <summary>
        /// Gets running actions for a specified identifiers.
        /// </summary>
        /// <param name="actionIds">List of action ids.</param>
        IEnumerable<WorkflowAction> GetActionsRunning(IEnumerable<int> actionIds);
    }
}
