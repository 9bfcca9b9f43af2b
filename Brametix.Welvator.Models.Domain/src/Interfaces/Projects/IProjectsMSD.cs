/*
 * Declares the data-access contract for projects and their deliverables, activities, tasks,
 * phases, gates, links, matrices, metrics, teams and imports, extending IMsd. Most members carry
 * Obsolete, so calls to them build but draw compiler warnings. The unmarked members form a newer
 * set built on plain int IDs and IEnumerable collections. In that set, ID lookups by user, phase
 * or deliverable return IEnumerable<int>, which fits the parameter of bulk loaders such as
 * GetDeliverables, GetActivities and GetProjectTasks. The Update methods take back those same
 * entity types. Several obsolete members take ElvabexID where the newer ones take int.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Exceptions;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;
using TeamMember = Brametix.Welvator.Models.Domain.Entities.Projects.TeamMember;
using Task = Brametix.Welvator.Models.Domain.Entities.Projects.Task;
using Phase = Brametix.Welvator.Models.Domain.Entities.Projects.Phase;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects
{
    /// <summary>
    /// Projects MSD dal
    /// </summary>
    public interface IProjectsMSD : IMsd
    {
		/// <summary>
		/// The nullable decimal return lets an implementation report no value as null, and both
		/// date bounds are nullable as well.
		/// </summary>
		[Obsolete("May need a new arch method.")]
		decimal? GetResourcePlanningDemandDataForProject(Int32 projectID, Int32 poolID, String unitOfMeasure, DateTime? startDate, DateTime? endDate);

		/// <summary>
		/// Returns IDs only; passing them to GetDeliverables loads the entities. The same two-step
		/// pattern pairs GetActivityIds with GetActivities and GetProjectTaskIds with
		/// GetProjectTasks.
		/// </summary>
		IEnumerable<int> GetDeliverableIds(int userId);
        IEnumerable<int> GetDeliverableIdsByProjectPhase(Int32 projectId, Int32 phaseId);
		/// <summary>
		/// Takes List&lt;int&gt; rather than IEnumerable&lt;int&gt;, so the IEnumerable&lt;int&gt;
		/// from GetDeliverableIds or GetDeliverableIdsByProjectPhase has to be turned into a list
		/// first, for example with ToList().
		/// </summary>
		IEnumerable<int> GetActivityIdsByDeliverables(List<int> deliverableIds);
		IEnumerable<int> GetActivityIds(int userId);
		/// <summary>
		/// Overloads the obsolete GetDeliverables(Int32 projectID): a single int argument binds to
		/// the obsolete form, while a collection of IDs binds here.
		/// </summary>
		IEnumerable<Deliverable> GetDeliverables(IEnumerable<Int32> deliverableIds);
		/// <summary>
		/// Overloads the obsolete GetActivities(Int32 deliverableID) in the same way: one int picks
		/// the obsolete form, and a collection picks this one.
		/// </summary>
		IEnumerable<Activity> GetActivities(IEnumerable<int> activityIds);
		IEnumerable<Task> GetProjectTasks(IEnumerable<int> taskIds);
		IEnumerable<int> GetProjectTaskIds(int userId);
		IEnumerable<Phase> GetProjectPhases(IEnumerable<int> projectIds);
		/// <summary>
		/// projectIds defaults to null, so callers may omit it; GetProjectSecurityListValueIds,
		/// GetProjectSecurityProfileMaps and GetActiveWorkflowActionOwners follow the same pattern.
		/// </summary>
		IEnumerable<TeamMember> GetTeam(IEnumerable<int> projectIds = null);

        /// <summary>
        /// Both out lists must be assigned by any implementation before it returns, and the caller
        /// gets projects and links back as two separate lists.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void GetProjectRelationships(int projectID, out List<Entities.Projects.Project> projects, out List<ProjectLink> links, bool includeClosedProjects, int[] linkTypes, int levels);
        [Obsolete("May need a new arch method.")]
        bool CheckUserAccessRights(int userID, int projectID, int accessTypeID);
        [Obsolete("May need a new arch method.")]
        Dictionary<string, string> GetProjectCounts(int projectId);
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        bool CheckActivityStatusForDeliverableWorkflow(ElvabexID deliveraleID);
        /// <summary>
        /// Only one page of pageSize rows at pageIndex is returned, and totalAssignmentsCount comes
        /// back through out beside it. That lets a caller work out the page count, for example 45
        /// in total with pageSize 20 gives 3 pages.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<Assignment> GetUserAssignments(MyAssignmentsPreferences preferences, String columnName, Enums.Sorting sortOrder, Int32 pageSize, Int32 pageIndex, out Int32 totalAssignmentsCount);
        [Obsolete("May need a new arch method.")]
        MetadataValues GetProjectMetadataValues(Int32 processModelID, String pageKey);
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<ProjectMetric> GetProjectFilterMetricValues(ElvabexID projectID);
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<Entities.Legacy.Project> GetProjectPortfolioMetrics(ElvabexID projectID);
        [Obsolete("May need a new arch method.")]
        ProjectLink GetProjectLink(Int32 id);
        /// <summary>
        /// One of the few non-obsolete members here, and it takes no arguments.
        /// </summary>
        IEnumerable<ProjectLinkDependencyType> GetProjectLinkDependencyTypes();

        [Obsolete("May need a new arch method.")]
        IEnumerable<ProjectLink> GetProjectLinksForNodePair(Int32 Project1ID, Int32 Project2ID);

        [Obsolete("May need a new arch method.")]
        IEnumerable<LinkType> getLinkTypes(Int32 Class1ID, Int32 Class2ID);

        /// <summary>
        /// Four loose values bind to this obsolete form, while a single ProjectLink argument binds
        /// to the overload that follows.
        /// </summary>
        [Obsolete("AddProjectLink(ProjectLink projectLink)")]
        Int32 AddProjectLink(Int32 LeftProjectID, Int32 RightProjectID, Int32 LinkTypeID, String comments);

        /// <summary>
        /// Returns an Int32. DeleteProjectLink can then take that value as ProjectLinkID together
        /// with both project IDs.
        /// </summary>
        Int32 AddProjectLink(ProjectLink projectLink);

        void DeleteProjectLink(Int32 Project1ID, Int32 Project2ID, Int32 ProjectLinkID);
        [Obsolete("May need a new arch method.")]
        List<Entities.Legacy.Project> GetProjectsForPortfolioLinking(ElvabexID projectID, ElvabexID classFilterID, String projectNameFilter, Boolean includeClosedProjects);
        [Obsolete("May need a new arch method.")]
        List<ProjectDeliverable> GetActivitiesWithWorkflow(ElvabexID projectID, ElvabexID phaseID);
        /// <summary>
        /// The int overload of GetActivities; calls passing one deliverable ID resolve here and
        /// draw the obsolete warning.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<Activity> GetActivities(Int32 deliverableID);
        [Obsolete("May need a new arch method.")]
        List<Deliverable> GetDeliverablesWithWorkflow(ElvabexID projectID, ElvabexID phaseID);
        [Obsolete("May need a new arch method.")]
        List<Deliverable> GetDeliverables(Int32 projectID);
        [Obsolete("May need a new arch method.")]
        IEnumerable<ProjectDeliverable> GetDeliverablesForPhase(Int32 projectID, Int32 phaseID);
        [Obsolete("May need a new arch method.")]
        ProjectGate GetProjectGateConditions(Int32 projectID);
        [Obsolete("May need a new arch method.")]
        ProjectGate GetProjectGate(Int32 projectID, Int32 phaseID);
        [Obsolete("May need a new arch method.")]
        List<ProjectGate> GetProjectGates(ElvabexID projectID);
        [Obsolete("May need a new arch method.")]
        List<ProjectHistory> GetProjectGateHistory(Int32 projectID, Int32 phaseID);
        [Obsolete("May need a new arch method.")]
        List<ProjectGatekeeper> GetProjectGatekeepers(Int32 projectID, Int32 phaseID);
        [Obsolete("May need a new arch method.")]
        List<ProjectGate> GetProjectPhaseGateDates(ElvabexID projectID);
        [Obsolete("May need a new arch method.")]
        List<ProjectImage> GetProjectImages(ElvabexID projectID);
        [Obsolete("May need a new arch method.")]
        ProjectImage GetProjectImage(ElvabexID projectID, Int32 ImageTypeID);
        [Obsolete("May need a new arch method.")]
        List<ProjectMatrix> GetProjectMatrices(ElvabexID projectID, IEnumerable<string> matrixSystemNames);
        /// <summary>
        /// objectID and objectTypeID default to null, so a two-argument call leaves both unset.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<MatrixMetric> GetProjectMatrixMetricValues(Int32 projectID, Int32 matrixID, Int32? objectID = null, Int32? objectTypeID = null);
        [Obsolete("May need a new arch method.")]
        List<Reason> GetClassEventReasons(ElvabexID classID, Int32 eventID, Boolean activeOnly);
        [Obsolete("May need a new arch method.")]
        void DeleteProjectMatrixRow(Int32 projectID, Int32 matrixID, Int32 rowID);
        [Obsolete("May need a new arch method.")]
        void UpdateProjectMatrixMetricValue(Int32 projectID, Int32 matrixID, ProjectMetric projectMatrixMetric);
        [Obsolete("May need a new arch method.")]
        List<ProjectMetric> GetProjectMetrics(ElvabexID projectID, Boolean activeOnly, string pageKey);
        [Obsolete("May need a new arch method.")]
        string GetProjectMetricValue(ElvabexID projectID, ElvabexID metricID);
        /// <summary>
        /// assignmentType and assignmentID default to 0 when omitted.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        Dictionary<string, object> GetProjectMetaData(int projectID, int assignmentType = 0, int assignmentID = 0);
        [Obsolete("May need a new arch method.")]
        IDictionary<int, string> GetProjectMetricValues(ElvabexID projectID, IEnumerable<int> metricIDs);
        [Obsolete("May need a new arch method.")]
        IDictionary<string, string> GetProjectMetadataValues(ElvabexID projectID, IEnumerable<string> metadataSystemNames);
        [Obsolete("May need a new arch method.")]
        Entities.Projects.Project GetProjectLimited(ElvabexID projectID, ElvabexID userID);
        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetProjectMembers(ElvabexID projectID);
        [Obsolete("May need a new arch method.")]
        StatusReport GetProjectStatusReport(Int32 statusReportID);
        [Obsolete("May need a new arch method.")]
        List<TeamMember> GetTeamMembers(ElvabexID projectID);
        [Obsolete("May need a new arch method.")]
        List<ProjectMetric> GetFilteredProjectMetricsForCalculation(int projectId, string MetricIds);
        [Obsolete("May need a new arch method.")]
        List<Metric> GetMatrixQueryListMetrics(string matrixSystemName, Int32 configReferenceTableID);
        /// <summary>
        /// One call both sets and clears the lock, depending on lockState.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void SetStageLock(Int32 projectID, Int32 phaseID, Boolean lockState);
        [Obsolete("May need a new arch method.")]
        Stage GetStageFull(Int32 projectID, Int32 phaseID);
        /// <summary>
        /// Deliverables and activities are passed together in a single call.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void UpdateStageWorkItems(IEnumerable<ProjectDeliverable> deliverables, IEnumerable<ProjectActivity> activities);
        /// <summary>
        /// Pairs with UpdateProjectMatrixMetricsBatchForImport. Both take the same two reference
        /// table IDs and return List&lt;ImportMatrixException&gt;, and the update form adds
        /// queryListMetricXml. The link and resource-demand imports follow the same validate and
        /// update pairing.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<ImportMatrixException> ValidateProjectMatrixMetricsBatchForImport(string matrixSystemName, Int32 configReferenceTableID, Int32 dataReferenceTableID);
        [Obsolete("May need a new arch method.")]
        IEnumerable<string> ValidateProjectLinksForImport(int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// These three non-obsolete updates take whole entities of the types that GetDeliverables,
        /// GetActivities and GetProjectTasks return.
        /// </summary>
        void UpdateProjectDeliverable(Deliverable deliverable);

        void UpdateProjectActivity(Activity activity);

        void UpdateProjectTask(Task task);

        [Obsolete("May need a new arch method.")]
        void UpdateProjectDates(ElvabexID projectID, DateTime? startDate, DateTime? endDate);
        [Obsolete("May need a new arch method.")]
        void ConfirmPreviousGateConditions(Int32 projectID, Int32 phaseID);
        [Obsolete("May need a new arch method.")]
        void UpdateMatrixMetricFilters(Int32 projectID, Int32 objectID, Int32 objectTypeID, List<ProjectMatrixMetricFilter> matrixMetricFilters);
        /// <summary>
        /// Takes the same ProjectHistory type that GetProjectGateHistory returns in lists.
        /// </summary>
        void AddProjectHistory(ProjectHistory history);
        /// <summary>
        /// Gate reasons are passed as ElvabexID while the other IDs are Int32, and the previous
        /// decision is passed beside the new gateDecision.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void UpdateProjectGate(Int32 projectID, Int32 phaseID, Int32 gateDecision, DateTime? gateDate, String meetingPlace, String gateComment, String gateConditions, Int32 gateOwnerID, ElvabexID meetingDateReasonID, ElvabexID gateDecisionReasonID, Int32 previousGateDecision);
        [Obsolete("May need a new arch method.")]
        void UpdateProjectGateDate(ElvabexID projectID, ElvabexID phaseID, DateTime? gateDate, ElvabexID reasonID);
        [Obsolete("May need a new arch method.")]
        void UpdateProjectGateKeeperDecision(Int32 projectID, Int32 phaseID, Int32 gateKeeperDecision, Int32 gateKeeperID);
        [Obsolete("May need a new arch method.")]
        void UpdateProjectGateProposedDecision(Int32 projectID, Int32 phaseID, Int32 proposedGateDecisionCode);
        [Obsolete("May need a new arch method.")]
        List<ImportMatrixException> UpdateProjectMatrixMetricsBatchForImport(string matrixSystemName, Int32 configReferenceTableID, Int32 dataReferenceTableID, String queryListMetricXml);
        [Obsolete("May need a new arch method.")]
        IEnumerable<string> UpdateProjectLinksForImport(int configReferenceTableID, int dataReferenceTableID);
        [Obsolete("May need a new arch method.")]
        List<ImportResourceException> UpdateResourceDemandsForImport(Int32 configReferenceTableID, Int32 dataReferenceTableID);
        [Obsolete("May need a new arch method.")]
        List<ImportResourceException> ValidateResourceDemandsForImport(Int32 configReferenceTableID, Int32 dataReferenceTableID);
        [Obsolete("Use GetProjectLinks2 instead")]
        List<ProjectLink> GetProjectLinks(int projectId);
        /// <summary>
        /// The nullable Int32 return allows a missing state to come back as null.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        Int32? GetWorkflowState(Int32 ID, Int32 objectTypeID);

        [Obsolete("May need a new arch method.")]
        List<PresetTeam> GetPresetTeams(int projectID);
        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetPresetTeamMembers(Int32 teamId);
        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetPresetTeamWorkflowActionOwners(Int32 teamId);
        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetPresetTeamGatekeepers(Int32 teamId);
        [Obsolete("May need a new arch method.")]
        DocumentVersion GetLinkedTemplateVersion(Int32 projectID, Int32 templateSource, Int32 templateSourceType, Boolean usePublished);
        /// <summary>
        /// Returns one list of long values per int key for the given securityListId.
        /// </summary>
        Dictionary<int, List<long>> GetProjectSecurityListValueIds(int securityListId, IEnumerable<int> projectIds = null);
        IEnumerable<SecurityProfileMap> GetProjectSecurityProfileMaps(IEnumerable<int> projectIds = null);
        Dictionary<int, List<int>> GetActiveWorkflowActionOwners(IEnumerable<int> projectIds = null);
    }
}
