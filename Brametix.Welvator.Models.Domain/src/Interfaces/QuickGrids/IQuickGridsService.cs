using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.QuickGrids;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.QuickGrids {
    /// <summary>
    /// Defines methods that are intended to be exposed by QuickGrids Service instances.
    /// </summary>
    public interface IQuickGridsService : IMsd {
        /// <summary>
        /// Adds a new quickGrid.
        /// </summary>
        /// <param name="newQuickGrid">A quickGrid entity to insert into the database.</param>
        /// <returns>The new quickGrids' ID.</returns>
        ElvabexID AddQuickGrid(QuickGrid newQuickGrid);

        /// <summary>
        /// Adds a new set of quickGrid grids for the specified quickGrid.
        /// </summary>
        /// <param name="quickGridID">New quickGrid ID.</param>
        /// <param name="grids">New grids of the quickGrid.</param>
        void AddQuickGridGrids( ElvabexID quickGridID, List<QuickGridGrid> grids );

        /// <summary>
        /// Adds a new quickGrid subheading.
        /// </summary>
        /// <param name="newSubheading">A QuickGridElement entity to insert into the database.</param>
        /// <returns>The new quickGridElement ID.</returns>
        ElvabexID AddQuickGridSubheading(QuickGridElement newSubheading );

        /// <summary>
        /// Delete a quickgrid grid.
        /// </summary>
        /// <param name="quickGridGridID">Contains the ElvabexID of the QuickGridGrid to be deleted.</param>
        void DeleteQuickGridGrid(ElvabexID quickGridGridID);

        /// <summary>
        /// Delete all quickgrid grids for the given QG.s
        /// </summary>
        /// <param name="quickGridID">Contains the ElvabexID of the QuickGrid to be deleted.</param>
        void DeleteQuickGridGrids(ElvabexID quickGridID);

        /// <summary>
        /// Deletes a row from a QuickGrid grid.
        /// </summary>
        /// <param name="gridID">Contains the ElvabexID of the grid to be modified.</param>
        /// <param name="row">Specifies what number row is to be deleted.</param>
        void DeleteRowFromQuickGridGrid( ElvabexID gridID, int row );

        /// <summary>
        /// Exports the specified QuickGrids into an XML formatted string
        /// </summary>
        /// <param name="quickgridIDs">Quick Grid IDs of the QuickGrids to export</param>
        /// <returns>An XML formatted string containing the specified QuickGrids (and their corresponding Elements and Grids) and their corresponding data.</returns>
        string Export(List<ElvabexID> quickgridIDs);

        /// <summary>
        /// Goes through the given file content, and produces a Quick Grids object containing all the QuickGrids, their Elements and Grids to import in the order that they should be imported. Checks at the QuickGrid ID list pre-defined to ensure we aren't importing anything else.
        /// </summary>
        /// <param name="fileContent">An XML formatted string containing the QuickGrids, their Elements and Grids to import in the order they should be imported</param>
        /// <param name="quickGridIDs">The list of the QuickGrids to import</param>
        /// <returns>Returns a list of messages (warnings/errors) that describe what was done during import of all the Quick Grids</returns>
        /// <remarks>This method returns a list of parsed Quick Grid objects read form the file to import. The quickGridIDs parameter is used as an extra check against the file content (as well as a safety measure) to make sure that the only Quick Grids we import are the ones that the user specifies.
        /// If a QuickGrid ID does not exist in the file, or perhaps the file name does not match the ELVABEX ID, an error will be thrown. If the quick grid ID does not exist in the specified quickGridIDs list, it will not be imported.
        /// </remarks>
        /// <remarks> This method may be hiding an exception from the user (an already-imported quick grid, or a quick grid not on the specified list of allowed quick grids)</remarks>
        List<QuickGrid> ExtractQuickGridsToImport(string fileContent, List<ElvabexID> quickGridIDs);

        /// <summary>
        /// Finds the Quick Grid with Entity ID that corresponds to the QuickGrid with the given systemName in the list of given Quick Grids.
        /// </summary>
        /// <param name="quickGrids">List of Quick Grids to search through.</param>
        /// <param name="systemName">System name of the Quick Grid to find.</param>
        /// <returns>The Quick Grid with the corresponding Entity ID.</returns>
        QuickGrid GetExistingQuickGrid(List<QuickGrid> quickGrids, string systemName);

        /// <summary>
        /// Retrieves a quick grid (by ID) elements list.
        /// </summary>
        /// <param name="quickGridID">Contains the ElvabexID of the quickgrid to retrieve.</param>
        /// <returns>QuickGridElment data for the specified ID.</returns>
        IEnumerable<QuickGridElement> GetQuickGridElements(ElvabexID quickGridID);

        /// <summary>
        /// Retrieves a general list of quickGrid names and IDs.
        /// </summary>
        /// <returns>A list of quickGrids and their ids.</returns>
        List<QuickGrid> GetQuickGridsLimited();

        /// <summary>
        /// Returns a list of each grid on the specific quickGrid.
        /// </summary>
        /// <param name="quickGridID">Contains the ElvabexID of the quickGrid to get grids for.</param>
        /// <returns>A list of quickGridGrid model items.</returns>
        List<QuickGridGrid> GetQuickGridGrids(ElvabexID quickGridID);

        /// <summary>
        /// Merges a new element or subgrid into the database.
        /// </summary>
        /// <param name="element">Contains the QuickGridElement or SubGrid.</param>
        void MergeQuickGridElement( QuickGridElement element );

        /// <summary>
        /// Updates a quickGrid with the given data.
        /// </summary>
        /// <param name="quickGrid">A quickGrid entity to update in the database.</param>
        void UpdateQuickGrid(QuickGrid quickGrid);

        /// <summary>
        /// Updates a quickGridElement with the given data.
        /// </summary>
        /// <param name="quickGridElement">A quickGridElement entity to update in the database.</param>
        void UpdateQuickGridElement(QuickGridElement quickGridElement);
        
    }
}
