/*
 * Declares the manager-level contract for process models, closely paralleling IProcessModelsDal
 * but deriving from IMsd and IUnknown instead of IDal. It differs from the DAL in a few places:
 * UpdateProcessModel also receives property names, while quick-grid associations, a model tree
 * lookup and a single-model fetch by int id appear only here, and gatekeeper, gate-document and
 * layout members appear only on the DAL. AddProcessModelMatrix and AddProcessModelMetric carry no
 * Obsolete attribute here, though their DAL counterparts do. As on the DAL, every ElvabexID-keyed
 * member is marked Obsolete.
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
    public interface IProcessModelsManager : IMsd, IUnknown
    {

        /// <summary>
        /// Links one process model to many quick grids in a single call; IProcessModelsDal declares
        /// no member with this name.
        /// </summary>
        void AddAssociationsForQuickGrids(int processModelId, IEnumerable<int> quickGridIds);

        /// <summary>
        /// propertiesChanged carries property names alongside the entity; the DAL's
        /// UpdateProcessModel takes the entity alone.
        /// </summary>
        void UpdateProcessModel(ProcessModel processModel, IEnumerable<string> propertiesChanged);

        void AddProcessModel(ProcessModel processModel);

        /// <summary>
        /// Takes a PMPhase, matching the DAL's stage-add signature.
        /// </summary>
        void AddProcessModelStage(PMPhase phase);

        /// <summary>
        /// Order is model, object type, object; UpdateMatrixMetricFilters takes object id before
        /// object type id, so arguments cannot be copied positionally between the two.
        /// </summary>
        [System.Obsolete("May need a new arch method.")]
        List<PMMatrixMetricFilter> GetMatrixMetricFilters(int processModeID, int objectTypeID, int objectID);

        /// <summary>
        /// Returns one ProcessModel for an ElvabexID; no tree lookup is declared on the DAL.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        ProcessModel GetProcessModelTree(ElvabexID id);

        /// <summary>
        /// This function is used to get the metadate for each process model.
        /// This includes information about the assiciated metrics, process model layouts and matrices.
        /// This information is used when determining which page a metric belongs on and which matrices need to be calculated.
        /// </summary>
        /// <param name="processModelIds"></param>
        /// <returns></returns>
        [System.Obsolete("You should be using GetProcessModelMetricPages(IEnumerable<int> processModelIds, IEnumerable<ProcessModelMetric> modelMetrics) to update your modelMetrics with the page information.")]
        IEnumerable<ProcessModelMetadata> GetProcessModelMetadata(IEnumerable<int> processModelIds);

        /// <summary>
        /// Metrics, matrices and phases are each fetched for a whole set of model ids per call.
        /// </summary>
        IEnumerable<ProcessModelMetric> GetProcessModelMetrics(IEnumerable<int> processModelIds);
        IEnumerable<ProcessModelMatrix> GetProcessModelMatrices(IEnumerable<int> processModelIds);

        IEnumerable<PMPhase> GetProcessModelPhases(IEnumerable<int> processModelIds);
        /// <summary>
        /// Association changes are split into add, delete and update calls, each over a batch of
        /// ProcessModelMetric.
        /// </summary>
        void AddMetricAssociations(IEnumerable<ProcessModelMetric> processModelMetrics);
        void DeleteMetricAssociations(IEnumerable<ProcessModelMetric> processModelMetrics);
        void UpdateMetricAssociations(IEnumerable<ProcessModelMetric> processModelMetrics);

        /// <summary>
        /// Returns the new activity's ElvabexID.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMActivity(PMActivity activity);

        /// <summary>
        /// Returns the new deliverable's id as an ElvabexID, the same form GetPMDeliverable below
        /// takes.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMDeliverable(PMDeliverable deliverable);

        [System.Obsolete("Need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMGate(PMGate gate);

        /// <summary>
        /// Unlike the DAL declarations of these two adds, neither carries an Obsolete attribute
        /// here.
        /// </summary>
        void AddProcessModelMatrix(int processModelID, int matrixID);

        void AddProcessModelMetric(int processModelID, int metricID);

        /// <summary>
        /// Activities and deliverables are deleted by int id; gates are deleted by passing the
        /// PMGate entity.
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
        /// Matrix and model association lookups run both ways, each with an available and an
        /// associated form.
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
        /// Single model by int id, declared only on the manager; the DAL has only the ElvabexID form
        /// and the batch fetch.
        /// </summary>
        ProcessModel GetProcessModel(int id);

        /// <summary>
        /// ElvabexID form of the single-model lookup, kept beside the int-id one above.
        /// </summary>
        [System.Obsolete("You should be calling IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds) and filter down the models in the controller.")]
        ProcessModel GetProcessModel(ElvabexID id);

        /// <summary>
        /// Returns whole ProcessModel objects despite the name.
        /// </summary>
        [System.Obsolete("You should be calling IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds) and get the name from them in the controller.")]
        List<ProcessModel> GetProcessModelNames();

        //DEPRECATED METHODS

        [System.Obsolete("May need a new arch method.")]
        List<TemplateLink> GetTemplateLinks(int modelID, int phaseID);

        /// <summary>
        /// Single-activity lookup by ElvabexID, with an int-id batch form below.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMActivity GetPMActivity(ElvabexID id);

        /// <summary>
        /// int-id batch form next to the ElvabexID single lookup above, returning a collection
        /// rather than one item.
        /// </summary>
        IEnumerable<PMActivity> GetPMActivities(IEnumerable<int> ids);

        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMDeliverable GetPMDeliverable(ElvabexID id);

        IEnumerable<PMDeliverable> GetPMDeliverables(IEnumerable<int> ids);

        /// <summary>
        /// A gate is looked up by its model and phase ids together.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMGate GetPMGate(ElvabexID modelID, ElvabexID phaseID);
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMGate> GetPMGates(ElvabexID id);
        /// <summary>
        /// Takes a plain int model id, unlike GetPMGates just above.
        /// </summary>
        [System.Obsolete("May need a new arch method")]
        List<PMGate> GetPMGatesForProjectCreation(int processModelID);
        /// <summary>
        /// Stages for a model given by ElvabexID.
        /// </summary>
        [System.Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMStage> GetPMStages(ElvabexID processModelID);
        /// <summary>
        /// Stages are updated as PMStage although AddProcessModelStage adds them from a PMPhase.
        /// </summary>
        [System.Obsolete("May need a new arch method.")]
        void UpdatePMStage(PMStage pmStage);
        [System.Obsolete("May need a new arch method.")]
        void UpdatePMActivity(PMActivity activity);
        [System.Obsolete("May need a new arch method.")]
        void UpdatePMDeliverable(PMDeliverable deliverable);
        [System.Obsolete("May need a new arch method.")]
        void UpdatePMGate(PMGate gate);

        [System.Obsolete("May need a new arch method.")]
        void UpdateMatrixMetricFilters(int processModelID, int objectID, int objectTypeID, List<PMMatrixMetricFilter> matrixMetricFilters);
        /// <summary>
        /// Batch fetch by int ids, the route the Obsolete messages on the single-model lookups
        /// name.
        /// </summary>
        IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds);
        IEnumerable<MigrationMap> GetMigrationMaps();
        /// <summary>
        /// Returns nothing; the modelMetrics collection passed in is the only object the caller
        /// holds from this call.
        /// </summary>
        void GetProcessModelMetricPages(IEnumerable<int> processModelIds, IEnumerable<ProcessModelMetric> modelMetrics);
    }
}
