namespace Brametix.Welvator.Models.Domain.Interfaces.Portfolio.Editor
{
  using Entities.Portfolio.Editor;
  using Entities.Portfolio.Editor.Undo;
  using Brametix.Welvator.Models.Domain.Entities;
  using Brametix.Welvator.Models.Domain.Entities.Categories;
  using Brametix.Welvator.Models.Domain.Entities.Classes;
  using Brametix.Welvator.Models.Domain.Entities.Configuration;
  using Brametix.Welvator.Models.Domain.Entities.Matrices;
  using Brametix.Welvator.Models.Domain.Entities.Metrics;
  using Brametix.Welvator.Models.Domain.Entities.Optimizer;
  using Brametix.Welvator.Models.Domain.Entities.Portfolio;
  using Brametix.Welvator.Models.Domain.Entities.Projects;
  using Brametix.Welvator.Models.Domain.Entities.ReferenceTables;
  using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
  using Brametix.Welvator.Models.Domain.Entities.Scenarios;
  using Brametix.Welvator.Models.Domain.Entities.Security;
  using Brametix.Welvator.Models.Domain.Enums;
  using Brametix.Welvator.Models.Domain.Enums.Portfolio;
  using Brametix.Global.Models.Domain.Interfaces.Msd;
  using System;
  using System.Collections.Generic;
  using LinkType = Brametix.Welvator.Models.Domain.Entities.Configuration.LinkType;
  using ProjectLink = Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.ProjectLink;
  using Metric = Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Metric;

  public interface IEditorDal : IDal
  {
    /// <summary>
    /// Gets or sets a value indicating whether transactions are enabled.
    /// </summary>
    /// <value><c>true</c> if transactions are enabled; <c>false</c> otherwise.</value>
    bool EnableTransactions { get; set; }

    /// <inheritdoc cref="IEditorService.AddMatrixMetricFilters"/>
    void AddMatrixMetricFilters(int matrixId, IEnumerable<PortfolioMatrixMetricFilter> filters);

    /// <summary>
    /// Creates a new Metric
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="metric">the Metric</param>
    void AddMetric(int scenarioID, Metric metric);

    /// <summary>
    /// Adds a new Project to Portfolio
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="project">the Project Template</param>
    /// <param name="extraData">JSON string of analyzer properties.</param>
    /// <returns>Project Id.</returns>
    /// <remarks>
    /// Adding a project to the portfolio should only allow adding a shell
    /// of a project to the portfolio. Where the shell is just ID, maybe Name/Code
    /// and General Information. Why adding of templates during Scenario Editing is
    /// going to be the duty of an overload method of this method.
    /// </remarks>
    int AddProject(int scenarioID, Project project, string extraData);

    /// <summary>
    /// Adds a new project link to a project.
    /// </summary>
    /// <param name="scenarioID">the scenario ID.</param>
    /// <param name="leftProjectID">ID of left project of link.</param>
    /// <param name="rightProjectID">ID of right project of link.</param>
    /// <param name="linkTypeID">ID of link type.</param>
    /// <param name="projectLinkID">Optional ID to assign to new link.</param>
    /// <param name="isLeftLinkUpdated">true if left link metrics should be updated, false otherwise.</param>
    /// <param name="isRightLinkUpdated">true if right link metrics should be updated, false otherwise.</param>
    /// <returns>UndoState containing old and new ID of new link.</returns>
    UndoState AddProjectLink(int scenarioID, int leftProjectID, int rightProjectID, int linkTypeID, int? projectLinkID, bool isLeftLinkUpdated, bool isRightLinkUpdated);

    /// <summary>
    /// Create security lists for the specified projects.
    /// </summary>
    /// <param name="scenarioID">the scenario ID.</param>
    /// <param name="projectIDs">List of project IDs.</param>
    void AddProjectSecurityLists(int scenarioID, List<int> projectIDs);

    /// <summary>
    /// Sets security lists of project with provided security values.
    /// </summary>
    /// <param name="scenarioID">the scenario ID.</param>
    /// <param name="projectID">ID of project.</param>
    /// <param name="listValues">Security list values to be set to the project.</param>
    void AddProjectSecurityListValues(int scenarioID, int projectID, ObjectSecurityListValues listValues);

    /// <summary>
    /// Adds scenario to list of favorites for specified users.
    /// </summary>
    /// <param name="scenarioID">ID of scenario.</param>
    /// <param name="userIDs">IDs of users.</param>
    void AddScenarioFavorites(int scenarioID, IEnumerable<int> userIDs);

    /// <summary>
    /// Adds template to current user's favorites.
    /// </summary>
    /// <param name="templateID">ID of template.</param>
    void AddTemplateFavorite(int templateID);

    /// <summary>
    /// Updates the Undo history table to persist undo information for a client.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>id of newly added undo state, 0 if adding failed</returns>
    int AddUndo(int scenarioID);

    /// <summary>
    /// Updates the Undo entry to include the client action.
    /// </summary>
    /// <param name="undoAction">Action</param>
    void AddUndoAction(ScenarioUndoAction undoAction);

    /// <summary>
    /// Calls the instance implementation of a custom event.
    /// </summary>
    /// <param name="procedureName">The name of the stored procedure to execute.</param>
    /// <param name="customEvent">CustomEventDetail containing the parameters used
    /// in the execution of the stored procedure.</param>
    /// <returns>True if the custom event was implemented; otherwise, false.</returns>
    bool CallCustomEvent(string procedureName, CustomEventDetail customEvent);

    /// <summary>
    /// Changes the commit rank of the provided projects to the new ranking.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">IDs of the projects</param>
    /// <param name="rank">new commit rank</param>
    /// <remarks>should return old and new list of commit ranks for undo</remarks>
    List<UndoState> ChangeProjectRanks(int scenarioID, List<int> projectIDs, int rank);

