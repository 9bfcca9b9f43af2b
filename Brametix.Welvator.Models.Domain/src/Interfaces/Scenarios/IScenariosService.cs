/*
 * Declares the scenario-scoped service contract that extends the global MSD interface. Every
 * member except GetScenarios takes a scenario ID, sometimes first and sometimes last, so each read
 * or write names the scenario it targets. Demand and capacity writes take a start and end
 * time-period pair next to the entity lists. The reads return projects, resources, pools, demands,
 * links, metrics, matrices and phases. Implementations must keep every signature exactly as
 * declared.
 */
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Welvator.Models.Domain.Entities.Scenarios;
using System;
using System.Collections.Generic;
using System.Collections.Generic; using ExtendedFields = Brametix.Welvator.Models.Domain.Entities.ExtendedFields;

namespace Brametix.Welvator.Models.Domain.Interfaces.Scenarios
{
    /// <summary>
    /// Defines the API for the ScenariosService MSD.
    /// </summary>
    public interface IScenariosService : Brametix.Global.Models.Domain.Interfaces.Msd.IMsd
    {
        // If the parameter list for any of these methods change,
        // the CustomScenariosService.cs file will need updating to reflect the change.

        #region Version 9.9 Methods

        void AddScenarioDemand(List<Demand> demands, List<Plan> plans, int startTimePeriod, int endTimePeriod, int scenarioID);

        /// <summary>
        /// Unlike AddScenarioDemand and UpdateScenarioDemand, this takes no start or end time
        /// period, so the signature puts no period bound on the deletion.
        /// </summary>
        void DeleteScenarioDemand(List<Demand> demands, List<Plan> plans, int scenarioID);

        /// <summary>
        /// Keys are Int32 and values are lists of Int64, the same 64-bit type ISecurityListDal uses
        /// for security list value IDs.
        /// </summary>
        Dictionary<int, List<Int64>> GetProjectSecurityListValues(int scenarioId, int projectId);

        /// <summary>
        /// currentTimePeriod is nullable, so callers may pass null. GetScenarioTimePeriods takes
        /// the same nullable argument.
        /// </summary>
        List<Resource> GetResourcesForScenarioResourceList(int? currentTimePeriod, List<int> resourceIDList, int scenarioID);

        /// <summary>
        /// Takes a List&lt;Plan&gt;, the type GetScenarioPlans returns, so that method's output can
        /// be passed straight in.
        /// </summary>
        List<ResourceDemand> GetScenarioDemands(List<Plan> plans, int scenarioID);

        /// <summary>
        /// Pool and project IDs are IEnumerable here, while the demand write methods take concrete
        /// Lists.
        /// </summary>
        List<Plan> GetScenarioPlans(IEnumerable<int> poolIDList, IEnumerable<int> projectIDList, int scenarioID);

        void UpdateScenarioDemand(List<Demand> demands, List<Plan> plans, int startTimePeriod, int endTimePeriod, int scenarioID);

        void UpdateScenarioResourceCapacities(List<Resource> resources, int startTimePeriod, int endTimePeriod, int scenarioID);

        #endregion

        #region Version 10 Methods

        /// <summary>
        /// Identifies one project, resource and demand curve, plus an effective time period. The
        /// multiplier is a Decimal, so fractional scaling such as 0.5 stays exact rather than
        /// binary floating point.
        /// </summary>
        List<DemandValue> GenerateScenarioResourceDemandValues(Int32 projectID, Int32 resourceID, Int32 demandCurveID, Decimal multiplier, Int32 effectiveTimePeriodID, int scenarioID);

        /// <summary>
        /// Filters are ProjectMetric objects, not raw IDs.
        /// </summary>
        IEnumerable<Project> GetAvailableScenarioProjectsForResourceEditor(IEnumerable<ProjectMetric> projectFilters, int scenarioID);

        /// <summary>
        /// Returns two independent ID sets in Item1 and Item2. Which pool went with which project
        /// is not kept, so use GetScenarioValidPoolProjectPairs when the pairing matters.
        /// </summary>
        Tuple<HashSet<int>, HashSet<int>> GetScenarioValidPoolProjectPairLists(IEnumerable<Int32> projectIDs, IEnumerable<Int32> poolIDs, int scenarioID);

        /// <summary>
        /// Each tuple holds one pool/project combination. The order inside the tuple is fixed by
        /// the implementation, so read Item1 and Item2 consistently with it.
        /// </summary>
        HashSet<Tuple<Int32, Int32>> GetScenarioValidPoolProjectPairs(IEnumerable<int> projectIds, IEnumerable<int> poolIds, Int32 scenarioId);

