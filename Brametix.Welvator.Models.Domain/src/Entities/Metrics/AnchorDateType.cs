using System;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    /// <summary>
    /// Starts at 1, so 0 is not a named member.
    /// </summary>
    [Serializable]
    public enum AnchorDateType
    {
        /// <summary>
        /// This AnchorDateType indicates a date anchored by a static date specified in the MetricProcessModel data.
        /// </summary>
        Other = 1,
        /// <summary>
        /// This AnchorDateType indicates a date anchored by a date stored in another metric.
        /// </summary>
        Metric = 2
    }
}
