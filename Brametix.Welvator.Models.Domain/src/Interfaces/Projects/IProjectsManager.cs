using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Exceptions;
using Brametix.Welvator.Models.Domain.ViewModels.Projects;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.Calc;
using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.Planning;
using LinkType = Brametix.Welvator.Models.Domain.Entities.Configuration.LinkType;
using TeamMember = Brametix.Welvator.Models.Domain.Entities.Projects.TeamMember;
using Phase = Brametix.Welvator.Models.Domain.Entities.Projects.Phase;
using Task = Brametix.Welvator.Models.Domain.Entities.Projects.Task;
using Project = Brametix.Welvator.Models.Domain.Entities.Projects.Project;

namespace Brametix.Welvator.Models.Domain.Interfaces.Projects
{
    /// <summary>
    /// Contract for project, phase, gate, team, metric, matrix, link, import and security
    /// operations. It inherits IMsd and IUnknown, so an implementation must also satisfy those
    /// contracts. Many members are marked Obsolete, and callers should prefer the non-obsolete
    /// overloads where one exists.
    /// </summary>
    [Scenario]
    public interface IProjectsManager : IMsd, IUnknown
    {
        /// <summary>
        /// Calculates project metrics for all active projects. If within a week of its runtime, will run all projects.
        /// </summary>
        void RecalculateAllProjectMetrics();

        /// <summary>
        /// Given a project and phase, calculate the start and end dates for that phase
        /// </summary>
        /// <param name="project">The project to calculate phase dates for</param>
        /// <param name="phaseId">The ID for the phase to get dates for</param>
        /// <param name="startDate">The Start date for the phase</param>
        /// <param name="endDate">The End date for the phase</param>
        void CalculatePhaseDates(Project project, int phaseId, out DateTime? startDate, out DateTime? endDate);

        /// <summary>
        /// Given a user's id, a project's id and an access type ID, return whether or not that user has the specified access right on the project with the given id
        /// </summary>
        /// <param name="projectID">The ID of the project for which the access rights will be checked.</param>
        /// <param name="accessTypeID">The ID of the access type indicating the access to check for.</param>
        /// <returns>A boolean value indicating whether the current user has the specified security right on
        ///          the indicated project.</returns>
        /// <remarks>
        /// <p>The function defines what entities are NOT allowed to access a CCMS project based on the security profile.</p>
        /// <p>If Team Member Security List is NOT set active then all team members are only allowed to view projects.</p>
        /// <p>If Team Member List is set active and if a team member already has access rights then the team member is allowed
        /// to access projects.</p>
        /// </remarks>
        bool CheckUserAccessRights(int projectID, int accessTypeID);

        /// <summary>
        /// Delete the project activity with the given id
        /// </summary>
        /// <param name="activityId">the id of the activity to delete</param>
        void DeleteProjectActivity(int activityId);

        /// <summary>
        /// Adjusts project members based on a change to project owner or function
        /// </summary>
        /// <param name="projectId">The ID of the project for which the owner changed</param>
        /// <param name="originalOwnerId">The old project owner ID</param>
        /// <param name="originalFunctionId">The old project function ID</param>
        /// <param name="ownerId">Project new owner ID</param>
        /// <param name="functionId">Project new function ID</param>
        void SyncProjectMembers(int projectId, int originalOwnerId, int originalFunctionId, int? ownerId, int? functionId);

        /// <summary>
        /// Create the project activity from the given activity object
        /// </summary>
        /// <param name="activity">the activity to use to create the new activity</param>
        void CreateProjectActivity(Activity activity);

        /// <summary>
        /// Say whether a user has permission to access the file in a related doc control.
        /// </summary>
        /// <param name="projectID">Project Id.</param>
        /// <param name="parentTypeID">Type of related item. Is either Project, Deliverable or Activity.</param>
        /// <param name="parentID">Id of the related item.</param>
        /// <param name="userID">User Id.</param>
        /// <returns>Whether the user has permission to access the file in a related doc control.</returns>
        bool CheckUserCanAccessRelatedDoc(int projectID, int? parentTypeID, int? parentID, int userID);

        /// <summary>
        /// Create project on the database/
        /// </summary>
        /// <returns>The newly created project</returns>
        int CreateProject(Entities.Projects.Project project, int nextGateId);

        /// <summary>
        /// Delete a project and all related objects from the data store.
        /// </summary>
        /// <param name="projectId">The project to remove, eg. its row will be deleted from the Projects table.</param>
        void DeleteProject(int projectId);

        /// <summary>
        /// Deletes the links for future use.  This is does not delete portfolio members.
        /// </summary>
        /// <param name="parentProjectID">The parent portfolio for which to perform the deletions</param>
        /// <param name="projectsToRemove">The Child Projects to remove from the portfolio</param>
        [Obsolete("May need a new arch method.")]
        void RemoveProjectsFromPortfolio(int parentProjectID, List<int> projectsToRemove);

        /// <summary>
        /// Add projects to an existing Portfolio.
        /// </summary>
        /// <param name="parentProjectID">The portfolio to which we are adding projects.</param>
        [Obsolete("May need a new arch method.")]
        void AddProjectsToPortfolio(int parentProjectID, List<int> projectsToAdd);

        /// <summary>
        /// Update a ProjectGate.
        /// </summary>
        /// <param name="partialGate">The Entity to update, this should only have the updated properties populated, the properties updated must be provided in the changedProperties parameter.</param>
        /// <param name="changedProperties">The properties that should be updated, provide the exact property names from the Entity as-is.</param>
        void UpdateGate(ProjectGate partialGate, IEnumerable<string> changedProperties);

        /// <summary>
        /// This updates the reason and follow up text for new reason and note we are adding to the link.
        /// </summary>
        /// <param name="links">The links to update.</param>
        /// <param name="updatedProperties">The properties being updated (for changes and filtering).</param>
        void UpdateProjectLinks(List<ProjectLink> links, IEnumerable<string> updatedProperties);

        /// <summary>
        /// Given a list of project metrics, the associated project ID and a list of indicators of where this calculation is being called from, update the project
        /// metrics as requested (this may or may not require recalculating, etc).
        /// </summary>
        /// <param name="metrics">The list of metrics to update or save.</param>
        /// <param name="projectID">The ID of the project contributing these metrics.</param>
        /// <param name="changeSourceId">Indicates where this update is being called from.</param>
        void UpdateProjectMetrics(List<ProjectMetric> metrics, int projectID, int changeSourceId);

