using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.Calc;
using Brametix.Global.Utilities.IDs;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Exceptions = Brametix.Welvator.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects
{
    /// <summary>
    /// Project service contract. It extends IMsd, so every implementation must also meet that
    /// interface's contract.
    /// </summary>
    public interface IProjectsService : IMsd
    {
        /// <summary>
        /// Adds pending matrix metric calculations for project
        /// </summary>
        /// <param name="projectId">Project ID by which filtering will be done</param>
        void AddPendingMatrixMetricCalculationsForMetadataCodes(int projectId);

        /// <summary>
        /// Removes a project to Portfolio Link.
        /// </summary>
        /// <param name="parentProjectID"></param>
        /// <param name="projectsToRemove"></param>
        void RemoveProjectsFromPortfolio(int parentProjectID, List<int> projectsToRemove);

        /// <summary>
        /// Synchronize the project members to use the specified new OwnerId and FunctionId
        /// for their original corresponding active or inactive TeamMembers.
        /// </summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="originalOwnerId">Original owner id.</param>
        /// <param name="originalFunctionId">Original function id.</param>
        /// <param name="ownerId">New owner id.  When null, update should be ignored.</param>
        /// <param name="functionId">New function id.  When null, update should be ignored.</param>
        void SyncProjectMembers(int projectId, int originalOwnerId, int originalFunctionId, int? ownerId, int? functionId);

        /// <summary>
        /// Determine the phase start and/or end dates based on predecessors.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="phaseId">The phase id.</param>
        /// <param name="startDate">The start date calculated.</param>
        /// <param name="endDate">The end date calculated.</param>
        void CalculatePhaseDates(Project project, int phaseId, out DateTime? startDate, out DateTime? endDate);

        /// <summary>
        /// Delete an activity.
        /// </summary>
        /// <param name="activityId">The activity id.</param>
        void DeleteProjectActivity(int activityId);

        /// <summary>
        /// Create an activity for a project.
        /// </summary>
        /// <param name="activity">The activity.</param>
        void CreateProjectActivity(Activity activity);

        /// <summary>
        /// This overload takes complete links, partial links and the changed property names. It is
        /// told apart from the one-list overload below only by parameter count, so adding or
        /// removing a parameter on either can move existing calls to the other.
        /// </summary>
        void UpdateProjectLinks(List<ProjectLink> completeLinks, List<ProjectLink> partialLinks, IEnumerable<string> updatedProperties);

        /// <summary>
        /// Single-list overload. A call with one List&lt;ProjectLink&gt; binds here, not to the
        /// three-argument form.
        /// </summary>
        void UpdateProjectLinks(List<ProjectLink> links);

        /// <summary>
        /// Update or Delete project metrics.
        /// </summary>
        /// <param name="metrics">List of metrics.</param>
        /// <param name="projectID">Project to update metrics for.</param>
        /// <param name="changeSourceId">The ID of the originating source of the changes.</param>
        void UpdateProjectMetrics(List<ProjectMetric> metrics, int projectID, int changeSourceId);

        /// <summary>
        /// Adds projects to a Portfolio Link.
        /// </summary>
        /// <param name="parentProjectID"></param>
        /// <param name="projectsToAdd"></param>
        void AddProjectsToPortfolio(int parentProjectID, List<int> projectsToAdd);

        /// <summary>
        /// Updates a gate with gatekeeper comments and decision and/or gate and/or gatekeeper decision, depending on user security.
        /// Keep in mind that unchanged properties can be null.
        /// </summary>
        /// <param name="partialGate">The gate.</param>
        /// <param name="changedProperties">The properties being changed.</param>
        void UpdateGate(ProjectGate partialGate, IEnumerable<string> changedProperties);

        /// <summary>
        /// Returns project metric list with all the calculated fields
        /// </summary>
        /// <param name="projectID">Project ID to retrieve metrics for.</param>
        /// <returns>List of project metrics with all calculation fields set.</returns>
        List<ProjectMetric> GetProjectMetricsForCalculation(int projectID);

        /// <summary>
        /// Returns project metric list for use only in Resource Editor. This does not involve metric dictionary building or any other unnecessary details.
        /// </summary>
        /// <param name="projectID">Project ID to retrieve metrics for.</param>
        /// <returns>List of project metrics; with only MetricId, DataTypeId, MetricOperator, MetricOperand, CalculationModeType, Value, and FormatedValue properties set.</returns>
        List<ProjectMetric> GetProjectMetricsForResourceEditor(int projectID);

        /// <summary>
        /// Obsolete marks this member, so every caller gets a compiler warning. Existing callers
        /// still bind to it, so its signature must stay stable while they remain.
        /// </summary>
        [Obsolete]
        List<Phase> GetProjectPhasesLegacy(ElvabexID projectID);

        /// <summary>
        /// Parameterless overload. GetProjectIds(IEnumerable&lt;int&gt; metricIds) further down
        /// shares the name, so a call with one argument binds there instead.
        /// </summary>
        IEnumerable<int> GetProjectIds();

        IEnumerable<int> GetProjectIdsByClass(IEnumerable<int> classIds);

        /// <summary>
        /// projectIds defaults to null. Callers may omit it, so implementations must accept a null
        /// argument.
        /// </summary>
        IEnumerable<Project> GetProjects(IEnumerable<int> projectIds = null);

        List<Project> GetProjectsForResourceEditor(bool hasResourceDemands, List<int> projectIDList);

        IEnumerable<int> GetVisibleProjectIds();

        IEnumerable<int> GetProjectManagerProjectIds();

        List<Project> GetProjectManagerProjectsForResourceEditor(bool hasResourceDemands, List<int> projectIDList);

        void UpdateProjectGatekeepers(List<ProjectGatekeeper> projectGatekeepers);

        void UpdateProjectMembers(List<ProjectMember> projectMembers);

        List<Project> GetMyProjects();

        List<ProjectMatrixMetricFilter> GetMatrixMetricFilters(int projectID, int objectTypeID, int objectID);

        List<Deliverable> GetCurrentPhaseProjectDeliverables(ElvabexID projectID);

        IEnumerable<int> GetDeliverableIdsForActiveActionOwner(int userId);

        List<ProjectMetric> GetProjectFilterMetricValues(ElvabexID projectID);

        bool CheckUserProjectMembership(int projectID, int userID);

        /// <summary>
        /// The Obsolete attribute carries a message, so the compiler warning shown to callers
        /// includes that text.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        bool CheckOwnership(int userID, int objectTypeID, int objectID);

        /// <summary>
        /// tokenOverrides is optional and defaults to null. Callers that leave it out pass null,
        /// and implementations must handle that.
        /// </summary>
        void CalculateProjectMatrices(List<ProjectMatrix> matrices, Dictionary<string, object> tokenOverrides = null);

        /// <summary>
        /// There are two override dictionaries, both keyed by string and both defaulting to null.
        /// Parameter names are part of any named-argument call, so renaming metaDataOverideValues
        /// breaks callers that name it, even though it is spelled differently from
        /// metricOverrideValues.
        /// </summary>
        List<ProjectMetric> CalculateProjectMetrics(int projectID, List<ProjectMetric> metrics, Dictionary<string, object> metricOverrideValues = null, Dictionary<string, object> metaDataOverideValues = null);

        List<MetricBatchError> UpdateProjectCalculatedMetrics(int projectID, IList<ProjectMetric> metrics);

        Dictionary<int, List<ProjectMetric>> GetPendingMetricCalculations(Guid processGuid);

        void DeletePendingMetricCalculations(int projectID, Guid processGuid);

        Dictionary<Guid, DateTime> GetRunningMatrixCalculationProcesses();

        Dictionary<Guid, DateTime> GetRunningMetricCalculationProcesses();

        /// <summary>
        /// The metrics are computed against the supplied dictionary, with functionHandler passed in
        /// as the EvaluateFunctionHandler delegate. Callers must supply a handler instance.
        /// </summary>
        List<ProjectMetric> CalculateMetrics(
            List<ProjectMetric> metrics,
            Dictionary<string, object> completeDictionary,
            EvaluateFunctionHandler functionHandler);

        List<MatrixMetric> BuildFullMatrix(
            List<MatrixMetric> projectMetrics,
            List<MatrixMetric> matrixDefinition);

        void ResetPendingMatrixCalculations(IEnumerable<Guid> processIdsToReset);

        void ResetPendingMetricCalculations(IEnumerable<Guid> processIdsToReset);

        void RemoveAllMatricesFromCache();

        /// <summary>
        /// The parameter is named matricies in the list and in the method name. Named-argument
        /// callers depend on that spelling.
        /// </summary>
        List<ProjectMatrix> BuildFullMatricies(
            string cacheStringKey, 
            int projectID, 
            int assignmentID, 
            int assignmentType, 
            List<ProjectMatrix> matricies);

        List<MatrixMetric> GetFullProjectMatrixMetricValues(int projectID, int matrixID, int? objectID = null, int? objectTypeID = null);

        /// <summary>
        /// metricIdsUpdated is an out parameter, so every implementation must assign it before
        /// returning, including on paths that return errors.
        /// </summary>
        List<Entities.Legacy.SmartDocumentError> UpdateProjectMetrics(ElvabexID projectID, XElement dataElement, out HashSet<int> metricIdsUpdated);

        IList<MatrixBatchError> UpdateProjectMatrices(List<ProjectMatrix> matrices, int? objectID = null, int? objectTypeID = null);

        IEnumerable<int> GetActivityIdsForActiveActionOwner(int userId);

        List<Entities.Classes.ElvabexClass> GetClassesForSubMenu();

        List<Models.Domain.Entities.ProcessModels.ProcessModel> GetModelsForSubMenu(int classID);

        IEnumerable<string> UpdateProjectsForImport(int configReferenceTableID, int dataReferenceTableID);

        IEnumerable<string> ValidateProjectsForImport(int configReferenceTableID, int dataReferenceTableID);

        IEnumerable<int> GetPlanningProjectIds();

        /// <summary>
        /// Overload by ID sets. GetProjectMetrics(ElvabexID, bool, string) below is a different,
        /// obsolete overload, and a call binds by argument types.
        /// </summary>
        IEnumerable<ProjectMetric> GetProjectMetrics(
        IEnumerable<int> projectIds,
        IEnumerable<int> metricIds);

        /// <summary>
        /// Same name as the parameterless GetProjectIds. Here the argument is a set of metric IDs,
        /// not project or class IDs.
        /// </summary>
        IEnumerable<int> GetProjectIds(IEnumerable<int> metricIds);

        /// <summary>
        /// Replacement for the obsolete GetProjectLinks(int projectId). Its Obsolete message points
        /// callers here.
        /// </summary>
        IEnumerable<ProjectLink> GetProjectLinks2(
            int projectId);

        IEnumerable<int> GetLeftRelatedProjectLinkIds(
            int linkTypeId,
            int depth,
            IEnumerable<int> projectIds);

        IEnumerable<int> GetRightRelatedProjectLinkIds(
            int linkTypeId,
            int depth,
            IEnumerable<int> projectIds);

        /// <summary>
        /// This shares its name with the obsolete GetProjectLinks(int). Passing a single int binds
        /// to the obsolete overload, not to this one.
        /// </summary>
        IEnumerable<ProjectLink> GetProjectLinks(
            IEnumerable<int> projectLinkIds);

        IEnumerable<int> GetProjectIdsWithoutLinkDirection(
            int linkTypeId,
            int direction);

        /// <summary>
        /// Takes both a partial and a complete project plus the names of the changed properties.
        /// retainTeamLeaderAsTeamMember defaults to false, so callers that omit it get false.
        /// </summary>
        void UpdateProject(
            Project partialProject,
            Project completeProject,
            IEnumerable<string> propertiesChanged,
            bool retainTeamLeaderAsTeamMember = false);

        IEnumerable<int> GetProjectIdsByProcessModel(
            IEnumerable<int> processModelIds);

        int CreateProject(
            Project project);

        void DeleteProject(
            int projectId);

        IEnumerable<ProjectHistory> GetProjectHistoryEvents(
            IEnumerable<int> projectIds);

        /// <summary>
        /// The return type Dictionary&lt;int, List&lt;int&gt;&gt; matches the
        /// authorizedProjectUsers parameter of UpdateSecurity and the related security updates. A
        /// result of this method can be passed to them without conversion.
        /// </summary>
        Dictionary<int, List<int>> MatchUserProjectSecurity(
            Dictionary<int, HashSet<int>> usersAssignedToProject,
            List<int> activeSecurityListIds,
            List<User> users,
            Dictionary<int, List<Entities.Security.UserAccessGroup>> userAccessGroups,
            List<Project> projects,
            Dictionary<int, Entities.Security.SecurityProfileMap> userSecurityProfile,
            Dictionary<int, Entities.Security.SecurityProfileMap> projectSecurityProfile,
            Dictionary<int, Dictionary<int, HashSet<long>>> userSecurityListValues,
            Dictionary<int, Dictionary<int, List<long>>> projectSecurityListValues);

        /// <summary>
        /// Returns void, so any result can reach the caller only through the projectTeamMembers
        /// dictionary passed in.
        /// </summary>
        void ConvertToProjectTeamDictionary(
            Dictionary<int, HashSet<int>> projectTeamMembers,
            IEnumerable<TeamMember> teamMembers);

        /// <summary>
        /// Single-user, single-project form of the security inputs taken by
        /// MatchUserProjectSecurity. It uses the same profile-map and security-list value shapes,
        /// with the access groups and profiles already narrowed to one user and one project.
        /// </summary>
        bool UserHasScopeOfSecurity(
            int userId,
            int projectId,
            List<int> activeSecurityListIds,
            List<Entities.Security.UserAccessGroup> userAccessGroups,
            int projectAccessNodeID,
            Entities.Security.SecurityProfileMap userSecurityProfile,
            Entities.Security.SecurityProfileMap projectSecurityProfile,
            Dictionary<int, Dictionary<int, HashSet<long>>> userSecurityListValues,
            Dictionary<int, Dictionary<int, List<long>>> projectSecurityListValues);

        /// <summary>
        /// Synchronizes project users security profiles based on latest 
        /// authorized users list that was calculated during project save.
        /// </summary>
        /// <param name="authorizedProjectUsers">List of authorized users per project calculated during project save</param>
        void UpdateSecurity(
            Dictionary<int, List<int>> authorizedProjectUsers);

        /// <summary>
        /// UpdateUserSecurity, UpdateProjectSecurity, UpdateProjectAssignmentSecurity and
        /// AddProjectSecurity all take the same authorizedProjectUsers shape as UpdateSecurity.
        /// </summary>
        void UpdateUserSecurity(
            List<int> userIds,
            Dictionary<int, List<int>> authorizedProjectUsers);

        void UpdateProjectSecurity(
            List<int> projectIds,
            Dictionary<int, List<int>> authorizedProjectUsers);

        void UpdateProjectAssignmentSecurity(
            Dictionary<int, List<int>> entriesToRemove,
            Dictionary<int, List<int>> authorizedProjectUsers);

        void AddProjectSecurity(
            Dictionary<int, List<int>> authorizedProjectUsers);

        /// <summary>
        /// Returns void, so any effect on the passed projects must happen through the objects
        /// themselves.
        /// </summary>
        void SetRequestorRightsOnProject(
IEnumerable<Project> projects,
List<int> activeSecurityListIds,
List<Welvator.Models.Domain.Entities.Security.UserAccessGroup> userAccessGroups,
Entities.Security.SecurityProfileMap userSecurityProfile,
Dictionary<int, Welvator.Models.Domain.Entities.Security.SecurityProfileMap> projectSecurityProfile,
Dictionary<int, Dictionary<int, HashSet<long>>> userSecurityListValues,
Dictionary<int, Dictionary<int, List<long>>> projectSecurityListValues);

        bool CheckProjectCodeInUse(
            int projectId,
            string projectCode);

        void UpdateProjectCode(
            int projectId,
            string projectCode);

        IEnumerable<ProjectRelatedFile> GetProjectRelatedFiles(
            IEnumerable<int> relatedFileIds);

        Dictionary<int, HashSet<int>> GetProjectRelatedFileIds(
            IEnumerable<int> projectIds);

        /// <summary>
        /// Returns void although named Get. Any status it produces can reach the caller only
        /// through the Project objects passed in.
        /// </summary>
        void GetProjectWarningStatus(
            IEnumerable<Project> projects);

        void SyncProjectProfileMaps(
            int projectId);

        [Obsolete("May need a new arch method.")]
        decimal? GetResourcePlanningDemandDataForProject(int projectID, int poolID, string unitOfMeasure, DateTime? startDate, DateTime? endDate);

        IEnumerable<int> GetDeliverableIds(
    int userId);

        IEnumerable<int> GetDeliverableIdsByProjectPhase(
            int projectId,
            int phaseId);

        IEnumerable<int> GetActivityIdsByDeliverables(
            List<int> deliverableIds);

        IEnumerable<int> GetActivityIds(int userId);

        /// <summary>
        /// Overload taking an ID set. GetDeliverables(int projectID) below is a separate, obsolete
        /// overload, and a single int binds there.
        /// </summary>
        IEnumerable<Deliverable> GetDeliverables(
            IEnumerable<int> deliverableIds);

        /// <summary>
        /// GetActivities(int deliverableID) is a separate, obsolete overload. A single int binds
        /// there.
        /// </summary>
        IEnumerable<Activity> GetActivities(
            IEnumerable<int> activityIds);

        /// <summary>
        /// Task here is the Projects entity type. System.Threading.Tasks is not imported, so the
        /// name does not resolve to the threading type.
        /// </summary>
        IEnumerable<Task> GetProjectTasks(
            IEnumerable<int> taskIds);

        IEnumerable<int> GetProjectTaskIds(int userId);

        IEnumerable<Phase> GetProjectPhases(
            IEnumerable<int> projectIds);

        /// <summary>
        /// projectIds defaults to null. Implementations must accept a null argument.
        /// </summary>
        IEnumerable<TeamMember> GetTeam(
            IEnumerable<int> projectIds = null);

        /// <summary>
        /// projects and links are out parameters, so every implementation must assign both before
        /// returning.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void GetProjectRelationships(int projectID, out List<Project> projects, out List<ProjectLink> links, bool includeClosedProjects, int[] linkTypes, int levels);

        /// <summary>
        /// Is user has any rights to that project
        /// </summary>
        /// <param name="userID">User ID</param>
        /// <param name="projectID">Project ID</param>
        /// <param name="accessTypeID">Access Type</param>
        /// <returns></returns>
        [Obsolete("May need a new arch method.")]
        bool CheckUserAccessRights(int userID, int projectID, int accessTypeID);

        [Obsolete("May need a new arch method.")]
        Dictionary<string, string> GetProjectCounts(int projectId);

        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        bool CheckActivityStatusForDeliverableWorkflow(ElvabexID deliveraleID);

        [Obsolete("May need a new arch method.")]
        MetadataValues GetProjectMetadataValues(int processModelID, string pageKey);

        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<Entities.Legacy.Project> GetProjectPortfolioMetrics(ElvabexID projectID);

        [Obsolete("May need a new arch method.")]
        ProjectLink GetProjectLink(int id);

        IEnumerable<ProjectLinkDependencyType> GetProjectLinkDependencyTypes();

        [Obsolete("May need a new arch method.")]
        IEnumerable<Welvator.Models.Domain.Entities.Configuration.LinkType> getLinkTypes(int Class1ID, int Class2ID);

        /// <summary>
        /// Adds project to project relationship (link)
        /// </summary>
        /// <param name="projectLink">Project Link to be added</param>
        /// <returns></returns>
        int AddProjectLink(ProjectLink projectLink);

        /// <summary>
        /// The parameter names begin with capitals. Named-argument callers must use that exact
        /// casing.
        /// </summary>
        void DeleteProjectLink(int Project1ID, int Project2ID, int ProjectLinkID);

        [Obsolete("May need a new arch method.")]
        List<Entities.Legacy.Project> GetProjectsForPortfolioLinking(ElvabexID projectID, ElvabexID classFilterID, string projectNameFilter, bool includeClosedProjects);

        [Obsolete("May need a new arch method.")]
        List<Entities.Legacy.ProjectDeliverable> GetActivitiesWithWorkflow(ElvabexID projectID, ElvabexID phaseID);

        /// <summary>
        /// Get list of project Activities for user.
        /// </summary>
        /// <param name="deliverableID">Deliverable ID</param>
        /// <returns>List of activities</returns>
        [Obsolete("May need a new arch method.")]
        List<Activity> GetActivities(int deliverableID);

        [Obsolete("May need a new arch method.")]
        List<Deliverable> GetDeliverablesWithWorkflow(ElvabexID projectID, ElvabexID phaseID);

        [Obsolete("May need a new arch method.")]
        List<Deliverable> GetDeliverables(int projectID);

        [Obsolete("May need a new arch method.")]
        ProjectGate GetProjectGateConditions(int projectID);

        [Obsolete("May need a new arch method.")]
        ProjectGate GetProjectGate(int projectID, int phaseID);

        /// <summary>
        /// Returns project gates List.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <returns>List of gates</returns>
        [Obsolete("May need a new arch method.")]
        List<ProjectGate> GetProjectGates(ElvabexID projectID);

        [Obsolete("May need a new arch method.")]
        List<ProjectHistory> GetProjectGateHistory(int projectID, int phaseID);

        [Obsolete("May need a new arch method.")]
        List<ProjectGatekeeper> GetProjectGatekeepers(int projectID, int phaseID);

        /// <summary>
        /// Returns list of project gates with all the decision properties.
        /// </summary>
        /// <param name="projectID">Project ID</param>
        /// <returns>List of project gates</returns>
        [Obsolete("May need a new arch method.")]
        List<ProjectGate> GetProjectPhaseGateDates(ElvabexID projectID);

        [Obsolete("May need a new arch method.")]
        List<ProjectImage> GetProjectImages(ElvabexID projectID);

        [Obsolete("May need a new arch method.")]
        ProjectImage GetProjectImage(ElvabexID projectID, int ImageTypeID);

        /// <summary>
        /// Obsolete overload by ElvabexID and system names. The IEnumerable&lt;int&gt; overload further
        /// down has the same name, and a call binds by argument types.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<ProjectMatrix> GetProjectMatrices(ElvabexID projectID, IEnumerable<string> matrixSystemNames);

        [Obsolete("May need a new arch method.")]
        List<MatrixMetric> GetProjectMatrixMetricValues(int projectID, int matrixID, int? objectID = null, int? objectTypeID = null);

        [Obsolete("May need a new arch method.")]
        List<Reason> GetClassEventReasons(ElvabexID classID, int eventID, bool activeOnly);

        [Obsolete("May need a new arch method.")]
        List<ProjectMetric> GetProjectMetrics(ElvabexID projectID, bool activeOnly, string pageKey);

        [Obsolete("May need a new arch method.")]
        string GetProjectMetricValue(ElvabexID projectID, ElvabexID metricID);

        [Obsolete("May need a new arch method.")]
        Dictionary<string, object> GetProjectMetaData(int projectID, int assignmentType = 0, int assignmentID = 0);

        [Obsolete("May need a new arch method.")]
        IDictionary<int, string> GetProjectMetricValues(ElvabexID projectID, IEnumerable<int> metricIDs);

        [Obsolete("May need a new arch method.")]
        IDictionary<string, string> GetProjectMetadataValues(
            ElvabexID projectID,
            IEnumerable<string> metadataSystemNames);

        [Obsolete("May need a new arch method.")]
        Project GetProjectLimited(ElvabexID projectID, ElvabexID userID);

        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetProjectMembers(ElvabexID projectID);

        [Obsolete("May need a new arch method.")]
        StatusReport GetProjectStatusReport(int statusReportID);

        [Obsolete("May need a new arch method.")]
        List<TeamMember> GetTeamMembers(ElvabexID projectID);

        [Obsolete("May need a new arch method.")]
        List<ProjectMetric> GetFilteredProjectMetricsForCalculation(int projectId, string MetricIds);

        [Obsolete("May need a new arch method.")]
        List<Metric> GetMatrixQueryListMetrics(string matrixSystemName, int configReferenceTableID);

        [Obsolete("May need a new arch method.")]
        void SetStageLock(int projectID, int phaseID, bool lockState);

        [Obsolete("May need a new arch method.")]
        Stage GetStageFull(int projectID, int phaseID);

        [Obsolete("May need a new arch method.")]
        List<Exceptions.ImportMatrixException> ValidateProjectMatrixMetricsBatchForImport(string matrixSystemName, int configReferenceTableID, int dataReferenceTableID);

        [Obsolete("May need a new arch method.")]
        IEnumerable<string> ValidateProjectLinksForImport(int configReferenceTableID, int dataReferenceTableID);

        void UpdateProjectDeliverable(Deliverable deliverable);

        void UpdateProjectActivity(Activity activity);

        /// <summary>
        /// Task is the Projects entity, as in GetProjectTasks.
        /// </summary>
        void UpdateProjectTask(Task task);

        [Obsolete("May need a new arch method.")]
        void UpdateProjectDates(ElvabexID projectID, DateTime? startDate, DateTime? endDate);

        [Obsolete("May need a new arch method.")]
        void ConfirmPreviousGateConditions(int projectID, int phaseID);

        [Obsolete("May need a new arch method.")]
        void UpdateMatrixMetricFilters(int projectID, int objectID, int objectTypeID, List<ProjectMatrixMetricFilter> matrixMetricFilters);

        void AddProjectHistory(ProjectHistory history);

        /// <summary>
        /// The Obsolete message names UpdateGate as the replacement. UpdateProjectGateDate and
        /// UpdateProjectGateKeeperDecision carry the same message.
        /// </summary>
        [Obsolete("Use UpdateGate")]
        void UpdateProjectGate(int projectID, int phaseID, int gateDecision, DateTime? gateDate, string meetingPlace, string gateComment, string gateConditions, int gateOwnerID, ElvabexID meetingDateReasonID, ElvabexID gateDecisionReasonID, int previousGateDecision);

        [Obsolete("Use UpdateGate")]
        void UpdateProjectGateDate(ElvabexID projectID, ElvabexID phaseID, DateTime? gateDate, ElvabexID reasonID);

        [Obsolete("Use UpdateGate")]
        void UpdateProjectGateKeeperDecision(int projectID, int phaseID, int gateKeeperDecision, int gateKeeperID);

        [Obsolete("May need a new arch method.")]
        void UpdateProjectGateProposedDecision(int projectID, int phaseID, int proposedGateDecisionCode);

        /// <summary>
        /// Update matrix metrics with user provided XML.
        /// </summary>
        /// <param name="matrixSystemName">Matrix System Name</param>
        /// <param name="configReferenceTableID">Reference_Table.Reference_Table_ID.</param>
        /// <param name="dataReferenceTableID">Reference_Data.Reference_Table_ID.</param>
        /// <param name="queryListMetricXml">XML with metrics to be updated</param>
        /// <returns>Errors generated by the stored procedure.</returns>
        [Obsolete("May need a new arch method.")]
        List<Exceptions.ImportMatrixException> UpdateProjectMatrixMetricsBatchForImport(string matrixSystemName, int configReferenceTableID, int dataReferenceTableID, string queryListMetricXml);

        [Obsolete("May need a new arch method.")]
        IEnumerable<string> UpdateProjectLinksForImport(int configReferenceTableID, int dataReferenceTableID);

        [Obsolete("May need a new arch method.")]
        List<Exceptions.ImportResourceException> UpdateResourceDemandsForImport(int configReferenceTableID, int dataReferenceTableID);

        [Obsolete("May need a new arch method.")]
        List<Exceptions.ImportResourceException> ValidateResourceDemandsForImport(int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// The Obsolete message names GetProjectLinks2 as the replacement.
        /// </summary>
        [Obsolete("Use GetProjectLinks2 instead")]
        List<ProjectLink> GetProjectLinks(int projectId);

        IEnumerable<int> GetPresetTeamIDsByAccessNode(int accessNodeID);

        List<PresetTeam> GetPresetTeamDetails(IEnumerable<int> presetTeamIds);

        [Obsolete("May need a new arch method.")]
        List<PresetTeam> GetPresetTeams(int projectID);

        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetPresetTeamMembers(int teamId);

        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetPresetTeamWorkflowActionOwners(int teamId);

        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetPresetTeamGatekeepers(int teamId);

        /// <summary>
        /// Gets The LinkedTemplate details for the project
        /// </summary>
        /// <param name="projectID"></param>
        /// <param name="templateSource"></param>
        /// <param name="templateSourceType"></param>
        /// <param name="usePublished"></param>
        /// <returns></returns>
        [Obsolete("May need a new arch method.")]
        Domain.Entities.FileStore.DocumentVersion GetLinkedTemplateVersion(int projectID, int templateSource, int templateSourceType, bool usePublished);

        /// <summary>
        /// projectIds defaults to null, as do the next two members. Implementations must accept a
        /// null argument.
        /// </summary>
        Dictionary<int, List<long>> GetProjectSecurityListValueIds(
            int securityListId,
            IEnumerable<int> projectIds = null);

        IEnumerable<Entities.Security.SecurityProfileMap> GetProjectSecurityProfileMaps(
            IEnumerable<int> projectIds = null);

        Dictionary<int, List<int>> GetActiveWorkflowActionOwners(
            IEnumerable<int> projectIds = null);

        IEnumerable<int> GetGatekeeperIdsByUserId(int userId);

        IEnumerable<ProjectGatekeeper> GetGatekeepers(IEnumerable<int> gatekeeperIds);

        /// <summary>
        /// Takes project and matrix ID sets. A call binds here or to the obsolete ElvabexID overload
        /// depending on argument types.
        /// </summary>
        IEnumerable<ProjectMatrix> GetProjectMatrices(IEnumerable<int> projectIds, IEnumerable<int> matrixIds);

        /// <summary>
        /// Each Tuple carries an int pair. Callers and implementations must agree on which item is
        /// which, since the type does not name them.
        /// </summary>
        IEnumerable<ProjectMatrix> GetProjectMatrixRelativeDateValues(IEnumerable<Tuple<int, int>> projectMetricPair);

        IEnumerable<int> GetProjectsPendingSecurityRecalc();

        /// <summary>
        /// Both Tuple items are nullable ints, so implementations must handle pairs where either
        /// item is null.
        /// </summary>
        IEnumerable<ProjectGatekeeper> GetProjectGatekeepers(IEnumerable<Tuple<int?, int?>> projectPhases);

        void RecalculateAllProjectMetrics();

        IEnumerable<Tuple<int, int>> GetProjectMatricesForRecalc(Guid processGuid);

        /// <summary>
        /// Same processGuid type as GetProjectMatricesForRecalc, which returns int pairs for a
        /// given process.
        /// </summary>
        void DeletePendingMatrixCalculations(int projectID, int matrixId, Guid processGuid);
    }
}
