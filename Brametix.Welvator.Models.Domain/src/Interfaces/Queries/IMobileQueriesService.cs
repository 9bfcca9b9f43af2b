using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Queries
{
    /// <summary>
    /// Defines methods that are intended to be exposed by QueriesService instances.
    /// </summary>
    public interface IMobileQueriesService : IMsd
    {
        /// <summary>
        /// Searches for queries that define a mobile query whose name and group names match the provided search parameter values.
        /// </summary>
        /// <param name="nameQuery">Substring to search for in query names.</param>
        /// <param name="groupName">Name of query group to search for.</param>
        /// <returns>A collection of <see cref="MobileQuerySearchResult"/> objects, each of which represents a single match for the search.</returns>
        IEnumerable<MobileQuerySearchResult> Search(string nameQuery, string groupName);
    }
}