        /// <summary>
        /// Get the project/metric combinations that would be used to populate the metric Filters section of the resource editor
        /// </summary>
        /// <param name="projectID">The project whose metrics will be retrieved.</param>
        [Obsolete("May need a new arch method.")]
        List<ProjectMetric> GetProjectMetricsForResourceEditor(int projectID);

        /// <summary>
        /// Gets the stages/gates of a project and returns an ordered list of stages
        /// </summary>
        /// <param name="projectID">The sgmid of the project</param>
        /// <returns>List of stages ordered by the process model order</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<Phase> GetProjectPhasesLegacy(ElvabexID projectID);

        /// <summary>
        /// Get the image used for the project thumbnail.
        /// </summary>
        /// <param name="projectId">The id of the project that has the thumbnail.</param>
        /// <returns>The image byte data.</returns>
        [Obsolete("May need a new arch method.")]
        ProjectImage GetProjectThumbnail(int projectId);

        /// <summary>
        /// Get a Projects List of Project objects with member lists to fill in the Resource Editor.
        /// </summary>
        /// <param name="hasResourceDemands">If false, only shows projects that have a team member assigned to an active activity. If true then this list returned only has projects that have resource demands.</param>
        /// <param name="projectIDList">List of projectIDs to constrain this query to if needed</param>
        /// <param name="isProjectMode">Whether this is a project demand or scenario demand query</param>
        /// <returns>List of Project objects with the nested members list populated</returns>
        [Obsolete("May need a new arch method.")]
        List<Project> GetProjectsForResourceEditor(bool hasResourceDemands, List<int> projectIDList, bool isProjectMode);

        /// <summary>
        /// Get a List of project ids that are connected to the any of the provided ProcessModel ids.
        /// </summary>
        /// <param name="processModelIds">IDs of the process models to get the connected projects for.</param>
        /// <returns>IEnumerable of project ids for the provided process model ids</returns>
        IEnumerable<int> GetProjectIdsByProcessModel(IEnumerable<int> processModelIds);

        /// <summary>
        /// Calculate all project metrics for the requested project.
        /// Will raise an exception if there are any problems.
        /// </summary>
        void CalculateProjectMetrics(int projectID);

        /// <summary>
        /// Calculate all requested project metrics for passed in planning node for the project.
        /// Will raise an exception if there are any problems.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<ProjectMetric> CalculateProjectMetrics(int projectID, PlanningNode node);

        /// <summary>
        /// Takes the matrices to calculate and returns a list of ProjectMatrix. tokenOverrides
        /// defaults to null, so callers that pass nothing supply no token overrides. Keys are token
        /// names as strings, and values are untyped objects.
        /// </summary>
        List<ProjectMatrix> CalculateProjectMatrices(List<ProjectMatrix> projectMatrices, Dictionary<string, object> tokenOverrides = null);
        /// <summary>
        /// Returns running matrix calculation processes keyed by a Guid process id, each paired
        /// with a DateTime. The Guid keys are the same kind of id that
        /// ResetPendingMatrixCalculations accepts.
        /// </summary>
        Dictionary<Guid, DateTime> GetRunningMatrixCalculationProcesses();
        /// <summary>
        /// The metric counterpart of GetRunningMatrixCalculationProcesses, keyed by Guid process id
        /// with a DateTime per process. Its keys feed ResetPendingMetricCalculations.
        /// </summary>
        Dictionary<Guid, DateTime> GetRunningMetricCalculationProcesses();
        /// <summary>
        /// Accepts the Guid process ids of matrix calculations to reset. These ids match the keys
        /// returned by GetRunningMatrixCalculationProcesses.
        /// </summary>
        void ResetPendingMatrixCalculations(IEnumerable<Guid> processIdsToReset);
        /// <summary>
        /// Accepts the Guid process ids of metric calculations to reset. These ids match the keys
        /// returned by GetRunningMetricCalculationProcesses.
        /// </summary>
        void ResetPendingMetricCalculations(IEnumerable<Guid> processIdsToReset);

        /// <summary>
        /// Updates the gate date for the given project gate RECORD ONLY
        /// </summary>
        /// <param name="projectID">The project to update</param>
        /// <param name="phaseID">The project's phase to update</param>
        /// <param name="gateDate">The gate date TO update</param>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        void UpdateProjectGateDate(ElvabexID projectID, ElvabexID phaseID, DateTime? gateDate, ElvabexID reasonID);

        /// <summary>
        /// Process and apply the changes made to the project gatekeepers to the database.
        /// </summary>
        /// <param name="projectGatekeepers">New/updated project gatekeepers to save.</param>
        [Obsolete("May need a new arch method.")]
        void UpdateProjectGatekeepers(List<ProjectGatekeeper> projectGatekeepers);

        /// <summary>
        /// Process and apply the changes made to the project members to the database.
        /// </summary>
        /// <param name="projectMembers">New/updated project members to save.</param>
        [Obsolete("May need a new arch method.")]
        void UpdateProjectMembers(List<ProjectMember> projectMembers);

        /// <summary>
        /// Gets the filters used to filter matrix data.
        /// Metric Filters are stored 1 for each Matrix/project/object/objectType combination.
        /// </summary>
        /// <param name="projectID">The project to get the filters for.</param>
        /// <param name="objectTypeID">The object type to get the filters for.</param>
        /// <param name="objectID">The object to get the filters for.</param>
        [Obsolete("May need a new arch method.")]
        List<ProjectMatrixMetricFilter> GetMatrixMetricFilters(int projectID, int objectTypeID, int objectID);

        /// <summary>
        /// Returns projects that the current user is project owner for from the current list of projects loaded in ASP.NET cache
        /// </summary>
        [Obsolete("You should be calling IEnumerable<Project> GetPRojects(IEnumerable<int> projectIds) and then filtering your projects in the controller.")]
        List<Project> GetMyProjects();

        /// <summary>
        /// The asynchronous form of RecalculateProjectMetricsBatch. It returns void, so the caller
        /// gets no handle to await or observe the outcome.
        /// </summary>
        void AsynchRecalculateProjectMetricsBatch();
        /// <summary>
        /// The synchronous batch recalculation. It takes no arguments, so the implementation alone
        /// decides which projects are in the batch.
        /// </summary>
        void RecalculateProjectMetricsBatch();


        /// <summary>
        /// Calculates the metrics using the expressions provided in the metric list calling all adhoc and database calculations as appropriate.
        /// </summary>
        /// <param name="metrics">The metrics for which to perform the calculations.</param>
        /// <param name="completeDictionary">The dictionary containing StandardTokens and Metric Tokens that were not found in the local project database.</param>
        [Obsolete("May need a new arch method.")]
        List<ProjectMetric> CalculateMetrics(List<ProjectMetric> metrics, Dictionary<string, object> completeDictionary, EvaluateFunctionHandler functionHandler);

