/*
 * Declares the data-access contract for process models and the items attached to them: phases and
 * stages, activities, deliverables, gates with their gatekeepers and documents, template links,
 * matrix and metric associations, matrix-metric filters, layouts and migration maps. Members fall
 * into two families: batch reads by collections of int ids plus writes that take whole entities,
 * and single-item members keyed by ElvabexID, each of which is marked Obsolete. The adds for
 * activities, deliverables, gates and gatekeepers return an ElvabexID, while AddProcessModel and
 * AddProcessModelStage return nothing.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Generic;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.Interfaces.ProcessModels
{
    public interface IProcessModelsDal : IDal, IUnknown
    {
        /// <summary>
        /// Takes only the entity; IProcessModelsManager's UpdateProcessModel also receives a list
        /// of property names, which this signature has no way to carry.
        /// </summary>
        void UpdateProcessModel(ProcessModel processModel);
        void AddProcessModel(ProcessModel processModel);
        /// <summary>
        /// Adds a stage from a PMPhase, whereas UpdatePMStage and GetPMStages work with PMStage
        /// objects.
        /// </summary>
        void AddProcessModelStage(PMPhase phase);
        /// <summary>
        /// Returns the new gatekeeper's ElvabexID; both the model and the phase must be given.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMGatekeeper(PMGatekeeper gatekeeper, ElvabexID modelID, ElvabexID phaseId);
        /// <summary>
        /// Removes a gatekeeper by the ElvabexID form of id, the same form AddPMGatekeeper returns.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        void DeletePMGatekeeper(ElvabexID id);
        /// <summary>
        /// Keyed by plain int model and phase ids, while the gatekeeper members address the same
        /// pair through ElvabexID.
        /// </summary>
        [System.Obsolete("May need a new arch method.")]
        List<TemplateLink> GetTemplateLinks(int modelID, int phaseID);
        
        
        
        /// <summary>
        /// ElvabexID-keyed lookups like this one sit beside int-id overloads that take a set of ids.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMActivity> GetPMActivities(ElvabexID id);
        IEnumerable<PMActivity> GetPMActivities(IEnumerable<int> pmActivityIds);
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMDeliverable> GetPMDeliverables(ElvabexID id);
        IEnumerable<PMDeliverable> GetPMDeliverables(IEnumerable<int> pmDeliverablIds);

        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMGateDocument> GetPMGateDocuments(ElvabexID id);
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMGate> GetPMGates(ElvabexID id);
        [System.Obsolete("You should be using GetProcessModels(IEnumerable<int> processModelIds) and then filtering them to just what you need in the controller.")]
        List<PMGate> GetPMGatesForProjectCreation(int processModelID);
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMGatekeeper> GetPMGatekeepers(ElvabexID modelID, ElvabexID phaseID);
        /// <summary>
        /// Argument order is model, object type, object; UpdateMatrixMetricFilters takes object id
        /// before object type id, so arguments must not be copied positionally between the two.
        /// </summary>
        [System.Obsolete("May need a new arch method.")]
        List<PMMatrixMetricFilter> GetMatrixMetricFilters(int processModelID, int objectTYpeID, int objectID);
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMStage> GetPMStages(ElvabexID id);
        [System.Obsolete("May need a new arch method.")]
        void UpdatePMStage(PMStage pmStage);
        [System.Obsolete("May need a new arch method, you should not update part of the Domain model seperately from the Domain entity.")]
        void UpdatePMGatekeeper(PMGatekeeper gatekeeper);
        [System.Obsolete("May need a new arch method.")]
        void UpdateMatrixMetricFilters(int processModelID, int objectID, int objectTypeID, List<PMMatrixMetricFilter> matrixMetricFilters);

        /// <summary>
        /// Writes layout data from a whole ProcessModel; GetProcessModelLayoutIds takes a set of
        /// model ids and hands back an int-keyed dictionary of int lists rather than entities.
        /// </summary>
        void UpdateProcessModelLayouts(ProcessModel processModel);
        Dictionary<int, List<int>> GetProcessModelLayoutIds(IEnumerable<int> processModelIds);
        [System.Obsolete("You should be using GetProcessModelMetricPages(IEnumerable<int> processModelIds, IEnumerable<ProcessModelMetric> modelMetrics) to update your modelMetrics with the page information.")]
        IEnumerable<ProcessModelMetadata> GetProcessModelMetadata(IEnumerable<int> processModelIds);
        /// <summary>
        /// Metrics here and matrices on the next line are fetched for a whole set of model ids in
        /// one call rather than per model.
        /// </summary>
        IEnumerable<ProcessModelMetric> GetProcessModelMetrics(IEnumerable<int> processModelIds);
        IEnumerable<ProcessModelMatrix> GetProcessModelMatrices(IEnumerable<int> processModelIds);

        /// <summary>
        /// Returns nothing, so the caller sees its effect only through the modelMetrics objects it
        /// passed in.
        /// </summary>
        void GetProcessModelMetricPages(IEnumerable<int> processModelIds,
            IEnumerable<ProcessModelMetric> modelMetrics);
        /// <summary>
        /// Add, delete and update of metric associations each take a collection of
        /// ProcessModelMetric, so changes are written in batches.
        /// </summary>
        void AddMetricAssociations(IEnumerable<ProcessModelMetric> processModelMetrics);
        void DeleteMetricAssociations(IEnumerable<ProcessModelMetric> processModelMetrics);
        void UpdateMetricAssociations(IEnumerable<ProcessModelMetric> processModelMetrics);

        /// <summary>
        /// Returns the id of the new activity as an ElvabexID.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMActivity(PMActivity activity);
        /// <summary>
        /// Like AddPMActivity, hands back the new deliverable's id as an ElvabexID, the form the
        /// ElvabexID-keyed getters below accept.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMDeliverable(PMDeliverable deliverable);
        [System.Obsolete("Need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMGate(PMGate gate);
        [System.Obsolete("May need a new arch method.")]
        void AddProcessModelMatrix(int processModelID, int matrixID);
        [System.Obsolete("May need a new arch method.")]
        void AddProcessModelMetric(int processModelID, int metricID);
        /// <summary>
        /// Activities and deliverables are deleted by int id, while gates are removed by entity and
        /// matrices and metrics by a model id and item id pair.
        /// </summary>
        void DeletePMActivity(int processModelActivityId);
        void DeletePMDeliverable(int processModelDeliverableId);
        [System.Obsolete("May need a new arch method.")]
        void DeletePMGate(PMGate gate);
        [System.Obsolete("May need a new arch method.")]
        void DeleteProcessModelMatrix(int processModelID, int matrixID);
        [System.Obsolete("May need a new arch method.")]
        void DeleteProcessModelMetric(int processModelID, int metricID);

        /// <summary>
        /// Matrix and model association lookups run in both directions, matrices for a model and
        /// models for a matrix, each with an available and an associated form.
        /// </summary>
        [System.Obsolete("You should be calling IEnumerable<Matrix> GetMatrices(IEnumerable<int> matrixIds) passing in the total matrix ids.")]
        IEnumerable<Matrix> GetMatricesAvailableToModel();
        [System.Obsolete("You should be calling IEnumerable<Matrix> GetMatrices(IEnumerable<int> matrixIds) passing in the total matrix ids and then filtering them by process model in the controller.")]
        IEnumerable<Matrix> GetMatricesAssociatedToModel(int id);
        [System.Obsolete("May need a new arch method.")]
        IEnumerable<ProcessModel> GetModelsAvailableToMatrix();
        [System.Obsolete("May need a new arch method.")]
        IEnumerable<ProcessModel> GetModelsAssociatedToMatrix(int id);

        /// <summary>
        /// Single model by ElvabexID; the int-id batch GetProcessModels below is the suggested path.
        /// </summary>
        [System.Obsolete("You should be calling IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds) and filter down the models in the controller.")]
        ProcessModel GetProcessModel(ElvabexID id);
        /// <summary>
        /// Returns full ProcessModel objects despite the name.
        /// </summary>
        [System.Obsolete("You should be calling IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds) and get the name from them in the controller.")]
        List<ProcessModel> GetProcessModelNames();

        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMActivity GetPMActivity(ElvabexID id);
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMDeliverable GetPMDeliverable(ElvabexID id);
        /// <summary>
        /// A gate is identified here by a model id and phase id pair, not by an id of its own.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMGate GetPMGate(ElvabexID modelID, ElvabexID phaseID);
        [System.Obsolete("May need a new arch method.")]
        void UpdatePMActivity(PMActivity activity);
        [System.Obsolete("May need a new arch method.")]
        void UpdatePMDeliverable(PMDeliverable deliverable);
        [System.Obsolete("May need a new arch method.")]
        void UpdatePMGate(PMGate gate);
        /// <summary>
        /// Batch fetch of whole models by int ids, the path the Obsolete messages on the
        /// single-model lookups point to.
        /// </summary>
        IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds);
        /// <summary>
        /// Takes no arguments, so the set of migration maps cannot be narrowed at this level.
        /// </summary>
        IEnumerable<MigrationMap> GetMigrationMaps();
        IEnumerable<PMPhase> GetProcessModelPhases(IEnumerable<int> processModelIds);
    }
}