        IEnumerable<MatrixMetric> GetScenarioProjectMatrices(Int32 projectId, Int32 matrixId, int scenarioId);

        /// <summary>
        /// Takes a single pool and a single project, not collections.
        /// </summary>
        List<DemandCurve> GetScenarioDemandCurvesByPoolAndProject(Int32 poolID, Int32 projectID, Int32 scenarioID);

        IEnumerable<string> GetDataDrivenExtendedFieldValuesByScenarioResources(int extendedFieldID, IEnumerable<int> resourceIDs, int scenarioID);

        /// <summary>
        /// Like the extended-field variant above, this returns plain strings for a set of IDs, here
        /// keyed by a metric ID over projects.
        /// </summary>
        IEnumerable<string> GetDataDrivenFilterMetricValuesForScenarioProjects(int metricID, IEnumerable<int> projectIDs, int scenarioID);

        List<DemandTotal> GetNotDisplayedScenarioDemandTotals(IEnumerable<int> filteredPoolIDs, IEnumerable<int> filteredProjectIDs, int scenarioID);

        List<Pool> GetPoolsForScenarioResourceList(IEnumerable<int> resourceIDList, int scenarioID);

        /// <summary>
        /// Pool filters are typed as ExtendedField objects, whereas the project-side resource
        /// editor reads filter with ProjectMetric.
        /// </summary>
        IEnumerable<Resource> GetScenarioResourcesWithDemandsForResourceEditor(IEnumerable<Entities.ExtendedFields.ExtendedField> poolFilters, IEnumerable<int> projectIDs, int scenarioID);

        Project GetScenarioProject(int projectID, int scenarioID);

        /// <summary>
        /// Here the scenario ID comes before the project IDs, the reverse of
        /// GetScenarioProjectsForResourceEditor below.
        /// </summary>
        IEnumerable<Project> GetScenarioProjects(int scenarioId, IEnumerable<int> projectIds);

        List<ProjectGate> GetScenarioProjectGates(int projectID, int scenarioID);

        List<ProjectMetric> GetScenarioProjectMetricsForResourceEditor(int projectID, int scenarioID);

        List<Project> GetScenarioProjectsForResourceEditor(List<int> projectIDList, int scenarioID);

        Stage GetScenarioProjectStage(int projectID, int phaseID, int scenarioID);

        /// <summary>
        /// Combines ProjectMetric filters with a set of resource IDs in one call.
        /// </summary>
        IEnumerable<Project> GetScenarioProjectsWithDemandsForResourceEditor(IEnumerable<ProjectMetric> projectFilters, IEnumerable<int> resourceIDs, int scenarioID);

        TimePeriodBuffer GetScenarioTimePeriods(int? currentTimePeriod, int scenarioID);

        /// <summary>
        /// The only member with no scenario ID, so it is the entry point for finding which scenario
        /// IDs to pass elsewhere.
        /// </summary>
        IEnumerable<Scenario> GetScenarios();

        IEnumerable<ProjectMetric> GetScenarioProjectMetrics(int scenarioId, IEnumerable<int> projectIds, IEnumerable<int> metricIds);

        IEnumerable<ProjectLink> GetScenarioProjectLinks(Int32 scenarioId, IEnumerable<int> projectIds);

        /// <summary>
        /// Starts from right-side project IDs with a link type and a level.
        /// GetScenarioRightRelatedProjectLinks mirrors it from the left side.
        /// </summary>
        IEnumerable<ProjectLink> GetScenarioLeftRelatedProjectLinks(Int32 scenarioId, IEnumerable<int> rightProjectIds, Int32 linkTypeId, Int32 level);

        /// <summary>
        /// Same shape as the left-related call, but seeded with lefttProjectIds.
        /// </summary>
        IEnumerable<ProjectLink> GetScenarioRightRelatedProjectLinks(Int32 scenarioId, IEnumerable<int> lefttProjectIds, Int32 linkTypeId, Int32 level);

        IEnumerable<Matrix> GetScenarioMatrices(Int32 scenarioId);

        IEnumerable<Metric> GetScenarioMetrics(int scenarioId, IEnumerable<int> metricIds);

        /// <summary>
        /// Keyed by process model IDs rather than project IDs.
        /// </summary>
        IEnumerable<ProcessModelMetric> GetScenarioProcessModelMetrics(Int32 scenarioId, IEnumerable<int> processModelIds);

        IEnumerable<Phase> GetScenarioProjectPhases(IEnumerable<int> projectIds, Int32 scenarioId);

        #endregion
    }
}
