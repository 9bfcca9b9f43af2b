using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Optimizer;
using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Welvator.Models.Domain.Entities.Scenarios;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using LinkType = Brametix.Welvator.Models.Domain.Entities.Configuration.LinkType;
using ProjectLink = Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.ProjectLink;
using Metric = Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Metric;

namespace Brametix.Welvator.Models.Domain.Interfaces.Portfolio.Editor
{
    /// <summary>
    /// Defines a contract for the portfolio editor manager.
    /// </summary>
    public interface IEditorService : IMsd, IUnknown
    {
        /// <summary>
        /// Adds the specified project to the specified scenario from another project.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="project">The project.</param>
        void AddFromProject(int scenarioID, Project project);

        /// <summary>
        /// Adds the specified matrix metric filters.
        /// </summary>
        /// <param name="matrixId">The matrix id.</param>
        /// <param name="filters">The filters.</param>
        void AddMatrixMetricFilters(int matrixId, IEnumerable<PortfolioMatrixMetricFilter> filters);

        /// <summary>
        /// Adds the specified project to the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="project">The project.</param>
        void AddProject(int scenarioID, Project project);

        /// <summary>
        /// Creates a new project link in the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="fromProjectID">The from project ID.</param>
        /// <param name="toProjectID">The to project ID.</param>
        /// <param name="linkTypeID">The link type ID.</param>
        /// <param name="linkID">The link id.</param>
        /// <param name="isLeftUpdated">Whether the left wing has been updated.</param>
        /// <param name="isRightUpdated">Whether the right wing has been updated.</param>
        /// <returns></returns>
        ScenarioState AddProjectLink(int scenarioID, int fromProjectID, int toProjectID, int linkTypeID, int? linkID, bool isLeftUpdated, bool isRightUpdated);

        /// <summary>
        /// Balances the specified projects.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The list of project IDs.</param>
        /// <returns></returns>
        bool BalanceProjects(int scenarioID, List<int> projectIDs);

        /// <summary>
        /// Cancels the balance projects operation for the specified portfolio.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        void CancelBalanceProjects(int scenarioID);

        /// <summary>
        /// Changes the ranks for the specified projects.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The list of project IDs.</param>
        /// <param name="rank">The rank.</param>
        /// <returns></returns>
        ScenarioState ChangeProjectRanks(int scenarioID, List<int> projectIDs, int rank);

        /// <summary>
        /// Changes the ranks.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="sortConditions">The sort conditions.</param>
        /// <returns></returns>
        ScenarioState ChangeProjectRanks(int scenarioID, List<MetricSort> sortConditions);

        /// <summary>
        /// Updates the scenario ranks.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="doScenarioRank">if set to <c>true</c> [do scenario rank].</param>
        /// <param name="doOriginalSessionRank">if set to <c>true</c> [do original session rank].</param>
        void UpdateScenarioRanks(int scenarioID, bool doScenarioRank, bool doOriginalSessionRank);

        /// <summary>
        /// Checks the balance projects operation and returns a list of
        /// project IDs that could not be fully translated.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        BalanceProjectInfo CheckBalanceProjects(int scenarioID);

        /// <summary>
        /// Clears all the portfolio editor filters.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        ClientState ClearAllFilters(int scenarioID);

        /// <summary>
        /// Closes the specified projects.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The list of project IDs.</param>
        /// <param name="notes">The notes.</param>
        /// <returns></returns>
        ScenarioState CloseProjects(int scenarioID, List<int> projectIDs, string notes);

        /// <summary>
        /// Copies the specified project in the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="projectName">The project name.</param>
        /// <returns></returns>
        ScenarioState CopyProject(int scenarioID, int projectID, string projectName);

        /// <summary>
        /// Deletes the specified matrix metric filters.
        /// </summary>
        /// <param name="matrixId">The matrix id.</param>
        /// <param name="metricIds">The metric ids.</param>
        /// <returns></returns>
        void DeleteMatrixMetricFilters(int matrixId, IEnumerable<int> metricIds);

        /// <summary>
        /// Deletes the specified scenarios from the system.
        /// </summary>
        /// <param name="scenarios">The scenario ID.</param>
        void DeleteScenarios(List<int> scenarios);

