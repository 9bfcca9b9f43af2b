/*
 * Declares the data-access contract for resource planning: reading and writing demand curves and
 * their values, demands, plans, pools, resources and capacities, plus validating and applying
 * resource planning imports. It extends the shared IDal and IUnknown interfaces. Most lookups take
 * a collection of integer IDs and return entities, ID pairs or dictionaries. Several members carry
 * an isProjectMode flag that callers pass through. Demand and capacity writes take a start and end
 * time period with the values packed into a single string.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;

namespace Brametix.Welvator.Models.Domain.Interfaces.ResourcePlanning
{
    /// <summary>
    /// Implementers must satisfy both base interfaces as well as every member below.
    /// IResourcePlanningManager declares many of the same signatures, so changing one here usually
    /// means checking the matching member there.
    /// </summary>
    public interface IResourcePlanningDal : Global.Models.Domain.Interfaces.Msd.IDal, Global.Factories.Interfaces.IUnknown
	{
        DemandCurve GetDemandCurve(int demandCurveID);
        /// <summary>
        /// Takes plans and returns plans rather than DemandCurve objects, so curve data for a plan
        /// is delivered on the Plan instances.
        /// </summary>
        List<Plan> GetDemandCurvesForPlan(List<Plan> plans, bool isProjectMode);
        List<DemandCurveValue> GetDemandCurveValues(int demandCurveID);
        /// <summary>
        /// Values for the span from startTimePeriod to endTimePeriod arrive as one string. Its
        /// format is set by the implementation, so callers must build it the way UpdateDemand and
        /// UpdateResourceCapacities expect too.
        /// </summary>
        void AddDemand(Demand demand, Plan demandPlan, int startTimePeriod, int endTimePeriod, string demandValues);
        /// <summary>
        /// The only curve write here that returns a value. AddDemandCurveValue,
        /// UpdateDemandCurveValue and DeleteDemandCurve all identify a curve by an int
        /// demandCurveID.
        /// </summary>
        int AddDemandCurve(DemandCurve demandCurve);
        void AddDemandCurveValue(int demandCurveID, DemandCurveValue demandCurveValue);
        void DeleteDemand(int demandID);
        void DeleteDemandCurve(int demandCurveID);
        IEnumerable<Entities.Projects.Project> GetAvailableProjectsForResourceEditor(IEnumerable<ProjectMetric> projectFilters);
        IEnumerable<ResourceCapacity> GetCapacities(IEnumerable<int> resourceIds);
        /// <summary>
        /// A sequence of pairs, unlike a dictionary, lets either value repeat, so one parent pool
        /// can appear with several children.
        /// </summary>
        IEnumerable<Tuple<int, int>> GetChildPoolIdsByParentPoolIds(IEnumerable<int> poolIds);
        IEnumerable<int> GetDemandIdsByProjectIds(IEnumerable<int> resourceIds);
        /// <summary>
        /// Returned as key/value pairs rather than a dictionary, so a key may occur more than once.
        /// GetChildDemandIdsByParentDemandIds returns an IDictionary, which holds one value per
        /// key.
        /// </summary>
        IEnumerable<KeyValuePair<int, int>> GetDemandIdsByResourceIds(IEnumerable<int> resourceIds);
        /// <summary>
        /// Overload by plan IDs with a mode flag, returning a List. The next overload looks demands
        /// up directly by demand ID.
        /// </summary>
        List<Demand> GetDemands(IEnumerable<int> planIDList, bool isProjectMode);
        IEnumerable<Demand> GetDemands(IEnumerable<int> demandIds);
        IDictionary<int, int> GetChildDemandIdsByParentDemandIds(IEnumerable<int> parentDemandIds);
        /// <summary>
        /// Takes and returns demands, with the same currentTimePeriod, bufferOnly and isProjectMode
        /// parameters as GetResourceCapacities. A null currentTimePeriod is allowed by the
        /// signature.
        /// </summary>
        List<Demand> GetDemandValues(List<Demand> demands, int? currentTimePeriod, bool bufferOnly, bool isProjectMode);
        IEnumerable<DemandValue> GetDemandValues(IEnumerable<int> demandIds);
        IEnumerable<Tuple<int, int>> GetParentResourceIdsByResourceIds(IEnumerable<int> resourceIds);
        List<Plan> GetPlans(IEnumerable<int> poolIDList, IEnumerable<int> projectIDList, bool isProjectMode);
        Dictionary<int, List<int>> GetPoolOwners(IEnumerable<int> poolIDs);
        /// <summary>
        /// The null default lets callers omit the argument. What an omitted list returns is decided
        /// by the implementation.
        /// </summary>
        List<Pool> GetPoolDetails(IEnumerable<int> poolIDs = null);
        IEnumerable<Pool> GetPools(IEnumerable<int> poolIds);
        IEnumerable<Entities.Projects.Project> GetProjectManagerAvailableProjectsForResourceEditor(IEnumerable<ProjectMetric> projectFilters);
        IEnumerable<Entities.Projects.Project> GetProjectManagerProjectsWithDemandsForResourceEditor(IEnumerable<ProjectMetric> projectFilters, IEnumerable<int> resourceIDs);
        IEnumerable<Entities.Projects.Project> GetProjectsWithDemandsForResourceEditor(IEnumerable<ProjectMetric> projectFilters, IEnumerable<int> resourceIDs);
        IEnumerable<Resource> GetResourceIdsByPoolIds(IEnumerable<int> poolIds);
        Dictionary<int, int> GetResourceIdsByUserIds(IEnumerable<int> userIds);
        IEnumerable<Resource> GetResources(IEnumerable<int> resourceIds);
        List<Resource> GetResourcesForResourceList(List<int> resourceIDList);
        List<Resource> GetResourceCapacities(List<Resource> resources, int? currentTimePeriod, bool bufferOnly, bool hasResourceDemands, bool isProjectMode);
        /// <summary>
        /// Same value-string shape as AddDemand, but without a Plan argument.
        /// </summary>
        void UpdateDemand(Demand demand, int startTimePeriod, int endTimePeriod, string demandValues);
        void UpdateDemandCurve(DemandCurve demandCurve);
        void UpdateDemandCurveValue(int demandCurveID, DemandCurveValue demandCurveValue);
        void UpdateResourceCapacities(Resource resource, int startTimePeriod, int endTimePeriod, string resourceCapacityValues);
        /// <summary>
        /// Shares its exact parameter list and string-sequence result with
        /// ValidateResourcePlanningForImport, so both can be called over the same reference tables
        /// and import code.
        /// </summary>
        IEnumerable<string> UpdateResourcePlanningForImport(int configReferenceTableID, int dataReferenceTableID, int resourcePlanningImportCode);
        IEnumerable<string> ValidateResourcePlanningForImport(int configReferenceTableID, int dataReferenceTableID, int resourcePlanningImportCode);
        int AddPool(Pool pool);
        void DeletePool(int poolID);
        /// <summary>
        /// multiplier is a decimal, so fractional scaling passes through without integer rounding.
        /// </summary>
        List<DemandValue> GenerateResourceDemandValues(int projectID, int demandID, int demandCurveID, decimal multiplier, int effectiveTimePeriodID);
        List<Pool> GetPoolsForUser();
        List<Pool> GetNonDeletedPoolsForUser();
        /// <summary>
        /// poolID is nullable and units is a plain string. Both are passed with extended-field
        /// filters.
        /// </summary>
        List<Pool> GetAvailablePoolsForRelationship(int? poolID, string units, IEnumerable<ExtendedField> poolFilters);
        List<Pool> GetPoolsForResourceEditor(bool hasResourceDemands, List<int> poolIDList, bool isProjectMode);
        IDictionary<string, string> GetPoolMetadataValues(int? poolID, IEnumerable<string> metadataSystemNames);
        List<Pool> GetPoolsForResourceList(IEnumerable<int> resourceIDList);
        List<DemandComments> GetDemandComments(int demandID);
        List<DemandCurve> GetDemandCurveNames();
        List<DemandCurve> GetDemandCurvesByPoolAndProject(int poolID, int projectID, bool isProjectMode);
        List<DemandCurve> GetFilteredDemandCurves(int poolID, int processModelID);
        IEnumerable<Resource> GetResourcesWithDemandsForResourceEditor(IEnumerable<ExtendedField> poolFilters, IEnumerable<int> projectIDs, bool isProjectMode);
        IEnumerable<Resource> GetAssignableResourcesForResourceDemand(int requestResourceID, IEnumerable<ExtendedField> poolFilters, bool filterUnrelated);
        List<Resource> GetResourcesByPool(int poolID);
        IEnumerable<Resource> GetResourcesForResourceEditor(IEnumerable<ExtendedField> poolFilters, bool filterDemandType, bool isProjectMode);
        /// <summary>
        /// Returns two ID sets. GetValidPoolProjectPairs takes the same arguments but returns a set
        /// of (int, int) tuples.
        /// </summary>
        Tuple<HashSet<int>, HashSet<int>> GetValidPoolProjectPairLists(IEnumerable<int> projectIDs, IEnumerable<int> poolIDs);
        HashSet<Tuple<int, int>> GetValidPoolProjectPairs(IEnumerable<int> projectIDs, IEnumerable<int> poolIDs);
        Dictionary<int, List<DemandTotal>> GetNotDisplayedDemandTotals(IEnumerable<int> filteredPoolIDs, IEnumerable<int> filteredProjectIDs, bool isProjectMode);
        List<Pool> GetRelatedPools(int poolID);
        int GetResourcePlanningTimePeriodType();
        string GetPoolUnitOfMeasure(int poolID);
        /// <summary>
        /// Accepts a null currentTimePeriod. The result type matches the bufferOnly notion used by
        /// GetDemandValues and GetResourceCapacities.
        /// </summary>
        TimePeriodBuffer GetTimePeriods(int? currentTimePeriod);
        void UpdateCalculatedCapacityResource(int poolID, int? resourceID);
        void UpdatePool(Pool pool);
        void UpdateRelatedPools(int poolID, IEnumerable<int> childIDs);
        /// <summary>
        /// Maps an int key to a sequence of ints for the given user IDs.
        /// </summary>
        Dictionary<int, IEnumerable<int>> GetAdditionalAPOPoolIds(IEnumerable<int> userIds);
    }
}
