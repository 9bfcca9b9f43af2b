using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Queries
{
    /// <summary>
    /// The VM Controller for the various Query pages
    /// </summary>
    public interface IQueriesController : IUnknown
    {
        /// <summary>
        /// Gets the list query response.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="returnAllRows"></param>
        /// <returns></returns>
        ListQueryResponse GetQueryListValues(ListQueryRequest request, bool returnAllRows);

    }
}
