using System;
using System.Collections.Generic;
using System.Data;
using Brametix.Welvator.Models.Domain.Entities.ReferenceTables;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.ReferenceTables
{
    /// <summary>
    /// Defines methods that are intended to be exposed by ReferenceTablesManager instances.
    /// </summary>
    public interface IReferenceTablesManager : IMsd
    {
        /// <summary>
        /// Retrieves the data from the specified reference table in a datatable
        /// </summary>
        /// <param name="referenceTableSystemName">System name of the reference table whose data needs to be retrieved</param>
        /// <returns>DataTable containing the raw data in the reference table</returns>
        DataTable GetReferenceTableData(string referenceTableSystemName);

        /// <summary>
        /// Retrieves all Matrix Reference Tables
        /// </summary>
        /// <returns>A List of MatrixReferenceTables</returns>
        List<MatrixReferenceTable> GetMatrixReferenceTables();

        /// <summary>
        /// Retrieves all Collaboration Link Reference Tables
        /// </summary>
        /// <returns>IEnumerable of ProjectLinkReferenceTables</returns>
        IEnumerable<ProjectLinkReferenceTable> GetProjectLinkReferenceTables();

        /// <summary>
        /// Retrieves the reference tables that are associated to an import code
        /// </summary>
        /// <param name="importCode">The value of the import code that we need to get the reference table information for.</param>
        /// <returns>List of reference tables</returns>
        List<ReferenceTableImportPairs> GetImportReferenceTables(int importCode);

        /// <summary>
        /// Retrieves a Reference Table, in the form of a dictionary, given the reference table system name.
        /// </summary>
        /// <param name="referenceTableSystemName">Used to lookup specific reference table.</param>
        /// <returns>Matrix Reference Table as dictionary.</returns>
        Dictionary<Tuple<string, string>, object> GetReferenceTableForCalculation(string referenceTableSystemName);

        /// <summary>
        /// Creates a new temporary reference table.
        /// </summary>
        /// <param name="referenceTableXMLContent">Used to add new temporary reference table.</param>
        /// <returns>The ID of the reference table.</returns>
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
        /// <param name="referenceTableSystemName">System Name of the reference table whose data needs to be retrieved</param>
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
