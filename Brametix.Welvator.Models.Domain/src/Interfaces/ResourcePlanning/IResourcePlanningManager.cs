/*
 * Declares the service-level resource planning contract, extending IMsd and IUnknown. Many members
 * repeat IResourcePlanningDal signatures. It differs in the following ways: project-editor lookups
 * gain an isProjectMode flag, GetDemands gains time-period options and a dictionary overload, and
 * GetNetCapacities, GetDemandsWithUnderAllocations and ResourceEditorUpdates have no DAL
 * counterpart. Single demand add, update and delete and capacity writes are not declared here. The
 * only member taking demands to add, update or delete is ResourceEditorUpdates.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;

namespace Brametix.Welvator.Models.Domain.Interfaces.ResourcePlanning
{
    /// <summary>
    /// The base is IMsd where the DAL's is IDal, so the two interfaces are resolved separately.
    /// </summary>
    public interface IResourcePlanningManager : Global.Models.Domain.Interfaces.Msd.IMsd, Global.Factories.Interfaces.IUnknown
    {
        DemandCurve GetDemandCurve(int demandCurveID);
        int AddDemandCurve(DemandCurve demandCurve);
        void DeleteDemandCurve(int demandCurveID);
        void UpdateDemandCurve(DemandCurve demandCurve);

        /// <summary>
        /// Adds isProjectMode compared with the DAL member of the same name.
        /// </summary>
        IEnumerable<Entities.Projects.Project> GetAvailableProjectsForResourceEditor(IEnumerable<ProjectMetric> projectFilters, bool isProjectMode);
        /// <summary>
        /// Combines the DAL's plan-based GetDemands parameters with the currentTimePeriod and
        /// bufferOnly options that the DAL's GetDemandValues takes.
        /// </summary>
        List<Demand> GetDemands(int? currentTimePeriod, bool bufferOnly, IEnumerable<int> planIDList, bool isProjectMode);
        /// <summary>
        /// Returns demands keyed by int. The two flags choose whether demand values and net
        /// allocations are included.
        /// </summary>
        IDictionary<int, Demand> GetDemands(IEnumerable<int> DemandIds, bool includeDemandValues, bool includeNetAllocations);
        /// <summary>
        /// Takes demands and returns demands. Which ones count as under-allocated is decided by the
        /// implementation.
        /// </summary>
        IEnumerable<Demand> GetDemandsWithUnderAllocations(IEnumerable<Demand> demands);
        /// <summary>
        /// Same parameter shape as the DAL's GetCapacities, but named for net capacities.
        /// </summary>
        IEnumerable<ResourceCapacity> GetNetCapacities(IEnumerable<int> resourceIds);
        IDictionary<int, int> GetChildDemandIdsByParentDemandIds(IEnumerable<int> parentDemandIds);
        IEnumerable<int> GetDemandIdsByProjectIds(IEnumerable<int> projectIds);
        IEnumerable<KeyValuePair<int, int>> GetDemandIdsByResourceIds(IEnumerable<int> resourceIds);
        List<Plan> GetPlans(IEnumerable<int> poolIDList, IEnumerable<int> projectIDList, bool isProjectMode);
        List<Pool> GetPoolDetails(IEnumerable<int> poolIDs = null);
        IEnumerable<Pool> GetPools(IEnumerable<int> poolIds);
        IEnumerable<Entities.Projects.Project> GetProjectsWithDemandsForResourceEditor(IEnumerable<ProjectMetric> projectFilters, IEnumerable<int> resourceIDs, bool isProjectMode);
        /// <summary>
        /// Adds a nullable currentTimePeriod compared with the DAL member.
        /// </summary>
        List<Resource> GetResourcesForResourceList(int? currentTimePeriod, List<int> resourceIDList);
        /// <summary>
        /// Batches all resource editor changes in one call: plans, separate demand lists for add,
        /// update and delete, and resources to update. One start and end period and one mode flag
        /// apply to every list. The DAL instead takes single items with values as a string.
        /// </summary>
        void ResourceEditorUpdates(List<Plan> plans, List<Demand> addDemands, List<Demand> updateDemands, List<Demand> deleteDemands, List<Resource> updateResources, int startTimePeriod, int endTimePeriod, bool isProjectMode);
        IEnumerable<string> UpdateResourcePlanningForImport(int configReferenceTableID, int dataReferenceTableID, int resourcePlanningImportCode);
        IEnumerable<string> ValidateResourcePlanningForImport(int configReferenceTableID, int dataReferenceTableID, int resourcePlanningImportCode);
        int AddPool(Pool pool);
        void DeletePool(int poolID);
        List<DemandValue> GenerateResourceDemandValues(int projectID, int demandID, int demandCurveID, decimal multiplier, int effectiveTimePeriodID);
        List<Pool> GetPoolsForUser();
        List<Pool> GetNonDeletedPoolsForUser();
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
        Tuple<HashSet<int>, HashSet<int>> GetValidPoolProjectPairLists(IEnumerable<int> projectIDs, IEnumerable<int> poolIDs);
        HashSet<Tuple<int, int>> GetValidPoolProjectPairs(IEnumerable<int> projectIDs, IEnumerable<int> poolIDs);
        Dictionary<int, List<DemandTotal>> GetNotDisplayedDemandTotals(IEnumerable<int> filteredPoolIDs, IEnumerable<int> filteredProjectIDs, bool isProjectMode);
        List<Pool> GetRelatedPools(int poolID);
        Dictionary<int, int> GetResourceIdsByUserIds(IEnumerable<int> userIds);
        int GetResourcePlanningTimePeriodType();
        string GetPoolUnitOfMeasure(int poolID);
        TimePeriodBuffer GetTimePeriods(int? currentTimePeriod);
        void UpdateCalculatedCapacityResource(int poolID, int? resourceID);
        void UpdatePool(Pool pool);
        void UpdateRelatedPools(int poolID, IEnumerable<int> childIDs);
        /// <summary>
        /// Overload for many users, returning an int-to-sequence map.
        /// </summary>
        Dictionary<int, IEnumerable<int>> GetAdditionalAPOPoolIds(IEnumerable<int> userIds);
        /// <summary>
        /// Single-user overload returning just that user's IDs.
        /// </summary>
        IEnumerable<int> GetAdditionalAPOPoolIds(int userId);
    }
}
