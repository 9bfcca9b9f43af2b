using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.ProcessModels
{
    /// <summary>
    /// Defines the interface for ProcessModels
    /// </summary>
    public interface IProcessModelsService : IMsd, IUnknown
    {
        /// <summary>
        /// Adds the association of this quick grid to the process model.
        /// </summary>
        /// <param name="processModelId">Id of the process model</param>
        /// <param name="quickGridIds">Id of the quick grid to add to the process model</param>
        void AddAssociationsForQuickGrids(int processModelId, IEnumerable<int> quickGridIds);

        /// <summary>
        /// Updates the process model and all the changes that were made to it.
        /// </summary>
        /// <param name="partialProcessModel">the partially populated process model 
        /// whose properties need to be updated, note that only the properties that were 
        /// supposed to be updated should be populated and all other properties should 
        /// not be populated as this minimizes traffic between client and server.</param>
        /// <param name="completeProcessModel">The completely poupulated process model</param>
        /// <param name="propertiesChanged">what are the names of the properties that are changed</param>
        void UpdateProcessModel(ProcessModel partialProcessModel, ProcessModel completeProcessModel, IEnumerable<string> propertiesChanged);

        /// <summary>
        /// Gets a matrix metric filter associated with a process model object.
        /// </summary>
        /// <param name="processModeID">The process model used to filter the matrix metric filters</param>
        /// <param name="objectTypeID">The type of object to return the matrix metric filter for</param>
        /// <param name="objectID">The ID of the object to return the matrix metric filter for</param>
        /// <returns></returns>
        [Obsolete("May need a new arch method.")]
        List<PMMatrixMetricFilter> GetMatrixMetricFilters(int processModeID, int objectTypeID, int objectID);

        /// <summary>
        /// Retrieves a specific process model.
        /// </summary>
        /// <param name="id">ID of the process model to retrieve</param>
        /// <returns>ProcessModel</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        ProcessModel GetProcessModelTree(ElvabexID id);

        /// <summary>
        /// Retrieves metadata.
        /// </summary>
        /// <returns>Metadata</returns>
        [Obsolete("You should be using GetProcessModelMetricPages(IEnumerable<int> processModelIds, IEnumerable<ProcessModelMetric> modelMetrics) to update your modelMetrics with the page information.")]
        IEnumerable<ProcessModelMetadata> GetProcessModelMetadata(IEnumerable<int> processModelIds);

        /// <summary>
        /// Returns the metrics attached to the list of process models.
        /// </summary>
        /// <param name="processModelIds"></param>
        /// <returns></returns>
        IEnumerable<ProcessModelMetric> GetProcessModelMetrics(IEnumerable<int> processModelIds);

        /// <summary>
        /// Returns the matrices associated directly or indirectly to a process model based on process model ids
        /// </summary>
        /// <param name="processModelIds">process model ids that need to be searched for process model matrices</param>
        IEnumerable<ProcessModelMatrix> GetProcessModelMatrices(IEnumerable<int> processModelIds);

        /// <summary>
        /// Returns the process model phases for the given list of process model ids
        /// </summary>
        /// <param name="processModelIds"></param>
        /// <returns></returns>
        IEnumerable<PMPhase> GetProcessModelPhases(IEnumerable<int> processModelIds);

        /// <summary>
        /// Creates associations between metrics and process models.
        /// </summary>
        /// <param name="processModelMetrics">process model and metric ids</param>
        void AddMetricAssociations(IEnumerable<ProcessModelMetric> processModelMetrics);

        /// <summary>
        /// Deletes associations between metrics and process models.
        /// </summary>
        /// <param name="processModelMetrics">process model and metric ids</param>
        void DeleteMetricAssociations(IEnumerable<ProcessModelMetric> processModelMetrics);

        /// <summary>
        /// Updates associations between metrics and process models.
        /// </summary>
        /// <param name="processModelMetrics">Associations to be updated</param>
        void UpdateMetricAssociations(IEnumerable<ProcessModelMetric> processModelMetrics);

        /// <summary>
        /// Adds a process model. 
        /// </summary>
        /// <param name="processModel">proceess model to add</param>
        void AddProcessModel(ProcessModel processModel);

        /// <summary>
        /// Adds a new phase to a process model.
        /// </summary>
        /// <param name="phase">the phase to add</param>
        void AddProcessModelStage(PMPhase phase);

        /// <summary>
        /// Inserts an PMActivity
        /// </summary>
        /// <param name="activity">the activity being inserted</param>
        /// <returns>the ElvabexID of the task</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMActivity(PMActivity activity);

        /// <summary>
        /// Inserts an PMDeliverable
        /// </summary>
        /// <param name="deliverable">the deliverable being inserted</param>
        /// <returns>the ElvabexID of the deliverable</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMDeliverable(PMDeliverable deliverable);

        /// <summary>
        /// Add a PM gate
        /// </summary>
        /// <param name="gate">the gate</param>
        /// <returns>the ElvabexID of the gate</returns>
        [Obsolete("Need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMGate(PMGate gate);

        /// <summary>
        /// Add a PM matrix on the process model
        /// </summary>
        /// <param name="processModelID">the physical ID of the process model</param>
        /// <param name="matrixID">the ElvabexID of the matrix as a whole number</param>
        [Obsolete("May need a new arch method.")]
        void AddProcessModelMatrix(int processModelID, int matrixID);

        /// <summary>
        /// Add a PM metric on the process model
        /// </summary>
        /// <param name="processModelID">the physical ID of the process model</param>
        /// <param name="metricID">the ElvabexID of the metric as a whole number</param>
        [Obsolete("May need a new arch method.")]
        void AddProcessModelMetric(int processModelID, int metricID);

        /// <summary>
        /// Deletes a PMActivity
        /// </summary>
        /// <param name="processModelActivityId"></param>
        void DeletePMActivity(int processModelActivityId);

        /// <summary>
        /// Delete an PM deliverable
        /// </summary>
        /// <param name="processModelDeliverableId">Id of the Deliverable to link to this process model</param>
        void DeletePMDeliverable(int processModelDeliverableId);

        /// <summary>
        /// Deletes a PM gate
        /// </summary>
        /// <param name="gate">the gate being deleted</param>
        [Obsolete("May need a new arch method.")]
        void DeletePMGate(PMGate gate);

        /// <summary>
        /// Deletes the association of a matrix to a process model
        /// </summary>
        /// <param name="processModelID">the physical ID of the process model</param>
        /// <param name="matrixID">the ElvabexID of the matrix as a whole number</param>
        [Obsolete("May need a new arch method.")]
        void DeleteProcessModelMatrix(int processModelID, int matrixID);

        /// <summary>
        /// Deletes a PM metric on the process model
        /// </summary>
        /// <param name="processModelID">the physical ID of the process model</param>
        /// <param name="metricID">the ElvabexID of the metric as a whole number</param>
        [Obsolete("May need a new arch method.")]
        void DeleteProcessModelMetric(int processModelID, int metricID);

        /// <summary>
        /// Returns a list of matrices available to be associated with a model
        /// </summary>
        /// <returns></returns>
        [Obsolete("You should be calling IEnumerable<Matrix> GetMatrices(IEnumerable<int> matrixIds) passing in the total matrix ids.")]
        IEnumerable<Entities.Matrices.Matrix> GetMatricesAvailableToModel();

        /// <summary>
        /// Returns a list of matrices currently associated to this model
        /// </summary>
        /// <param name="id">the ElvabexID of the process model as a whole number</param>
        /// <returns></returns>
        [Obsolete("You should be calling IEnumerable<Matrix> GetMatrices(IEnumerable<int> matrixIds) passing in the total matrix ids and then filtering them by process model in the controller.")]
        IEnumerable<Entities.Matrices.Matrix> GetMatricesAssociatedToModel(int id);

        /// <summary>
        /// Returns a list of models available to be associated with a matix
        /// </summary>
        /// <returns></returns>
        [Obsolete("May need a new arch method.")]
        IEnumerable<ProcessModel> GetModelsAvailableToMatrix();

        /// <summary>
        /// Returns a list of models currently associated to this matrix
        /// </summary>
        /// <returns></returns>
        [Obsolete("May need a new arch method.")]
        IEnumerable<ProcessModel> GetModelsAssociatedToMatrix(int id);

        /// <summary>
        /// Retrieves a specific process model.
        /// </summary>
        /// <param name="id">ID of the process model to retrieve</param>
        /// <returns>Process Model</returns>
        [Obsolete("You should be calling IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds) and filter down the models in the controller.")]
        ProcessModel GetProcessModel(ElvabexID id);

        /// <summary>
        /// Retrieves the process model names.
        /// </summary>
        /// <returns>List&lt;ProcessModel&gt;</returns>
        [Obsolete("You should be calling IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds) and get the name from them in the controller.")]
        List<ProcessModel> GetProcessModelNames();

        /// <summary>
        /// Gets the template links.
        /// </summary>
        /// <param name="modelID">The model ID.</param>
        /// <param name="phaseID">The phase ID.</param>
        /// <returns></returns>
        [Obsolete("May need a new arch method.")]
        List<TemplateLink> GetTemplateLinks(int modelID, int phaseID);

        /// <summary>
        /// Gets a PMActivity object
        /// </summary>
        /// <param name="id">the ElvabexID of the activity being retrieved</param>
        /// <returns>the PMActivity object</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMActivity GetPMActivity(ElvabexID id);

        /// <summary>
        /// Gets a PMActivity object
        /// </summary>
        /// <param name="ids">the ElvabexID of the activity being retrieved</param>
        /// <returns>the PMActivity object</returns>
        IEnumerable<PMActivity> GetPMActivities(IEnumerable<int> ids);

        /// <summary>
        /// Gets a PMDeliverable object
        /// </summary>
        /// <param name="id">the ElvabexID of the deliverable being retrieved</param>
        /// <returns>the PMDeliverable object</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMDeliverable GetPMDeliverable(ElvabexID id);

        /// <summary>
        /// Gets a PMDeliverable object
        /// </summary>
        /// <param name="ids">the ElvabexID of the deliverable being retrieved</param>
        /// <returns>the PMDeliverable object</returns>
        IEnumerable<PMDeliverable> GetPMDeliverables(IEnumerable<int> ids);

        /// <summary>
        /// Gets a PMGate
        /// </summary>
        /// <param name="modelID">the ElvabexID of the process model as a whole number</param>
        /// <param name="phaseID">the ElvabexID of the phase as a whole number</param>
        /// <returns>the gate</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMGate GetPMGate(ElvabexID modelID, ElvabexID phaseID);

        /// <summary>
        /// Returns a list of PMGates.
        /// </summary>
        /// <param name="id">the ElvabexID of the process model as a whole number</param>
        /// <returns>the list of PMGates</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMGate> GetPMGates(ElvabexID id);

        /// <summary>
        /// Gets the list of PM gates to be used in the project creation summary screen
        /// </summary>
        /// <param name="processModelID">the physical ID of the process model</param>
        /// <returns>List of PM gates</returns>
        [Obsolete("May need a new arch method")]
        List<PMGate> GetPMGatesForProjectCreation(int processModelID);

        /// <summary>
        /// Returns a list of PM stages.
        /// </summary>
        /// <param name="processModelID">the ElvabexID of the process model as a whole number</param>
        /// <returns>the list of PMStages</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMStage> GetPMStages(ElvabexID processModelID);

        /// <summary>
        /// Updates PM stage.
        /// </summary>
        /// <param name="pmStage">the properties being updated in the PM stage object</param>
        [Obsolete("May need a new arch method.")]
        void UpdatePMStage(PMStage pmStage);

        /// <summary>
        /// Updates PMActivity
        /// </summary>
        /// <param name="activity">the activity being updated</param>
        [Obsolete("May need a new arch method.")]
        void UpdatePMActivity(PMActivity activity);

        /// <summary>
        /// Updates PMDeliverable
        /// </summary>
        /// <param name="deliverable">the deliverable being updated</param>
        [Obsolete("May need a new arch method.")]
        void UpdatePMDeliverable(PMDeliverable deliverable);

        /// <summary>
        /// Updates a PM gate
        /// </summary>
        /// <param name="gate">the gate being updated</param>
        [Obsolete("May need a new arch method.")]
        void UpdatePMGate(PMGate gate);

        /// <summary>
        /// Update a PM matrix metric filter
        /// </summary>
        /// <param name="processModelID">the physical ID of the process model</param>
        /// <param name="objectID">the physical ID of the object</param>
        /// <param name="objectTypeID">the ElvabexID of the object type as a whole number</param>
        /// <param name="matrixMetricFilters">the matrix metric filters</param>
        [Obsolete("May need a new arch method.")]
        void UpdateMatrixMetricFilters(int processModelID, int objectID, int objectTypeID, List<PMMatrixMetricFilter> matrixMetricFilters);

        /// <summary>
        /// Retrieves the process models
        /// </summary>
        /// <returns>Collection of Process Model</returns>
        IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds);

        /// <summary>
        /// Get the migration maps between process models
        /// </summary>
        /// <returns></returns>
        IEnumerable<MigrationMap> GetMigrationMaps();

        /// <summary>
        /// Populates the page and page title info for each modelMetric
        /// </summary>
        /// <param name="processModelIds"></param>
        /// <param name="modelMetrics"></param>
        void GetProcessModelMetricPages(IEnumerable<int> processModelIds, IEnumerable<ProcessModelMetric> modelMetrics);
    }
}
