using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Enumerates the options for the Sort Direction desired in the Portfolio View Editor.
    /// </summary>
    [Serializable]
    public enum MetricSortDirection
    {
        /// <summary>
        /// Ascending is 0, so it is the default.
        /// </summary>
        Ascending,
        Descending
    }
}
