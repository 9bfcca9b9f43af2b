#region

using System.Collections.Generic;
using System.Linq;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Welvator.Models.Domain.Entities.Scenarios;
using Brametix.Global.Models.Domain.Interfaces.Msd;

#endregion

namespace Brametix.Welvator.Models.Domain.Interfaces.Scenarios
{
    #region Using

    /// <summary>
    ///   This model accesses data for the scenarios page
    /// </summary>

    #endregion

    public interface IScenariosMSD : IMsd
    {

        /// <summary>
        /// Generates a demand value based on a multiplier (percentage) and a resource,
        /// demand curve, and time period ID from the underlying resource. Intended for
        /// use in scenario resource editing.
        /// </summary>
        /// <param name="projectID">ID of the scenario project the value is based on</param>
        /// <param name="resourceID">ID of the scenario resource the value is based on</param>
        /// <param name="demandCurveID">ID of the scenario demand curve the value is based on</param>
        /// <param name="multiplier">multiplier applied to the scenario value to come up with the main value</param>
        /// <param name="effectiveTimePeriodID">first time period ID of the resource</param>
        /// <param name="scenarioID">ID of the scenario to pull default values from</param>
        /// <returns>generated demand value</returns>
        List<DemandValue> GenerateScenarioResourceDemandValues(
            int projectID,
            int resourceID,
            int demandCurveID,
            decimal multiplier,
            int effectiveTimePeriodID,
            int scenarioID);

        /// <summary>
        /// Gets available projects for a scenario's resource editor, with their project filter
        /// values attached in the ExtendedValue. All other ExtendedField values are blank.
        /// </summary>
        /// <param name="projectFilters">list of filters to show the values of</param>
        /// <param name="scenarioID">ID of scenario to associate demand values with</param>
        /// <returns>project IDs and filter values</returns>
        IEnumerable<Brametix.Welvator.Models.Domain.Entities.Projects.Project> GetAvailableScenarioProjectsForResourceEditor(
            IEnumerable<ProjectMetric> projectFilters,
            int scenarioID);

        /// <summary>
        /// Gets valid project / pool cross references for a scenario, used in resource leveling.
        /// </summary>
        /// <param name="projectIDs">list of project IDs to filter on (actual project IDs, NOT scenario project IDs)</param>
        /// <param name="poolIDs">list of pool IDs to filter on (actual pool IDs, NOT scenario pool IDs)</param>
        /// <param name="scenarioID">scenario ID</param>
        /// <returns>valid project/pool pairs as a compound key (between 0 and 1) for constant time lookup</returns>
        Dictionary<string, int> GetScenarioValidPoolProjectPairs(List<int> projectIDs, List<int> poolIDs, int scenarioID);

        /// <summary>
        /// Gets the default demand curves for the project/pool specified, unless a full set of scenario demand curves exists on the current project
        /// scenario, in which case a subset of those demand curves is retrieved.
        /// </summary>
        /// <param name="poolID">pool ID to filter on</param>
        /// <param name="projectID">project ID to filter on</param>
        /// <param name="scenarioID">scenario ID, can be the current scenario or the parent scenario</param>
        /// <returns>demand curves</returns>
        List<DemandCurve> GetScenarioDemandCurvesByPoolAndProject(int poolID, int projectID, int scenarioID);

        /// <summary>
        /// Gets a set of resources depending on the scenario, the extended fields, the projects added to the scenario
        /// </summary>
        /// <param name="poolFilters">the pool extended fields we need to use as a filter for the resources</param>
        /// <param name="projectIDs">the projects that are part of the scenario</param>
        /// <param name="scenarioID">the scenarioID</param>
        /// <returns>a list of resources with pool extended field values</returns>
        IEnumerable<Resource> GetScenarioResourcesWithDemandsForResourceEditor(IEnumerable<Entities.ExtendedFields.ExtendedField> poolFilters, IEnumerable<int> projectIDs, int scenarioID);

        /// <summary>
        /// Gets a list of projects for the resource editor, with their project filter
        /// values attached in the ExtendedValue.  All other ExtendedField values are blank.
        /// </summary>
        /// <param name="projectFilters">list of filters to show the values of</param>
        /// <param name="resourceIDs">list of resource IDs we need to filter by</param>
        /// <param name="scenarioID">the ID of the current scenario</param>
        /// <returns>project IDs and filter values</returns>
        IEnumerable<Brametix.Welvator.Models.Domain.Entities.Projects.Project> GetScenarioProjectsWithDemandsForResourceEditor(
            IEnumerable<ProjectMetric> projectFilters,
            IEnumerable<int> resourceIDs,
            int scenarioID);

        /// <summary>
        /// Gets a list of data driven extended field values for a given resource extended field by a filtered list of scenario resources
        /// Used when building context data for the resource editor
        /// </summary>
        /// <param name="extendedFieldID">the extended field id of the field we are retrieving</param>
        /// <param name="resourceIDs">a filtered (based on extended fields) list of resource IDs we need to use</param>
        /// <param name="scenarioID">the scenario ID</param>
        /// <returns>a list of names</returns>
        IEnumerable<string> GetDataDrivenExtendedFieldValuesByScenarioResources(int extendedFieldID, IEnumerable<int> resourceIDs, int scenarioID);

