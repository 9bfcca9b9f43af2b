using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Links
{
    /// <summary>
    /// Data-access contract for link types, keyed by plain int IDs. Create returns the new ID.
    /// Update and Delete return an affected-row count, so a result of 0 tells the caller that no
    /// link type matched the given ID. Nothing in this contract reports that as an exception.
    /// </summary>
    public interface ILinkTypesMSD : IMsd
    {
        /// <summary>
        /// Creates a new link
        /// </summary>
        /// <param name="link">The link to create.</param>
        /// <returns>The id of the created link.</returns>
        int Create(LinkType link);

        /// <summary>
        /// Updates a given link
        /// </summary>
        /// <param name="link">The link to update.</param>
        /// <returns>The number of links affected.</returns>
        int Update(LinkType link);

        /// <summary>
        /// Deletes a given link.
        /// </summary>
        /// <param name="LinkTypeId">The id of the link to delete.</param>
        /// <returns>The number of links affected.</returns>
        int Delete(int LinkTypeId);

        /// <summary>
        /// Gets a given LinkType from database
        /// </summary>
        /// <param name="LinkTypeId">Id of LinkType to get.</param>
        /// <returns>A LinkType object with populated with information for the given Id.</returns>
        LinkType GetLinkType(int LinkTypeId);

        /// <summary>
        /// Gets all link types from database
        /// </summary>
        /// <returns>A List of LinkTypes</returns>
        List<LinkType> GetLinkTypes();

    }
}
