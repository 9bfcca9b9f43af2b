/*
 * Declares the data-access contract for resource planning, covering pools, the resources in them,
 * demand curves, demand values and comments, and time periods, extending IMsd. A pool is added
 * with AddPool, which returns an int, and is then changed or removed by poolID through UpdatePool,
 * DeletePool and the poolID-based queries.
 */
using System;
using System.Collections.Generic;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;

using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;

namespace Brametix.Welvator.Models.Domain.Interfaces.ResourcePlanning
{
    /// <summary>
    /// Resource Planning Manager Service Dal interface
    /// </summary>
    public interface IResourcePlanningMSD : IMsd
    {
        int AddPool(Pool pool);

        void DeletePool(Int32 poolID);

        /// <summary>
        /// multiplier is a decimal, and the generated values come back as a
        /// List&lt;DemandValue&gt;.
        /// </summary>
        List<DemandValue> GenerateResourceDemandValues(Int32 projectID, Int32 demandID, Int32 demandCurveID, decimal multiplier, Int32 effectiveTimePeriodID);

        List<Pool> GetPoolsForUser();
        List<Pool> GetNonDeletedPoolsForUser();
        
        /// <summary>
        /// poolID is nullable, so callers may pass null.
        /// </summary>
        List<Pool> GetAvailablePoolsForRelationship(int? poolID, string units, IEnumerable<ExtendedField> poolFilters);

        List<Pool> GetPoolsForResourceEditor(Boolean hasResourceDemands, List<int> poolIDList, bool isProjectMode);

        IDictionary<string, string> GetPoolMetadataValues(int? poolID, IEnumerable<string> metadataSystemNames);

        List<Pool> GetPoolsForResourceList(IEnumerable<int> resourceIDList);

        List<DemandComments> GetDemandComments(Int32 demandID);

        List<DemandCurve> GetDemandCurveNames();

        List<DemandCurve> GetDemandCurvesByPoolAndProject(Int32 poolID, Int32 projectID, bool isProjectMode);

        List<DemandCurve> GetFilteredDemandCurves(Int32 poolID, Int32 processModelID);

        IEnumerable<Resource> GetResourcesWithDemandsForResourceEditor(IEnumerable<ExtendedField> poolFilters, IEnumerable<int> projectIDs, bool isProjectMode);
        IEnumerable<Resource> GetAssignableResourcesForResourceDemand(Int32 requestResourceID, IEnumerable<ExtendedField> poolFilters, bool filterUnrelated);

        List<Resource> GetResourcesByPool(Int32 poolID);

        IEnumerable<Resource> GetResourcesForResourceEditor(IEnumerable<ExtendedField> poolFilters, bool filterDemandType, bool isProjectMode);

        /// <summary>
        /// Takes the same project and pool ID sets as GetValidPoolProjectPairs but returns two
        /// separate HashSet&lt;int&gt; values in one Tuple.
        /// </summary>
        Tuple<HashSet<int>, HashSet<int>> GetValidPoolProjectPairLists(IEnumerable<int> projectIDs, IEnumerable<int> poolIDs);

        /// <summary>
        /// Returns the pairs themselves. Tuple&lt;int, int&gt; compares by value, so a HashSet
        /// lookup with a newly created tuple of the same two numbers finds a stored pair.
        /// </summary>
        HashSet<Tuple<int, int>> GetValidPoolProjectPairs(IEnumerable<int> projectIDs, IEnumerable<int> poolIDs);

        /// <summary>
        /// The result maps each int key to a list of DemandTotal.
        /// </summary>
        Dictionary<int, List<DemandTotal>> GetNotDisplayedDemandTotals(IEnumerable<int> filteredPoolIDs, IEnumerable<int> filteredProjectIDs, bool isProjectMode);

        List<Pool> GetRelatedPools(Int32 poolID);

        int GetResourcePlanningTimePeriodType();

        string GetPoolUnitOfMeasure(Int32 poolID);

        /// <summary>
        /// currentTimePeriod is nullable, so callers may pass null.
        /// </summary>
        TimePeriodBuffer GetTimePeriods(int? currentTimePeriod);

        /// <summary>
        /// resourceID is nullable, so callers may pass null for it.
        /// </summary>
        void UpdateCalculatedCapacityResource(int poolID, int? resourceID);

        void UpdatePool(Pool pool);

        void UpdateRelatedPools(Int32 poolID, IEnumerable<Int32> childIDs);
    }
}
