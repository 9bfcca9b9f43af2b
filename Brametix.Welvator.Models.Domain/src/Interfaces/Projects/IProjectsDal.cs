using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using LinkType = Brametix.Welvator.Models.Domain.Entities.Configuration.LinkType;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects
{
  /// <summary>
  /// Handles all Project data access needs.
  /// </summary>
  public interface IProjectsDal : IDal
  {
    /// <summary>
    /// Adds new records to pending matrix calculations.
    /// </summary>
    /// <param name="projectId">Id of the project having its matrix calculations added to pending.</param>
    void AddPendingMatrixMetricCalculationsForMetadataCodes(int projectId);

    #region Project Users

    /// <summary>
    /// Adds a new people user for the project.
    /// </summary>
    /// <param name="projectId">The project id</param>
    /// <param name="teamLeaderId">The team leader user id</param>
    void AddProjectUser(int projectId, int teamLeaderId);

    /// <summary>
    /// Updates the people for the project. If it doesn't yet exist, it creates a record.
    /// </summary>
    /// <param name="projectId">The project id</param>
    /// <param name="teamLeaderId">The team leader user id</param>
    void UpdateProjectUser(int projectId, int teamLeaderId);

    /// <summary>
    /// Syncs project members if people user is changed.
    /// </summary>
    /// <param name="projectId">Id of the project with team members to sync.</param>
    /// <param name="originalOwnerId">The original project team leader. Not a nullable integer in case it needs
    /// to be synced and therefore set to database null.</param>
    /// <param name="originalFunctionId">The original project team leader's function. Not a nullable
    /// integer in case it needs to be synced and therefore set to database null.</param>
    /// <param name="ownerId">The new project team leader. Null if no team leader.</param>
    /// <param name="functionId">The new project team leader's function. Null if no team leader.</param>
    void SyncProjectMembers(int projectId, int originalOwnerId, int originalFunctionId,
      int? ownerId, int? functionId);

    #endregion Project Users

    #region Project Member/Team 

    /// <summary>
    /// Adds a new project team member permission and activity records for team member associations with a project deliverable or task.
    /// </summary>
    /// <param name="teamMember">Team Member</param>
    [Obsolete("May need a new arch method, ElvabexID is dead.")]
    ElvabexID AddProjectMember(ProjectMember teamMember);

    /// <summary>
    /// Removes activity records for team member associations with a project deliverable or task.
    /// </summary>
    /// <param name="activityId">Activity ID</param>
    void DeleteProjectActivity(int activityId);

    /// <summary>
    /// Adds a new Activity.
    /// </summary>
    /// <param name="activity">Activity</param>
    void CreateProjectActivity(Activity activity);

    /// <summary>
    /// Removes project team member permission and activity records for team member associations with a project deliverable or task.
    /// </summary>
    /// <param name="teamMember">Team Member</param>
    [Obsolete("May need a new arch method.")]
    void DeleteProjectMember(ProjectMember teamMember);

    #endregion Project Member/Team

    #region ProjectLink

    /// <summary>
    /// Adds a portfolio relationship between two projects.
    /// </summary>
    /// <param name="parentProjectID">Parent project ID</param>
    /// <param name="childProjectID">Child project ID</param>
    /// <returns>Integer value; 1 = success, 0 = link already exists, -1 = link exists in reverse</returns>
    [Obsolete("May need a new arch method.")]
    int AddProjectPortfolioLink(int parentProjectID, int childProjectID);

    /// <summary>
    /// Deletes a portfolio relationship between two projects.
    /// </summary>
    /// <param name="parentProjectID">Parent project ID</param>
    /// <param name="childProjectID">Child project ID</param>
    [Obsolete("May need a new arch method.")]
    void DeleteProjectPortfolioLink(int parentProjectID, int childProjectID);

    /// <summary>
    /// Removes records from metric calculations pending table.<para />
    /// Useful when manually recalculating metrics for a project that has pending metric calculations items.
    /// </summary>
    /// <param name="projectID">ID of project to remove pending metric calculations for.</param>
    /// <param name="processGuid">GUID that identifies the process that pending records belong to.</param>
    void DeletePendingMetricCalculations(int projectID, Guid processGuid);

    /// <summary>
    /// Updates the end date for a Project-Stage association.
    /// </summary>
    /// <param name="link">Project Link</param>
    void UpdateProjectLink(ProjectLink link);

    #endregion ProjectLink

    #region Project Metric

    /// <summary>
    /// Updates the calculated value for a Project metric.
    /// </summary>
    /// <param name="metric">Metric</param>
    /// <param name="projectID">Project ID</param>
    [Obsolete("May need a new arch method.")]
    void UpdateProjectMetric(ProjectMetric metric, int projectID, int changeSourceId);

    #endregion Project Metric

    #region Project

    /// <summary>
    /// Creates a new project using the support of the stored procedure.
    /// </summary>
    /// <param name="project">The project to create.</param>
    /// <returns>Projects newly assigned Id.</returns>
    int CreateProject(Project project);

    /// <summary>
    /// Deletes an Welvator project and its related records.
    /// </summary>
    /// <param name="projectId">Project ID</param>
    void DeleteProject(int projectId);

    /// <summary>
    /// Get all the project metrics by project Id
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="matrixID">Matrix ID</param>
    /// <returns>Project Metrics</returns>
    [Obsolete("May need a new arch method, ElvabexID is dead.")]
    List<ProjectMetric> GetProjectMatrixMetrics(ElvabexID projectID, int matrixID);

    /// <summary>
    /// Retrieves a list of project metrics and their formulas.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <returns>List of Project Metrics</returns>
    [Obsolete("May need a new arch method.")]
    List<ProjectMetric> GetProjectMetricsForCalculation(int projectID);

    /// <summary>
    ///  Gets the list of all the (non System) project metrics that have a formula and are
    /// NOT Decision Dimensions (intended for populating Resource Editor functions list)
    /// </summary>
    /// <param name="projectID">Project id</param>
    /// <returns>List of project metrics for resource demand function dropdown list</returns>
    [Obsolete("May need a new arch method.")]
    List<ProjectMetric> GetProjectMetricsForResourceEditor(int projectID);

    /// <summary>
    /// Builds up a list of tokens to replace in a metric calculation eval. This only works for project metrics.
    /// If you need the token values for something else, see the function DoCalculations.
    /// </summary>
    /// <param name="projectID">ProjectID</param>
    /// <param name="formulaIds">Optionally limit the formulas to retrieve metadata tokens for</param>
    /// <returns>A dictionary whose Key = "[metric:ID]", value is the metric value</returns>
    [Obsolete("May need a new arch method.")]
    Dictionary<string, object> GetProjectMetricTokens(int projectID, string formulaIds = null);

    /// <summary>
    /// Get the metadata for each formula.
    /// Basically turns projectID into object values.
    /// </summary>
    /// <param name="projectID">The project.</param>
    /// <param name="formulaIds">Comma delimited list of formula ids. If provided, limits metadata to only those formulas</param>
    /// <returns>Dictionary where string is 'object:id' and object is a string.</returns>
    [Obsolete("May need a new arch method.")]
    Dictionary<string, object> GetProjectMetadataTokensInCalculations(int projectID, string formulaIds = null);

    /// <summary>
    /// Gets all the Ids of the projects referenced in the Projects table.
    /// </summary>
    /// <returns></returns>
    IEnumerable<int> GetProjectIds();

    /// <summary>
    /// Gets the Project IDs of projects with the supplied class ids
    /// </summary>
    /// <param name="classIds">Class Ids</param>
    /// <returns>Project Ids</returns>
    IEnumerable<int> GetProjectIdsByClass(IEnumerable<int> classIds);

    /// <summary>
    /// Gets all Projects with the supplied IDs.
    /// </summary>
    /// <param name="projectIds">
    /// Projects to look up, if unspecified returns all projects.<para />
    /// Use this method rather than the 'by id' methods of this dal, so we don't make
    /// multiple calls to the database.
    /// </param>
    /// <returns></returns>
    IEnumerable<Project> GetProjects(IEnumerable<int> projectIds = null);

    /// <summary>
    /// Gets a list of all projects with resource planning capabilities enabled
    /// </summary>
    /// <param name="hasResourceDemands">Specify whether to only return projects with resource demand</param>
    /// <param name="projectIDList">List of IDs of projects to return.</param>
    /// <returns>List of Projects</returns>
    [Obsolete("You should be calling IEnumerable<Project> GetPRojects(IEnumerable<int> projectIds) and then checking them for demands in the controller.")]
    List<Project> GetProjectsForResourceEditor(bool hasResourceDemands, List<int> projectIDList);

    /// <summary>
    /// Returns the list of project IDs that will appear if the given user selects 'Projects > All Projects' from the menu
    /// </summary>
    /// <returns>IEnumerable of project IDs</returns>
    IEnumerable<int> GetProjectManagerProjectIds();

    /// <summary>
    /// Gets a list of all projects with resource planning capabilities enabled for the specified project manager
    /// </summary>
    /// <param name="hasResourceDemands">Specify whether to return projects with or without demands</param>
    /// <param name="projectIDList">List of IDs of projects to return.</param>
    /// <returns>List of Projects for the specified project manager</returns>
    [Obsolete("You should be calling IEnumerable<Project> GetPRojects(IEnumerable<int> projectIds) and then checking them for demands in the controller.")]
    List<Project> GetProjectManagerProjectsForResourceEditor(bool hasResourceDemands, List<int> projectIDList);

    /// <summary>
    /// Gets a collection of project stages for a project, including current project metrics that have been set on the main project
    /// page for each stage's start and end dates.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method, ElvabexID is dead.")]
    List<Stage> GetProjectStages(ElvabexID projectID);

    /// <summary>
    /// Returns a custom project matrix as a DataTable.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="matrixSystemName">Matrix system name</param>
    [Obsolete("May need a new arch method, ElvabexID is dead.")]
    DataTable GetProjectMatrix(ElvabexID projectID, string matrixSystemName);

    /// <summary>
    /// Retrieves the resource demand for a particular pool, project and measure of resource demand.  Optionally may specify
    /// a &lt;[pool]_StartDate&gt; and &lt;[pool]_EndDate&gt; within the project to date within which to query.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="poolID">Pool ID</param>
    /// <param name="unitOfMeasure">The unit of measure for which there a demand in the pool for the project.</param>
    /// <param name="startDate">A project's start date and null for no start date.</param>
    /// <param name="endDate">A project's end date and null for no end date.</param>
    /// <returns>A decimal indicating demand.</returns>
    [Obsolete("May need a new arch method.")]
    decimal? GetResourcePlanningDemandDataForProject(int projectID, int poolID, string unitOfMeasure, DateTime? startDate,
      DateTime? endDate);

    /// <summary>
    /// Retrieves a list of IDs of projects visible to a user.
    /// </summary>
    /// <returns></returns>
    IEnumerable<int> GetVisibleProjectIds();

    /// <summary>
    /// Updates an existing gatekeeper for a project
    /// </summary>
    /// <param name="projectGatekeepers">Object of Project</param>
    [Obsolete("May need a new arch method.")]
    void UpdateProjectGatekeeper(ProjectGatekeeper projectGatekeepers);

    /// <summary>
    /// Updates an existing team member for a project
    /// </summary>
    /// <param name="teamMember">Team Member</param>
    [Obsolete("May need a new arch method.")]
    void UpdateProjectMember(ProjectMember teamMember);

    /// <summary>
    /// Updates a gate.
    /// </summary>
    /// <param name="gate">The gate to update.</param>
    void UpdateGate(ProjectGate gate);

    /// <summary>
    /// Updates a projects calculated metrics.
    /// </summary>
    /// <param name="projectID">Project ID where metrics must be updated</param>
    /// <param name="metrics">The list of metrics to be update.</param>
    /// <returns>List of update errors.</returns>
    [Obsolete("May need a new arch method.")]
    List<MetricBatchError> UpdateProjectCalculatedMetrics(int projectID, IList<ProjectMetric> metrics);

    /// <summary>
    /// Gets projects of which the current user is a project member
    /// </summary>
    /// <returns></returns>
    [Obsolete("You should be calling IEnumerable<Project> GetPRojects(IEnumerable<int> projectIds) and then filtering your projects in the controller.")]
    List<Project> GetMyProjects();

    /// <summary>
    /// Retrieves all active classes that the user has access to for the projects sub-menu
    /// </summary>
    /// <returns>List of ElvabexClasses</returns>
    [Obsolete("You should be using GetClasses(IEnumerable<int> classIds) and then filtering them to just what you need in the controller")]
    List<ElvabexClass> GetClassesForSubMenu();

    /// <summary>
    /// Retrieve the project matrix metrics specified by a filter for an object.
    /// </summary>
    /// <param name="projectID">The portfolio of ours being worked on</param>
    /// <param name="objectTypeID">The type of object being worked on</param>
    /// <param name="objectID">The id of the object that store the filtered values.</param>
    /// <returns>A list of Project matrix metric filters</returns>
    [Obsolete("May need a new arch method.")]
    List<ProjectMatrixMetricFilter> GetMatrixMetricFilters(int projectID, int objectTypeID, int objectID);

    /// <summary>
    /// Returns a list of project deliverables for the project.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    [Obsolete("May need a new arch method.")]
    List<Deliverable> GetDeliverables(int projectID);

    /// <summary>
    /// Returns deliverable ids of project deliverables that user is the action owner for and are active
    /// </summary>
    /// <param name="userId">User Id</param>
    IEnumerable<int> GetDeliverableIdsForActiveActionOwner(int userId);

    /// <summary>
    /// Returns a list of project activities that belong to a project deliverable.
    /// </summary>
    /// <param name="deliverableID">Project deliverable ID</param>
    [Obsolete("May need a new arch method.")]
    List<Activity> GetActivities(int deliverableID);

    /// <summary>
    /// Returns activity ids of project activities for project deliverables that user is the action owner for and are active
    /// </summary>
    /// <param name="userId">User Id</param>
    IEnumerable<int> GetActivityIdsForActiveActionOwner(int userId);

    /// <summary>
    /// Returns a list of project deliverables for the current project phase; only deliverables with a workflow associated and not set to Not Required status are returned.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    [Obsolete("May need a new arch method.")]
    List<Deliverable> GetCurrentPhaseProjectDeliverables(ElvabexID projectID);

    /// <summary>
    /// Checks if user is a member of project team.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="userID">Memeber ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    bool CheckUserProjectMembership(int projectID, int userID);

    /// <summary>
    /// Overloaded method. Checks object ownership
    /// </summary>
    /// <param name="userID">User ID</param>
    /// <param name="objectTypeID">Object Type ID</param>
    /// <param name="objectID">Object ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    bool CheckOwnership(int userID, int objectTypeID, int objectID);

    /// <summary>
    /// Gets a list of project IDs with pending metric calculations.<para/>
    /// NOTE: The list project IDs is in the Dictionary's Key.
    /// </summary>
    /// <param name="processGuid">GUID of the process marking projects whose metrics need recalculation.</param>
    /// <returns>
    /// A dictionary indexed by project ID, each item has a collection of type List&lt;ProjectMetric&gt;.<para/>
    /// The DateTime value on the Dictionary is actually the ProjectMetric's EnterDate.<para/>
    /// </returns>
    Dictionary<int, List<ProjectMetric>> GetPendingMetricCalculations(Guid processGuid);

    /// <summary>
    /// Resets a project's matrix calculation and queuing information.
    /// </summary>
    /// <param name="processIdsToReset">Process IDs to reset</param>
    void ResetPendingMatrixCalculations(IEnumerable<Guid> processIdsToReset);

    /// <summary>
    /// Resets a project's metric calculation and queuing information.
    /// </summary>
    /// <param name="processIdsToReset">Process IDs to reset</param>
    void ResetPendingMetricCalculations(IEnumerable<Guid> processIdsToReset);

    /// <summary>
    /// Return the list of known started unfinished metric calculation processes.
    /// </summary>
    /// <returns>Dictionary with process ID as key and started date as value.</returns>
    Dictionary<Guid, DateTime> GetRunningMatrixCalculationProcesses();

    /// <summary>
    /// Return the list of known started unfinished metric calculation processes.
    /// </summary>
    /// <returns>Dictionary with process ID as key and started date as value.</returns>
    Dictionary<Guid, DateTime> GetRunningMetricCalculationProcesses();

    /// <summary>
    /// Updates project metrics, namely for Decision Dimensions - Gate Dependent.
    /// </summary>
    /// <param name="projectID">Project ID where metrics must be updated</param>
    /// <param name="sUpdateXML">The list of metrics to be update.</param>
    /// <param name="changeSourceId">Id representing the source of the change.</param>
    /// <returns>List of metric update errors.</returns>
    [Obsolete("May need a new arch method.")]
    IList<MetricBatchError> UpdateProjectMetrics(int projectID, string sUpdateXML, int changeSourceId);

    /// <summary>
    /// Updates project matrices.<para />
    /// Note: If no objectID/objectTypeID are specified, the matrices will apply to the project itself.
    /// </summary>
    /// <param name="matrices">Matrices to be updated.</param>
    /// <param name="objectID">Object ID.</param>
    /// <param name="objectTypeID">Object Type ID.</param>
    /// <returns>List of matrix metric update errors.</returns>
    IList<MatrixBatchError> UpdateProjectMatrices(List<ProjectMatrix> matrices, int? objectID = null,
      int? objectTypeID = null);

    /// <summary>
    /// Gets a list of all active process models for the given class.
    /// </summary>
    /// <param name="classID">Class ID</param>
    /// <returns>List of Models</returns>
    [Obsolete("May need a new arch method.")]
    List<ProcessModel> GetModelsForSubMenu(int classID);

    #region Data Management Utility

    /// <summary>
    /// Updates project information based on the information in the Project Update Configuration table and the Update tables specified therein.
    /// </summary>
    /// <param name="configReferenceTableID">Configuration Reference Table ID</param>
    /// <param name="dataReferenceTableID">Data Reference Table ID</param>
    /// <returns>An array of any errors that may have been encountered.</returns>
    [Obsolete("May need a new arch method.")]
    IEnumerable<string> UpdateProjectsForImport(int configReferenceTableID, int dataReferenceTableID);

    /// <summary>
    /// Validates the data to be imported based upon its configuration, performing duplicate checks, foreign key constraint checks, retrieving missing foreign keys if possible. No data update is made.
    /// </summary>
    /// <param name="configReferenceTableID">Configuration Reference Table ID</param>
    /// <param name="dataReferenceTableID">Data Reference Table ID</param>
    [Obsolete("May need a new arch method.")]
    IEnumerable<string> ValidateProjectsForImport(int configReferenceTableID, int dataReferenceTableID);

    #endregion Data Management Utility

    #region Project Query

    /// <summary>
    /// Retrieves all the IDs that can be used as a project id.
    /// </summary>
    /// <returns></returns>
    IEnumerable<int> GetPlanningProjectIds();

    /// <summary>
    /// Retrieves project metric values for the given projects, limited to the given metric ids.
    /// Both filters are passed together, so one call covers many projects and metrics at once. A
    /// caller that loops over single ids makes one database round trip per id instead. What an
    /// empty or null sequence does here is not stated by this contract, so pass explicit lists
    /// rather than relying on either meaning "all".
    /// </summary>
    IEnumerable<ProjectMetric> GetProjectMetrics(IEnumerable<int> projectIds, IEnumerable<int> metricIds);

    /// <summary>
    /// Retrieves all Project Ids that have values for the supplied metricIds
    /// </summary>
    /// <param name="metricIds"></param>
    /// <returns></returns>
    IEnumerable<int> GetProjectIds(IEnumerable<int> metricIds);

    /// <summary>
    /// Finds the project link ids that have link types that have no direction on them.
    /// </summary>
    /// <param name="linkTypeId"></param>
    /// <param name="direction"></param>
    /// <returns></returns>
    IEnumerable<int> GetProjectIdsWithoutLinkDirection(int linkTypeId, int direction);

    /// <summary>
    /// Finds the left project link ids that have the same link type.
    /// </summary>
    /// <param name="linkTypeId"></param>
    /// <param name="depth"></param>
    /// <param name="projectIds"></param>
    /// <returns></returns>
    IEnumerable<int> GetLeftRelatedProjectLinkIds(int linkTypeId, int depth, IEnumerable<int> projectIds);

    /// <summary>
    /// Finds the right project link ids that have the same link type.
    /// </summary>
    /// <param name="linkTypeId"></param>
    /// <param name="depth"></param>
    /// <param name="projectIds"></param>
    /// <returns></returns>
    IEnumerable<int> GetRightRelatedProjectLinkIds(int linkTypeId, int depth, IEnumerable<int> projectIds);

    /// <summary>
    /// Retrieves project links
    /// </summary>
    /// <param name="projectLinkIds">Project Link ids to retrieve.</param>
    /// <returns>Project links.</returns>
    IEnumerable<ProjectLink> GetProjectLinks(IEnumerable<int> projectLinkIds);

    /// <summary>
    /// Updates an existing Project
    /// </summary>
    /// <param name="project">Object of Project</param>
    void UpdateProject(Project project);

    /// <summary>
    /// Gets all of the links for a certain project
    /// </summary>
    /// <param name="projectId">The project Id</param>
    /// <returns>A IEnumerable of Project Links</returns>
    IEnumerable<ProjectLink> GetProjectLinks2(int projectId);

    /// <summary>
    /// Gets project ids of projects containing the process model ids provided.  If no IDs are provided, returns all.
    /// </summary>
    /// <param name="processModelIds"></param>
    /// <returns></returns>
    IEnumerable<int> GetProjectIdsByProcessModel(IEnumerable<int> processModelIds);

    /// <summary>
    /// Retrieves history events for the projects given.
    /// </summary>
    /// <param name="projectIds"></param>
    /// <returns></returns>
    IEnumerable<ProjectHistory> GetProjectHistoryEvents(IEnumerable<int> projectIds);

    /// <summary>
    /// Updates project security for multiple projects given a dictionary of entries with project ids
    /// and lists of user ids to add then the users are added to the projects entry, if not in both, users are removed.
    /// </summary>
    /// <param name="authorizedProjectUsers">Dictionary of users at project levels to add as the new list of authorized users.</param>
    void UpdateSecurity(Dictionary<int, List<int>> authorizedProjectUsers);


    /// <summary>
    /// Adds new users to the specified users in a dictionary entry for security purposes, projects associated to those users will either be added or removed depending on their nodes.
    /// </summary>
    /// <param name="userIds">Users to add to list of authorized users</param>
    /// <param name="authorizedProjectUsers">security entries with list of authorized users to add users to.</param>
    void UpdateUserSecurity(List<int> userIds, Dictionary<int, List<int>> authorizedProjectUsers);

    /// <summary>
    /// Updates security for the specified projects, this will remove the assignments of the project, add security for the new users and delete the original entries.
    /// </summary>
    /// <param name="entriesToRemove">Project assignment entries to remove</param>
    /// <param name="authorizedProjectUsers">Users to give authorization to the project assignment entries.</param>
    void UpdateProjectAssignmentSecurity(Dictionary<int, List<int>> entriesToRemove,
      Dictionary<int, List<int>> authorizedProjectUsers);

    /// <summary>
    /// Adds new users to Project security for multiple projects given a dictionary of entries with project ids
    /// and lists of user ids to add. Old users are not deleted.
    /// </summary>
    /// <param name="authorizedProjectUsers">Dictionary of users at project levels to add as the new list of authorized users.</param>
    void AddProjectSecurity(Dictionary<int, List<int>> authorizedProjectUsers);

    /// <summary>
    /// Updates project security for multiple projects given a dictionary of entries with project ids
    /// and lists of user ids to add.
    /// </summary>
    /// <param name="projectIds">Ids of Projects to recalc security for. <para/>'''</param>
    /// <param name="authorizedProjectUsers">Dictionary of users at project levels to add as the new list of authorized users.</param>
    void UpdateProjectSecurity(List<int> projectIds, Dictionary<int, List<int>> authorizedProjectUsers);

    /// <summary>
    /// Add default security profile map and users on OBJ.065.
    /// </summary>
    /// <param name="projectId"></param>
    /// <returns></returns>
    SecurityProfileMap AddSecurityProfileMap(int projectId);

    /// <summary>
    /// Checks whether a project code is in use.
    /// </summary>
    /// <param name="projectId">Current project ID</param>
    /// <param name="projectCode">Project code</param>
    /// <returns>True if project code in use, false if not.</returns>
    bool CheckProjectCodeInUse(int projectId, string projectCode);

    /// <summary>
    /// Updates the project code of a project
    /// </summary>
    /// <param name="projectId">ID of project</param>
    /// <param name="projectCode">Project code</param>
    void UpdateProjectCode(int projectId, string projectCode);

    /// <summary>
    /// Updates resource demand values based on project date changes. 
    /// </summary>
    /// <param name="projectID">Project ID</param>
    void UpdateResourceDemandValuesForProjectDateChange(int projectID);

    /// <summary>
    /// Gets project related file info
    /// </summary>
    /// <param name="relatedFileIds">The ids of the related files that make up the project's related files</param>
    /// <returns>The projects related file link info.</returns>
    IEnumerable<ProjectRelatedFile> GetProjectRelatedFiles(IEnumerable<int> relatedFileIds);

    /// <summary>
    /// Returns Project Related File id's grouped by Project Id.
    /// </summary>
    /// <param name="projectIds">Projects to get related files for</param>
    /// <returns>Keyed off Project Id, with list of Project Related File Ids</returns>
    Dictionary<int, HashSet<int>> GetProjectRelatedFileIds(IEnumerable<int> projectIds);

    #endregion Project Query

    /// <summary>
    /// Works out a warning status for each project in the sequence. Nothing is returned, so any
    /// result can only reach the caller through the Project objects themselves. Callers must
    /// therefore keep and read the same instances they passed in. Passing a copied or re-queried
    /// list leaves the caller's own objects unchanged.
    /// </summary>
    void GetProjectWarningStatus(IEnumerable<Project> projects);

    /// <summary>
    /// Brings the security profile maps of one project into line with its current state. It takes
    /// only a project id and returns nothing, so its effect shows up only in later reads of the
    /// project's security data. Call it after the changes it has to reflect, not before, or the
    /// maps will still reflect the old state.
    /// </summary>
    void SyncProjectProfileMaps(int projectId);

    /// <summary>
    /// Returns ids of deliverables tied to the given user. The user's deliverables are then loaded
    /// in bulk through GetDeliverables(IEnumerable&lt;int&gt;).
    /// </summary>
    IEnumerable<int> GetDeliverableIds(int userId);

    /// <summary>
    /// Returns ids of the deliverables of one project within one phase. Both ids narrow the result,
    /// so a phase id from another project yields that project's own deliverables for that phase, or
    /// none. It pairs with GetActivityIdsByDeliverables to walk from a phase down to its activities
    /// by ids alone.
    /// </summary>
    IEnumerable<int> GetDeliverableIdsByProjectPhase(int projectId, int phaseId);

    /// <summary>
    /// Returns ids of the activities that belong to the given deliverables. This takes a List
    /// rather than an IEnumerable, unlike the other id lookups here, so callers holding a lazy
    /// sequence must materialise it first.
    /// </summary>
    IEnumerable<int> GetActivityIdsByDeliverables(List<int> deliverableIds);

    /// <summary>
    /// Returns ids of activities tied to the given user. Full activities are then loaded with
    /// GetActivities(IEnumerable&lt;int&gt;).
    /// </summary>
    IEnumerable<int> GetActivityIds(int userId);

    /// <summary>
    /// Loads full deliverables for a set of ids in one call. This overload differs from the
    /// obsolete GetDeliverables(int) only by parameter type, so passing a single project id picks
    /// the obsolete per-project version instead. Ids that match no deliverable give no item, so the
    /// result can be shorter than the input.
    /// </summary>
    IEnumerable<Deliverable> GetDeliverables(IEnumerable<int> deliverableIds);

    /// <summary>
    /// Loads full activities for a set of ids in one call. Like the deliverable overload, it sits
    /// beside an obsolete GetActivities(int) that takes a deliverable id, and overload resolution
    /// picks between them by argument type alone.
    /// </summary>
    IEnumerable<Activity> GetActivities(IEnumerable<int> activityIds);

    /// <summary>
    /// Loads project tasks for the given task ids. The ids usually come from GetProjectTaskIds.
    /// </summary>
    IEnumerable<Task> GetProjectTasks(IEnumerable<int> taskIds);

    /// <summary>
    /// Returns ids of project tasks tied to the given user. Tasks are then loaded in bulk with
    /// GetProjectTasks.
    /// </summary>
    IEnumerable<int> GetProjectTaskIds(int userId);

    /// <summary>
    /// Loads the phases of several projects in one call. Each Phase has to carry its own project,
    /// because the result is a flat sequence with no grouping by project id.
    /// </summary>
    IEnumerable<Phase> GetProjectPhases(IEnumerable<int> projectIds);

    /// <summary>
    /// Loads team members for the given projects. The parameter defaults to null, in line with
    /// other lookups here, such as GetProjects, that return everything when no ids are given. The
    /// result is a flat sequence, so grouping by project is left to the caller.
    /// </summary>
    IEnumerable<TeamMember> GetTeam(IEnumerable<int> projectIds = null);

    /// <summary>
    /// Retrieves the IDs of all other projects and the project links that are in
    /// relationship with this one. The results are taken from the parameters and provided as output
    /// parameters per ADO.NET's convention.
    /// </summary>
    /// <param name="projectID">ID of the Project in question</param>
    /// <param name="projects">Projects with which the project in question is linked to</param>
    /// <param name="links">Project links with which the project in question is linked to</param>
    /// <param name="includeClosedProjects">Whether to include closed projects or not</param>
    /// <param name="linkTypes">Link types to include in query</param>
    /// <param name="levels">Number of levels to get from current node</param>
    [Obsolete("May need a new arch method.")]
    void GetProjectRelationships(int projectID, out List<Project> projects, out List<ProjectLink> links,
      bool includeClosedProjects, int[] linkTypes, int levels);

    /// <summary>
    /// Checks if a user has access rights to a project object.
    /// </summary>
    /// <param name="userID">User ID</param>
    /// <param name="projectID">Project ID</param>
    /// <param name="accessTypeID">Access Type ID</param>
    /// <returns>There is access rights? True = has access rights</returns>
    [Obsolete("May need a new arch method.")]
    bool CheckUserAccessRights(int userID, int projectID, int accessTypeID);

    /// <summary>
    /// Gets the count of project deliverables, completed deliverables, project activities and completed activities.
    /// </summary>
    /// <param name="projectId">Project ID</param>
    /// <returns>Key-value pairs of properties and counts for Welvator project.</returns>
    [Obsolete("May need a new arch method.")]
    Dictionary<string, string> GetProjectCounts(int projectId);

    /// <summary>
    /// Checks if an activity is assigned to the action owner (which means workflow can begin) for the project deliverable
    /// </summary>
    /// <param name="deliveraleID">Deliverable ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method, ElvabexID is dead.")]
    bool CheckActivityStatusForDeliverableWorkflow(ElvabexID deliveraleID);

    /// <summary>
    /// Gets matadata values for a project.
    /// </summary>
    /// <param name="processModelID">Process model ID</param>
    /// <param name="pageKey">Page key</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    MetadataValues GetProjectMetadataValues(int processModelID, string pageKey);

    /// <summary>
    /// Get all the project metricts value attached to a custom metrics of a team meeting agenda targets, report pages, or gate criteria.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <returns>Project Metrics</returns>
    [Obsolete("May need a new arch method, ElvabexID is dead.")]
    List<ProjectMetric> GetProjectFilterMetricValues(ElvabexID projectID);

    /// <summary>
    /// Gets the portfolio metadata values for a Project
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <returns>Array of type String</returns>
    [Obsolete("May need a new arch method, ElvabexID is dead.")]
    List<Entities.Legacy.Project> GetProjectPortfolioMetrics(ElvabexID projectID);

    /// <summary>
    /// Returns the Project Link for the given ID
    /// </summary>
    /// <param name="id">Project Link ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    ProjectLink GetProjectLink(int id);

    /// <summary>
    /// Retrieves all Project Link Dependency Types from the database and returns a collection of them.
    /// </summary>
    /// <returns>IEnumerable of type ProjectLinkDependencyType</returns>
    IEnumerable<ProjectLinkDependencyType> GetProjectLinkDependencyTypes();

    /// <summary>
    /// Gets a list of LinkTypes from the database for the specified Class combination
    /// </summary>
    /// <param name="Class1ID">The first class selected in the portfolio link process</param>
    /// <param name="Class2ID">The second class selected in the portfolio link process</param>
    /// <returns>List of LinkTypes</returns>
    [Obsolete("May need a new arch method.")]
    IEnumerable<LinkType> getLinkTypes(int Class1ID, int Class2ID);

    /// <summary>
    /// Adds a portfolio link to the database from the controller V0->V1 LINK POST
    /// </summary>
    /// <param name="projectLink">The project link object that will be saved</param>
    /// <returns>Integer Link id of the saved link.</returns>
    int AddProjectLink(ProjectLink projectLink);

    /// <summary>
    /// Removes the portfolio link with the specified attributes from the database
    /// </summary>
    /// <param name="Project1ID">ID of the Project from form V0</param>
    /// <param name="Project2ID">ID of the Project that the link is to</param>
    /// <param name="ProjectLinkID">ID of the Project Link being removed</param>
    void DeleteProjectLink(int Project1ID, int Project2ID, int ProjectLinkID);

    /// <summary>
    /// Gets Projects that can be portfolio linked with the specified Project id.
    /// </summary>
    /// <param name="projectID">Project ID to filter by</param>
    /// <param name="classFilterID">Class ID to filter by</param>
    /// <param name="projectNameFilter">Project Name to filter by</param>
    /// <param name="includeClosedProjects">Include filtered projects?</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<Entities.Legacy.Project> GetProjectsForPortfolioLinking(ElvabexID projectID, ElvabexID classFilterID, string projectNameFilter,
      bool includeClosedProjects);

    /// <summary>
    /// Gets all the project deliverables that are part of a workflow.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Phase ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<Entities.Legacy.ProjectDeliverable> GetActivitiesWithWorkflow(ElvabexID projectID, ElvabexID phaseID);

    /// <summary>
    /// Gets all the project deliverables that are part of a workflow.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Phase ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<Deliverable> GetDeliverablesWithWorkflow(ElvabexID projectID, ElvabexID phaseID);

    /// <summary>
    ///  Gets all the project gate conditions.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <returns>ProjectGate</returns>
    [Obsolete("May need a new arch method.")]
    ProjectGate GetProjectGateConditions(int projectID);

    /// <summary>
    /// This the stored procedure attached to load Gate screen
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">ID of the phase</param>
    /// <returns>ProjectGate</returns>
    [Obsolete("May need a new arch method.")]
    ProjectGate GetProjectGate(int projectID, int phaseID);

    /// <summary>
    /// Gets a collection of project gates for a project.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<ProjectGate> GetProjectGates(ElvabexID projectID);

    /// <summary>
    /// Gets project gate history for a given project and phase.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Phase ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<ProjectHistory> GetProjectGateHistory(int projectID, int phaseID);

    /// <summary>
    /// Gets project gatekeepers for project gate
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Phase ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<ProjectGatekeeper> GetProjectGatekeepers(int projectID, int phaseID);

    /// <summary>
    /// Gets the date each Stage (Phase) of the project's process will open and close based on estimated Target Engineering, Launch and Gate/Stage Start/End Dates
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<ProjectGate> GetProjectPhaseGateDates(ElvabexID projectID);

    /// <summary>
    /// Gets all images of a project. GetProjectImage picks a single image of one image type from
    /// the same project.
    /// </summary>
    [Obsolete("May need a new arch method.")]
    List<ProjectImage> GetProjectImages(ElvabexID projectID);

    /// <summary>
    /// Gets the images of a project.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="ImageTypeID">Image Type ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    ProjectImage GetProjectImage(ElvabexID projectID, int ImageTypeID);

    /// <summary>
    /// Gets custom project matricies.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="matrixSystemNames">System name of matricies list</param>
    /// <returns>Project matricies</returns>
    [Obsolete("May need a new arch method.")]
    List<ProjectMatrix> GetProjectMatrices(ElvabexID projectID, IEnumerable<string> matrixSystemNames);

    /// <summary>
    /// Gets the matrix metrics of a project.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="matrixID">Matrix ID</param>
    /// <param name="objectID">Object ID</param>
    /// <param name="objectTypeID">Object type ID</param>
    [Obsolete("May need a new arch method.")]
    List<MatrixMetric> GetProjectMatrixMetricValues(int projectID, int matrixID, int? objectID = null,
      int? objectTypeID = null);

    /// <summary>
    /// Gets the collection of reasons for a given event type for a given class.
    /// </summary>
    /// <param name="classID">Data Object's Class ID</param>
    /// <param name="eventID">Event ID</param>
    /// <param name="activeOnly">Load only active reasons</param>
    /// <returns>A List&lt;Reason&gt; with selected reasons</returns>
    [Obsolete("May need a new arch method.")]
    List<Reason> GetClassEventReasons(ElvabexID classID, int eventID, bool activeOnly);

    /// <summary>
    /// Gets the information for the metric values of a project.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="activeOnly">Search for active metrics</param>
    /// <param name="pageKey">Page key. NULL or empty string means "any"</param>
    [Obsolete("May need a new arch method.")]
    List<ProjectMetric> GetProjectMetrics(ElvabexID projectID, bool activeOnly, string pageKey);

    /// <summary>
    /// Gets the calculated metric value of a project.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="metricID">Metric ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    string GetProjectMetricValue(ElvabexID projectID, ElvabexID metricID);

    /// <summary>
    /// Gets project metadata.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="assignmentType">Assignment Type ID</param>
    /// <param name="assignmentID">Assignment ID</param>
    [Obsolete("May need a new arch method.")]
    Dictionary<string, object> GetProjectMetaData(int projectID, int assignmentType = 0, int assignmentID = 0);

    /// <summary>
    /// Gets project metric values.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="metricIDs">Metric IDs</param>
    /// <returns>Dictionary with metric ID as a key and value as dictionary value.</returns>
    [Obsolete("May need a new arch method.")]
    IDictionary<int, string> GetProjectMetricValues(ElvabexID projectID, IEnumerable<int> metricIDs);

    /// <summary>
    /// Gets project metadata.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="metadataSystemNames">System names for the metadata codes</param>
    /// <returns>Dictionary where metadata system name is a key.</returns>
    [Obsolete("May need a new arch method.")]
    IDictionary<string, string> GetProjectMetadataValues(ElvabexID projectID, IEnumerable<string> metadataSystemNames);

    /// <summary>
    /// Gets a limited amount of project data for the projects grid common attributes.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="userID">The user calling this method.</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    Project GetProjectLimited(ElvabexID projectID, ElvabexID userID);

    /// <summary>
    /// Returns a List of ProjectMember objects that belong to a project
    /// </summary>
    /// <param name="projectID">Project ID</param>
    [Obsolete("May need a new arch method.")]
    List<ProjectMember> GetProjectMembers(ElvabexID projectID);

    /// <summary>
    /// Gets a project status report.
    /// </summary>
    /// <param name="statusReportID">Status Report ID</param>
    [Obsolete("May need a new arch method.")]
    StatusReport GetProjectStatusReport(int statusReportID);

    /// <summary>
    /// Retrieves a List of members that belong to a project
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <returns>List&lt;TeamMember&gt;</returns>
    [Obsolete("May need a new arch method.")]
    List<TeamMember> GetTeamMembers(ElvabexID projectID);

    /// <summary>
    /// Gets project metrics for the specified MetricIds and all the Decisisions metrics
    /// </summary>
    /// <param name="projectId">Ex 'ID:1006681'</param>
    /// <param name="MetricIds">Comma delimited list of MetricIds to retreive. Ex '3, 2, 1, 0'</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<ProjectMetric> GetFilteredProjectMetricsForCalculation(int projectId, string MetricIds);

    /// <summary>
    /// Retrieves header metrics for the current matrix.
    /// </summary>
    /// <param name="matrixSystemName">Matrix system name</param>
    /// <param name="configReferenceTableID">Configuration reference table ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<Metric> GetMatrixQueryListMetrics(string matrixSystemName, int configReferenceTableID);

    /// <summary>
    /// Unlocks a phase.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Phase ID</param>
    /// <param name="lockState">Lock state</param>
    [Obsolete("May need a new arch method.")]
    void SetStageLock(int projectID, int phaseID, bool lockState);

    /// <summary>
    /// Returns Stage object for a project
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Phase ID</param>
    /// <returns>Project Stage object</returns>
    [Obsolete("May need a new arch method.")]
    Stage GetStageFull(int projectID, int phaseID);

    /// <summary>
    /// Ensures that a project matrix, metric values to be imported, have valid configuration.<para />
    /// No data manipulation is made.
    /// </summary>
    /// <param name="matrixSystemName">Matrix system name</param>
    /// <param name="configReferenceTableID">Configuration Reference Table ID</param>
    /// <param name="dataReferenceTableID">Data Reference Table ID</param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<Exceptions.ImportMatrixException> ValidateProjectMatrixMetricsBatchForImport(string matrixSystemName,
      int configReferenceTableID, int dataReferenceTableID);

    /// <summary>
    /// Ensures that project links to be imported have valid configuration.
    /// No import (data manipulation) is made.
    /// </summary>
    /// <param name="configReferenceTableID">Configuration reference table ID</param>
    /// <param name="dataReferenceTableID">Data reference table ID</param>
    /// <returns>An empty table that will contain the errors.</returns>
    [Obsolete("May need a new arch method.")]
    IEnumerable<string> ValidateProjectLinksForImport(int configReferenceTableID, int dataReferenceTableID);

    /// <summary>
    /// Updates the name of a project and/or its allocation.
    /// </summary>
    /// <param name="deliverable">The deliverCable to be updated</param>
    void UpdateProjectDeliverable(Deliverable deliverable);

    /// <summary>
    /// Updates the name and duration of a project activity
    /// </summary>
    /// <param name="activity">Activity</param>
    void UpdateProjectActivity(Activity activity);

    /// <summary>
    /// Updates the name and duration of a project task
    /// </summary>
    /// <param name="task">Project Task</param>
    void UpdateProjectTask(Task task);

    /// <summary>
    /// Updates the values of the start and end dates for a project stage
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="startDate">Project Start Date</param>
    /// <param name="endDate">Project End Date</param>
    [Obsolete("May need a new arch method.")]
    void UpdateProjectDates(ElvabexID projectID, DateTime? startDate, DateTime? endDate);

    /// <summary>
    /// Confirms that the gate conditions were met and fully completed.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Phase ID</param>
    [Obsolete("May need a new arch method.")]
    void ConfirmPreviousGateConditions(int projectID, int phaseID);

    /// <summary>
    /// Updates the matrix metric filter.<br />
    /// Note: If no objectID/objectTypeID are specified, the matrices will apply to the project itself.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="objectID">Object Type ID</param>
    /// <param name="objectTypeID">Object ID</param>
    /// <param name="matrixMetricFilters">Matrix Metric Filters</param>
    [Obsolete("May need a new arch method.")]
    void UpdateMatrixMetricFilters(int projectID, int objectID, int objectTypeID,
      List<ProjectMatrixMetricFilter> matrixMetricFilters);

    /// <summary>
    /// Adds a project history record.
    /// </summary>
    /// <param name="history">History</param>
    void AddProjectHistory(ProjectHistory history);

    /// <summary>
    /// Updates gate information.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Phase ID</param>
    /// <param name="gateDecision">Gate Decision</param>
    /// <param name="gateDate">Gate Date</param>
    /// <param name="meetingPlace">Meeting Place</param>
    /// <param name="gateComment">Gate Comment</param>
    /// <param name="gateConditions">Gate Conditions</param>
    /// <param name="gateOwnerID">Project Gate Owner (Gatekeeper)</param>
    /// <param name="meetingDateReasonID">Meeting Date Reason ID</param>
    /// <param name="gateDecisionReasonID">Gate Decision Reason ID</param>
    /// <param name="previousGateDecision">Previous gate decision</param>
    [Obsolete("Use UpdateGate")]
    void UpdateProjectGate(int projectID, int phaseID, int gateDecision, DateTime? gateDate, string meetingPlace,
      string gateComment, string gateConditions, int gateOwnerID,
      ElvabexID meetingDateReasonID, ElvabexID gateDecisionReasonID, int previousGateDecision);

    /// <summary>
    /// Updates the gate date for the specified project and phase.<para/>
    /// Use this method instead of UpdateProjectGate() when only updating the date.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Phase Id</param>
    /// <param name="gateDate">Gate Date</param>
    /// <param name="reasonID">Reason ID - valid only if the given gateDate differs from the projects past,estimated,override dates</param>
    [Obsolete("Use UpdateGate")]
    void UpdateProjectGateDate(ElvabexID projectID, ElvabexID phaseID, DateTime? gateDate, ElvabexID reasonID);

    /// <summary>
    /// Updates the gatekeeper decision
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Phase ID</param>
    /// <param name="gateKeeperDecision">Gate keeper decision</param>
    /// <param name="gateKeeperID">Gate keeper ID</param>
    [Obsolete("Use UpdateGate")]
    void UpdateProjectGateKeeperDecision(int projectID, int phaseID, int gateKeeperDecision, int gateKeeperID);

    /// <summary>
    /// Updates the proposed gate decision.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    /// <param name="phaseID">Proposed stage id</param>
    /// <param name="proposedGateDecisionCode">Gate decision code</param>
    [Obsolete("May need a new arch method.")]
    void UpdateProjectGateProposedDecision(int projectID, int phaseID, int proposedGateDecisionCode);

    /// <summary>
    /// Updates project matrices and matrix metrics using the high performance data update (HPDU) mechanism. This performs
    /// column duplicate checks, foreign key constraint checks, retrieving missing foreign keys if possible, and updates
    /// the data before returning any errors found in the import. If errors are returned, then project matrix metric data
    /// import is not complete.
    /// </summary>
    /// <param name="matrixSystemName">Matrix Name besides name string, which can be used to import names multilingually.</param>
    /// <param name="configReferenceTableID">Configuration Reference Table ID, allowing for multiple imports using different configurations.</param>
    /// <param name="dataReferenceTableID">Data Reference Table ID, allowing for multiple imports using different configurations.</param>
    /// <param name="queryListMetricXml"> XML String of metrics that need validation.</param>
    /// <returns>An array of any errors that may have been encountered.</returns>
    [Obsolete("May need a new arch method.")]
    List<Exceptions.ImportMatrixException> UpdateProjectMatrixMetricsBatchForImport(string matrixSystemName,
      int configReferenceTableID, int dataReferenceTableID, string queryListMetricXml);

    /// <summary>
    /// Updates project links information based on the information in the Project & Decision Link Import Configuration table and the Update tables specified therein. This performs column duplicate checks, foreign key constraint checks, retrieving missing foreign keys if possible, and updates the data before returning any errors found in the import.
    /// </summary>
    /// <param name="configReferenceTableID"></param>
    /// <param name="dataReferenceTableID"></param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    IEnumerable<string> UpdateProjectLinksForImport(int configReferenceTableID, int dataReferenceTableID);

    /// <summary>
    /// Updates resource information based on the information in the Data Snapshot Configuration table and the Update tables specified in the Data Snapshot table. This performs column duplicate checks, foreign key constraint checks, retrieving missing foreign keys if possible, and updates the data before returning any errors found in the import.
    /// </summary>
    /// <param name="configReferenceTableID"></param>
    /// <param name="dataReferenceTableID"></param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<Exceptions.ImportResourceException> UpdateResourceDemandsForImport(int configReferenceTableID,
      int dataReferenceTableID);

    /// <summary>
    /// Validates the configuration information based on the information in the Resource Demand Configuration table and the Update tables specified therein. This ensures that all needed information is present.
    /// </summary>
    /// <param name="configReferenceTableID"></param>
    /// <param name="dataReferenceTableID"></param>
    /// <returns></returns>
    [Obsolete("May need a new arch method.")]
    List<Exceptions.ImportResourceException> ValidateResourceDemandsForImport(int configReferenceTableID,
      int dataReferenceTableID);

    /// <summary>
    /// Returns a List of ProjectLink objects that belong to a project
    /// </summary>
    /// <param name="projectId">Project ID</param>
    [Obsolete("Use GetProjectLinks2 instead")]
    List<ProjectLink> GetProjectLinks(int projectId);

    /// <summary>
    /// Gets the team ids of the teams associated with an access node.
    /// </summary>
    /// <param name="accessNodeID">Access Node ID</param>
    /// <returns>Team IDs.</returns>
    IEnumerable<int> GetPresetTeamIDsByAccessNode(int accessNodeID);

    /// <summary>
    /// Loads details for several preset teams at once. The ids typically come from
    /// GetPresetTeamIDsByAccessNode. Unlike most bulk reads in this contract, it returns a List
    /// rather than an IEnumerable.
    /// </summary>
    List<PresetTeam> GetPresetTeamDetails(IEnumerable<int> presetTeamIds);

    /// <summary>
    /// Gets the preset teams of a project.
    /// </summary>
    /// <param name="projectID">Project ID</param>
    [Obsolete("May need a new arch method.")]
    List<PresetTeam> GetPresetTeams(int projectID);

    /// <summary>
    /// Returns the members of one preset team as ProjectMember objects. The parameter is a preset
    /// team id, not a project id.
    /// </summary>
    [Obsolete("May need a new arch method.")]
    List<ProjectMember> GetPresetTeamMembers(int teamId);

    /// <summary>
    /// Returns the members of one preset team that act as workflow action owners. The parameter is
    /// a preset team id, not a project id.
    /// </summary>
    [Obsolete("May need a new arch method.")]
    List<ProjectMember> GetPresetTeamWorkflowActionOwners(int teamId);

    /// <summary>
    /// Returns the members of one preset team that act as gatekeepers. The parameter is a preset
    /// team id, not a project id. For gatekeepers across several sources, use GetGatekeepers or
    /// GetProjectGatekeepers.
    /// </summary>
    [Obsolete("May need a new arch method.")]
    List<ProjectMember> GetPresetTeamGatekeepers(int teamId);

    #region Templates

    /// <summary>
    /// GetLinkedTemplate gets the primary child of the given document version. DocumentVersion objects are
    /// given this linking ability when they are published as part of a project.
    /// </summary>
    /// <param name="projectID">The project id that contains the template.</param>
    /// <param name="templateSource"> Indicator of what table the template connects to, Process Model, Phase, Stage</param>
    /// <param name="templateSourceType">Indication of the activity associated with this template.</param>
    /// <param name="usePublished">True if you want the published version of the document, False if you want the secondary version</param>
    /// <returns>A populated DocumentVersion or null if published non-exisits</returns>
    [Obsolete("May need a new arch method.")]
    DocumentVersion GetLinkedTemplateVersion(int projectID, int templateSource, int templateSourceType,
      bool usePublished);

    #endregion Templates

    /// <summary>
    /// Retrieves the security list value IDs based on the security list ID and optional project IDs.<para/>
    /// 
    /// The returned data will consist of a Dictionary object, whose keys are the project IDs and values are
    /// the list of security list value IDs that correspond to each project ID.
    /// </summary>
    /// <param name="securityListId">Security list ID to get records for.</param>
    /// <param name="projectIds">Optional IEnumerable of project IDs to filter the records by.</param>
    /// <returns>
    /// Dictionary object indexed by project ID keys, whose values are List&lt;int&gt; containing the
    /// list of items related to each project ID.
    /// </returns>
    Dictionary<int, List<long>> GetProjectSecurityListValueIds(int securityListId,
      IEnumerable<int> projectIds = null);

    /// <summary>
    /// Retrieves the project security profile mappings based on optional project ID filters.
    /// </summary>
    /// <param name="projectIds">
    /// Optional IEnumerable of project IDs to filter on.</param>
    /// <returns>
    /// An IEnumerable of SecurityProfileMap that correspond to the project IDs passed in, or all project
    /// security profile maps if no project IDs are specified.
    /// </returns>
    IEnumerable<SecurityProfileMap> GetProjectSecurityProfileMaps(IEnumerable<int> projectIds = null);

    /// <summary>
    /// Retrieves all active workflow action owners of all active project workflow activities per project.<para/>
    /// Query will not return projects that are closed.
    /// </summary>
    /// <param name="projectIds">Project IDs to filter the list by.</param>
    /// <returns></returns>
    Dictionary<int, List<int>> GetActiveWorkflowActionOwners(IEnumerable<int> projectIds = null);

    /// <summary>
    /// Will look for projects that names them as gatekeepers.
    /// <para/>
    /// The reason this returns a collection and not just a single integer is to allow us to
    /// capture gatekeepers and their associated projects in bulk.
    /// </summary>
    /// <param name="userId">User Id to retrieve people gate keeper records for.</param>
    IEnumerable<int> GetGatekeeperIdsByUserId(int userId);

    /// <summary>
    /// Removes a user from the project team. Also deletes their permissions on project.
    /// </summary>
    /// <param name="projectId">The project</param>
    /// <param name="userId">User Id to remove from project team</param>
    void DeleteProjectUser(int projectId, int userId);

    /// <summary>
    /// Returns a list of ProjectGatekeeper based on the list of ids passed in.
    /// Gatekeepers surfaced in this collection are
    /// Phase, Stage, User and Preset Team gatekeepers.
    /// </summary>
    /// <returns>Collection of ProjectGatekeeper</returns>
    IEnumerable<ProjectGatekeeper> GetGatekeepers(IEnumerable<int> gatekeeperIds);

    /// <summary>
    /// Retrieves custom project matricies by project IDs and matrix system names..
    /// </summary>
    /// <param name="projectIds">Project IDs</param>
    /// <param name="matrixIds">List of system name of matricies </param>
    /// <returns>Custom project matricies</returns>
    IEnumerable<ProjectMatrix> GetProjectMatrices(IEnumerable<int> projectIds, IEnumerable<int> matrixIds);

    /// <summary>
    /// Obtains the matrix metrics for all project matricies by matrix ID.  The matrix ID is 
    /// determined by the metric passed.
    /// </summary>
    /// <param name="projectMetricPair">Pairs of project and matrix ids (Metric IDs) to retrieve values for.</param>
    /// <returns></returns>
    IEnumerable<ProjectMatrix> GetProjectMatrixRelativeDateValues(IEnumerable<Tuple<int, int>> projectMetricPair);


    /// <summary>
    /// Retrieves the project IDs that have a true value in their SecurityRecalc property.<para/>
    /// This is generated by the SecurityProfileMap creation or when object gets reassigned to another
    /// profile map.
    /// </summary>
    /// <returns>IEnumerable of int that correspond to Project IDs</returns>
    IEnumerable<int> GetProjectsPendingSecurityRecalc();

    /// <summary>
    /// Retrieves convoluted list of gatekeepers based on the list of projects phases passed in.
    /// Gatekeepers surfaced in this collection are Project, Phase, Stage, User, Preset Team Gatekeepers.
    /// This method signature is prime for using in BLL to collected gatekeepers for multiple projects.
    /// </summary>
    /// <returns>IEnumerable of ProjectGatekeeper</returns>
    IEnumerable<ProjectGatekeeper> GetProjectGatekeepers(IEnumerable<Tuple<int?, int?>> projectPhases);

    /// <summary>
    /// Recalculates all metrics for all projects. This method is connected to the Master Calculation Service, so a connection to it is required.
    /// </summary>
    void RecalculateAllProjectMetrics();

    /// <summary>
    /// Gets the project and matrix pairs queued for recalculation by the given process.
    /// </summary>
    /// <param name="processGuid">Identifier of the calculation process</param> 
    IEnumerable<Tuple<int, int>> GetProjectMatricesForRecalc(Guid processGuid);

    /// <summary>
    /// Removes a matrix from the queue for recalculation.
    /// </summary>
    /// <param name="projectID">ID of project with the matrix.</param>
    /// <param name="matrixId">ID of the matrix.</param>
    /// <param name="processGuid">Identifier of the calculation process</param>
    void DeletePendingMatrixCalculations(int projectID, int matrixId, Guid processGuid);

    #endregion Project
  }
}