        /// <summary>
        /// Get the complete/full Collection of Matrix Values
        /// </summary>
        /// <param name="projectID">ProjectID to retrieve the Matrix on.</param>
        /// <param name="matrixID">MatrixID to retrieve.</param>
        /// <param name="objectID">Optional object ID to filter the results to.</param>
        /// <param name="objectTypeID">Optional object Type ID to filter the results to.</param>
        /// <returns>List of matrix metric values</returns>
        [Obsolete("May need a new arch method.")]
        List<MatrixMetric> GetFullProjectMatrixMetricValues(int projectID, int matrixID, int? objectID = null, int? objectTypeID = null);

        /// <summary>
        /// Collates all present project matrix values, and determines what do if a value is missing.
        /// </summary>
        /// <param name="matrix">Project matrix to act on.</param>
        /// <returns>Collated project matrix.</returns>
        [Obsolete("May need a new arch method.")]
        ProjectMatrix CollateMatrix(ProjectMatrix matrix);

        /// <summary>
        /// Returns the link types available between a from-class and a to-class. The parameter
        /// names give a direction, unlike getLinkTypes, whose two class parameters are named
        /// without one.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        IEnumerable<LinkType> GetProjectLinkTypes(int fromClassId, int toClassId);

        /// <summary>
        /// Remove all Matrics from internal cache.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void RemoveAllMatricesFromCache();

        /// <summary>
        /// Save Project matricies from a Quick Grid
        /// </summary>
        /// <param name="matricies">The matrices to save.</param>
        /// <param name="assignmentID">The ID of the workflow assignment.</param>
        /// <param name="projectID">The project for which the matrices are saved.</param>
        /// <param name="assignmentType">The assignment type.</param>
        [Obsolete("May need a new arch method.")]
        void SaveQuickGridMatricies(List<ProjectMatrix> matricies, int assignmentID, int projectID, int assignmentType);

        /// <summary>
        /// Saves the minimal project metrics that need to be saved from a smart document without needing a project metric refresh.
        /// This method tries to update everything that it has valid data to update.  If there are errors/cannot find parameters, then
        /// errors are not raised, but rather an error/warning is returned along with the list of updates that were made to the project metrics.
        /// </summary>
        /// <param name="projectID">The ID of the project being updated.</param>
        /// <param name="dataElement">The data element containing the metric updates</param>
        /// <returns>A list of errors/warnings that occurred when saving the information.</returns>
        [Obsolete("May need a new arch method.")]
        List<SmartDocumentError> UpdateProjectMetrics(ElvabexID projectID, XElement dataElement);


        /// <summary>
        /// Preferred replacement for the XML-based UpdateProjectMatrices overload. objectID and
        /// objectTypeID default to null, where the older overload requires both as plain ints.
        /// Failures come back as a list of MatrixBatchError rather than as a single result.
        /// </summary>
        IList<MatrixBatchError> UpdateProjectMatrices(List<ProjectMatrix> matrices, int? objectID = null, int? objectTypeID = null);

        /// <summary>
        /// Saves the minimal project matrix metrics that need to be saved from a smart document without needing a project matrix metric refresh.
        /// This method tries to update everything that it has valid data to update.  If there are errors/cannot find parameters, then
        /// errors are not raised, but rather an error/warning is returned along with the list of updates that were made to the project matrix metrics.
        /// </summary>
        /// <param name="projectID">The ID of the project being updated.</param>
        /// <param name="sUpdateXML">The data element containing the matrix updates.</param>
        /// <param name="objectID">The ID of the deliverable being updated for project deliverable matrices</param>
        /// <param name="objectTypeID">The ID of the object type for which the matrix values should be updated</param>
        /// <returns>A list of errors/warnings that occurred when saving the information.</returns>
        [Obsolete("Use other method signature to pass in List<ProjectMatrix> instead of XML.")]
        IList<MatrixBatchError> UpdateProjectMatrices(int projectID, string sUpdateXML, int objectID, int objectTypeID);

        /// <summary>
        /// Get a list of ELVABEX sub menu for project templates.
        /// </summary>
        /// <returns>The list of subItems.</returns>
        [Obsolete("May need a new arch method.")]
        List<ElvabexClass> GetClassesForSubMenu();

        /// <summary>
        /// Returns the process models for one class id. It pairs with GetClassesForSubMenu, which
        /// supplies the classes.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<ProcessModel> GetModelsForSubMenu(int classID);

        /// <summary>
        /// Given the data off of the page, update the project deliverables and project activities in the database.
        /// </summary>
        /// <param name="projectID">The project for which the deliverables and activities are being updated.</param>
        /// <param name="deliverables">The deliverables being updated.</param>
        /// <param name="activities">The activities being updated.</param>
        /// <returns>A list of errors found.</returns>
        IList<SmartDocumentError> UpdateDelActFromSE(int projectID, List<SmartExcelDeliverable> deliverables, List<SmartExcelActivity> activities);

