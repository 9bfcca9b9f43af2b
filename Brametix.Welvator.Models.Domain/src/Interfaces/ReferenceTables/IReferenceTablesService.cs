using System;
using System.Collections.Generic;
using System.Data;
using Brametix.Welvator.Models.Domain.Entities.ReferenceTables;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.ReferenceTables
{
    /// <summary>
    /// Defines methods that are intended to be exposed by ReferenceTablesService instances.
    /// </summary>
    public interface IReferenceTablesService : IMsd
    {
        /// <summary>
        /// Retrieves the data from the specified reference table in a datatable
        /// </summary>
        /// <param name="referenceTableSystemName">System name of the reference table whose data needs to be retrieved</param>
        /// <returns>DataTable containing the raw data in the reference table</returns>
        DataTable GetReferenceTableData(string referenceTableSystemName);
        
        /// <summary>
        /// Gets a list of references that specifies the pairs (of Reference Table and Association) of lookups that need to be done to identify every project link by association.
        /// </summary>
        /// <returns>List of ProjectLinkReferenceLookups, which can be used to get the project IDs for each co-matrix.</returns>
        IEnumerable<ProjectLinkReferenceTable> GetProjectLinkReferenceTables();

        /// <summary>
        /// Gets a list of reference table objects that specify the pairs (of Reference Table and Association) of lookups that need to be done to identify every project link by association for the given import code.
        /// </summary>
        /// <param name="importCode">The flag specifying the type of import whose reference tables we are looking for.</param>
        /// <returns>List of ProjectLinkReferenceLookups, which can be used to get the project IDs for each co-matrix.</returns>
        List<ReferenceTableImportPairs> GetImportReferenceTables(int importCode);
        
        /// <summary>
        /// Retrieves a list of Matrix Reference Tables, that are not themselves co-matrix reference tables,
        /// </summary>
        /// <returns>A list of matrix reference tables</returns>
        List<MatrixReferenceTable> GetMatrixReferenceTables();

        /// <summary>
        /// Gets a reference table either by reedback, or by database.
        /// </summary>
        /// <param name="referenceTableSystemName">Used to lookup specific reference table.</param>
        /// <returns>Matrix Reference Table as dictionary.</returns>
        /// <remarks>This is called within feedback calculation process only.</remarks>
        Dictionary<Tuple<string, string>, object> GetReferenceTableForCalculation(string referenceTableSystemName);

        /// <summary>
        /// Creates a new temporary reference table.
        /// </summary>
        /// <param name="referenceTableXMLContent">Used to create new temp reference table.</param>
        /// <returns>The ID of the new reference table.</returns>
        int CreateTempReferenceTable(string referenceTableXMLContent);
        
        /// <summary>
        /// Deletes a temp reference table with the specified ID.
        /// </summary>
        /// <param name="RefTableID">The ID of the temp reference table.</param>
        /// <param name="expirationDate">The expiration date for the temp table.</param>
        void DeleteTempReferenceTable(int RefTableID, DateTime? expirationDate);

        /// <summary>
        /// Adds a new temporary reference table version to existing reference table based on XML data.
        /// </summary>
        /// <param name="refTableId">The id of the referenceTable.</param>
        /// <param name="xml">The XML that will be used to populate the referenceTable.</param>
        void AddNewTempReferenceTableVersionFromXML(int refTableId, string xml);

        /// <summary>
        /// Get the reference table ID given the system name.
        /// </summary>
        /// <param name="referenceTableSystemName">Used to lookup the ID by</param>
        /// <returns>ID of the reference table.</returns>
        int GetReferenceTableID(string referenceTableSystemName);

        /// <summary>
        /// Creates a new temporary reference table to be used on project importers.
        /// </summary>
        /// <param name="configTableID">The ID of the Config table.</param>
        /// <returns>The ID of the primer's temp reference table.</returns>
        int AddProjectImporterPrimerTempDataReferenceTable(int configTableID);
    }
}