    /// <summary>
    /// Sorts the projects by rank and resets the commit rankings.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>a set of undo states</returns>
    List<UndoState> ChangeProjectSortRanks(int scenarioID);

    /// <summary>
    /// Checks to see if the project ranks can be changed.  Does not
    /// allow ranking when there are pending project metrics.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>a list of the projects within the scenario</returns>
    List<int> CheckCanRankProjects(int scenarioID);

    /// <summary>
    /// Determines whether a specified project has a demand with anything over the given threshold.
    /// </summary>
    /// <param name="scenarioID">ID of scenario</param>
    /// <param name="projectID">ID of project</param>
    /// <param name="timePeriodID">ID of time period to check against.</param>
    /// <param name="maxThreshold">maximum threshold to check against.</param>
    /// <returns>
    ///   <c>true</c> if the project demand is over 100%; otherwise, <c>false</c>.
    /// </returns>
    bool CheckProjectDemandHasOverUtilization(int scenarioID, int projectID, int timePeriodID, double maxThreshold);

    /// <summary>
    /// Deletes scenario transaction history.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    void ClearUndo(int scenarioID);

    /// <summary>
    /// Closes the specified projects, and stores the provided gate/close note.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">ids of the selected projects</param>
    /// <param name="notes">the notes text</param>
    /// <returns>an undo state with old and new closed states and the notes, if applicable, associated with each project</returns>
    List<UndoState> CloseProjects(int scenarioID, List<int> projectIDs, string notes);

    /// <summary>
    /// Runs validation for pool capacities, and updates the unfulfilled column if successful.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="invalidPoolIDs">the list of IDs for invalid pools</param>
    /// <returns>success of unfulfilled calculation</returns>
    List<string> CommitCapacities(int scenarioID, List<int> invalidPoolIDs);

    /// <summary>
    /// Updates the pending rank setting to committed (if applicable).
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    void CommitProjectRanks(int scenarioID);

    /// <summary>
    /// Updates projects to either commited or original based on current setting.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="rpEnabled">whether or not Resource Planning is enabled</param>
    /// <param name="savedScenarioID">scenario ID captured by commit capacities pre-message</param>
    /// <param name="invalidProjectIDs">IDs of invalid projects</param>
    /// <param name="projectIDs">output of project IDs from processing</param>
    /// <param name="projectsAdded">output indicating whether or not a project was added</param>
    /// <returns>any processing messages</returns>
    List<string> CommitProjects(int scenarioID, bool rpEnabled, int? savedScenarioID, List<int> invalidProjectIDs, out List<int> projectIDs, out bool projectsAdded);

    /// <summary>
    /// Copies an existing project and all its Metrics, Demands and Hard Assignments
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the Project ID of the source for this copy</param>
    /// <param name="projectName">The new Project Name</param>
    /// <param name="isFromNew">Whether or not called from the NewProjectDlg(saving a new session to a system project)</param>
    /// <param name="hasDemands">Set to true if the copied project has demands</param>
    /// <returns>the new ProjectID</returns>
    int CopyProject(int scenarioID, int projectID, string projectName, bool isFromNew, out bool hasDemands);

    /// <summary>
    /// Deletes portfolio matrix filters with provided list of metric ids.
    /// </summary>
    /// <param name="matrixId">ID of portfolio matrix.</param>
    /// <param name="metricIds">Collection of keys of filters to delete.</param>
    void DeleteMatrixMetricFilters(int matrixId, IEnumerable<int> metricIds);

    /// <inheritdoc cref="IEditorService.DeletePendingMatrixMetricCalculations"/>
    void DeletePendingMatrixMetricCalculations(int scenarioId);

    /// <summary>
    /// Deletes all metric events for the provided scenario.
    /// </summary>
    /// <param name="scenarioID">id of target scenario.</param>
    void DeleteProjectMetricEvents(int scenarioID);

    /// <summary>
    /// Deletes scenario from list of favorites.
    /// </summary>
    /// <param name="scenarioID">ID of scenario</param>
    void DeleteScenarioFavorite(int scenarioID);

    /// <summary>
    /// Deletes template from list of favorites.
    /// </summary>
    /// <param name="templateID">ID of template</param>
    void DeleteTemplateFavorite(int templateID);

    /// <summary>
    /// Excludes the selected projects from the portfolio analysis.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">ids of the projects</param>
    /// <returns>state containing the set of projects excluded and their corresponding previous states</returns>
    UndoState ExcludeProjects(int scenarioID, List<int> projectIDs);

    /// <summary>
    /// Filters rows within the project table represented by the provided scenario ID and the IDs provided
    /// based on the top search, field search, and gate status selections.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">ids of the selected projects</param>
    /// <param name="excludedChanged">if the include/exclude status of the projects has also changed</param>
    /// <returns>if the projects changed as a sa result of filtering</returns>
    bool FilterProjects(int scenarioID, List<int> projectIDs, bool excludedChanged);

    /// <summary>
    /// Sets the current projects to be forced in or forced out of the optimization
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">ids of the projects</param>
    /// <param name="forceIn">whether to force in or out of optimization</param>
    /// <returns>state containing the old and new forced in/out values and the list of projects that were changed</returns>
    UndoState ForceProjectsInOptimization(int scenarioID, List<int> projectIDs, bool forceIn);

    /// <summary>
    /// Determines whether the specified scenario can undo.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns><c>true</c> if the specified scenario can undo; otherwise, <c>false</c>.</returns>
    bool GetCanUndo(int scenarioID);

    /// <summary>
    /// Gets a dictionary of classification IDs to the icon set used for gate indicators.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="classIDs">IDs of classifications</param>
    /// <returns>dictionary with key for classification ID, and value the name of icon set</returns>
    Dictionary<int, string> GetClassIconSets(int scenarioID, List<int> classIDs);