        /// <summary>
        /// Excludes the projects with the specified project IDs in the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The project IDs.</param>
        /// <returns></returns>
        ScenarioState ExcludeProjects(int scenarioID, List<int> projectIDs);

        /// <summary>
        /// Forces the specified projects in or out of optimization.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The list of project IDs.</param>
        /// <param name="forceIn">if set to <c>true</c> [force in].</param>
        /// <returns></returns>
        ScenarioState ForceProjectsInOptimization(int scenarioID, List<int> projectIDs, bool forceIn);

        /// <summary>
        /// Gets the project class icons.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="classIDs">List of class ids.</param>
        /// <returns></returns>
        Dictionary<int, byte[]> GetClassIcons(int scenarioID, List<int> classIDs);

        /// <summary>
        /// Gets the matrix metric filters.
        /// </summary>
        /// <param name="matrixIds">The matrix ids.</param>
        /// <returns></returns>
        IEnumerable<PortfolioMatrixMetricFilter> GetMatrixMetricFilters(IEnumerable<int> matrixIds);

        /// <summary>
        /// Gets the merge conflict details.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="sourceScenarioID">The source scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        ConflictProjects GetMergeConflictDetails(int scenarioID, int sourceScenarioID, int projectID);

        /// <summary>
        /// Gets the merge conflicts.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="sourceScenarioID">The source scenario ID.</param>
        /// <returns></returns>
        List<ConflictProject> GetMergeConflicts(int scenarioID, int sourceScenarioID);

        /// <summary>
        /// Gets the list of metrics with the specified vectors.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        List<Metric> GetMetrics(int scenarioID);

        /// <summary>
        /// Gets the metric values for the specified scenario, conditions, and metric system names.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="conditions">The conditions.</param>
        /// <param name="metricSystemNames">The metric system names.</param>
        /// <returns></returns>
        Dictionary<string, string> GetMetricValues(int scenarioID, List<MetricCondition> conditions, List<string> metricSystemNames);

        /// <summary>
        /// Gets the optimizer request.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        OptimizerRequest GetOptimizerRequest(int scenarioID);

        /// <summary>
        /// Gets the project warehouse aggregates.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="calculationDigits">The calculation precision.</param>
        /// <returns></returns>
        ProjectAggregateTable GetProjectAggregates(int scenarioID, int calculationDigits);

        /// <summary>
        /// Gets the demand details for the specified project and key.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="key">The key.</param>
        /// <param name="calculationDigits">The calculation precision.</param>
        List<DemandDetail> GetProjectDemandDetail(int scenarioID, int projectID, int key, int calculationDigits);

        /// <summary>
        /// Get the resource demands for the specified project and key.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="key">The key.</param>
        /// <param name="calculationDigits">The calculation precision.</param>
        List<DemandDetail> GetResourceDemandDetail(int scenarioID, int projectID, int key, int calculationDigits);

        /// <summary>
        /// Gets the detail waterline demand details for the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="calculationDigits">The calculation precision.</param>
        /// <returns></returns>
        List<DemandDetail> GetWaterline(int scenarioID, int calculationDigits);

        /// <summary>
        /// Gets the detail waterline demand details for the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="key">The key.</param>
        /// <param name="calculationDigits">The calculation precision.</param>
        /// <returns>
        /// The demand details for the specified key.
        /// </returns>
        List<DemandDetail> GetWaterlineDetail(int scenarioID, int key, int calculationDigits);

        /// <summary>
        /// Includes the projects with the specified project IDs in the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The project IDs.</param>
        /// <returns></returns>
        ScenarioState IncludeProjects(int scenarioID, List<int> projectIDs);

        /// <summary>
        /// Merges the specified scenarios into a single scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="sourceScenarioID">The source scenario ID.</param>
        /// <param name="ignoreSourceProjectIDs">The ignore project IDs.</param>
        /// <param name="deleteSource">if set to <c>true</c> [delete source].</param>
        /// <returns></returns>
        ClientState MergeScenarios(int scenarioID, int sourceScenarioID, List<int> ignoreSourceProjectIDs, bool deleteSource);