        /// <summary>
        /// Gets data driven filter metric values, pairs up with project IDs, works in the scenario model context. Used for resource editor context data.
        /// </summary>
        /// <param name="metricID">metric ID</param>
        /// <param name="projectIDs">a filtered list of project IDs</param>
        /// <param name="scenarioID">scenario ID</param>
        /// <returns>names </returns>
        IEnumerable<string> GetDataDrivenFilterMetricValuesForScenarioProjects(int metricID, IEnumerable<int> projectIDs, int scenarioID);
        
        /// <summary>
        /// Gets a list of the Demand total entities based on the pool and project lists
        /// </summary>
        /// <param name="filteredPoolIDs">pool id list coming from the user</param>
        /// <param name="filteredProjectIDs">project id list coming from the user</param>
        /// <param name="scenarioID">scenario ID which is coming from the url from the user</param>
        /// <returns>List of the Demand total entities</returns>
        List<DemandTotal> GetNotDisplayedScenarioDemandTotals(IEnumerable<int> filteredPoolIDs, IEnumerable<int> filteredProjectIDs, int scenarioID);

        /// <summary>
        /// Gets a list of pools based on the list of pool IDs
        /// </summary>
        /// <param name="poolIds">List of the pool ids(required)</param>
        /// <param name="scenarioID">scenario ID</param>
        /// <returns>List of the pools</returns>
        IEnumerable<Pool> GetPools(IEnumerable<int> poolIds, int scenarioID);

        /// <summary>
        /// Gets pools based on project - resource pairs in the context of a scenario. Returns data appropriate to the resource sheet.
        /// </summary>
        /// <param name="resourceIDList">list of IDs to filter by</param>
        /// <param name="scenarioID">scenario ID</param>
        /// <returns>pool entities</returns>
        List<Pool> GetPoolsForScenarioResourceList(
            IEnumerable<int> resourceIDList, int scenarioID);

        /// <summary>Get scenario, given an ID.</summary>
        /// <param name="scenarioID">ID of the scenario to get.</param>
        /// <returns>The Scenario.</returns>
        Entities.Scenarios.Scenario GetScenario(int scenarioID);

        /// <summary>
        /// Gets a list of pools, depending on the scenario, the extended fields, the projects added to the scenario
        /// </summary>
        /// <param name="poolIDList">the pools that in combination with the filters would return the resources we need</param>
        /// <param name="scenarioID">the scenario ID</param>
        /// <returns>a list of pools</returns>
        IEnumerable<Pool> GetScenarioPoolsForResourceEditor(IEnumerable<int> poolIDList, int scenarioID);

        /// <summary>
        /// Returns the scenario's copy of a project, looked up by project ID within the given
        /// scenario. Every scenario method here takes a scenario ID, so callers must always pass
        /// the scenario they are working in; the same project ID can resolve to different data in
        /// different scenarios.
        /// </summary>
        Entities.Projects.Project GetScenarioProject(int projectID, int scenarioID);

        /// <summary>
        /// Returns the gates of a project as they stand in the given scenario. The result is a
        /// list, so a project with no gates in that scenario comes back as a list that callers
        /// should expect may be empty.
        /// </summary>
        List<Entities.Projects.ProjectGate> GetScenarioProjectGates(int projectID, int scenarioID);

        /// <summary>
        /// Returns the metrics of one scenario project for the resource editor. This is the
        /// per-project counterpart of the filter-based project queries above, which attach filter
        /// values in the ExtendedValue instead.
        /// </summary>
        List<ProjectMetric> GetScenarioProjectMetricsForResourceEditor(
            int projectID, int scenarioID);

        /// <summary>
        /// Returns the scenario projects named in projectIDList for the resource editor. The IDs
        /// are matched within the scenario given by scenarioID, so projects that are not part of
        /// that scenario are not expected in the result.
        /// </summary>
        List<Entities.Projects.Project> GetScenarioProjectsForResourceEditor(
            List<int> projectIDList, int scenarioID);

        /// <summary>
        /// Returns one stage of a scenario project, picked out by phase ID. Project, phase and
        /// scenario together identify the stage, so all three must refer to the same scenario
        /// context.
        /// </summary>
        Entities.Projects.Stage GetScenarioProjectStage(int projectID, int phaseID, int scenarioID);

        /// <summary>
        /// Get available time period range for scenario
        /// </summary>
        /// <param name="currentTimePeriod">time period we want to get the buffer for, null for current time period</param>
        /// <param name="scenarioID">scenario ID</param>
        /// <returns>time period buffer</returns>
        TimePeriodBuffer GetScenarioTimePeriods(int? currentTimePeriod, int scenarioID);

    }
}
