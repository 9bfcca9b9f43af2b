using System.Collections.Generic;

using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Metrics
{
    /// <summary>
    /// Service contract for mobile metric lookups.
    /// </summary>
    public interface IMobileMetricsService : Global.Models.Domain.Interfaces.Msd.IMsd
    {
        /// <summary>
        /// Takes a collection of ElvabexIDs and returns a collection of MobileMetric.
        /// </summary>
        IEnumerable<MobileMetric> GetCollection(IEnumerable<ElvabexID> ids);
    }
}