        /// <summary>
        /// Opens the specified projects.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The list of project IDs.</param>
        /// <returns></returns>
        ScenarioState OpenProjects(int scenarioID, List<int> projectIDs);

        /// <summary>
        /// Refreshes the calculations for the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        ScenarioState RefreshCalculations(int scenarioID);

        /// <summary>
        /// Removes the specified project link for the specified project in the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectLinkID">The project link ID.</param>
        /// <returns></returns>
        ScenarioState RemoveProjectLink(int scenarioID, int projectLinkID);

        /// <summary>
        /// Removes the specified projects from the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The project IDs.</param>
        /// <returns></returns>
        ScenarioState RemoveProjects(int scenarioID, List<int> projectIDs);

        /// <summary>
        /// Removes the projects from the specified scenario based upon an array of metric conditions.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="conditions">The metric value conditions.</param>
        /// <returns></returns>
        ScenarioState RemoveProjects(int scenarioID, List<MetricCondition> conditions);

        /// <summary>
        /// Saves changes made to the project pool.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="parameters">The save parameters.</param>
        /// <returns></returns>
        ClientState SavePortfolio(int scenarioID, SaveParameters parameters);

        /// <summary>
        /// Saves the specified scenario.
        /// </summary>
        /// <param name="scenario">The scenario.</param>
        /// <returns></returns>
        int SaveScenario(Scenario scenario);

        /// <summary>
        /// Shifts the demands for the specified projects.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The project IDs.</param>
        /// <param name="numbers">The numbers.</param>
        /// <param name="preTruncateDemands">if set to <c>true</c> [pre truncate demands].</param>
        /// <returns></returns>
        ScenarioState ShiftProjectDemands(int scenarioID, List<int> projectIDs, List<int> numbers, bool preTruncateDemands);

        /// <summary>
        /// Undoes the latest change to the project pool.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        ClientState Undo(int scenarioID);

        /// <summary>
        /// Updates the specified scenario after one or more projects have been added to it from a different project.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        ScenarioState UpdateAfterAddFromProject(int scenarioID);

        /// <summary>
        /// Updates the specified scenario after one or more projects have been added to it.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        ScenarioState UpdateAfterAddProject(int scenarioID);

        /// <summary>
        /// Updates the specified portfolio after the balance projects operation has been canceled.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        ScenarioState UpdateAfterBalanceProjects(int scenarioID);

        /// <summary>
        /// Updates the scenario after an optimization is performed.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">List of project IDs.</param>
        /// <returns></returns>
        ScenarioState UpdateAfterOptimizer(int scenarioID, List<int> projectIDs);

        /// <summary>
        /// Updates the scenario after the resource editor has been used.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="hadResources">Whether the scenario had resources before entering the resource editor.</param>
        ClientState UpdateAfterResourceEditor(int scenarioID, bool hadResources);

        /// <summary>
        /// Updates the scenario after a save portfolio operation was canceled.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        ScenarioState UpdateAfterSavePortfolioCancel(int scenarioID);

        /// <summary>
        /// Updates the aggregate metrics.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="metricSystemNames">The metric system names.</param>
        /// <returns></returns>
        ClientState UpdateAggregateMetrics(int scenarioID, List<string> metricSystemNames);

        /// <summary>
        /// Updates the scenario before one or more projects have been added to it from a different project.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        ScenarioState UpdateBeforeAddFromProject(int scenarioID, int projectID);

        /// <summary>
        /// Updates the scenario before an optimization is requested.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        ScenarioState UpdateBeforeOptimizer(int scenarioID);

        /// <summary>
        /// Updates the scenario before the resource editor is used.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        ScenarioState UpdateBeforeResourceEditor(int scenarioID);

        /// <summary>
        /// Updates the configurations.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="configurations">The configurations.</param>
        /// <returns></returns>
        ScenarioState UpdateConfigurations(int scenarioID, List<Entities.Portfolio.Editor.Configuration> configurations);

        /// <summary>
        /// Updates the gate decisions for the specified projects.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="gates">The gates.</param>
        /// <returns></returns>
        ScenarioState UpdateGateDecisions(int scenarioID, List<ProjectGateDecision> gates);

