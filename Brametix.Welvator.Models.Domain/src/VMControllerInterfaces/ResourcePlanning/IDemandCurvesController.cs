using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ResourcePlanning
{
    /// <summary>
    /// The VM Controller for the demand curves dialogs and page
    /// </summary>
    public interface IDemandCurvesController : IUnknown
    {
        /// <summary>
        /// Gets the initial view model for demand curves (defaults)
        /// </summary>
        DemandCurvesInitialViewModel GetDemandCurvesInitial();

        /// <summary>
        /// Gets the filtered demand curves view model.
        /// </summary>
        /// <param name="poolID">The pool ID.</param>
        /// <param name="processModelID">The process model ID.</param>
        List<DemandCurve> GetFilteredDemandCurves(int poolID, int processModelID);

        /// <summary>
        /// Gets the demand curve view model.
        /// </summary>
        /// <param name="demandCurveID">The demand curve ID.</param>
        /// <param name="poolID">The pool ID.</param>
        /// <param name="processModelID">The process model ID.</param>
        DemandCurveViewModel GetDemandCurve(int demandCurveID, int poolID, int processModelID);

        /// <summary>
        /// Adds demand curve to the database.
        /// </summary>
        /// <param name="demandCurve">Demand Curve to add.</param>
        /// <returns>New demand curve id.</returns>
        int AddDemandCurve(DemandCurve demandCurve);

        /// <summary>
        /// Deletes the specified demand curve.
        /// </summary>
        /// <param name="demandCurveID">Demand Curve ID to delete.</param>
        void DeleteDemandCurve(int demandCurveID);

        /// <summary>
        /// Updates the specified demand curve.
        /// </summary>
        /// <param name="demandCurve">Demand Curve to update.</param>
        void UpdateDemandCurve(DemandCurve demandCurve);
    }
}