    /// <summary>
    /// Gets the user's selected configuration for the specified key.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="configurationKey">the configuration key</param>
    /// <returns>A configuration object matching the key, or null if none found</returns>
    Configuration GetConfiguration(int scenarioID, string configurationKey);

    /// <summary>
    /// Gets all configurations pertaining to the scenario editor.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>a list of configurations</returns>
    List<Configuration> GetConfigurations(int scenarioID);

    /// <summary>
    /// Gets the additional details for a conflict project.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <returns>the conflict project details</returns>
    ConflictProject GetConflictProjectAdditionalDetails(int scenarioID, int projectID);

    /// <summary>
    /// Gets the saved custom events.
    /// </summary>
    /// <param name="customEvent">CustomEvent with which to get saved custom events.</param>
    /// <returns>List of saved stored procedure names</returns>
    List<string> GetCustomEvents(CustomEvent customEvent);

    /// <summary>
    /// Gets the time period identifier representing the current month
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>of the current time period</returns>
    int GetCurrentTimePeriodID(int scenarioID);

    /// <summary>
    /// Gets the filtered project metric list values.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="metricSystemName">the metric definition system name</param>
    /// <param name="projectIDs">the project IDs</param>
    /// <returns>the filtered project metric list values</returns>
    string GetFilteredMetricListValues(int scenarioID, string metricSystemName, List<int> projectIDs);

    /// <summary>
    /// Gets the project ids that meet the provided constraints.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="conditions">collection of conditions to filter by.</param>
    /// <returns>filtered projects</returns>
    List<int> GetFilteredProjectIDs(int scenarioID, List<MetricCondition> conditions);
    /// <summary>
    /// Retrieve metadata for the non-completed gate dates of a given scenario, as they currently
    /// exist in the database.
    /// </summary>
    /// <param name="scenarioId">The ID of the scenario to retrieve the gate dates for.</param>
    /// <param name="phaseIds">IDs of the phases in which the current gate dates should be retrieved.</param>
    /// <returns>List of metadata for each gate date metric.</returns>
    List<ProjectMetric> GetGateDateMetrics(int scenarioId, IEnumerable<int> phaseIds);

    /// <summary>
    /// Gets whether the database has RP enabled.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>true if RP is enabled, false otherwise</returns>
    bool GetHasResources(int scenarioID);

    /// <summary>
    /// Gets the invalid commit pools.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the list of invalid pools.</returns>
    List<Pool> GetInvalidCommitPools(int scenarioID);

    /// <summary>
    /// Gets the invalid commit projects.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the list of invalid projects</returns>
    List<ConflictProject> GetInvalidCommitProjects(int scenarioID);

    /// <summary>
    /// Gets the last person's set of undo information saved for the provided session.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>undo data for the last person to undo the scenario data</returns>
    List<ScenarioUndoAction> GetLastUndoActions(int scenarioID);

    /// <inheritdoc cref="IEditorService.GetMatrixMetricFilters"/>
    IEnumerable<PortfolioMatrixMetricFilter> GetMatrixMetricFilters(IEnumerable<int> matrixIds);

    /// <summary>
    /// Gets a list of projects indicating which projects are causing a merge conflict.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="sourceScenarioID">scenario ID of the scenario to be copied from</param>
    /// <returns>the list of merge conflict projects</returns>
    List<ConflictProject> GetMergeConflicts(int scenarioID, int sourceScenarioID);

    /// <summary>
    /// Gets the metric groups.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>list of groups</returns>
    List<Category> GetMetricGroups(int scenarioID);

    /// <summary>
    /// Gets the metrics for the specified scenario ID.
    /// </summary>
    /// <param name="scenarioID">The scenario ID.</param>
    /// <returns>The list of metric definitions for the scenario.</returns>
    List<Metric> GetMetrics(int scenarioID);

    /// <summary>
    /// Gets mapping of metric system names to metric definitions.
    /// </summary>
    /// <param name="scenarioID">id of target scenario.</param>
    /// <returns>dictionary of metric details</returns>
    Dictionary<string, Metric> GetMetricsLookup(int scenarioID);

    /// <summary>
    /// Gets the new carousel.
    /// </summary>
    /// <param name="scenarioID">id of scenario to base new carousel on if blank carousel isn't sufficient data</param>
    /// <param name="newScenarioID">new scenario id for the scenario which is generating the carousel</param>
    /// <returns>new carousel appropriate for the current baseline data</returns>
    string GetNewCarousel(int? scenarioID, out int newScenarioID);

    /// <summary>
    /// Gets the project links for the provided projects.
    /// </summary>
    /// <param name="scenarioID">the scenario id</param>
    /// <param name="projectIDs">the IDs of the projects</param>
    /// <returns>list of project link IDs</returns>
    List<int> GetProjectLinks(int scenarioID, List<int> projectIDs);

    /// <summary>
    /// Gets the metric data needed to calculate specified metrics.
    /// </summary>
    /// <param name="scenarioID">id of target scenario.</param>
    /// <param name="metricIDs">IDs of metrics to be calculated.</param>
    /// <returns>List of project metrics.</returns>
    List<ProjectMetric> GetProjectMetricsForCalculation(int scenarioID, IEnumerable<int> metricIDs);

    /// <summary>
    /// Gets the formula tokens required to calculate the requested metrics for the specified projects.
    /// </summary>
    /// <param name="scenarioID">id of target scenario.</param>
    /// <param name="projectIDs">IDs of projects to get token definitions for.</param>
    /// <param name="metricIDs">IDs of metrics to get token definitions for.</param>
    /// <returns>Map of project IDs to maps of metric system names to values.</returns>
    Dictionary<int, Dictionary<string, object>> GetProjectMetricTokens(int scenarioID, IEnumerable<int> projectIDs, IEnumerable<int> metricIDs);

