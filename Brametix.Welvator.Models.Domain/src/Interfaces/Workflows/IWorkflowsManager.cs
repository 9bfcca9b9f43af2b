using System;
using System.Collections.Generic;
using System.Data;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Workflows
{
    /// <summary>
    /// Workflows Manager provides interface to manage our workflows.
    /// </summary>
    public interface IWorkflowsManager : IMsd, IUnknown
    {
        /// <summary>
        /// Returns whether workflow mode is enabled
        /// </summary>
        /// <returns>Whether workflow mode is enabled</returns>
        bool IsWorkflowEnabled();

        /// <summary>
        /// Returns all workflows.
        /// </summary>
        /// <returns>list of workflows</returns>
        List<Workflow> GetWorkflows();

        /// <summary>
        /// Returns a single workflow by id.
        /// </summary>
        /// <param name="workflowID">ID of the workflow</param>
        /// <returns>workflow object</returns>
        Workflow GetWorkflow(int workflowID);

        /// <summary>
        /// Updates workflow.
        /// </summary>
        /// <param name="workflow">Workflow</param>
        void UpdateWorkflow(Workflow workflow);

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
        [Obsolete]
        List<Workflow> GetWorkflowsWithPaging(int pageIndex, int pageSize, string gridSortExpression, string gridSortDirection, bool filterInActive, ref int count);

        /// <summary>
        /// Updates workflow
        /// </summary>
        /// <param name="workflow">Workflow to be updated</param>
        void UpdateWorkflowDetails(Workflow workflow);

        /// <summary>
        /// Checks if requestor is currently the owner of the project's Active workflow
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <param name="requestorID">User ID</param>
        /// <returns>Result from IsActiveWorkflowOwner stored procedure</returns>
        bool CheckIsActiveWorkflowOwner(int projectID, ElvabexID requestorID);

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
        /// Gets project currently running workflow, otherwise gets project initial workflow template
        /// </summary>
        /// <param name="objectTypeID">object type id - e.g. Project-0, Stage Type, or Hard Gate Type</param>
        /// <param name="objectID">Id to distinguish an object within a specific object type</param>
        /// <param name="status">status of the workflow: INIT / Runing / Working</param>
        /// <returns>Workflow currently running</returns>
        Workflow GetProjectWorkflow(int objectTypeID, ElvabexID objectID, int status);

        /// <summary>
        /// Starts project workflow
        /// </summary>
        /// <param name="projectId">Project ID</param>
        /// <param name="objectTypeID">object type id - e.g. Project-0, Stage Type, or Hard Gate Type</param>
        /// <param name="objectID">Id to distinguish an object within a specific object type</param>
        void StartProjectWorkflow(int projectId, int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Stops project running workflow
        /// </summary>
        /// <param name="projectId">Project ID</param>
        /// <param name="objectTypeID">object type id - e.g. Project-0, Stage Type, or Hard Gate Type</param>
        /// <param name="objectID">Id to distinguish an object within a specific object type</param>
        void StopProjectWorkflow(int projectId, int objectTypeID, ElvabexID objectID);

        /// <summary>
        /// Updates project workflow action
        /// </summary>
        /// <param name="objectTypeID">Object type Id</param>
        /// <param name="objectID">Object type Id</param>
        /// <param name="workflow">Workflow to be updated</param>
        /// <param name="status">Workflow status INIT / Running / Working</param>
        void UpdateProjectWorkflowAction(int objectTypeID, ElvabexID objectID, Workflow workflow, int status);

        /// <summary>
        /// Gets action ids  which are active for the current user
        /// </summary>
        /// <param name="userId">User Id</param>
        IEnumerable<int> GetActionsRunningIds(int userId);

        /// <summary>
        /// Gets workflow history.
        /// </summary>
        /// <param name="objectTypeID">object type ID.</param>
        /// <param name="objectID">project ID.</param>
        /// <returns>Gets history of Workflow action in a Datatable. 
        /// <see cref="WorkflowHistory"/>
        /// </returns>
        DataTable GetWorkflowHistoryDataTable(int objectTypeID, ElvabexID objectID); 
        
        /// <summary>
        /// Accepts project's workflow action.
        /// </summary>
        /// <param name="projectId">project id.</param>
        /// <param name="objectTypeID">object type ID.</param>
        /// <param name="objectID">object ID.</param>
        /// <param name="actionID">project ID.</param>
        /// <param name="comments">comments for the resolution of currently running action.</param>
        /// <param name="reauthenticated">indicates reauthentication.</param>
        void AcceptProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);

        /// <summary>
        /// DeclineToReview project's workflow action.
        /// </summary>
        /// <param name="projectId">project id.</param>
        /// <param name="objectTypeID">object type ID.</param>
        /// <param name="objectID">object ID.</param>
        /// <param name="actionID">project ID.</param>
        /// <param name="comments">comments for the resolution of currently running action.</param>
        /// <param name="reauthenticated">indicates reauthentication.</param>
        void DeclineToReviewProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);

        /// <summary>
        /// Manually Skip project's workflow action.
        /// </summary>
        /// <param name="projectId">project id.</param>
        /// <param name="objectTypeID">object type ID.</param>
        /// <param name="objectID">object ID.</param>
        /// <param name="actionID">project ID.</param>
        void ManuallySkipProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID);

        /// <summary>
        /// RejectAndContinue project's workflow action.
        /// </summary>
        /// <param name="projectId">project id.</param>
        /// <param name="objectTypeID">object type ID.</param>
        /// <param name="objectID">object ID.</param>
        /// <param name="actionID">project ID.</param>
        /// <param name="comments">comments for the resolution of currently running action.</param>
        /// <param name="reauthenticated">indicates reauthentication.</param>
        void RejectAndContinueProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);

        /// <summary>
        /// RejectCancel project's workflow action.
        /// </summary>
        /// <param name="projectId">project id.</param>
        /// <param name="objectTypeID">object type ID.</param>
        /// <param name="objectID">object ID.</param>
        /// <param name="actionID">project ID.</param>
        /// <param name="comments">comments for the resolution of currently running action.</param>
        /// <param name="reauthenticated">indicates reauthentication.</param>
        void RejectCancelProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, bool reauthenticated);
        
        /// <summary>
        /// RejectToRank project's workflow action.
        /// </summary>
        /// <param name="projectId">project id.</param>
        /// <param name="objectTypeID">object type ID.</param>
        /// <param name="objectID">object ID.</param>
        /// <param name="actionID">project ID.</param>
        /// <param name="comments">comments for the resolution of currently running action.</param>
        /// <param name="rejectToRank">rank number.</param>
        /// <param name="reauthenticated">indicates reauthentication.</param>
        void RejectToRankProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, int rejectToRank, bool reauthenticated);

        /// <summary>
        /// RejectToSingleAction project's workflow action.
        /// </summary>
        /// <param name="projectId">project id.</param>
        /// <param name="objectTypeID">object type ID.</param>
        /// <param name="objectID">object ID.</param>
        /// <param name="actionID">project ID.</param>
        /// <param name="comments">comments for the resolution of currently running action.</param>
        /// <param name="rejectToAction">action id.</param>
        /// <param name="reauthenticated">indicates reauthentication.</param>
        void RejectToSingleActionProjectWorkflowAction(int projectId, int objectTypeID, ElvabexID objectID, int actionID, string comments, ElvabexID rejectToAction, bool reauthenticated);

        /// <summary>
        /// Gets workflow history by its ids.
        /// </summary>
        /// <param name="historyIds">History ids.</param>
        IEnumerable<WorkflowHistory> GetHistory(IEnumerable<int> historyIds);

        /// <summary>
        /// Gets history ids of the workflow history taken by the user.
        /// </summary>
        /// <param name="userID">User id</param>
        /// <returns>List of workflow history ids</returns>
	    IEnumerable<int> GetHistoryIdsByTakenBy(int userID);
        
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
        /// Gets running actions for a specified identifiers.
        /// </summary>
        /// <param name="actionIds">List of action ids.</param>
        IEnumerable<WorkflowAction> GetActionsRunning(IEnumerable<int> actionIds);
    }
}
