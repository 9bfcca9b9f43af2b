using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.Metrics;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Represents a portfolio matrix metric filter model
    /// </summary>
    public class PortfolioMatrixMetricFilter
    {
        #region Properties

        /// <summary>
        /// Gets or sets the unique id of the portfolio matrix
        /// </summary>
        public int? MatrixId { get; set; }

        /// <summary>
        /// Gets or sets the metric for the matrix metric filter
        /// </summary>
        public Metric Metric { get; set; }

        /// <summary>
        /// Gets or sets the filter values for the matrix metric filter
        /// </summary>
        public IEnumerable<string> FilterValues { get; set; }
        #endregion
    }
}