    /// <summary>
    /// Gets the value of the specified matrix column in the specified row.
    /// </summary>
    /// <param name="scenarioID">Id of the scenario.</param>
    /// <param name="projectID">Id of the project to get the value for.</param>
    /// <param name="matrixSystemName"><see cref="IMetric.SystemName"/> of the matrix to pull the value from.</param>
    /// <param name="filterPairs">Collection of matrix column/value pairs used to filter the matrix in order to obtain a specific row.</param>
    /// <param name="resultColumnSystemName"><see cref="IMetric.SystemName"/> of the column to pull the result value from.</param>
    /// <returns>The retrieved matrix value.</returns>
    object GetMatrixCellValue(
      int scenarioID,
      int projectID,
      string matrixSystemName,
      IEnumerable<Tuple<string, string>> filterPairs,
      string resultColumnSystemName);

    /// <summary>
    /// Gets the project minimum demand time period.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="timePeriodID">the default time period ID given in the UI</param>
    /// <returns>the new time period ID that is the closest minimum demand time period</returns>
    int GetProjectMinimumDemandTimePeriod(int scenarioID, int projectID, int timePeriodID);

    /// <summary>
    /// Gets the optimizer explored state.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="constraints">the collection of conditions used for the segment constraint</param>
    /// <param name="target">the optimization target</param>
    /// <param name="optimizationID">ouput. optimization ID used to obtain explored state</param>
    /// <returns>the explored state</returns>
    List<Node> GetOptimizerNodes(int scenarioID, List<MetricCondition> constraints, MetricCondition target, out int optimizationID);

    /// <summary>
    /// Gets the IDs of filtered pools in the scenario
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the filtered pool IDs</returns>
    List<int> GetPoolFilters(int scenarioID);

    /// <summary>
    /// Gets the pools.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the pools</returns>
    List<Pool> GetPools(int scenarioID);

    /// <summary>
    /// Gets the portfolio project ids and names.
    /// </summary>
    /// <returns>A list of recent portfolio projects</returns>
    List<Portfolio> GetPortfolioProjects();

    /// <summary>
    /// Gets the project aggregates.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the project aggregate object</returns>
    ProjectAggregateTable GetProjectAggregates(int scenarioID);

    /// <summary>
    /// Gets the project ids for the scenario.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="filtered">whether or not to include filtered projects</param>
    /// <returns>list of project ids</returns>
    List<int> GetProjectIDs(int scenarioID, bool filtered = true);

    /// <summary>
    /// Gets the shiftable, ranked projects.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">the project IDs</param>
    /// <param name="timePeriodID">time period ID</param>
    /// <returns>the list of valid projects</returns>
    List<int> GetRankedShiftableProjects(int scenarioID, List<int> projectIDs, int timePeriodID);

    /// <summary>
    /// Gets the project aggregate metric values.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="metricSystemNames">the metric system names</param>
    /// <returns>the metric values</returns>
    List<ProjectMetric> GetProjectAggregateMetricValues(int scenarioID, List<string> metricSystemNames);

    /// <summary>
    /// Gets the project aggregate pauses.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the list of pauses projects</returns>
    List<DemandDetail> GetProjectAggregatePauses(int scenarioID);

    /// <summary>
    /// Gets the project aggregate pool columns.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the pool names</returns>
    List<NamedEntity> GetProjectAggregatePoolColumns(int scenarioID);

    /// <summary>
    /// Gets the project aggregate pool details.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the pool details</returns>
    List<DemandDetail> GetProjectAggregatePoolDetails(int scenarioID);

    /// <summary>
    /// Gets the project aggregate time period columns.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the time period names</returns>
    List<NamedEntity> GetProjectAggregateTimePeriodColumns(int scenarioID);

    /// <summary>
    /// Gets the project aggregate time period details.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the time period details</returns>
    List<DemandDetail> GetProjectAggregateTimePeriodDetails(int scenarioID);

    /// <summary>
    /// Gets the number of projects for the scenario.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the number of projects</returns>
    int GetProjectCount(int scenarioID);

    /// <summary>
    /// Gets the project demands for the specified pool.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="poolID">the pool ID</param>
    /// <returns>a list of demand details</returns>
    List<DemandDetail> GetProjectDemandsByPool(int scenarioID, int projectID, int poolID);

    /// <summary>
    /// Gets the project demands for the specified time period.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="timePeriodID">the time period ID</param>
    /// <returns>a list of demand details</returns>
    List<DemandDetail> GetProjectDemandsByTimePeriod(int scenarioID, int projectID, int timePeriodID);

    /// <summary>
    /// Gets the project names.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">the project IDs</param>
    /// <returns>a dictionary with project ID as key and project name as value pair</returns>
    Dictionary<int, string> GetProjectNames(int scenarioID, List<int> projectIDs);

    /// <summary>
    /// Gets mapping of reference table column cell values grouped by the names of the respective instance and column
    /// in which they reside.
    /// </summary>
    /// <param name="scenarioID">id of target scenario.</param>
    /// <param name="tableSystemName">System name of specific reference table instance of interest.</param>
    /// <returns>Reference table cell values.</returns>
    Dictionary<Tuple<int, string, string>, object> GetReferenceTableForCalculation(int scenarioID, string tableSystemName);

    /// <summary>
    /// Gets the reference table columns.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>A list of reference table columns</returns>
    List<ReferenceTableColumn> GetReferenceTableColumns(int scenarioID);

    /// <summary>
    /// Gets the reference tables.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>A list of reference tables</returns>
    List<ReferenceTable> GetReferenceTables(int scenarioID);

    /// <summary>
    /// Gets the capacity and demand comparison chart data for the projects in a scenario.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="isByPools">If true, gets the by pool chart data; otherwise by time period</param>
    /// <param name="metricSystemName">The system name of the metric.</param>
    /// <returns>a list of details for the chart</returns>
    List<ChartData> GetResourceChartData(int scenarioID, bool? isByPools, string metricSystemName);

