using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.ViewModels.ImportExport;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ImportExport
{
    /// <summary>
    /// Defines an interface that handle ProjectLinks import.
    /// </summary>
    public interface IProjectLinksImportController : IUnknown
    {
        /// <summary>
        /// Gets Project Links reference tables metadata .
        /// </summary>
        ProjectLinksImportViewModel GetViewModel();

        /// <summary>
        /// Validates Project Links against the reference tables for matrix.
        /// </summary>
        /// <param name="configReferenceTableID">Configuration of Reference Table.</param>
        /// <param name="dataReferenceTableID">Data Values of Reference Table.</param>
        /// <returns>Returns the list of error. If empty, no issues/errors are found during validation.</returns>
        IEnumerable<string> ValidateForImport(int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Updates Project Links from data source.
        /// </summary>
        /// <param name="configReferenceTableID">Configuration of Reference Table.</param>
        /// <param name="dataReferenceTableID">Data Values of Reference Table.</param>
        /// <returns>Returns the list of error. If empty, no issues/errors are found during validation.</returns>
        IEnumerable<string> UpdateForImport(int configReferenceTableID, int dataReferenceTableID);
    }
}
