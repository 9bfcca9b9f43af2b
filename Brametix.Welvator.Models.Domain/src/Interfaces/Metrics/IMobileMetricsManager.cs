using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Metrics
{
    /// <summary>
    /// Manager contract for looking up a single mobile metric.
    /// </summary>
    public interface IMobileMetricsManager : Global.Models.Domain.Interfaces.Msd.IMsd
    {
        /// <summary>
        /// Takes a single ElvabexID, whereas the data-access and service contracts take collections.
        /// </summary>
        MobileMetric GetMetric( ElvabexID metricID );
    }
}