    /// <summary>
    /// Gets the resource project demands by pool.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="poolID">the pool ID</param>
    /// <returns>a list of demand details</returns>
    List<DemandDetail> GetResourceDemandsByPool(int scenarioID, int projectID, int poolID);

    /// <summary>
    /// Gets the resource project demands by time period.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="timePeriodID">the time period ID</param>
    /// <returns>a list of demand details</returns>
    List<DemandDetail> GetResourceDemandsByTimePeriod(int scenarioID, int projectID, int timePeriodID);

    /// <summary>
    /// Gets the scenario based on the scenario ID.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the scenario</returns>
    Scenario GetScenario(int scenarioID);

    /// <summary>
    /// Gets a scenario by its name.
    /// </summary>
    /// <param name="scenarioName">The scenario name.</param>
    /// <returns>The scenario.</returns>
    Scenario GetScenarioByName(string scenarioName);

    /// <summary>
    /// Gets the scenarios.
    /// </summary>
    /// <returns>List of Scenarios</returns>
    List<Scenario> GetScenarios();

    /// <summary>
    /// Gets metric definition names by metric definition system names.
    /// </summary>
    /// <param name="scenarioID">id of target scenario.</param>
    /// <param name="metricSystemNames">collection of metric system names whose respective names are needed.</param>
    /// <returns>Dictionary of metric names keyed by their respective metric system name.</returns>
    Dictionary<string, string> GetMetricNames(int scenarioID, List<string> metricSystemNames);

    /// <summary>
    /// Gets a scenario parameter value.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="name">the parameter name</param>
    /// <returns>the value for the parameter</returns>
    string GetParameter(int scenarioID, string name);

    /// <summary>
    /// Gets whether the pools have the save unit of measure.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>true if all pools have the same unit of measure, false if otherwise</returns>
    bool GetPoolsHaveSameUnits(int scenarioID);

    /// <summary>
    /// Gets scenario IDs marked as favorites by current user.
    /// </summary>
    /// <returns>Collection of scenario IDs.</returns>
    List<int> GetScenarioFavorites();

    /// <summary>
    /// Gets template IDs marked as favorites by current user.
    /// </summary>
    /// <returns>Collection of template IDs.</returns>
    List<int> GetTemplateFavorites();

    /// <summary>
    /// Gets list of scenario templates.
    /// </summary>
    /// <returns>List of scenario templates.</returns>
    List<ScenarioTemplate> GetTemplates();

    /// <summary>
    /// Gets the list of time periods.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the list of time periods</returns>
    List<TimePeriod> GetTimePeriods(int scenarioID);

    /// <summary>
    /// Gets the updated project matrix names.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the session ID</param>
    /// <returns>the matrix names</returns>
    List<string> GetUpdatedProjectMatrixNames(int scenarioID, int projectID);

    /// <summary>
    /// Gets the updated project pool names.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the session ID</param>
    /// <returns>the pool names</returns>
    List<string> GetUpdatedProjectPoolNames(int scenarioID, int projectID);

    /// <summary>
    /// Gets the waterline pools.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the pools</returns>
    List<DemandDetail> GetWaterlinePools(int scenarioID);

    /// <summary>
    /// Gets the waterline pools by the time period.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="timePeriodID">the time period ID</param>
    /// <returns>the pools</returns>
    List<DemandDetail> GetWaterlinePoolsByTimePeriod(int scenarioID, int timePeriodID);

    /// <summary>
    /// Gets the waterline time periods.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the time periods</returns>
    List<DemandDetail> GetWaterlineTimePeriods(int scenarioID);

    /// <summary>
    /// Gets the waterline time periods by the pool.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="poolID">the pool ID</param>
    /// <returns>the time periods</returns>
    List<DemandDetail> GetWaterlineTimePeriodsByPool(int scenarioID, int poolID);

    /// <summary>
    /// Includes previously excluded projects to portfolio analysis.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">ids of the projects</param>
    /// <returns>state containing the set of projects included and their corresponding previous states</returns>
    UndoState IncludeProjects(int scenarioID, List<int> projectIDs);

    /// <summary>
    /// Merges the source portfolio scenario into the target portfolio scenario.
    /// </summary>
    /// <param name="scenarioID">The target portfolio scenario Id.</param>
    /// <param name="sourceScenarioID">The source portfolio scenario Id.</param>
    /// <param name="ignoreSourceProjectIDs">The list project Ids to ignore.</param>
    void MergeScenarios(int scenarioID, int sourceScenarioID, List<int> ignoreSourceProjectIDs);

    /// <summary>
    /// Opens the specified projects.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">ids of the projects</param>
    /// <returns>an undo state with old/new states for each project's closed state</returns>
    List<UndoState> OpenProjects(int scenarioID, List<int> projectIDs);

    /// <summary>
    /// Removes an existing project link from a project.
    /// </summary>
    /// <param name="scenarioID">the scenario ID.</param>
    /// <param name="projectLinkID">The ID of the link to remove.</param>
    /// <param name="isLeftLinkUpdated">true if left link metrics should be updated, false otherwise.</param>
    /// <param name="isRightLinkUpdated">true if right link metrics should be updated, false otherwise.</param>
    /// <returns>UndoState containing IDs of project links that were changed.</returns>
    UndoState RemoveProjectLink(int scenarioID, int projectLinkID, bool isLeftLinkUpdated, bool isRightLinkUpdated);

    /// <summary>
    /// Removes the projects from being tracked by the scenario.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">ids of the projects</param>
    void RemoveProjects(int scenarioID, List<int> projectIDs);

    /// <summary>
    /// Saves the scenario.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the session ID of the session that is updated</returns>
    int SaveScenario(int scenarioID);

