using Brametix.Welvator.Models.Domain.Entities.QuickGrids;
using Brametix.Welvator.Models.Domain.ViewModels.QuickGrids;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.QuickGrids
{
    /// <summary>
    /// Controller used by GridDetailsDialog
    /// </summary>
    public interface IGridDetailsDialogController : IUnknown
    {
        /// <summary>
        /// Adds the quick grid grid.
        /// </summary>
        /// <param name="quickGridGrid">The quick grid grid.</param>
        void AddQuickGridGrid(QuickGridGrid quickGridGrid);

        /// <summary>
        /// Gets the quick grid grid details.
        /// </summary>
        /// <param name="gridID">The grid ID.</param>
        /// <returns></returns>
        GridDetailsDialogViewModel GetQuickGridGridDetails(ElvabexID gridID);

        /// <summary>
        /// Using the currently logged in user we determine where matrices exist that the current user has access to.
        /// </summary>
        /// <returns></returns>
        GridDetailsDialogViewModel GetMatricesForQuickGrids();

        /// <summary>
        /// Updates the quick grid grid.
        /// </summary>
        /// <param name="quickGridGrid">The quick grid grid.</param>
        void UpdateQuickGridGrid(QuickGridGrid quickGridGrid);
    }
}
