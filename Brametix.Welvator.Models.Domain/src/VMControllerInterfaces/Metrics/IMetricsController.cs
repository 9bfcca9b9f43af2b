using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.ViewModels.Metrics;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Metrics
{
    /// <summary>
    /// The VM Controller for the various Metrics pages
    /// </summary>
    public interface IMetricsController : IUnknown
    {
        #region AddMetric

        /// <summary>
        ///     Adds new metric to the database.
        /// </summary>
        /// <param name="viewModel">
        ///     The view model.
        /// </param>
        void AddMetric(MetricDetailsViewModel viewModel);

        #endregion

        #region DeleteMetric

        /// <summary>
        ///     Deletes the metric (marks it inactive).
        /// </summary>
        /// <param name="metricID">The metric ID.</param>
        void DeleteMetric(int metricID);

        #endregion

        /// <summary>
        ///     Gets the View model which represents a specific metric and all the required metadata for the metric.
        /// </summary>
        /// <param name="metricID">
        ///     The metric ID.
        /// </param>
        /// <param name="type">
        /// Metric type (as a number)
        /// </param>
        /// <returns>The Detailed View Model for a metric.</returns>
        MetricDetailsViewModel GetMetricDetailsViewModel(int? metricID, int? type);

        #region UpdateMetric

        /// <summary>
        ///     Updates the metric in the database.
        /// </summary>
        /// <param name="viewModel">
        ///     The view model.
        /// </param>
        void UpdateMetric(MetricDetailsViewModel viewModel);

        #endregion
    }
}