    /// <summary>
    /// Marks the plan for a specific project and domain read pool as failed to save.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="poolID">the domain read pool ID</param>
    /// <param name="isDirty">true if the plan failed to save, false if otherwise</param>
    void SetPlanDirty(int scenarioID, int projectID, int poolID, bool isDirty);

    /// <summary>
    /// Marks the project as dirty where one or more settings failed to save.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="isDirty">true if one or more settings failed to save, false otherwise</param>
    void SetProjectDirty(int scenarioID, int projectID, bool isDirty);

    /// <summary>
    /// Shifts the project demands.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="number">the number of months to shift the demands, positive or negative</param>
    /// <param name="preTruncateDemands">whether or not to save or restore demands that fall outside the time period range on a shift</param>
    /// <returns>the undo state for the project</returns>
    UndoState ShiftProjectDemands(int scenarioID, int projectID, int? number, bool preTruncateDemands);

    /// <summary>
    /// Calculate the sum of a matrix column based on the provided matrix identifiers, column identifier, and filter
    /// pairs.
    /// </summary>
    /// <param name="scenarioId">The ID of the scenario context in which to search for the matrix.</param>
    /// <param name="projectId">The ID of the project that the matrix belongs to.</param>
    /// <param name="matrixSystemName">The system name of the matrix in which to perform the summation.</param>
    /// <param name="sumColumnSystemName">The system name of the column in which the matrix is summed.</param>
    /// <param name="filterPairs">
    /// A collection of pairs of column system names mapped to the column value to filter the matrix rows by.
    /// </param>
    /// <returns>
    /// The sum of the provided matrix column that has been filtered by the provided column filters.
    /// </returns>
    decimal SumMatrixColumn(
      int scenarioId,
      int projectId,
      string matrixSystemName,
      string sumColumnSystemName,
      IEnumerable<Tuple<string, string>> filterPairs);

    /// <summary>
    /// Updates the project aggregates.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    void UpdateAggregates(int scenarioID);

    /// <summary>
    /// Updates the committed capacity summary table.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    void UpdateCapacities(int scenarioID);

    /// <summary>
    /// Updates/adds the user's configuration for the specified key.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="configuration">the configuration to update and the key to update/add</param>
    /// <returns>the configuration key</returns>
    string UpdateConfiguration(int scenarioID, Configuration configuration);

    /// <summary>
    /// Updates users on a scenario.
    /// </summary>
    /// <param name="scenarioID">ID of scenario.</param>
    /// <param name="userIDs">IDs of users to be added as editors.</param>
    void UpdateEditors(int scenarioID, IEnumerable<int> userIDs);

    /// <summary>
    /// Updates editors check out.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>true if successful, false otherwise</returns>
    bool UpdateEditorsCheckOut(int scenarioID);

    /// <summary>
    /// Updates the gate date for the specified project.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="phaseID">the phase ID</param>
    /// <param name="gateDate">new gate date, or null if not complete</param>
    /// <param name="isUpdated">whether or not edits are allowed</param>
    /// <returns>undo state containing the old and new gate dates</returns>
    UndoState UpdateGateDate(int scenarioID, int projectID, int phaseID, DateTime? gateDate, bool isUpdated);

    /// <summary>
    /// Updates a project's gate decision metric.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the session ID</param>
    /// <param name="gateDecision">the gate decision name</param>
    /// <param name="reasonID">the session resulting structure node ID</param>
    /// <param name="gateConditions">the gate note</param>
    /// <returns>undo state containing old and new project properties pertaining to the Gates tab</returns>
    UndoState UpdateGateDecision(int scenarioID, int projectID, string gateDecision, int? reasonID, string gateConditions);

    /// <summary>
    /// Updates the specified gate notes.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">a list of project IDs</param>
    /// <param name="notes">the gate notes</param>
    /// <param name="gateNoteUpdated">if the gate note was updated or user is trying to clear it</param>
    /// <returns>the list of undo states</returns>
    List<UndoState> UpdateGateNotes(int scenarioID, List<int> projectIDs, string notes, bool gateNoteUpdated);

    /// <summary>
    /// Updates specific aggregate columns added/removed for a specific matrix metric.
    /// </summary>
    /// <param name="matrixId">Matrix identifier.</param>
    /// <param name="filters">Updated column filters to be associated with the specified matrix.</param>
    void UpdateMatrixMetricFilters(int matrixId, IEnumerable<PortfolioMatrixMetricFilter> filters);

    /// <summary>
    /// Updates the calculated scenario matrix values.
    /// </summary>
    /// <param name="scenarioId">The id of the target scenario.</param>
    /// <param name="calculatedMatrixMetrics">metrics of data type 'matrix' that have been calculated</param>
    /// <remarks>If no calculatedMatrixMetrics are provided then all matrix metrics will be updated.</remarks>
    void UpdateMatrixMetricValues(int scenarioId, IEnumerable<ProjectMetric> calculatedMatrixMetrics);

    /// <summary>
    /// Updates the filtered setting on the specified pools.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="poolIDs">the pool IDs</param>
    /// <returns>the new state containing the new and old values of the filtered pools</returns>
    UndoState UpdatePoolFilters(int scenarioID, List<int> poolIDs);

    /// <summary>
    /// Updates the project demand curves for a project.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <returns>true if updated succesfully, false if otherwise</returns>
    bool UpdateProjectDemandCurves(int scenarioID, int projectID);

    /// <summary>
    /// Updates user-controlled details for a project.
    /// </summary>
    /// <param name="scenarioId">Scenario id.</param>
    /// <param name="detail">Updated project details.</param>
    /// <remarks>
    /// This method updates the following data:
    /// 1. Project name
    /// 2. Project code
    /// 3. Project description
    /// 4. Project thumbnail
    /// 5. Time period IDs: Last optimized time period, project initiation time period.
    /// </remarks>
    void UpdateProjectDetail(int scenarioId, ProjectDetail detail);

