/*
 * Declares the data-access contract for reference tables used by matrix, project link and import
 * work, extending IMsd.
 */
using System;
using System.Collections.Generic;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.ReferenceTables;

namespace Brametix.Welvator.Models.Domain.Interfaces.ReferenceTables
{
    /// <summary>
    /// ReferenceTables MSD dal
    /// </summary>
    public interface IReferenceTablesMSD : IMsd
    {
        List<MatrixReferenceTable> GetMatrixReferenceTables();

        IEnumerable<ProjectLinkReferenceTable> GetProjectLinkReferenceTables();

        List<ReferenceTableImportPairs> GetImportReferenceTables(Int32 importCode);
        /// <summary>
        /// The result is typed object, so callers must cast it to the type they expect.
        /// </summary>
        object GetReferenceTableFunctionResult(string referenceTableSystemName, string rowValue, string columnSystemName);

        /// <summary>
        /// Returns an int that DeleteTempReferenceTable accepts as RefTableID; the expirationDate
        /// passed there may be null.
        /// </summary>
        int CreateTempReferenceTable(string referenceTableXMLContent);

        void DeleteTempReferenceTable(int RefTableID, DateTime? expirationDate);

        int GetReferenceTableID(string referenceTableSystemName);
    }
}
