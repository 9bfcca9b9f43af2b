using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Generic;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.ProcessModels
{
    /// <summary>
    /// Data-access contract for process models and their gates, stages, activities, deliverables,
    /// matrices and metrics. Nearly every member is obsolete, and many still take ElvabexID. The
    /// exception is GetProcessModels, the int-list lookup that the obsolete getters point callers
    /// to. A gate is identified by a process model ID together with a phase ID, not by a single ID.
    /// The matrix and model association getters return an empty list when given 0.
    /// </summary>
    public interface IProcessModelsMSD : IMsd
    {
        /// <summary>
        /// Add a PMActivity
        /// </summary>
        /// <param name="activity">The activity to add</param>
        /// <returns>The ID of the new activity</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMActivity(PMActivity activity);

        /// <summary>
        /// Add a PMDeliverable
        /// </summary>
        /// <param name="deliverable">The deliverable to add</param>
        /// <returns>The ID of the new deliverable</returns>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMDeliverable(PMDeliverable deliverable);

        /// <summary>
        /// Add a PMGate
        /// </summary>
        /// <param name="gate">The gate to add</param>
        /// <returns>The ID of the new gate</returns>
        [Obsolete("Need a new arch method, ElvabexID is dead.")]
        ElvabexID AddPMGate(PMGate gate);

        /// <summary>
        /// Attaches a matrix to a process model. DeleteProcessModelMatrix undoes this using the
        /// same ID pair.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void AddProcessModelMatrix(int processModelID, int matrixID);

        /// <summary>
        /// Attaches a metric to a process model. DeleteProcessModelMetric undoes this using the
        /// same ID pair.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void AddProcessModelMetric(int processModelID, int metricID);

        /// <summary>
        /// Delete a PMActivity
        /// </summary>
        /// <param name="id">The ID of the activity to delete</param>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        void DeletePMActivity(ElvabexID id);

        /// <summary>
        /// Delete a PMDeliverable
        /// </summary>
        /// <param name="id">The ID of the deliverable to delete</param>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        void DeletePMDeliverable(ElvabexID id);

        /// <summary>
        /// Deletes a PM Gate
        /// </summary>
        /// <param name="gate">The PM Gate model containing process model ID and phase ID</param>
        [Obsolete("May need a new arch method.")]
        void DeletePMGate(PMGate gate);

        /// <summary>
        /// Detaches one matrix from one process model. The matrix itself is not deleted by this
        /// contract.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void DeleteProcessModelMatrix(int processModelID, int matrixID);

        /// <summary>
        /// Detaches one metric from one process model.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void DeleteProcessModelMetric(int processModelID, int metricID);

        /// <summary>
        /// Matrices fully populated that are available for a Process Model
        /// </summary>
        /// <returns>List of matrices</returns>
        [Obsolete("You should be calling IEnumerable<Matrix> GetMatrices(IEnumerable<int> matrixIds) passing in the total matrix ids.")]
        IEnumerable<Matrix> GetMatricesAvailableToModel();

        /// <summary>
        /// Fully populated matrices associated with Process Model.
        /// </summary>
        /// <param name="id">ID of process model.  If 0, automatically return an empty list.</param>
        /// <returns>List of matrices</returns>
        [Obsolete("You should be calling IEnumerable<Matrix> GetMatrices(IEnumerable<int> matrixIds) passing in the total matrix ids and then filtering them by process model in the controller.")]
        IEnumerable<Matrix> GetMatricesAssociatedToModel(int id);

        /// <summary>
        /// Gets a list of process models available to matrix.
        /// </summary>
        /// <returns>List of process models</returns>
        [Obsolete("May need a new arch method.")]
        IEnumerable<ProcessModel> GetModelsAvailableToMatrix();

        /// <summary>
        /// Gets a list of process models associated with matrix
        /// </summary>
        /// <param name="id">ID of Matrix.  If 0, automatically return an empty list.</param>
        /// <returns>List of process models</returns>
        [Obsolete("May need a new arch method.")]
        IEnumerable<ProcessModel> GetModelsAssociatedToMatrix(int id);

        /// <summary>
        /// Get a process model with the given ID
        /// </summary>
        /// <param name="id">ID of Process Model</param>
        /// <returns>Process model</returns>
        [Obsolete("You should be calling IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds) and filter down the models in the controller.")]
        ProcessModel GetProcessModel(ElvabexID id);

        /// <summary>
        /// Gets a list of all process model names
        /// </summary>
        /// <returns>List of Process Models that just have the ID and the name</returns>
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
        /// Loads a single activity by its ID.
        /// </summary>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMActivity GetPMActivity(ElvabexID id);

        /// <summary>
        /// Loads a single deliverable by its ID.
        /// </summary>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMDeliverable GetPMDeliverable(ElvabexID id);

        /// <summary>
        /// A gate is addressed by its model and phase, which is the same pair that DeletePMGate
        /// reads from a PMGate.
        /// </summary>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        PMGate GetPMGate(ElvabexID modelID, ElvabexID phaseID);

        /// <summary>
        /// Returns every gate of the process model with the given ID.
        /// </summary>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMGate> GetPMGates(ElvabexID id);

        /// <summary>
        /// Returns the gates used when a project is created from this model. This overload takes a
        /// plain int model ID rather than an ElvabexID.
        /// </summary>
        [Obsolete("May need a new arch method")]
        List<PMGate> GetPMGatesForProjectCreation(int processModelID);

        /// <summary>
        /// Returns the stages of the given process model.
        /// </summary>
        [Obsolete("May need a new arch method, ElvabexID is dead.")]
        List<PMStage> GetPMStages(ElvabexID processModelID);

        /// <summary>
        /// Writes back an existing activity, matched by the ID it carries.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void UpdatePMActivity(PMActivity activity);

        /// <summary>
        /// Writes back an existing deliverable, matched by the ID it carries.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void UpdatePMDeliverable(PMDeliverable deliverable);

        /// <summary>
        /// Writes back an existing gate, matched by its model and phase.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void UpdatePMGate(PMGate gate);

        /// <summary>
        /// Sets the matrix metric filters for one object within a process model. The object is
        /// identified by the objectID and objectTypeID pair.
        /// </summary>
        [Obsolete("May need a new arch method.")]
        void UpdateMatrixMetricFilters(int processModelID, int objectID, int objectTypeID, List<PMMatrixMetricFilter> matrixMetricFilters);
        /// <summary>
        /// The int-based lookup that the obsolete getters in this contract point callers to.
        /// </summary>
        IEnumerable<ProcessModel> GetProcessModels(IEnumerable<int> processModelIds);
    }
}