    /// <summary>
    /// Updates the gate date metric values for the specified projects.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">List of project IDs</param>
    void UpdateProjectGateDateMetricValues(int scenarioID, IEnumerable<int> projectIDs);

    /// <summary>
    /// Updates the project link metric values for the specified projects in the provided scenario.
    /// </summary>
    /// <param name="scenarioID">the scenario ID.</param>
    /// <param name="projectIDs">a list of project IDs.</param>
    void UpdateProjectLinkMetricValues(int scenarioID, List<int> projectIDs);

    /// <summary>
    /// Updates the view/edit metadata
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">the session to be updated</param>
    /// <param name="metadataType">the type of update you want to do</param>
    /// <param name="isUpdated">value for the is updated metadata</param>
    void UpdateProjectMetadata(int scenarioID, IEnumerable<int> projectIDs, ProjectMetadataType metadataType, bool isUpdated);

    /// <summary>
    /// Updates the project ranks to default
    /// </summary>
    /// <param name="scenarioID">the scenario ID.</param>
    void UpdateProjectScenarioRank(int scenarioID);

    /// <summary>
    /// Updates the project original session ranks
    /// </summary>
    /// <param name="scenarioID">the scenario ID.</param>
    void UpdateProjectOriginalSessionRank(int scenarioID);

    /// <summary>
    /// Updates the specified project metric.
    /// </summary>
    /// <param name="scenarioID">This is needed to specify which scenario to update the project metric for.</param>
    /// <param name="projectID">the session ID</param>
    /// <param name="metric">the metric</param>
    /// <returns>undo state containing the undo action</returns>
    UndoState UpdateProjectMetric(int scenarioID, int projectID, ProjectMetric metric);

    /// <summary>
    /// Updates existing scenario.
    /// </summary>
    /// <param name="scenario">the scenario</param>
    /// <remarks>
    /// Session name and description of a Scenario is the only thing that
    /// is editable.
    /// </remarks>
    void UpdateScenario(Scenario scenario);

    /// <summary>
    /// Updates the status reports for the specified projects.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">ids of the projects</param>
    /// <param name="report">the status report</param>
    /// <returns>A list of status report undo states</returns>
    List<UndoState> UpdateStatusReports(int scenarioID, List<int> projectIDs, string report);

    /// <summary>
    /// Updates projects' time period IDs.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="preserve">if offset pool IDs are preserved</param>
    void UpdateTimePeriodIDs(int scenarioID, bool preserve);

    /// <summary>
    /// Updates a batch of project metrics.
    /// </summary>
    /// <param name="scenarioID">The ID of the scenario to update the project metrics for.</param>
    /// <param name="metrics">A set of updated project metrics.</param>
    /// <remarks>This method will not store any undo states.</remarks>
    void UpdateProjectMetricsBatch(int scenarioID, List<ProjectMetric> metrics);

    /// <summary>
    /// Updates projects' metric event IDs.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>set of updated project metrics and their old values.</returns>
    List<ProjectMetric> UpdateProjectMetricEvents(int scenarioID);

    /// <summary>
    /// Updates the project pause dates.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="pauseStartDate">the pause start date</param>
    /// <param name="pauseEndDate">the pause end date</param>
    /// <returns>the undo state representing the project's old and new pause dates</returns>
    UndoState UpdateProjectPauseDates(int scenarioID, int projectID, DateTime? pauseStartDate, DateTime? pauseEndDate);

    /// <summary>
    /// Delete an existing carousel scenario
    /// </summary>
    /// <param name="scenarioID">id of scenario</param>
    void DeleteCarouselScenario(int scenarioID);

    /// <summary>
    /// Deletes an existing template.
    /// </summary>
    /// <param name="templateID">ID of template</param>
    void DeleteTemplate(int templateID);

    /// <summary>
    /// Gets the most recent carousel used in the latest scenario
    /// </summary>
    /// <param name="scenarioID">scenario ID</param>
    /// <returns>the carousel</returns>
    string GetCarousel(int scenarioID);

    /// <summary>
    /// Gets the chart data.
    /// </summary>
    /// <param name="scenarioID">the scenario</param>
    /// <param name="parameters">the chart parameters</param>
    /// <returns>the chart data</returns>
    List<ChartData> GetChartData(int scenarioID, ChartParameters parameters);

    /// <summary>
    /// Gets the editors of the scenario.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <returns>the list of scenario editors</returns>
    List<ScenarioUser> GetEditors(int scenarioID);

    /// <summary>
    /// Gets the projects of the same link type of the provided project (i.e. dependencies, conflicts, enablers, etc.)
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="linkTypeID">the project link type ID</param>
    /// <param name="linkSide">side of the link associatd with the project (left = 0, right = 1)</param>
    /// <returns>list of projects of the same link type as indicated by the provided project</returns>
    List<ProjectDetail> GetLinkProjects(int scenarioID, int projectID, int linkTypeID, int linkSide);

    /// <summary>
    /// Gets the project link types for the provided project.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <returns>list of project links types</returns>
    List<LinkType> GetLinkTypes(int scenarioID, int projectID);

    /// <summary>
    /// Gets the optimizer pre-optimization exploded state.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">the current projects</param>
    /// <returns>the exploded state</returns>
    /// <remarks>and other settings as managed by the PortfolioOptimizer.</remarks>
    List<int> GetOptimizerExplodedProjectIDs(int scenarioID, List<int> projectIDs);

    /// <summary>
    /// Get the project close note
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">id of project</param>
    /// <returns>close note for the project</returns>
    string GetProjectCloseNote(int scenarioID, int projectID);

    /// <summary>
    /// Gets the details of a project.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the session ID</param>
    /// <returns>project details</returns>
    ProjectDetail GetProjectDetail(int scenarioID, int projectID);

