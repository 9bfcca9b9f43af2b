using System;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    /// <summary>
    /// Starts at 1. Each value sets the span, such as a month, quarter or year, within which day n
    /// is counted.
    /// </summary>
    [Serializable]
    public enum MetricRelativeDateType
    {
        /// <summary>
        /// This designates that the date falls on the nth day of the month (nMD).
        /// </summary>
        Monthly = 1,
        /// <summary>
        /// This designates that the date falls on the nth day of the quarter (nQD).
        /// </summary>
        Quarterly = 2,
        /// <summary>
        /// This designates that the date falls on the nth day of the year (nYD).
        /// </summary>
        Yearly = 3
    }
}