        /// <summary>
        /// Verifies the data being imported into project metrics and matrices
        /// </summary>
        IEnumerable<String> ValidateProjectsForImport(int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Updates the data being imported for project metrics and matrices
        /// </summary>
        IEnumerable<String> UpdateProjectsForImport(int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Gets project links for the provided project link ids.
        /// </summary>
        IEnumerable<ProjectLink> GetProjectLinks(IEnumerable<int> projectLinkIds);


        /// <summary>
        /// Does not include the entities of the related project link.
        /// </summary>
        IEnumerable<ProjectLink> GetProjectLinks2(int projectId);

        /// <summary>
        /// Gets the ProjectTask.ProjectTaskId from projects for which the specified user is the project Owner.
        /// </summary>
        /// <param name="userId">The user to get project tasks for, defines the projects to get tasks for.</param>
        IEnumerable<int> GetProjectTaskIds(int userId);

        /// <summary>
        /// Gets the ProjectDeliverable.ProjectDeliverableId from projects for which the specified user is the project Owner.
        /// </summary>
        /// <param name="userId">The user to get project deliverables for, defines the projects to get deliverables for.</param>
        IEnumerable<int> GetDeliverableIds(int userId);

        /// <summary>
        /// Gets the ProjectDeliverable.ProjectDeliverableId from projects for which the specified user is the project Owner
        /// or to which the user is an Active Workflow Action Owner.
        /// </summary>
        /// <param name="userId">The user to get project deliverables for, defines the projects to get deliverables for.</param>
        IEnumerable<int> GetDeliverableIdsForActiveActionOwner(int userId);

        /// <summary>
        /// Gets the ProjectActivity.ProjectActivityId from projects for which the specified user is the project Owner.
        /// </summary>
        /// <param name="userId">The user to get project activities for, defines the projects to get activities for.</param>
        IEnumerable<int> GetActivityIds(int userId);

        /// <summary>
        /// Gets the ProjectActivity.ProjectActivityId from projects for which the specified user is the project Owner
        /// or to which the user is an Active Workflow Action Owner.
        /// </summary>
        /// <param name="userId">The user to get project activities for, defines the projects to get activities for.</param>
        IEnumerable<int> GetActivityIdsForActiveActionOwner(int userId);

        /// <summary>
        /// Applies only the properties named in propertiesToChange. The names must match Task
        /// property names. It is distinct from the UpdateProjectTask(Task) overload, which takes no
        /// property list.
        /// </summary>
        void UpdateProjectTask(Entities.Projects.Task task, List<string> propertiesToChange);

        /// <summary>
        /// Saves the project together with its members, gatekeepers, deliverables and activities in
        /// one call. These are the same five collections that MergePresetProjectTeam takes.
        /// </summary>
        void UpdateProjectTeam(Project project, List<ProjectMember> projectMembers, List<ProjectGatekeeper> gatekeepers,
            List<Deliverable> deliverables, List<ProjectActivity> activities);

        /// <summary>
        /// Applies only the properties listed in propertiesChanged. retainTeamLeaderAsTeamMember
        /// defaults to false, so callers must opt in to keep the team leader as a team member.
        /// </summary>
        void UpdateProject(Project project, IEnumerable<string> propertiesChanged, bool retainTeamLeaderAsTeamMember = false);

        /// <summary>
        /// Returns project ids only. Callers load the full entities separately, for example through
        /// GetProjects.
        /// </summary>
        IEnumerable<int> GetPlanningProjectIds();
        /// <summary>
        /// Filters by both project ids and metric ids. Each argument narrows the result.
        /// </summary>
        IEnumerable<ProjectMetric> GetProjectMetrics(IEnumerable<int> projectIds, IEnumerable<int> metricIds);
        /// <summary>
        /// Returns the ids of projects tied to the given metric ids. It is an overload of the
        /// parameterless GetProjectIds, which applies no metric filter.
        /// </summary>
        IEnumerable<int> GetProjectIds(IEnumerable<int> metricIds);
        /// <summary>
        /// The parameterless overload, with no metric filter applied.
        /// </summary>
        IEnumerable<int> GetProjectIds();

        /// <summary>
        /// Returns project ids filtered by class ids. It is a sibling of
        /// GetProjectIdsByProcessModel, which filters by process model instead.
        /// </summary>
        IEnumerable<int> GetProjectIdsByClass(IEnumerable<int> classIds);

        /// <summary>
        /// Gets a the projectIds that are currently visible to the current user.
        /// </summary>
        /// <param name="projectIds">(optional) The ids of the projects to retrieve.  If not provided all, projects will be returned.</param>
        /// <returns>An IEnumerable of project objects with limit info that the user for which the security has already been reconciled.</returns>
        IEnumerable<Project> GetProjects(IEnumerable<int> projectIds = null);

        /// <summary>
        /// Single-project lookup by int id. It is distinct from the obsolete ElvabexID-based
        /// GetProjectLimited.
        /// </summary>
        Project GetProject(int projectId);

        /// <summary>
        /// Ids-only counterpart of GetProjects. It is used where callers need visibility without
        /// loading entities.
        /// </summary>
        IEnumerable<int> GetVisibleProjectIds();

        /// <summary>
        /// Takes candidate links and a set of project ids, and returns link ids. Both inputs
        /// constrain the result.
        /// </summary>
        IEnumerable<int> GetRelatedProjectLinkIds(IEnumerable<ProjectLink> links, IEnumerable<int> projectIds);

        /// <summary>
        /// Selects projects by a link type id and an int direction. The direction is a plain int,
        /// not an enum, so callers must pass the value the implementation expects.
        /// </summary>
        IEnumerable<int> GetProjectIdsWithoutLinkDirection(int linkTypeId, int direction);

        /// <summary>
        /// Returns history events for many projects at once, which avoids one call per project.
        /// </summary>
        IEnumerable<ProjectHistory> GetProjectHistoryEvents(IEnumerable<int> projectIds);

        /// <summary>
        /// Synchronises the security profile maps for a single project.
        /// GetProjectSecurityProfileMaps reads these maps back.
        /// </summary>
        void SyncProjectProfileMaps(int projectId);

        /// <summary>
        /// Recalculates security for the listed projects. AddProjectsSecurity takes the same list
        /// type and is the separate add path.
        /// </summary>
        void CalculateProjectsSecurity(List<int> projectIds);
        /// <summary>
        /// Adds security entries for the listed projects. Compare CalculateProjectsSecurity, which
        /// takes the same input and recalculates instead.
        /// </summary>
        void AddProjectsSecurity(List<int> projectIds);

        /// <summary>
        /// Takes the user assignments from both before and after an update. This lets the
        /// implementation compare the two states, so callers must capture the pre-update set before
        /// saving.
        /// </summary>
        void CalculateProjectsAssignmentSecurity(IEnumerable<int> projectIds, IEnumerable<int> preUpdateUserAssignments,
            IEnumerable<int> postUpdateUserAssignments);

        /// <summary>
        /// Asynchronous and returns void, so security for these users may not yet be updated when
        /// the call returns.
        /// </summary>
        void AsyncCalculateUsersSecurity(List<int> userIds);

        /// <summary>
        /// Takes no arguments, so the scope of the project security recalculation is chosen by the
        /// implementation.
        /// </summary>
        void RecalculateProjectSecurity();

        /// <summary>
        /// Broader parameterless recalculation, distinct from RecalculateProjectSecurity.
        /// </summary>
        void RecalculateSecurity();

        /// <summary>
        /// Full-input overload: the caller supplies every lookup, including security list ids,
        /// access groups, profiles and both security list value maps. This lets a loop over many
        /// user and project pairs reuse preloaded data. User list values are held as
        /// HashSet&lt;long&gt; and project values as List&lt;long&gt;.
        /// </summary>
        bool UserHasScopeOfSecurity(int userId,
            int projectId,
            List<int> activeSecurityListIds,
            List<UserAccessGroup> userAccessGroups,
            int projectAccessNodeID,
            SecurityProfileMap userSecurityProfile,
            SecurityProfileMap projectSecurityProfile,
            Dictionary<int, Dictionary<int, HashSet<long>>> userSecurityListValues,
            Dictionary<int, Dictionary<int, List<long>>> projectSecurityListValues);

        /// <summary>
        /// Convenience overload that takes only the two ids. The implementation must gather the
        /// inputs that the nine-argument overload receives from its caller.
        /// </summary>
        bool UserHasScopeOfSecurity(int userId, int projectId);

        /// <summary>
        /// Checks create rights against a Project instance rather than an id, so a project that is
        /// not yet saved can be checked.
        /// </summary>
        bool UserHasCreateProjectRights(int userId, Project project);


        /// <summary>
        /// Loads related files by their own ids. GetProjectRelatedFileIds supplies those ids per
        /// project.
        /// </summary>
        IEnumerable<ProjectRelatedFile> GetProjectRelatedFiles(IEnumerable<int> relatedFileIds);

        /// <summary>
        /// Maps each project id to the set of its related file ids. Because each value is a
        /// HashSet, a file id appears at most once per project.
        /// </summary>
        Dictionary<int, HashSet<int>> GetProjectRelatedFileIds(IEnumerable<int> projectIds);

        /// <summary>
        /// Determines if the projects have an importing metric value or the presence of validation errors.
        /// </summary>
        void GetProjectWarningStatus(IEnumerable<Project> projects);

        /// <summary>
        /// Gets the demand resource value that has a minimum threshold greater than or equal to the value provided for a project.
        /// </summary>
        /// <param name="projectID">The project Id of interest.</param>
        /// <param name="poolID">The resource pool id.</param>
        /// <param name="unitOfMeasure">The unit of measure for which to retrieve the.</param>
        /// <param name="startDate">The start date of the parameters to pass into the Context method that determines the demand amount.</param>
        /// <param name="endDate">The end date of the parameters to pass into the Context method that determines the demand amount.</param>
        [Obsolete("May need a new arch method.")]
        decimal? GetResourcePlanningDemandDataForProject(int projectID, int poolID, string unitOfMeasure, System.DateTime? startDate, System.DateTime? endDate);


        /// <summary>
        /// Gets the deliverable ids for the provided project id and phase id.
        /// </summary>
        IEnumerable<int> GetDeliverableIdsByProjectPhase(int projectId, int phaseId);

        /// <summary>
        /// Takes deliverable ids and returns the ids of their activities.
        /// GetDeliverableIdsByProjectPhase can supply the input.
        /// </summary>
        IEnumerable<int> GetActivityIdsByDeliverables(List<int> deliverableIds);
        /// <summary>
        /// Loads tasks by task id, for example ids from GetProjectTaskIds.
        /// </summary>
        IEnumerable<Task> GetProjectTasks(IEnumerable<int> taskIds);
        /// <summary>
        /// Multi-project overload. The single-int overload below serves one project.
        /// </summary>
        IEnumerable<Phase> GetProjectPhases(IEnumerable<int> projectIds);
        /// <summary>
        /// Single-project overload of GetProjectPhases.
        /// </summary>
        IEnumerable<Phase> GetProjectPhases(int projectId);
        /// <summary>
        /// projectIds defaults to null. The parameter is optional, as the GetProjects summary
        /// describes for its own projectIds.
        /// </summary>
        IEnumerable<TeamMember> GetTeam(IEnumerable<int> projectIds = null);
        /// <summary>
        /// Returns the related projects and links through out parameters. levels and linkTypes
        /// bound the traversal, and includeClosedProjects controls whether closed projects are
        /// included.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void GetProjectRelationships(int projectID, out List<Project> projects, out List<ProjectLink> links, bool includeClosedProjects, int[] linkTypes, int levels);
        /// <summary>
        /// Older overload that takes an explicit userID. The three-int order is userID, projectID,
        /// accessTypeID, unlike the two-argument overload, so a positional mix-up compiles
        /// silently.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        bool CheckUserAccessRights(int userID, int projectID, int accessTypeID);
        /// <summary>
        /// Given a project id, returns a dictionary of the project counts.
        /// </summary>
        /// <param name="projectId">The project id to get the project counts for.</param>
        /// <returns>The project counts as a dictionary, the key is the name of the count, the value is the number of that
        ///          item that are related to the project.</returns>
        [Obsolete("May need a new arch method.")]
        Dictionary<string, string> GetProjectCounts(int projectId);
        /// <summary>
        /// Given a deliverable object, first check to see if the deliverable has an associated Workflow.
        /// </summary>
        /// <param name="deliveraleID">The ID of the deliverable.</param>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        bool CheckActivityStatusForDeliverableWorkflow(ElvabexID deliveraleID);

        /// <summary>
        /// Get metadata with values for page.
        /// </summary>
        /// <param name="processModelID">System ID of process model</param>
        /// <param name="pageKey">Page key for current page.</param>
        /// <returns>List of metadata configured for current page.</returns>
        [Obsolete("May need a new arch method.")]
        MetadataValues GetProjectMetadataValues(int processModelID, string pageKey);
        /// <summary>
        /// ElvabexID-based lookup of the project filter metric values. It is obsolete because ElvabexID is
        /// dead.
        /// </summary>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<ProjectMetric> GetProjectFilterMetricValues(ElvabexID projectID);
        /// <summary>
        /// Gets the portfolio metrics for the specified project
        /// </summary>
        /// <param name="projectID">The project to retrieve portfolio metrics for</param>
        /// <returns>A portfolio containing the metric values</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<Entities.Legacy.Project> GetProjectPortfolioMetrics(ElvabexID projectID);

        /// <summary>
        /// Gets the specified project link from a project ID
        /// </summary>
        /// <param name="id">ID of the project link</param>
        /// <returns>The project link</returns>
        [Obsolete("May need a new arch method.")]
        ProjectLink GetProjectLink(int id);

        /// <summary>
        /// Get all project link type dependencies.
        /// </summary>
        IEnumerable<ProjectLinkDependencyType> GetProjectLinkDependencyTypes();

        /// <summary>
        /// Gets a list of Link Types that can be created between 2 classes
        /// </summary>
        /// <param name="Class1ID">The class ID of the first item</param>
        /// <param name="Class2ID">The class ID of the second item</param>
        /// <returns>A List of Link Types with ID and Name, if either Class ID not found, returns null</returns>
        [Obsolete("May need a new arch method.")]
        IEnumerable<LinkType> getLinkTypes(int Class1ID, int Class2ID);
        /// <summary>
        /// Creates a new project link with the specified properties in the data source
        /// </summary>
        /// <param name="projectLink">The ProjectLink entity to create/save down to the DB</param>
        /// <returns>The newly minted ID for the given Project Link (assuming successful save)</returns>
        int AddProjectLink(ProjectLink projectLink);

        /// <summary>
        /// Deletes the specified project link from the database
        /// </summary>
        /// <param name="Project1ID">ID of the Project 1</param>
        /// <param name="Project2ID">ID of the Project 2</param>
        /// <param name="ProjectLinkID">ID of the project link to delete</param>
        void DeleteProjectLink(int Project1ID, int Project2ID, int ProjectLinkID);
        /// <summary>
        /// Searches for projects to link into a portfolio, filtered by class, name and closed
        /// state. It returns legacy Project entities, not Entities.Projects.Project.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<Entities.Legacy.Project> GetProjectsForPortfolioLinking(ElvabexID projectID, ElvabexID classFilterID, String projectNameFilter, bool includeClosedProjects);

        /// <summary>
        /// Despite the name, it returns ProjectDeliverable items for a project and phase, keyed by
        /// ElvabexID.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<ProjectDeliverable> GetActivitiesWithWorkflow(ElvabexID projectID, ElvabexID phaseID);

        /// <summary>
        /// Returns the activities for one deliverable id.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<Activity> GetActivities(int deliverableID);
        /// <summary>
        /// ElvabexID-based counterpart of GetActivitiesWithWorkflow. It returns Deliverable entities.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<Deliverable> GetDeliverablesWithWorkflow(ElvabexID projectID, ElvabexID phaseID);
        /// <summary>
        /// Returns all deliverables for a project by int id.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<Deliverable> GetDeliverables(int projectID);
        /// <summary>
        /// Takes only a project id, without the phase that GetProjectGate requires.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        ProjectGate GetProjectGateConditions(int projectID);
        /// <summary>
        /// Retrieves the project gate for a project and phase.
        /// </summary>
        /// <param name="projectID">The project for which to retrieve the gate.</param>
        /// <param name="phaseID">The phase for which to retrieve the gate.</param>
        /// <returns>The project gate.</returns>
        [Obsolete("May need a new arch method.")]
        ProjectGate GetProjectGate(int projectID, int phaseID);
        /// <summary>
        /// Retrieves the list of project gates for a portfolio project.
        /// </summary>
        /// <param name="projectID">The project for which to retrieve the gates.</param>
        /// <returns>The project gates.</returns>
        [Obsolete("May need a new arch method.")]
        List<ProjectGate> GetProjectGates(ElvabexID projectID);
        /// <summary>
        /// Retrieves the project gate history for a project and phase.
        /// </summary>
        /// <param name="projectID">The project for which to retrieve the gate history.</param>
        /// <param name="phaseID">The phase for which to retrieve the gate history.</param>
        /// <returns>The project gate history.</returns>
        [Obsolete("May need a new arch method.")]
        List<ProjectHistory> GetProjectGateHistory(int projectID, int phaseID);
        /// <summary>
        /// Retrieves the project gatekeepers for a project and phase.
        /// </summary>
        /// <param name="projectID">The project for which to retrieve the gate.</param>
        /// <param name="phaseID">The phase for which to retrieve the gate.</param>
        [Obsolete("May need a new arch method.")]
        List<ProjectGatekeeper> GetProjectGatekeepers(int projectID, int phaseID);
        /// <summary>
        /// A methods to Gets all the project gate dates/history for a given project
        /// </summary>
        /// <param name="projectID">The project to retrieve the gate dates.</param>
        [Obsolete("May need a new arch method.")]
        List<ProjectGate> GetProjectPhaseGateDates(ElvabexID projectID);
        /// <summary>
        /// No longer used - Get all project images
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<ProjectImage> GetProjectImages(ElvabexID projectID);
        /// <summary>
        /// No longer used - Get project thumbnail
        /// </summary>
        [Obsolete("May need a new arch method.")]
        ProjectImage GetProjectImage(ElvabexID projectID, int ImageTypeID);

        /// <summary>
        /// Gets all project Ids that the current user is a member with the Project Manager function.
        /// </summary>
        IEnumerable<int> GetProjectManagerProjectIds();

        /// <summary>
        /// Get all project matrices, except for those listed in the supplied filter list.
        /// </summary>
        /// <param name="projectID">Project to get matrices for.</param>
        /// <param name="matrixSystemNames">Collection of matrix system names to be excluded from results.</param>
        [Obsolete("May need a new arch method.")]
        List<ProjectMatrix> GetProjectMatrices(ElvabexID projectID, IEnumerable<string> matrixSystemNames);

        /// <summary>
        /// Before swapping this for the id-based GetProjectMatrices, confirm that the caller does
        /// not rely on system names. The Obsolete text says this call populates them and the
        /// replacement works by metric ids.
        /// </summary>
        [Obsolete("User GetProjectMatrices(IEnumber<int>projectIds, IEnumber<int>matrixIds).  Before swapping this out ensure that the call doesn't use systemnames, as this call populates them and the GetProjectMatrices call does not (it uses metric Ids).")]
       List<MatrixMetric> GetProjectMatrixMetricValues(int projectID, int matrixID, int? objectID = null, int? objectTypeID = null);

        /// <summary>
        /// Returns reasons for a class and event. activeOnly controls whether inactive reasons are
        /// included.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<Reason> GetClassEventReasons(ElvabexID classID, int eventID, bool activeOnly);

        /// <summary>
        /// Retreives table of project metric values for all metrics defined in the project metric collection.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<ProjectMetric> GetProjectMetrics(ElvabexID projectID, bool activeOnly, string pageKey);

        /// <summary>
        /// Get the metric.  Returns the unfiltered metric value only -- not the value that may be pared down by metric security.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        string GetProjectMetricValue(ElvabexID projectID, ElvabexID metricID);

        /// <summary>
        /// Get the metadata for a project
        /// </summary>
        /// <param name="projectID">The project to retrieve the metadata for.</param>
        /// <param name="assignmentType">The assignment type of the nodeID.</param>
        /// <param name="assignmentID">The ID of the workflow assignment.</param>
        /// <returns>A dictionary containing the metadata and its values</returns>
        [Obsolete("May need a new arch method.")]
        Dictionary<string, object> GetProjectMetaData(int projectID, int assignmentType = 0, int assignmentID = 0);

        /// <summary>
        /// Get a specific set of project metric values.
        /// </summary>
        /// <param name="projectID">The project from which to pull the metric values.</param>
        /// <param name="metricIDs">The metric system names for which to pull the values.</param>
        /// <remarks>If a project metric value does not exist for a requested metric id, it will not show up in the dictionary.</remarks>
        [Obsolete("May need a new arch method.")]
        IDictionary<int, string> GetProjectMetricValues(ElvabexID projectID, IEnumerable<int> metricIDs);

        /// <summary>
        /// Get a specific set of project metadata values.
        /// </summary>
        /// <param name="projectID">The project from which to pull the metadata values.</param>
        /// <param name="metadataSystemNames">The metadata system names for which to pull the values.</param>
        /// <remarks>If a project metadata value does not exist for a requested system name, it will not show up in the dictionary.</remarks>
        /// <returns>The collection of metadata values for the project subset requested.</returns>
        [Obsolete("May need a new arch method.")]
        IDictionary<string, string> GetProjectMetadataValues(ElvabexID projectID, IEnumerable<string> metadataSystemNames);


        /// <summary>
        /// Returns a project scoped to the given user. Both ids are ElvabexID.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        Project GetProjectLimited(ElvabexID projectID, ElvabexID userID);

        /// <summary>
        /// Get all project members.
        /// </summary>
        /// <param name="projectID">Project to get users for.</param>
        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetProjectMembers(ElvabexID projectID);


        /// <summary>
        /// Loads a single status report by its id, not by project.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        StatusReport GetProjectStatusReport(int statusReportID);
        /// <summary>
        /// Get the project team members.
        /// </summary>
        /// <param name="projectID">The project from which to pull the team members.</param>
        [Obsolete("May need a new arch method.")]
        List<TeamMember> GetTeamMembers(ElvabexID projectID);

        /// <summary>
        /// Get list of latest (or historical) metric values.
        /// </summary>
        /// <param name="projectId">The project to retrieve the metrics for.</param>
        /// <param name="MetricIds">List of metrics to retrieve values for.</param>
        [Obsolete("May need a new arch method.")]
        List<ProjectMetric> GetFilteredProjectMetricsForCalculation(int projectId, string MetricIds);

        /// <summary>
        /// Get the list of metrics that are the project metric type and that have a proper database reference
        /// column data type and do not have a validation rule.
        /// </summary>
        /// <param name="matrixSystemName">System name of the Matrix that is being saved.</param>
        /// <param name="configReferenceTableID">ID of the ReferenceTable to pull the TableName from.</param>
        /// <returns>List of appropriate metrics.</returns>
        [Obsolete("May need a new arch method.")]
        List<Metric> GetMatrixQueryListMetrics(string matrixSystemName, int configReferenceTableID);

        /// <summary>
        /// Indicates whether or not the stage is currently locked for a particular project.
        /// </summary>
        /// <param name="projectID">Combined ID of the project.</param>
        /// <param name="phaseID">Combined ID of the phase.</param>
        /// <param name="lockState">True if the stage is locked, otherwise false.</param>
        [Obsolete("May need a new arch method.")]
        void SetStageLock(int projectID, int phaseID, bool lockState);

        /// <summary>
        /// Get the specified stage with deliverables and activities based on the ID provided.
        /// </summary>
        /// <param name="projectID">The ID of the project for which the stage belongs.</param>
        /// <param name="phaseID">The stage's ID from which to retrieve entity.</param>
        /// <returns>A stage object.</returns>
        [Obsolete("May need a new arch method.")]
        Stage GetStageFull(int projectID, int phaseID);

        /// <summary>
        /// Verifies the data being imported into project matrices.
        /// </summary>
        List<ImportMatrixException> ValidateProjectMatrixMetricsBatchForImport(string matrixSystemName, int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Validates project link import data between the config and data reference tables. It
        /// pairs with UpdateProjectLinksForImport, which takes the same two ids.
        /// </summary>
        IEnumerable<String> ValidateProjectLinksForImport(int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Makes an update (if any) to a project deliverable
        /// </summary>
        void UpdateProjectDeliverable(Deliverable deliverable);

        /// <summary>
        /// Makes an update (if any) to a project activity.
        /// </summary>
        void UpdateProjectActivity(Activity activity);

        /// <summary>
        /// Makes an update (if any) to a project task.
        /// </summary>
        void UpdateProjectTask(Task task);

        /// <summary>
        /// Updates the start and end dates for a project.
        /// </summary>
        /// <param name="projectID">ProjectID for the project to be updated.</param>
        /// <param name="startDate">Date for a projects scheduled start.</param>
        /// <param name="endDate">Date for a projects scheduled finish.</param>
        [Obsolete("May need a new arch method.")]
        void UpdateProjectDates(ElvabexID projectID, DateTime? startDate, DateTime? endDate);

        /// <summary>
        /// Takes a project and phase and confirms the gate conditions of the previous gate.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void ConfirmPreviousGateConditions(int projectID, int phaseID);

        /// <summary>
        /// Writes filters for the project, object and object-type combination. This matches the key
        /// set used by GetMatrixMetricFilters.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void UpdateMatrixMetricFilters(int projectID, int objectID, int objectTypeID, List<ProjectMatrixMetricFilter> matrixMetricFilters);

        /// <summary>
        /// Saves the given history item to the database.
        /// </summary>
        /// <param name="history">Project history object to save.</param>
        void AddProjectHistory(ProjectHistory history);

        /// <summary>
        /// Updates a stage gate with the supplied information
        /// </summary>
        /// <param name="projectID">The ID representing the project to be updated </param>
        /// <param name="phaseID">The ID representing the phase to be updated</param>
        /// <param name="gateDecision">The new gate code value</param>
        /// <param name="gateDate">The new gate date if empty uses system date</param>
        /// <param name="meetingPlace">The new meeting place value</param>
        /// <param name="gateComment">The new gate comment text</param>
        /// <param name="gateConditions">The new gate conditions</param>
        /// <param name="gateOwnerID">The new gate owner ID</param>
        /// <param name="meetingDateReasonID">The ID of the reason for the latest change in meeting date</param>
        /// <param name="gateDecisionReasonID">The ID of the reason for the latest change in gate decision</param>
        /// <param name="previousGateDecision">The ID of the LabelID representing one of the various ProjectGateDecisions</param>
        [Obsolete("Use UpdateGate")]
        void UpdateProjectGate(int projectID, int phaseID, int gateDecision, DateTime? gateDate, String meetingPlace,
            String gateComment, String gateConditions, int gateOwnerID, ElvabexID meetingDateReasonID, ElvabexID gateDecisionReasonID,
            int previousGateDecision);

        /// <summary>
        /// Updates a gate keepers decision
        /// </summary>
        /// <param name="projectID">The ID representing the project to be updated </param>
        /// <param name="phaseID">The ID representing the phase to be updated </param>
        /// <param name="gateKeeperDecision">The new gatekeeper decision value</param>
        /// <param name="gateKeeperID">The ID representing the gate keeper to be updated</param>
        [Obsolete("Use UpdateGate")]
        void UpdateProjectGateKeeperDecision(int projectID, int phaseID, int gateKeeperDecision, int gateKeeperID);

        /// <summary>
        /// Updates a proposed gate decision for the given project/phase
        /// </summary>
        /// <param name="projectID">The ID representing the project to be updated </param>
        /// <param name="phaseID">The ID representing the phase to be updated </param>
        /// <param name="proposedGateDecisionCode">The code value representing the proposed gate decision</param>
        [Obsolete("May need a new arch method.")]
        void UpdateProjectGateProposedDecision(int projectID, int phaseID, int proposedGateDecisionCode);

        /// <summary>
        /// Updates the project matrices in the data import (service) database.
        /// The metrics in the data import database will overwrite any values that  
        /// already exist in the target database.
        /// </summary>
        /// <param name="matrixSystemName">The system name of the matrix</param>
        /// <param name="configReferenceTableID">The ID of the reference table for the target database</param>
        /// <param name="dataReferenceTableID">The ID of the reference Table for the data service database</param>
        List<ImportMatrixException> UpdateProjectMatrixMetricsBatchForImport(string matrixSystemName, int configReferenceTableID, int dataReferenceTableID, string queryListMetricXml);

        /// <summary>
        /// Update step for link imports. It uses the same reference table ids as
        /// ValidateProjectLinksForImport.
        /// </summary>
        IEnumerable<String> UpdateProjectLinksForImport(int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Update step for resource demand imports. Problems come back as ImportResourceException
        /// items in a list rather than being thrown.
        /// </summary>
        List<ImportResourceException> UpdateResourceDemandsForImport(int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Validation counterpart of UpdateResourceDemandsForImport, with the same return shape.
        /// </summary>
        List<ImportResourceException> ValidateResourceDemandsForImport(int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Get project link.
        /// </summary>
        [Obsolete("Use GetProjectLinks2 instead")]
        List<ProjectLink> GetProjectLinks(int projectId);

        /// <summary>
        /// Lists preset teams by access node, where the obsolete overload below lists them by
        /// project.
        /// </summary>
        List<PresetTeam> GetPresetTeamsByAccessNode(int accessNodeID);
        /// <summary>
        /// Obsolete overload that lists preset teams by project id.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<PresetTeam> GetPresetTeams(int projectID);
        /// <summary>
        /// Returns the members of the preset team as ProjectMember items.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetPresetTeamMembers(int teamId);
        /// <summary>
        /// Returns the workflow action owners of a preset team, also typed as ProjectMember.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetPresetTeamWorkflowActionOwners(int teamId);
        /// <summary>
        /// Returns the gatekeepers of a preset team. Like the calls above, it returns
        /// ProjectMember, not ProjectGatekeeper.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        List<ProjectMember> GetPresetTeamGatekeepers(int teamId);
        /// <summary>
        /// usePublished selects between the published and other versions of the linked template.
        /// The template is identified by templateSource and templateSourceType.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        DocumentVersion GetLinkedTemplateVersion(int projectID, int templateSource, int templateSourceType, bool usePublished);
        /// <summary>
        /// For one security list, maps each project id to its list value ids as longs. projectIds
        /// defaults to null when no filter is given.
        /// </summary>
        Dictionary<int, List<long>> GetProjectSecurityListValueIds(int securityListId, IEnumerable<int> projectIds = null);

        /// <summary>
        /// Returns security profile maps for the given projects. projectIds is optional and
        /// defaults to null.
        /// </summary>
        IEnumerable<SecurityProfileMap> GetProjectSecurityProfileMaps(IEnumerable<int> projectIds = null);

        /// <summary>
        /// Maps each project id to the user ids of its active workflow action owners. projectIds
        /// defaults to null.
        /// </summary>
        Dictionary<int, List<int>> GetActiveWorkflowActionOwners(IEnumerable<int> projectIds = null);

        /// <summary>
        /// Returns gatekeeper ids for a user. GetGatekeepers loads the entities for those ids.
        /// </summary>
        IEnumerable<int> GetGatekeeperIdsByUserId(int userId);

        /// <summary>
        /// Loads gatekeeper entities by gatekeeper id.
        /// </summary>
        IEnumerable<ProjectGatekeeper> GetGatekeepers(IEnumerable<int> gatekeeperIds);

        /// <summary>
        /// Gets a project matrix query.  Note: The metrics are not populated for optimization purposes.
        /// </summary>
        IEnumerable<ProjectMatrix> GetProjectMatrices(IEnumerable<int> projectIds, IEnumerable<int> matrixIds);
        /// <summary>
        /// Gets a list of Project Matrines populated only with filter data (namely QueryLists and NodeMatrices).
        /// Used for recursively calculating matrices which are used in sub-Matrix calculations.
        /// </summary>
        IEnumerable<ProjectMatrix> GetProjectMatrixRelativeDateValues(IEnumerable<Tuple<int, int>> projectMetricPair);

        /// <summary>
        /// Merges a preset team into the supplied project collections. It takes the same five
        /// collections that UpdateProjectTeam saves.
        /// </summary>
        void MergePresetProjectTeam(int presetTeamId, Project project, List<ProjectMember> projectMembers, List<ProjectGatekeeper> gatekeepers,
            List<Deliverable> deliverables, List<ProjectActivity> activities);

        /// <summary>
        /// Sets requestor rights on the projects passed in and returns void.
        /// </summary>
        void SetRequestorRightsOnProject(IEnumerable<Project> projects);

        /// <summary>
        /// Each tuple holds a nullable project id and a nullable phase id, so entries may leave
        /// either value unset.
        /// </summary>
        IEnumerable<ProjectGatekeeper> GetProjectGatekeepers(IEnumerable<Tuple<int?, int?>> projectPhases);

        /// <summary>
        /// Takes the projects and the metric ids that were updated, which lets the recalculation
        /// consider only metrics used by security profiles.
        /// </summary>
        void CalculateSecurityProfileMetrics(IEnumerable<int> projectIds, IEnumerable<int> metricsUpdatedIds);
    }

}
