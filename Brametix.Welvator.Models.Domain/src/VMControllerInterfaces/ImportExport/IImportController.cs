using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.ViewModels.ImportExport;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ImportExport
{
    /// <summary>
    /// Defines interface to import environment.
    /// </summary>
    public interface IImportController : IUnknown
    {
        /// <summary>
        /// Gets import view for user.
        /// </summary>
        /// <param name="fileName">File name with imported data.</param>
        /// <returns>Import view for user.</returns>
        ImportViewModel LoadImportFile(string fileName);

        /// <summary>
        /// Gets imported file content.
        /// </summary>
        /// <param name="fileName">Imported file name.</param>
        /// <returns>File content.</returns>
        string GetImportFileContent(string fileName);

        /// <summary>
        /// Imports input data.
        /// </summary>
        /// <param name="type">Input data type.</param>
        /// <param name="fileContent">Imported file content.</param>
        /// <param name="updateExisting"><c>True</c> to update existing values, <c>false</c> otherwise.</param>
        /// <param name="entityIds">Entity IDs to import.</param>
        /// <returns>Import view for user.</returns>
        ImportViewModel Import(ImportEntityType type, string fileContent, bool updateExisting, List<ElvabexID> entityIds);
    }
}