        /// <summary>
        /// Updates the gate notes.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The project IDs.</param>
        /// <param name="notes">The notes.</param>
        /// <param name="isUpdated">indicates if gate has been updated</param>
        /// <returns></returns>
        ScenarioState UpdateGateNotes(int scenarioID, List<int> projectIDs, string notes, bool isUpdated);

        /// <summary>
        /// updates the matrix metric filters.
        /// </summary>
        /// <param name="matrixId">The matrix id.</param>
        /// <param name="filters">The filters.</param>
        void UpdateMatrixMetricFilters(int matrixId, IEnumerable<PortfolioMatrixMetricFilter> filters);

        /// <summary>
        /// Updates the pool filters.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="poolIDs">The pool ID.</param>
        /// <returns></returns>
        ScenarioState UpdatePoolFilters(int scenarioID, List<int> poolIDs);

        /// <summary>
        /// Updates the metric value filters.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="conditions">The metric value conditions.</param>
        /// <param name="hide">if set to <c>true</c> [hide].</param>
        /// <param name="exclude">if set to <c>true</c> [exclude].</param>
        /// <returns></returns>
        ScenarioState UpdateMetricFilters(int scenarioID, List<MetricCondition> conditions, bool hide, bool exclude);

        /// <summary>
        /// Updates the project data.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projects">The projects.</param>
        /// <returns></returns>
        ScenarioState UpdateProjectData(int scenarioID, List<Project> projects);

        /// <summary>
        /// Updates pause start and end dates for a project.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="pauseStartDate">New start date value</param>
        /// <param name="pauseEndDate">New end date value</param>
        /// <returns></returns>
        ScenarioState UpdateProjectPauseDates(int scenarioID, int projectID, DateTime? pauseStartDate, DateTime? pauseEndDate);

        /// <summary>
        /// Updates the scenario favorite value.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="isFavorite">if set to <c>true</c> [is favorite].</param>
        void UpdateScenarioFavorite(int scenarioID, bool isFavorite);

        /// <summary>
        /// Updates the status reports.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The project IDs.</param>
        /// <param name="report">The report.</param>
        /// <returns></returns>
        ScenarioState UpdateStatusReports(int scenarioID, List<int> projectIDs, string report);

        /// <summary>
        /// Updates the template favorite value.
        /// </summary>
        /// <param name="templateID">The template ID.</param>
        /// <param name="isFavorite">if set to <c>true</c> [is favorite].</param>
        void UpdateTemplateFavorite(int templateID, bool isFavorite);

        //Non django methods

        /// <summary>
        /// Deletes a scenario BO from the carousel.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        void DeleteCarouselScenario(int scenarioID);

        /// <summary>
        /// Deletes the specified template.
        /// </summary>
        /// <param name="templateID">The template ID.</param>
        void DeleteTemplate(int templateID);

        /// <summary>
        /// Gets the project type carousel page for the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        string GetCarousel(int scenarioID);

        /// <summary>
        /// Gets the data for the specified chart.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        List<ChartData> GetChartData(int scenarioID, ChartParameters parameters);

        /// <summary>
        /// Gets the users who have a lock on this scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns></returns>
        List<ScenarioUser> GetEditors(int scenarioID);

        /// <summary>
        /// Gets the projects linked to the specified project with the specified link type and link side.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="linkTypeID">The link type ID.</param>
        /// <param name="linkSide">The link side.</param>
        /// <returns></returns>
        List<ProjectDetail> GetLinkProjects(int scenarioID, int projectID, int linkTypeID, int linkSide);

        /// <summary>
        /// Gets the available link types for the specified project in the specified scenario.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        List<LinkType> GetLinkTypes(int scenarioID, int projectID);

        /// <summary>
        /// Gets the optimizer exploded project IDs.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The project trial IDs.</param>
        /// <returns></returns>
        List<int> GetOptimizerExplodedProjectIDs(int scenarioID, List<int> projectIDs);

        /// <summary>
        /// Gets the project close note.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        string GetProjectCloseNote(int scenarioID, int projectID);

