using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.QuickGrids;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.QuickGrids {
    /// <summary>
    /// Defines methods that are intended to be exposed by QuickGrids DataAccessLayer instances.
    /// </summary>
    public interface IQuickGridsDal : IDal {
        /// <summary>
        /// Adds a new quickGrid.
        /// </summary>
        /// <param name="newQuickGrid">A quickGrid entity to insert into the database.</param>
        /// <returns>The new quickGrids' ID.</returns>
        ElvabexID AddQuickGrid(QuickGrid newQuickGrid);

        /// <summary>
        /// Add a new quickGrid grid with the given quickGridID as the parent.
        /// </summary>
        /// <param name="quickGridID">Contains the ElvabexID of the parent QuickGrid.</param>
        /// <param name="newGrid">Contains the data to insert into the database; maybe ELVABEX or REG style ElvabexID.</param>
        /// <returns>ElvabexID of newly inserted QuickGridGrid entity.</returns>
        ElvabexID AddQuickGridGrid(ElvabexID quickGridID, QuickGridGrid newGrid);

        /// <summary>
        /// Adds a new quickGrid subheading.
        /// </summary>
        /// <param name="newSubheading">A QuickGridElement entity to insert into the database.</param>
        /// <returns>The new quickGridElement ID.</returns>
        ElvabexID AddQuickGridSubheading(QuickGridElement newSubheading );

        /// <summary>
        /// Delete a quickgrid grid with the given ID.
        /// </summary>
        /// <param name="quickGridGridID">Contains the ElvabexID of the QuickGridGrid to be deleted.</param>
        void DeleteQuickGridGrid(ElvabexID quickGridGridID);

        /// <summary>
        /// Deletes a row from a QuickGrid grid.
        /// </summary>
        /// <param name="gridID">Contains the ElvabexID of the grid to be modified.</param>
        /// <param name="row">Specifies what number row is to be deleted.</param>
        void DeleteRowFromQuickGridGrid( ElvabexID gridID, int row );

        /// <summary>
        /// Retrieves a QuickGird entity by the spcified ID.
        /// </summary>
        /// <param name="quickGridID">Contains the ElvabexID of the QuickGrid to retrieve.</param>
        /// <returns>QuickGrid data for the specified ID.</returns>
        QuickGrid GetQuickGridDetails( ElvabexID quickGridID );

        /// <summary>
        /// Retrieves a general list of QuickGrid names and IDs.
        /// </summary>
        /// <returns>A list of QuickGrids and their IDs.</returns>
        List<QuickGrid> GetQuickGridsLimited();

        /// <summary>
        /// Retrieves all quickGridGrid entities for the given quickGrid ID.
        /// </summary>
        /// <param name="quickGridID">Contains the ElvabexID of the QuickGrid objects to retrieve grids for.</param>
        /// <returns>List of QuickGridGrid objects.</returns>
        List<QuickGridGrid> GetQuickGridGrids(ElvabexID quickGridID);

        /// <summary>
        /// Retrieves a QuickGridGrid for the given ID.
        /// </summary>
        /// <param name="quickGridGridID">Contains the ElvabexID of the grid to be retrieved.</param>
        /// <returns>QuickGridGrid entity for the given ID.</returns>
        QuickGridGrid GetQuickGridGridDetails( ElvabexID quickGridGridID );

        /// <summary>
        /// Retrieves a list of QuickGrid elements for the given QuickGrid ID.
        /// </summary>
        /// <param name="quickGridID">Contains the ElvabexID of the QuickGrid Objects to retrieve elements for.</param>
        /// <returns>List of QuickGridElement objects.</returns>
        List<QuickGridElement> GetQuickGridElements(ElvabexID quickGridID);

        /// <summary>
        /// Retrieves a QuickGridElement entity by the spcified ID.
        /// </summary>
        /// <param name="elementID">Contains the ElvabexID of the QuickGridElement to retrieve.</param>
        /// <returns>QuickGridElement data for the specified ID.</returns>
        QuickGridElement GetQuickGridElement(ElvabexID elementID);

        /// <summary>
        /// Retrieves a QuickGridElement entity by the spcified ID.
        /// </summary>
        /// <param name="elementID">Contains the ElvabexID of the QuickGridElement to retrieve.</param>
        /// <returns>QuickGridElement data for the specified ID.</returns>
        QuickGridElement GetQuickGridSubheading(ElvabexID elementID);

        /// <summary>
        /// Updates OR Adds a new QuickGridElement.
        /// </summary>
        /// <param name="element">The element to merge into the database.</param>
        void MergeQuickGridElement( QuickGridElement element );

        /// <summary>
        /// Updates a Quick Grid with the given data.
        /// </summary>
        /// <param name="quickGrid">A QuickGrid entity to update in the database.</param>
        void UpdateQuickGrid(QuickGrid quickGrid);

        /// <summary>
        /// Updates an existing quickGridElement with the given data.
        /// </summary>
        /// <param name="quickGridElement">A QuickGridElement entity to update in the database.</param>
        void UpdateQuickGridElement(QuickGridElement quickGridElement);

        /// <summary>
        /// Updates a quickGridElement subheading with the given data.
        /// </summary>
        /// <param name="quickGridElement">A QuickGridElement entity to update in the database.</param>
        void UpdateQuickGridSubheading(QuickGridElement quickGridElement);

    }
}
