using System.Collections.Generic;

using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Metrics
{
    /// <summary>
    /// Data-access contract for mobile metric lookups keyed by ElvabexID.
    /// </summary>
    public interface IMobileMetricsDal : Global.Models.Domain.Interfaces.Msd.IDal
    {
        /// <summary>
        /// Takes a collection of IDs so that several metrics can be fetched in one call.
        /// </summary>
        IEnumerable<MobileMetric> GetMetrics( IEnumerable<ElvabexID> metricIDs );
    }
}