        /// <summary>
        /// Gets the detail information for the specified project.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        ProjectDetail GetProjectDetail(int scenarioID, int projectID);

        /// <summary>
        /// Gets the event reasons for the specified project and specified gate decision.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="decisionSystemName">Name of the decision system.</param>
        /// <returns></returns>
        List<EventReason> GetProjectEventReasons(int scenarioID, int projectID, string decisionSystemName);

        /// <summary>
        /// Gets the gate decisions for the specified projects.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectIDs">The project IDs.</param>
        /// <param name="decisionSystemName">Name of the decision system.</param>
        /// <returns></returns>
        List<ProjectGateDecision> GetProjectGateDecisions(int scenarioID, List<int> projectIDs, string decisionSystemName);

        /// <summary>
        /// Gets the project gate note.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        string GetProjectGateNote(int scenarioID, int projectID);

        /// <summary>
        /// Gets the list of gate information for the selected project
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        List<ProjectGate> GetProjectGates(int scenarioID, int projectID);

        /// <summary>
        /// Gets the project links.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        List<ProjectLink> GetProjectLinks(int scenarioID, int projectID);

        /// <summary>
        /// Gets the metadata values of a project in given scenario.
        /// </summary>
        /// <param name="scenarioID"></param>
        /// <param name="projectID"></param>
        /// <param name="metadataSystemNames"></param>
        /// <returns></returns>
        IDictionary<string, string> GetProjectMetadataValues(int scenarioID, int projectID, IEnumerable<string> metadataSystemNames);

        /// <summary>
        /// Gets the project metrics.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="useModel"></param>
        /// <returns></returns>
        List<ProjectMetric> GetProjectMetrics(int scenarioID, int projectID, bool useModel);

        /// <summary>
        /// Gets the dates when the specified project is paused.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        List<DateTime?> GetProjectPauseDates(int scenarioID, int projectID);

        /// <summary>
        /// Gets the project status report.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <returns></returns>
        string GetProjectStatusReport(int scenarioID, int projectID);

        /// <summary>
        /// Gets the detail demand curves for the specified project.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="projectID">The project ID.</param>
        List<CurveDetail> GetResourceDemandCurves(int scenarioID, int projectID);

        /// <summary>
        /// Gets the validation info.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        ValidationInfo GetValidationInfo(int? scenarioID, ValidationParameters parameters);

        /// <summary>
        /// Loads the specified scenario.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        ClientState LoadPortfolio(LoadParameters parameters);

        /// <summary>
        /// Loads the specified scenario.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        ClientState LoadScenario(LoadParameters parameters);

        /// <summary>
        /// Loads the specified template.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="templateID">The template ID.</param>
        /// <returns></returns>
        ClientState LoadTemplate(int scenarioID, int templateID);

        /// <summary>
        /// Purges the scenarios.
        /// </summary>
        void PurgeScenarios();

        /// <summary>
        /// Saves the specified scenario as a template.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="template">The template.</param>
        /// <returns></returns>
        int SaveTemplate(int scenarioID, ScenarioTemplate template);

        /// <summary>
        /// Updates the editors.
        /// </summary>
        /// <param name="scenarioID">The scenario ID.</param>
        void UpdateEditorsCheckIn(int scenarioID);

        /// <summary>
        /// Gets the scenarios that are currently pending a matrix pivot.
        /// </summary>
        /// <returns></returns>
        IEnumerable<int> GetScenariosPendingMatrixPivot();

        /// <summary>
        /// Cleans up the scenario temp directory and it's contents.
        /// </summary>
        /// <param name="scenarioId"></param>
        void DeleteScenarioPendingMatrixPivot(int scenarioId);

        /// <summary>
        /// Updates the scenario data to include a matrix pivot.
        /// </summary>
        /// <returns></returns>
        void UpdateScenarioPendingMatrixPivot(int scenarioId);

        /// <summary>
        /// This will bootstrap all the scenarios that are currently watched in the 
        /// scenario temp directory and will update their matrix data to include
        /// a mathematical pivot prior to the scenarios goign to the matrix control.
        /// </summary>
        void RepivotAllScenarioMatrices(int scenarioId);
    }
}
