using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Exceptions;
using Brametix.Welvator.Models.Domain.ViewModels.ImportExport;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.ImportExport
{
    /// <summary>
    /// Defines an interface that handle imports for Matrix related Data.
    /// </summary>
    public interface IMatrixImportController : IUnknown
    {
        /// <summary>
        /// Gets reference tables metadata related to matrix.
        /// </summary>
        List<MatrixImportViewModel.MatrixImportMetaData> GetMatrixReferenceTables();

        /// <summary>
        /// Validates Project Metrics against the reference tables for matrix.
        /// </summary>
        /// <param name="matrixSystemName">Matrix SystemName.</param>
        /// <param name="configReferenceTableID">Configuration of Reference Table.</param>
        /// <param name="dataReferenceTableID">Data Values of Reference Table.</param>
        /// <returns>Returns the list of error information. If empty, no issues/errors are found during validation.</returns>
        List<ImportMatrixException> ValidateProjectMatrixMetricsForImport(string matrixSystemName, int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Updates Project Metrics for Matrixes.
        /// </summary>
        /// <param name="matrixSystemName">Matrix SystemName.</param>
        /// <param name="configReferenceTableID">Configuration of Reference Table.</param>
        /// <param name="dataReferenceTableID">Data Values of Reference Table.</param>
        /// <returns>Returns the list of error information. If empty, no issues/errors are found during validation.</returns>
        List<ImportMatrixException> UpdateProjectMatrixMetricsForImport(string matrixSystemName, int configReferenceTableID, int dataReferenceTableID);
    }
}
