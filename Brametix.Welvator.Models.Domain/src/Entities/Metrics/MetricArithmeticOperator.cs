/*
 * Arithmetic operators for metrics, each tagged with a token and a display label.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    [Serializable]
    public enum MetricArithmeticOperator
    {
        [MetricOperatorDisplay("$SUM$", "Sum")]
        Sum = 0,

        [MetricOperatorDisplay("$AVERAGE$", "Average")]
        Avg = 1,
    }
}
