/*
 * Boolean joiners for metric conditions, each tagged with token and display label.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    [Serializable]
    public enum MetricBooleanOperator
    {
        [MetricOperatorDisplay("$AND$", "AND")]
        And = 0,

        [MetricOperatorDisplay("$OR$", "OR")]
        Or = 1,
    }
}
