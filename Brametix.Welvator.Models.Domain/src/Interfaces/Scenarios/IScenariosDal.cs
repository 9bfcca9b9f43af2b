namespace Brametix.Welvator.Models.Domain.Interfaces.Scenarios
{
    using System;
    using System.Collections.Generic;

    using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
    using Brametix.Welvator.Models.Domain.Entities.Matrices;
    using Brametix.Welvator.Models.Domain.Entities.Metrics;
    using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
    using Brametix.Welvator.Models.Domain.Entities.Projects;
    using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
    using Brametix.Welvator.Models.Domain.Entities.Scenarios;
    using Brametix.Global.Factories.Interfaces;
    using Brametix.Global.Models.Domain.Interfaces.Msd;

    /// <summary>
    /// Interface that defines the data access API for Scenarios.
    /// </summary>
    public interface IScenariosDal : IDal, IUnknown
    {
        /// <summary>
        /// Gets the all scenarios.
        /// </summary>
        /// <returns>Scenarios that the user has access to.</returns>
        IEnumerable<Scenario> GetScenarios();

        /// <summary>
        /// Gets the requested scenario related project links.
        /// </summary>
        /// <param name="scenarioId">The requested scenario identifier.</param>
        /// <param name="projectIds">
        /// The requested collection of identifiers of the projects whose
        /// links should be retrieved.
        /// </param>
        /// <returns>
        /// A collection of project links related to the requested projects.
        /// </returns>
        IEnumerable<ProjectLink> GetScenarioProjectLinks(int scenarioId, IEnumerable<int> projectIds);

        /// <summary>
        /// Gets the requested scenario left project links.
        /// </summary>
        /// <param name="scenarioId">The requested scenario identifier.</param>
        /// <param name="rightProjectIds">
        /// The requested collection of identifiers of the projects whose left
        /// links should be retrieved.
        /// </param>
        /// <param name="linkTypeId">The requested link type identifier.</param>
        /// <param name="level">The requested hierarchy level.</param>
        /// <returns>
        /// A collection of all project links where left project is a dependent project of the specified right project.
        /// </returns>
        IEnumerable<ProjectLink> GetScenarioLeftRelatedProjectLinks(
            int scenarioId,
            IEnumerable<int> rightProjectIds,
            int linkTypeId,
            int level);

        /// <summary>
        /// Gets the requested scenario right project links.
        /// </summary>
        /// <param name="scenarioId">The requested scenario identifier.</param>
        /// <param name="lefttProjectIds">The requested collection of identifiers of the projects whose
        /// right links should be retrieved.</param>
        /// <param name="linkTypeId">The requested link type identifier.</param>
        /// <param name="level">The requested hierarchy level.</param>
        /// <returns>A collection of all project links where right project is a dependent project of the specfied left
        /// project links.</returns>
        IEnumerable<ProjectLink> GetScenarioRightRelatedProjectLinks(
            int scenarioId,
            IEnumerable<int> lefttProjectIds,
            int linkTypeId,
            int level);

        /// <summary>
        /// Gets the requested scenario matrices.
        /// </summary>
        /// <param name="scenarioId">The requested scenario identifier.</param>
        /// <returns>Matrices that the user has access to.</returns>
        IEnumerable<Matrix> GetScenarioMatrices(int scenarioId);

        /// <summary>
        /// Gets the requested scenario metrics.
        /// </summary>
        /// <param name="scenarioId">The requested scenario identifier.</param>
        /// <param name="metricIds">The requested collection of identifiers of the metrics to retrieve
        /// values for.</param>
        /// <returns>A collection of generic metrics.</returns>
        IEnumerable<Metric> GetScenarioMetrics(int scenarioId, IEnumerable<int> metricIds);

        /// <summary>
        /// Gets the requested scenario metric values.
        /// </summary>
        /// <param name="scenarioId">The requested scenario identifier.</param>
        /// <param name="projectIds">
        /// The requested collection of identifiers of the projects to retrieve
        /// values for.
        /// </param>
        /// <param name="metricIds">
        /// The requested collection of identifiers of the metrics to retrieve
        /// values for.
        /// </param>
        /// <returns>A colelction of metric values.</returns>
        IEnumerable<ProjectMetric> GetScenarioProjectMetrics(
            int scenarioId,
            IEnumerable<int> projectIds,
            IEnumerable<int> metricIds);

        /// <summary>
        /// Gets the requested scenario process model metric values.
        /// </summary>
        /// <param name="scenarioId">The requested scenario identifier.</param>
        /// <param name="processModelIds">
        /// The requested collection of identifiers of the process models to retrieve
        /// values for.
        /// </param>
        /// <returns>A collection of scenario process model metrics.</returns>
        IEnumerable<ProcessModelMetric> GetScenarioProcessModelMetrics(
            int scenarioId,
            IEnumerable<int> processModelIds);

        /// <summary>
        /// Gets the requested scenario phases.
        /// </summary>
        /// <param name="projectIds">
        /// The requested collection of identifiers of the projects to retrieve
        /// phases for.
        /// </param>
        /// <param name="scenarioId">The requested scenario identifier.</param>
        /// <returns>A collection of scenario phases.</returns>
        IEnumerable<Phase> GetScenarioProjectPhases(
            IEnumerable<int> projectIds,
            int scenarioId);

        /// <summary>
        /// Gets the project security list values.
        /// </summary>
        /// <param name="scenarioId">The scenario id.</param>
        /// <param name="projectId">The project id.</param>
        /// <returns>Dictionary of metric id with selected list item ids.</returns>
        Dictionary<int, List<long>> GetProjectSecurityListValues(int scenarioId, int projectId);

        /// <summary>
        /// Gets the resources for scenario resource list.
        /// </summary>
        /// <param name="resourceIDList">The resource ID list.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>The resources.</returns>
        List<Resource> GetResourcesForScenarioResourceList(List<int> resourceIDList, int scenarioID);

        /// <summary>
        /// Gets the scenario demand curves for a plan.
        /// </summary>
        /// <param name="projectID">The project ID.</param>
        /// <param name="poolID">The pool ID.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>The demand curves.</returns>
        List<DemandCurve> GetScenarioDemandCurvesForPlan(int projectID, int poolID, int scenarioID);

        /// <summary>
        /// Gets scenario Demands.
        /// </summary>
        /// <param name="plans">The list of plans.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>A list of Scenario Demands.</returns>
        List<ResourceDemand> GetScenarioDemands(List<Plan> plans, int scenarioID);

        /// <summary>
        /// Gets scenario Plans.
        /// </summary>
        /// <param name="poolIDList">The list of pool IDs.</param>
        /// <param name="projectIDList">The list of project IDs.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>A list of Scenario Plans.</returns>
        List<Plan> GetScenarioPlans(IEnumerable<int> poolIDList, IEnumerable<int> projectIDList, int scenarioID);

        /// <summary>
        /// Gets the scenario project.
        /// </summary>
        /// <param name="projectID">ID of the project.</param>
        /// <param name="scenarioID">ID of the scenario.</param>
        /// <returns>
        /// The scenario project.
        /// </returns>
        Project GetScenarioProject(int projectID, int scenarioID);

        /// <summary>
        /// Gets the scenario projects.
        /// </summary>
        /// <param name="scenarioId">The scenario identifier.</param>
        /// <param name="projectIds">The project identifiers.</param>
        /// <returns>The scenario projects.</returns>
        IEnumerable<Project> GetScenarioProjects(int scenarioId, IEnumerable<int> projectIds);

        /// <summary>
        /// Gets the scenario projects gates.
        /// </summary>
        /// <param name="projectID">ID of the project.</param>
        /// <param name="scenarioID">ID of the scenario.</param>
        /// <returns>Scenario Project gates.</returns>
        List<ProjectGate> GetScenarioProjectGates(int projectID, int scenarioID);

        /// <summary>
        /// Gets the scenario project metrics for resource editor.
        /// </summary>
        /// <param name="projectID">ID of the project.</param>
        /// <param name="scenarioID">ID of the scenario.</param>
        /// <returns>The scenario project metrics for resource editor.</returns>
        List<ProjectMetric> GetScenarioProjectMetricsForResourceEditor(int projectID, int scenarioID);

        /// <summary>
        /// Gets the scenario project for resource editor.
        /// </summary>
        /// <param name="projectIDList">The project ID list.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>The scenario projects.</returns>
        List<Project> GetScenarioProjectsForResourceEditor(List<int> projectIDList, int scenarioID);

        /// <summary>
        /// Gets the scenario project stage.
        /// </summary>
        /// <param name="projectID">ID of the project.</param>
        /// <param name="phaseID">ID of the phase.</param>
        /// <param name="scenarioID">ID of the scenario.</param>
        /// <returns>
        /// The scenario stage.
        /// </returns>
        Stage GetScenarioProjectStage(int projectID, int phaseID, int scenarioID);

        /// <summary>
        /// Gets the scenario resource capacities for resource editor.
        /// </summary>
        /// <param name="resources">The resources.</param>
        /// <param name="currentTimePeriod">The current time period.</param>
        /// <param name="bufferOnly">if set to <c>true</c> [buffer only].</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <param name="includeLiveData">Whether to include live resource demand.</param>
        /// <returns>The scenario resources.</returns>
        List<Resource> GetScenarioResourceCapacitiesForResourceEditor(
            List<Resource> resources,
            int? currentTimePeriod,
            bool bufferOnly,
            int scenarioID,
            bool includeLiveData);

        /// <summary>
        /// Gets the scenario time periods.
        /// </summary>
        /// <param name="currentTimePeriod">The current time period.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>The scenario time periods.</returns>
        TimePeriodBuffer GetScenarioTimePeriods(int? currentTimePeriod, int scenarioID);

        /// <summary>
        /// Updates the scenario resource capacities.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="startTimePeriod">The start time period.</param>
        /// <param name="endTimePeriod">The end time period.</param>
        /// <param name="resourceCapacityValues">The resource capacity values.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        void UpdateScenarioResourceCapacities(Resource resource, int startTimePeriod, int endTimePeriod, string resourceCapacityValues, int scenarioID);

        /// <summary>
        /// Adds the scenario demand.
        /// </summary>
        /// <param name="demand">The demand.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="startTimePeriod">The start time period.</param>
        /// <param name="endTimePeriod">The end time period.</param>
        /// <param name="demandValues">The demand values.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        void AddScenarioDemand(Demand demand, int projectID, int startTimePeriod, int endTimePeriod, string demandValues, int scenarioID);

        /// <summary>
        /// Updates the scenario demand.
        /// </summary>
        /// <param name="demand">The demand.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="startTimePeriod">The start time period.</param>
        /// <param name="endTimePeriod">The end time period.</param>
        /// <param name="demandValues">The demand values.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        void UpdateScenarioDemand(Demand demand, int projectID, int startTimePeriod, int endTimePeriod, string demandValues, int scenarioID);

        /// <summary>
        /// Deletes the scenario demand.
        /// </summary>
        /// <param name="projectID">The project ID.</param>
        /// <param name="resourceID">The resource ID.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        void DeleteScenarioDemand(int projectID, int resourceID, int scenarioID);

        /// <summary>
        /// Generates the scenario resource demand values.
        /// </summary>
        /// <param name="projectID">The project ID.</param>
        /// <param name="resourceID">The resource ID.</param>
        /// <param name="demandCurveID">The demand curve ID.</param>
        /// <param name="multiplier">The multiplier.</param>
        /// <param name="effectiveTimePeriodID">The effective time period ID.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>The demand value.</returns>
        List<DemandValue> GenerateScenarioResourceDemandValues(int projectID, int resourceID, int demandCurveID, decimal multiplier, int effectiveTimePeriodID, int scenarioID);

        /// <summary>
        /// Gets the available scenario projects for resource editor.
        /// </summary>
        /// <param name="projectFilters">The project filters.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>The projects.</returns>
        IEnumerable<Project> GetAvailableScenarioProjectsForResourceEditor(IEnumerable<ProjectMetric> projectFilters, int scenarioID);

        /// <summary>
        /// Gets the scenario valid pool and project list for valid pool project pair method.
        /// </summary>
        /// <param name="projectIDs">The project IDs.</param>
        /// <param name="poolIDs">The pool IDs.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>List of Pools and Projects.</returns>
        Tuple<HashSet<int>, HashSet<int>> GetScenarioValidPoolProjectPairLists(IEnumerable<int> projectIDs, IEnumerable<int> poolIDs, int scenarioID);

        /// <summary>
        /// Limit scenario project pool lists to only include project pool pairs with demands or are valid.
        /// </summary>
        /// <param name="projectIds">The current project ids.</param>
        /// <param name="poolIds">The current pool ids.</param>
        /// <param name="scenarioId">The scenario id.</param>
        /// <returns>Filtered project pool pair id tuples.</returns>
        HashSet<Tuple<int, int>> GetScenarioValidPoolProjectPairs(
            IEnumerable<int> projectIds,
            IEnumerable<int> poolIds,
            int scenarioId);

        /// <summary>
        /// Gets the scenario project matrices.
        /// </summary>
        /// <param name="projectId">The requested identifier of the project whose matrices
        /// should be retrieved.</param>
        /// <param name="matrixId">The requested matrix identifier.</param>
        /// <param name="scenarioId">The requested scenario identifier.</param>
        /// <returns>Service matrices for the specified project.</returns>
        IEnumerable<MatrixMetric> GetScenarioProjectMatrices(int projectId, int matrixId, int scenarioId);

        /// <summary>
        /// Gets the scenario demand curves by pool and project.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>The demand curves.</returns>
        List<DemandCurve> GetScenarioDemandCurvesByPoolAndProject(
            int poolID,
            int projectID,
            int scenarioID);

        /// <summary>
        /// Checks the requested extended field to see if it is a data-driven extended field. If so, calculates the
        /// appropriate extended fields and returns the extended field values.
        /// </summary>
        /// <param name="extendedFieldID">The extended field ID.</param>
        /// <param name="resourceIDs">The resource IDs.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>The data-driven extended field values.</returns>
        IEnumerable<string> GetDataDrivenExtendedFieldValuesByScenarioResources(int extendedFieldID, IEnumerable<int> resourceIDs, int scenarioID);

        /// <summary>
        /// Gets the data driven filter metric values for scenario projects.
        /// </summary>
        /// <param name="metricID">The metric id.</param>
        /// <param name="projectIDs">The project ids.</param>
        /// <param name="scenarioID">The scenario id.</param>
        /// <returns>List of metric values.</returns>
        IEnumerable<string> GetDataDrivenFilterMetricValuesForScenarioProjects(int metricID, IEnumerable<int> projectIDs, int scenarioID);

        /// <summary>
        /// Gets the not displayed scenario demand totals.
        /// </summary>
        /// <param name="filteredPoolIDs">The filtered pool ID's.</param>
        /// <param name="filteredProjectIDs">The filtered project ID's.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>List of demand totals.</returns>
        List<DemandTotal> GetNotDisplayedScenarioDemandTotals(
            IEnumerable<int> filteredPoolIDs,
            IEnumerable<int> filteredProjectIDs,
            int scenarioID);

        /// <summary>
        /// Gets the pools for scenario resource list.
        /// </summary>
        /// <param name="resourceIDList">The resource ID list.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>List of pools.</returns>
        List<Pool> GetPoolsForScenarioResourceList(IEnumerable<int> resourceIDList, int scenarioID);

        /// <summary>
        /// Gets the scenario resources with demands for resource editor.
        /// </summary>
        /// <param name="poolFilters">The pool filters.</param>
        /// <param name="projectIDs">The project IDs.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>List of resources.</returns>
        IEnumerable<Resource> GetScenarioResourcesWithDemandsForResourceEditor(IEnumerable<ExtendedField> poolFilters, IEnumerable<int> projectIDs, int scenarioID);

        /// <summary>
        /// Gets the scenario projects with demands for resource editor.
        /// </summary>
        /// <param name="projectFilters">The project filters.</param>
        /// <param name="resourceIDs">The resource IDs.</param>
        /// <param name="scenarioID">The scenario ID.</param>
        /// <returns>The projects.</returns>
        IEnumerable<Project> GetScenarioProjectsWithDemandsForResourceEditor(IEnumerable<ProjectMetric> projectFilters, IEnumerable<int> resourceIDs, int scenarioID);
    }
}