    /// <summary>
    /// Retrieves list of all event reasons available for a project at the given point in time within a particular
    /// project process.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">ID of project</param>
    /// <param name="decisionSystemName">System name of decision associated with reason.</param>
    /// <returns>List of phases</returns>
    List<EventReason> GetProjectEventReasons(int scenarioID, int projectID, string decisionSystemName);

    /// <summary>
    /// Retrieves list of all evaluation decisons available for a project in the provided lifecycle.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectIDs">IDs of project</param>
    /// <param name="decisionSystemName">System name of decision associated with reason.</param>
    /// <returns>List of GateDecisions</returns>
    List<ProjectGateDecision> GetProjectGateDecisions(int scenarioID, List<int> projectIDs, string decisionSystemName);

    /// <summary>
    /// Gets the gate note.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the ID of the project</param>
    /// <returns>the gate note</returns>
    string GetProjectGateNote(int scenarioID, int projectID);

    /// <summary>
    /// Gets a collection of metadata for each gate of the specified project per the supported gate dates in each phase
    /// lifecycle in which the project resides.
    /// </summary>
    /// <param name="scenarioID">ID of the scenario in which to retrieve the project`s gate metadata.</param>
    /// <param name="projectID">ID of the project of interest.</param>
    List<ProjectGate> GetProjectGates(int scenarioID, int projectID);

    /// <summary>
    /// Gets a list of project links for the given project in the scenario.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <returns>list of project links</returns>
    List<ProjectLink> GetProjectLinks(int scenarioID, int projectID);

    /// <summary>
    /// Gets the metadata tokens.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <returns>the metadata name/value pairs</returns>
    Dictionary<string, object> GetProjectMetadataTokens(int scenarioID, int projectID);

    /// <summary>
    /// Gets the metadata values for the provided metadata system names.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <param name="metadataSystemNames">the collection of metadata system names</param>
    /// <returns>dictionary with metadata system names as key, and metadata values as value</returns>
    IDictionary<string, string> GetProjectMetadataValues(int scenarioID, int projectID, IEnumerable<string> metadataSystemNames);

    /// <summary>
    /// Gets the project metrics for the specific sessionID
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the session ID for the project to look up the session configuration ID for</param>
    /// <param name="useModel">whether or not to use model values</param>
    /// <returns>the four project metrics str(pri), pri, str, and rank</returns>
    List<ProjectMetric> GetProjectMetrics(int scenarioID, int projectID, bool useModel);

    /// <summary>
    /// Gets the project pause dates.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the ID of the project</param>
    /// <returns>the list of dates, in the order start date then end date</returns>
    List<DateTime?> GetProjectPauseDates(int scenarioID, int projectID);

    /// <summary>
    /// Gets the status report.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">session of project</param>
    /// <returns>the status report</returns>
    string GetProjectStatusReport(int scenarioID, int projectID);

    /// <summary>
    /// Gets the demand curves for the requested entities.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="projectID">the project ID</param>
    /// <returns>list of demand curves</returns>
    List<CurveDetail> GetResourceDemandCurves(int scenarioID, int projectID);

    /// <summary>
    /// Gets the validation information.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    /// <param name="parameters">the parameters.</param>
    /// <returns>validation information</returns>
    ValidationInfo GetValidationInfo(int? scenarioID, ValidationParameters parameters);

    /// <summary>
    /// Loads a new portfolio scenario.
    /// </summary>
    /// <param name="parameters">the parameters</param>
    /// <returns>the client state</returns>
    ClientState LoadPortfolio(LoadParameters parameters);

    /// <summary>
    /// Loads an existing portfolio scenario.
    /// </summary>
    /// <param name="parameters">the parameters</param>
    /// <returns>the client state</returns>
    ClientState LoadScenario(LoadParameters parameters);

    /// <summary>
    /// Loads data for a template.
    /// </summary>
    /// <param name="scenarioID">ID of the scenario</param>
    /// <param name="templateID">ID of the template</param>
    /// <returns>Collection of template scenarios.</returns>
    ClientState LoadTemplate(int scenarioID, int templateID);

    /// <summary>
    /// Delete scenarios which are fully populated and haven't been modified in 365 days
    /// or have not been populated after 90 days, unless they are favorites.
    /// </summary>
    void PurgeScenarios();

    /// <summary>
    /// Saves the scenario as a template.
    /// </summary>
    /// <param name="scenarioID">the session ID</param>
    /// <param name="template">the template</param>
    /// <returns>the template ID</returns>
    int SaveTemplate(int scenarioID, ScenarioTemplate template);

    /// <summary>
    /// Updates editors.
    /// </summary>
    /// <param name="scenarioID">the scenario ID</param>
    void UpdateEditorsCheckIn(int scenarioID);
    /// <summary>
    /// Assigns any default project security lists
    /// </summary>
    /// <param name="scenarioID">the scenario ID.</param>
    /// <param name="projectID">the project ID.</param>
    void SetProjectDefaultSecurity(int scenarioID, int projectID);

    /// <inheritdoc cref="IEditorService.SaveMatrixMetricColumnDefinitions"/>
    void SaveMatrixMetricColumnDefinitions(int scenarioId, IEnumerable<Metric> metricColumnDefinitions);

    /// <inheritdoc cref="IEditorService.GetScenarioMatrices"/>
    IEnumerable<ProjectMatrix> GetScenarioMatrices(int scenarioId);

    /// <inheritdoc cref="IEditorService.GetScenariosPendingMatrixPivot"/>
    IEnumerable<int> GetScenariosPendingMatrixPivot();

    /// <inheritdoc cref="IEditorService.DeleteScenarioPendingMatrixPivot"/>
    void DeleteScenarioPendingMatrixPivot(int scenarioId);

    /// <inheritdoc cref="IEditorService.UpdateScenarioPendingMatrixPivot"/>
    void UpdateScenarioPendingMatrixPivot(int scenarioId);
  }
}
