/*
 * Minimum or maximum selection for metrics, each tagged with a token and label.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    [Serializable]
    public enum MetricDecisionOperator
    {
        [MetricOperatorDisplay("$MIN$", "Min")]
        Min = 0,

        [MetricOperatorDisplay("$MAX$", "Max")]
        Max = 1,
    }
}
