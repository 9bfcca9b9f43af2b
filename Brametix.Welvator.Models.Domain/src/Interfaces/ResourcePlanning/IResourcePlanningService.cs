namespace Brametix.Welvator.Models.Domain.Interfaces.ResourcePlanning
{
    using System;
    using System.Collections.Generic;

    using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
    using Brametix.Welvator.Models.Domain.Entities.Matrices;
    using Brametix.Welvator.Models.Domain.Entities.Metrics;
    using Brametix.Welvator.Models.Domain.Entities.Projects;
    using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
    using Brametix.Global.Factories.Interfaces;
    using Brametix.Global.Models.Domain.Interfaces.Msd;

    /// <summary>
    /// Contract defining the Resource Planning data access layer.
    /// </summary>
    public interface IResourcePlanningService : IMsd, IUnknown
    {
        /// <summary>
        /// Gets the demand curve.
        /// </summary>
        /// <param name="demandCurveID">ID of the demand curve.</param>
        /// <returns>The demand curve.</returns>
        DemandCurve GetDemandCurve(int demandCurveID);

        /// <summary>
        /// Adds the demand.
        /// </summary>
        /// <param name="demands">The demands.</param>
        /// <param name="plans">The plans.</param>
        /// <param name="startTimePeriod">The start time period.</param>
        /// <param name="endTimePeriod">The end time period.</param>
        void AddDemand(List<Demand> demands, List<Plan> plans, int startTimePeriod, int endTimePeriod);

        /// <summary>
        /// Combines the pools with pool owner i ds.
        /// </summary>
        /// <param name="pools">The pool IDs.</param>
        /// <param name="poolToOwnerIDsMap">The pool owner IDs.</param>
        void CombinePoolsWithPoolOwnerIDs(IList<Pool> pools, IDictionary<int, List<int>> poolToOwnerIDsMap);

        /// <summary>
        /// Updates the demand.
        /// </summary>
        /// <param name="demands">The demands.</param>
        /// <param name="startTimePeriod">The start time period.</param>
        /// <param name="endTimePeriod">The end time period.</param>
        void UpdateDemand(List<Demand> demands, int startTimePeriod, int endTimePeriod);

        /// <summary>
        /// Deletes the demand.
        /// </summary>
        /// <param name="demands">The demands.</param>
        void DeleteDemand(List<Demand> demands);

        /// <summary>
        /// Updates the resource capacities.
        /// </summary>
        /// <param name="resources">The resources.</param>
        /// <param name="startTimePeriod">The start time period.</param>
        /// <param name="endTimePeriod">The end time period.</param>
        void UpdateResourceCapacities(List<Resource> resources, int startTimePeriod, int endTimePeriod);

        /// <summary>
        /// Adds the demand curve.
        /// </summary>
        /// <param name="demandCurve">The demand curve.</param>
        /// <returns>ID of the demand curve.</returns>
        int AddDemandCurve(DemandCurve demandCurve);

        /// <summary>
        /// Deletes the demand curve.
        /// </summary>
        /// <param name="demandCurveID">ID of the demand curve.</param>
        void DeleteDemandCurve(int demandCurveID);

        /// <summary>
        /// Updates the demand curve.
        /// </summary>
        /// <param name="demandCurve">The demand curve.</param>
        void UpdateDemandCurve(DemandCurve demandCurve);

        /// <summary>
        /// Gets the available projects for resource editor.
        /// </summary>
        /// <param name="projectFilters">The project filters.</param>
        /// <returns>The projects.</returns>
        IEnumerable<Project> GetAvailableProjectsForResourceEditor(IEnumerable<ProjectMetric> projectFilters);

        /// <summary>
        /// Gets the project manager available projects for resource editor.
        /// </summary>
        /// <param name="projectFilters">The project filters.</param>
        /// <returns>The projects.</returns>
        IEnumerable<Project> GetProjectManagerAvailableProjectsForResourceEditor(IEnumerable<ProjectMetric> projectFilters);

        /// <summary>
        /// Gets the project manager projects with demands for resource editor.
        /// </summary>
        /// <param name="projectFilters">The project filters.</param>
        /// <param name="resourceIDs">The resource IDs.</param>
        /// <returns>The projects.</returns>
        IEnumerable<Project> GetProjectManagerProjectsWithDemandsForResourceEditor(IEnumerable<ProjectMetric> projectFilters, IEnumerable<int> resourceIDs);

        /// <summary>
        /// Gets the projects with demands for resource editor.
        /// </summary>
        /// <param name="projectFilters">The project filters.</param>
        /// <param name="resourceIDs">The resource IDs.</param>
        /// <returns>The projects.</returns>
        IEnumerable<Project> GetProjectsWithDemandsForResourceEditor(IEnumerable<ProjectMetric> projectFilters, IEnumerable<int> resourceIDs);

        /// <summary>
        /// Gets the capacities.
        /// </summary>
        /// <param name="resourceIds">The resource ids.</param>
        /// <returns>The capacities.</returns>
        IEnumerable<ResourceCapacity> GetCapacities(IEnumerable<int> resourceIds);

        /// <summary>
        /// Gets the child pool ids by parent pool ids.
        /// </summary>
        /// <param name="poolIds">The pool ids.</param>
        /// <returns>Tuples of child and parent ids.</returns>
        IEnumerable<Tuple<int, int>> GetChildPoolIdsByParentPoolIds(IEnumerable<int> poolIds);

        /// <summary>
        /// Gets the demand ids by project ids.
        /// </summary>
        /// <param name="projectIds">The project ids.</param>
        /// <returns>The demand ids.</returns>
        IEnumerable<int> GetDemandIdsByProjectIds(IEnumerable<int> projectIds);

        /// <summary>
        /// Gets the demand ids by resource ids.
        /// </summary>
        /// <param name="resourceIds">The resource ids.</param>
        /// <returns>Ids of what projects are assigned to demands using a given resource.</returns>
        IEnumerable<KeyValuePair<int, int>> GetDemandIdsByResourceIds(IEnumerable<int> resourceIds);

        /// <summary>
        /// Gets the demands.
        /// </summary>
        /// <param name="currentTimePeriod">The current time period.</param>
        /// <param name="bufferOnly">if set to <c>true</c> [buffer only].</param>
        /// <param name="planIDList">The plan ID list.</param>
        /// <param name="isProjectMode">Whether in project mode.</param>
        /// <returns>The demands.</returns>
        List<Demand> GetDemands(
            int? currentTimePeriod,
            bool bufferOnly,
            IEnumerable<int> planIDList,
            bool isProjectMode);

        /// <summary>
        /// Gets the demands.
        /// </summary>
        /// <param name="demandIds">The demand ids.</param>
        /// <returns>The demands.</returns>
        IEnumerable<Demand> GetDemands(IEnumerable<int> demandIds);

        /// <summary>
        /// Gets the child demand ids by parent demand ids.
        /// </summary>
        /// <param name="parentDemandIds">The parent demand ids.</param>
        /// <returns>Key is child demand id. Value is parent demand id.</returns>
        IDictionary<int, int> GetChildDemandIdsByParentDemandIds(IEnumerable<int> parentDemandIds);

        /// <summary>
        /// Gets the demand values.
        /// </summary>
        /// <param name="demandIds">The demand ids.</param>
        /// <returns>The demand values.</returns>
        IEnumerable<DemandValue> GetDemandValues(IEnumerable<int> demandIds);

        /// <summary>
        /// Gets the plans.
        /// </summary>
        /// <param name="poolIDList">The pool ID list.</param>
        /// <param name="projectIDList">The project ID list.</param>
        /// <param name="isProjectMode">Whether in project mode.</param>
        /// <returns>The plans.</returns>
        List<Plan> GetPlans(IEnumerable<int> poolIDList, IEnumerable<int> projectIDList, bool isProjectMode);

        /// <summary>
        /// Gets the pool owners.
        /// </summary>
        /// <param name="poolIDs">The pool ids.</param>
        /// <returns>The pool owners.</returns>
        Dictionary<int, List<int>> GetPoolOwners(IEnumerable<int> poolIDs);

        /// <summary>
        /// Gets the details of all the pools with the ids specified.
        /// </summary>
        /// <param name="poolIDs">The list of IDs of the pools to return (Optional).</param>
        /// <returns>The pools.</returns>
        List<Pool> GetPoolDetails(IEnumerable<int> poolIDs = null);

        /// <summary>
        /// Gets the pools.
        /// </summary>
        /// <param name="poolIds">The pool ids.</param>
        /// <returns>The pools.</returns>
        IEnumerable<Pool> GetPools(IEnumerable<int> poolIds);

        /// <summary>
        /// Gets the resource ids by pool ids.
        /// </summary>
        /// <param name="poolIds">The pool ids.</param>
        /// <returns>The resource ids.</returns>
        IEnumerable<Resource> GetResourceIdsByPoolIds(IEnumerable<int> poolIds);

        /// <summary>
        /// Gets the resource ids by the user ids
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <returns>The dictionaly of resource ids with with the user ids as keys.</returns>
        Dictionary<int, int> GetResourceIdsByUserIds(IEnumerable<int> userIds);

        /// <summary>
        /// Gets the resources.
        /// </summary>
        /// <param name="resourceIds">The resource ids.</param>
        /// <returns>The resources.</returns>
        IEnumerable<Resource> GetResources(IEnumerable<int> resourceIds);

        /// <summary>
        /// Gets the additional APO pool ids.
        /// </summary>
        /// <param name="userIds">The user ids.</param>
        /// <returns>Dictionary of user Ids with a matrix mapping of theApo pool ids.</returns>
        Dictionary<int, IEnumerable<int>> GetAdditionalAPOPoolIds(IEnumerable<int> userIds);

        /// <summary>
        /// Gets the resources for resource list.
        /// </summary>
        /// <param name="currentTimePeriod">The current time period.</param>
        /// <param name="resourceIDList">The resource ID list.</param>
        /// <returns>The resources.</returns>
        List<Resource> GetResourcesForResourceList(int? currentTimePeriod, List<int> resourceIDList);

        /// <summary>
        /// Updates the resource planning for import.
        /// </summary>
        /// <param name="configReferenceTableID">The reference table ID.</param>
        /// <param name="dataReferenceTableID">The data reference table ID.</param>
        /// <param name="resourcePlanningImportCode">The resource planning import code.</param>
        /// <returns>The errors.</returns>
        IEnumerable<string> UpdateResourcePlanningForImport(int configReferenceTableID, int dataReferenceTableID, int resourcePlanningImportCode);

        /// <summary>
        /// Validates the resource planning for import.
        /// </summary>
        /// <param name="configReferenceTableID">The config reference table ID.</param>
        /// <param name="dataReferenceTableID">The data reference table ID.</param>
        /// <param name="resourcePlanningImportCode">The resource planning import code.</param>
        /// <returns>The errors.</returns>
        IEnumerable<string> ValidateResourcePlanningForImport(int configReferenceTableID, int dataReferenceTableID, int resourcePlanningImportCode);

        /// <summary>
        /// Adds the pool.
        /// </summary>
        /// <param name="pool">The pool.</param>
        /// <returns>The ID of the added pool.</returns>
        int AddPool(Pool pool);

        /// <summary>
        /// Deletes the pool.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        void DeletePool(int poolID);

        /// <summary>
        /// Generates the resource demand values.
        /// </summary>
        /// <param name="projectID">The project ID.</param>
        /// <param name="demandID">The demand ID.</param>
        /// <param name="demandCurveID">The demand curve ID.</param>
        /// <param name="multiplier">The multiplier.</param>
        /// <param name="effectiveTimePeriodID">The effective time period ID.</param>
        /// <returns>The demand value.</returns>
        List<DemandValue> GenerateResourceDemandValues(int projectID, int demandID, int demandCurveID, decimal multiplier, int effectiveTimePeriodID);

        /// <summary>
        /// Gets the pools.
        /// </summary>
        /// <returns>The pools.</returns>
        List<Pool> GetPoolsForUser();

        /// <summary>
        /// Gets the non deleted pools for user.
        /// </summary>
        /// <returns>The pools.</returns>
        List<Pool> GetNonDeletedPoolsForUser();

        /// <summary>
        /// Gets the available pools for relationship.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <param name="units">The units.</param>
        /// <param name="poolFilters">The pool filters.</param>
        /// <returns>The pools.</returns>
        List<Pool> GetAvailablePoolsForRelationship(
            int? poolID,
            string units,
            IEnumerable<ExtendedField> poolFilters);

        /// <summary>
        /// Gets the pools for resource editor.
        /// </summary>
        /// <param name="hasResourceDemands">If true, project mode is selected.</param>
        /// <param name="poolIDList">The pool ID list.</param>
        /// <param name="isProjectMode">Whether the data is filtered for share by project mode.</param>
        /// <returns>List of pools.</returns>
        List<Pool> GetPoolsForResourceEditor(bool hasResourceDemands, List<int> poolIDList, bool isProjectMode);

        /// <summary>
        /// Gets the pool metadata values.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <param name="metadataSystemNames">The metadata system names.</param>
        /// <returns>The pool metadata values (key = system name, value = related pool metadata value).</returns>
        IDictionary<string, string> GetPoolMetadataValues(int? poolID, IEnumerable<string> metadataSystemNames);

        /// <summary>
        /// Gets the pools for resource list.
        /// </summary>
        /// <param name="resourceIDList">The resource ID list.</param>
        /// <returns>List of pools.</returns>
        List<Pool> GetPoolsForResourceList(IEnumerable<int> resourceIDList);

        /// <summary>
        /// Gets the demand comments.
        /// </summary>
        /// <param name="demandID">The demand ID.</param>
        /// <returns>List of demand comments.</returns>
        List<DemandComments> GetDemandComments(int demandID);

        /// <summary>
        /// Gets the demand curve names.
        /// </summary>
        /// <returns>List of demand curves.</returns>
        List<DemandCurve> GetDemandCurveNames();

        /// <summary>
        /// Gets the demand curves by pool and project.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <param name="projectID">The project ID.</param>
        /// <param name="isProjectMode">Whether in project mode.</param>
        /// <returns>The demand curves.</returns>
        List<DemandCurve> GetDemandCurvesByPoolAndProject(
            int poolID,
            int projectID,
            bool isProjectMode);

        /// <summary>
        /// Gets the filtered demand curves.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <param name="processModelID">The process model ID.</param>
        /// <returns>List of demand curves.</returns>
        List<DemandCurve> GetFilteredDemandCurves(int poolID, int processModelID);

        /// <summary>
        /// Gets the resources with demands for resource editor.
        /// </summary>
        /// <param name="poolFilters">The pool filters.</param>
        /// <param name="projectIDs">The project IDs.</param>
        /// <param name="isProjectMode">Whether in project mode.</param>
        /// <returns>The resources.</returns>
        IEnumerable<Resource> GetResourcesWithDemandsForResourceEditor(IEnumerable<ExtendedField> poolFilters, IEnumerable<int> projectIDs, bool isProjectMode);

        /// <summary>
        /// Gets the assignable resources for resource demand.
        /// </summary>
        /// <param name="requestResourceID">The request resource ID.</param>
        /// <param name="poolFilters">The pool filters.</param>
        /// <param name="filterUnrelated">Whether filter out unrelated pools. Pass false to ignore related pool check.</param>
        /// <returns>List of resources.</returns>
        IEnumerable<Resource> GetAssignableResourcesForResourceDemand(int requestResourceID, IEnumerable<ExtendedField> poolFilters, bool filterUnrelated);

        /// <summary>
        /// Gets the resources by pool.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <returns>List of resources.</returns>
        List<Resource> GetResourcesByPool(int poolID);

        /// <summary>
        /// Gets the resources for resource editor.
        /// </summary>
        /// <param name="poolFilters">The pool filters.</param>
        /// <param name="filterDemandType">if set to <c>true</c> [filter demand type].</param>
        /// <param name="isProjectMode">Whether in project mode.</param>
        /// <returns>List of resource.</returns>
        IEnumerable<Resource> GetResourcesForResourceEditor(
            IEnumerable<ExtendedField> poolFilters,
            bool filterDemandType,
            bool isProjectMode);

        /// <summary>
        /// Gets the valid pool and project list for valid pool project pair method.
        /// </summary>
        /// <param name="projectIDs">The project IDs.</param>
        /// <param name="poolIDs">The pool IDs.</param>
        /// <returns>List of Pools and Projects.</returns>
        Tuple<HashSet<int>, HashSet<int>> GetValidPoolProjectPairLists(IEnumerable<int> projectIDs, IEnumerable<int> poolIDs);

        /// <summary>
        /// Limit project pool lists to only include project pool pairs with demands or are valid.
        /// </summary>
        /// <param name="projectIDs">The current project list.</param>
        /// <param name="poolIDs">The current pool list.</param>
        /// <returns>Filtered project pool pair id tuples</returns>
        HashSet<Tuple<int, int>> GetValidPoolProjectPairs(IEnumerable<int> projectIDs, IEnumerable<int> poolIDs);

        /// <summary>
        /// Gets the not displayed demand totals.
        /// </summary>
        /// <param name="filteredPoolIDs">The filtered pool IDs.</param>
        /// <param name="filteredProjectIDs">The filtered project IDs.</param>
        /// <param name="isProjectMode">Whether in project mode.</param>
        /// <returns>The demand totals (key = project ID).</returns>
        Dictionary<int, List<DemandTotal>> GetNotDisplayedDemandTotals(
            IEnumerable<int> filteredPoolIDs,
            IEnumerable<int> filteredProjectIDs,
            bool isProjectMode);

        /// <summary>
        /// Gets the related pools.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <returns>List of pools.</returns>
        List<Pool> GetRelatedPools(int poolID);

        /// <summary>
        /// Gets the type of the resource planning time period.
        /// </summary>
        /// <returns>The time period type ID.</returns>
        int GetResourcePlanningTimePeriodType();

        /// <summary>
        /// Gets the pool unit of measure.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <returns>The pool unit of measure.</returns>
        string GetPoolUnitOfMeasure(int poolID);

        /// <summary>
        /// Gets the time periods.
        /// </summary>
        /// <param name="currentTimePeriod">The current time period.</param>
        /// <returns>The time periods.</returns>
        TimePeriodBuffer GetTimePeriods(int? currentTimePeriod);

        /// <summary>
        /// Updates the calculated capacity resource.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <param name="resourceID">The resource ID.</param>
        void UpdateCalculatedCapacityResource(int poolID, int? resourceID);

        /// <summary>
        /// Updates the pool.
        /// </summary>
        /// <param name="pool">The pool.</param>
        void UpdatePool(Pool pool);

        /// <summary>
        /// Updates the related pools.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <param name="childIDs">The child IDs.</param>
        void UpdateRelatedPools(
            int poolID,
            IEnumerable<int> childIDs);
    }
}
