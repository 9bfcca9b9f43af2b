using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.ViewModels.ImportExport;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ImportExport
{
    /// <summary>
	/// Interface to handle db export.
	/// </summary>
    public interface IExportController
    {
        /// <summary>
        /// Gets export view object.
        /// </summary>
        /// <returns>Export ViewModel</returns>
        ExportViewModel GetExportView();

	    /// <summary>
	    /// Exports type to string.
	    /// </summary>
	    /// <param name="type">Type to export.</param>
	    /// <param name="quickGridIDs">The quick grid of selected IDs.</param>
	    /// <returns>Exported string.</returns>
	    /// <exception cref="GeneralException">An error occurs while export to string.</exception>
	    /// <exception cref="ArgumentException">Argument doesn't identify specified type.</exception>
	    string Export(ImportEntityType type, List<ElvabexID> quickGridIDs);
	}
}
