using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.QuickGrids;
using Brametix.Welvator.Models.Domain.ViewModels.ImportExport;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.QuickGrids {
    /// <summary>
    /// Defines methods that are intended to be exposed by QuickGrids Manager instances.
    /// </summary>
    public interface IQuickGridsManager : IMsd {
        /// <summary>
        /// Exports the specified QuickGrids into an XML formatted string
        /// </summary>
        /// <param name="elvabexIDs">ELVABEX IDs of the QuickGrids to export</param>
        /// <returns>An XML formatted string containing the specified QuickGrids (and their corresponding Elements and Grids) and their corresponding data.</returns>
        string Export(List<ElvabexID> elvabexIDs);

        /// <summary>
        /// Imports the QuickGrids specified into the database
        /// </summary>
        /// <param name="fileContent">An XML formatted string containing the QuickGrids, their Elements and Grids to import in the order they should be imported</param>
        /// <param name="quickGridIDs">A list of the QuickGrids to import</param>
        /// <returns>Returns a list of messages (warnings/errors) that describe what was done during import (of a single Quick Grid)</returns>
        /// <remarks>The parameter quickGridIDs is used as a safety measure to ensure only explicitly-specified Quick Grids get imported.
        /// If a QuickGridID does not exist in the file (or perhaps the file name does not match the ELVABEX ID), an error will be thrown
        /// If the ID doesn't exist in the specified quickGridIDs list, it will not be imported.
        /// This is used in place of a file content check for the QuickGrid ELVABEX ID.
        /// </remarks>
        List<ImportMessage> Import(string fileContent, List<ElvabexID> quickGridIDs);
        /// <summary>
        /// Retrieves a QuickGrids (by ID) elements list.
        /// </summary>
        /// <param name="quickGridID">Contains the ElvabexID of the QuickGrid to retrieve.</param>
        /// <returns>QuickGridElement data for the specified ID.</returns>
        IEnumerable<QuickGridElement> GetQuickGridElements(ElvabexID quickGridID);

        /// <summary>
        /// Retrieves a list of all QuickGrids in DB, no children (e.g. no elements, grids, etc.).
        /// </summary>
        /// <returns>A list of QuickGrid entities.</returns>
        IEnumerable<QuickGrid> GetQuickGrids();

        /// <summary>
        /// Updates a quickGridElement with the given data.
        /// </summary>
        /// <param name="quickGridElement">A QuickGridElement entity to update in the database.</param>
        void UpdateQuickGridElement(QuickGridElement quickGridElement);
        
    }
}
