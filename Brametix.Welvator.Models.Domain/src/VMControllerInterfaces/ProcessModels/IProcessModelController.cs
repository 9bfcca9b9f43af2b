using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using Brametix.Welvator.Models.Domain.ViewModels.ProcessModels;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ProcessModels
{
    /// <summary>
    /// The VM Controller for the various Process Model Pages and Dialogs.
    /// </summary>
    public interface IProcessModelController : IUnknown
    {
        #region AddPMActivity

        /// <summary>
        ///     Adds a new activity to the specified process model gate.
        /// </summary>
        /// <param name="pmActivity">Process model activity to add.</param>
        /// <returns>The ID of the new Process Model Activity.</returns>
        ElvabexID AddPMActivity(PMActivity pmActivity, List<PMMatrixMetricFilter> matrixMetricFilters);

        #endregion

        #region AddPMDeliverable

        /// <summary>
        ///     Adds a new deliverable to the specified process model stage.
        /// </summary>
        /// <param name="pmDeliverable">Process model deliverable to add.</param>
        /// <returns></returns>
        ElvabexID AddPMDeliverable(PMDeliverable pmDeliverable, List<PMMatrixMetricFilter> matrixMetricFilters);

        #endregion

        #region AddPMGate

        /// <summary>
        ///     Adds a new gate to the specified process model stage.
        /// </summary>
        /// <param name="pmGate">Process model gate to add.</param>
        ElvabexID AddPMGate(PMGate pmGate);

        #endregion

        #region DeletePMActivity

        /// <summary>
        ///     Deletes the specified process model activity.
        /// </summary>
        /// <param name="pmActivityID">Process Model Activity ID.</param>
        void DeletePMActivity(ElvabexID pmActivityID);

        #endregion

        #region DeletePMDeliverable

        /// <summary>
        ///     Deletes the specified process model deliverable.
        /// </summary>
        /// <param name="pmDeliverableID">Process Model Deliverable ID.</param>
        void DeletePMDeliverable(ElvabexID pmDeliverableID);

        #endregion

        #region DeletePMGate

        /// <summary>
        ///     Deletes the specified process model gate.
        /// </summary>
        /// <param name="gate">Process Model Gate to delete.</param>
        void DeletePMGate(PMGate gate);

        #endregion

        /// <summary>
        /// Gets the matrix PMs view model.
        /// </summary>
        /// <returns></returns>
        MatrixProcessModelViewModel GetMatrixPMsViewModel(int id);

        #region GetPMActivityView

        /// <summary>
        ///     Gets Process Model Activity view model.
        /// </summary>
        /// <param name="processModelID">
        ///     Active Process Model
        /// </param>
        /// <param name="pmActivityID">
        ///     Process Model Activity ID.
        /// </param>
        /// <returns></returns>
        PMActivityViewModel GetPMActivityView(ElvabexID processModelID, ElvabexID pmActivityID);

        #endregion

        #region GetPMGateDocumentView

        /// <summary>
        ///     Gets Process Model Gate Related Document view model.
        /// </summary>
        /// <param name="processModelID">
        ///     Active Process Model ID.
        /// </param>
        /// <param name="pmGateDocumentID">
        ///     Process Model Gate Document ID.
        /// </param>
        /// <returns></returns>
        PMGateDocumentViewModel GetPMGateDocumentView(ElvabexID processModelID, ElvabexID pmGateDocumentID);

        #endregion

        #region GetPMGateView

        /// <summary>
        ///     Gets Process Model Gate view model.
        /// </summary>
        /// <param name="processModelID">
        ///     Active Process Model ID.
        /// </param>
        /// <param name="pmPhaseID">
        ///     Process Model Gate ID.
        /// </param>
        PMGateViewModel GetPMGateView(ElvabexID processModelID, ElvabexID pmPhaseID);

        #endregion

        #region GetPMDeliverableView

        /// <summary>
        ///     Gets Process Model Deliverable view model.
        /// </summary>
        /// <param name="processModelID">
        ///     Active Process Model ID.
        /// </param>
        /// <param name="pmDeliverableID">
        ///     Process Model Deliverable ID.
        /// </param>
        PMDeliverableViewModel GetPMDeliverableView(ElvabexID processModelID, ElvabexID pmDeliverableID);

        #endregion

        #region GetPMStageView

        /// <summary>
        ///     Gets Process Model Stage view model.
        /// </summary>
        /// <param name="processModelID">
        ///     Active Process Model ID.
        /// </param>
        /// <param name="pmStageID">
        ///     Process Model Stage ID.
        /// </param>
        PMStageViewModel GetPMStageView(ElvabexID processModelID, ElvabexID pmStageID);

        #endregion

        #region GetProcessModelView

        /// <summary>
        ///     Gets Process Model view model.
        /// </summary>
        /// <param name="processModelID">
        ///     Process Model ID.
        /// </param>
        ProcessModelViewModel GetProcessModelView(ElvabexID processModelID);

        #endregion

        /// <summary>
        /// Gets the view model that contains the process models and matrices configuration views for process models
        /// </summary>
        /// <returns>The view model that contains the process models and matrices configuration views</returns>
        ProcessModelMatricesViewModel GetPMMatricesViewModel(int modelID);

        /// <summary>
        /// Updates the process model matrices
        /// </summary>
        /// <param name="processModelID">The ID of the process model</param>
        /// <param name="matrixIDs">A collection of matrix ids for the modified process models</param>
        void UpdatePMMatrices(int processModelID, IEnumerable<int> matrixIDs);

        /// <summary>
        /// Updates the process models using the given matrix
        /// </summary>
        /// <param name="matrixID">The ID of the matrix</param>
        /// <param name="processModelIDs">A collection of process model ids to update</param>
        void UpdateMatrixPMs(int matrixID, IEnumerable<int> processModelIDs);

        #region UpdatePMActivity

        /// <summary>
        ///     Updates the specified process model activity.
        /// </summary>
        /// <param name="pmActivity">
        ///     Process Model Activity to Update.
        /// </param>
        void UpdatePMActivity(PMActivity pmActivity, List<PMMatrixMetricFilter> matrixMetricFilters);

        #endregion

        #region UpdatePMDeliverable

        /// <summary>
        ///     Updates the specified process model deliverable.
        /// </summary>
        /// <param name="pmDeliverable">
        ///     Process Model Deliverable to Update.
        /// </param>
        void UpdatePMDeliverable(PMDeliverable pmDeliverable, List<PMMatrixMetricFilter> matrixMetricFilters);

        #endregion

        #region UpdatePMGate

        /// <summary>
        ///     Updates the specified process model gate.
        /// </summary>
        /// <param name="pmGate">
        ///     Process Model Gate to Update.
        /// </param>
        void UpdatePMGate(PMGate pmGate);

        #endregion
    }
}
