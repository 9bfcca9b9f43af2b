using Brametix.Welvator.Models.Domain.Entities.Queries;
using Brametix.Welvator.Models.Domain.ViewModels.Queries;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Queries
{
    /// <summary>
    /// The VM Controller for the various Query pages.
    /// </summary>
    public interface IReportingController : IUnknown
    {
        /// <summary>
        /// Adds the query.
        /// </summary>
        /// <param name="viewModel">
        /// The view model.
        /// </param>
        void AddQuery(QueryDetailsViewModel viewModel);

        /// <summary>
        /// Gets the query.
        /// </summary>
        /// <param name="queryID">
        /// The query id.
        /// </param>
        /// <returns>
        /// <see cref="Query"/>.
        /// </returns>
        Query GetQuery(int queryID);

        /// <summary>
        /// Gets the query view.
        /// </summary>
        /// <param name="queryID">
        /// The query id.
        /// </param>
        /// <returns>
        /// The <see cref="QueryDetailsViewModel"/>.
        /// </returns>
        QueryDetailsViewModel GetQueryDetailsViewModel(int? queryID);

        /// <summary>
        /// Updates the query.
        /// </summary>
        /// <param name="viewModel">
        /// The view model.
        /// </param>
        void UpdateQuery(QueryDetailsViewModel viewModel);
    }
}
