/*
 * Comparison operators for metric conditions, numbered zero through seven; each carries a
 * dollar-delimited token and the symbol or word shown for it.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    [Serializable]
    public enum MetricOperator
    {
        [MetricOperatorDisplay("$EQUALTO$", "=")]
        EqualTo = 0,

        [MetricOperatorDisplay("$NOTEQUALTO$", "<>")]
        NotEqualTo = 1,

        [MetricOperatorDisplay("$LESSTHAN$", "<")]
        LessThan = 2,

        [MetricOperatorDisplay("$LESSTHANOREQUALTO$", "<=")]
        LessThanOrEqualTo = 3,

        [MetricOperatorDisplay("$GREATERTHAN$", ">")]
        GreaterThan = 4,

        [MetricOperatorDisplay("$GREATERTHANOREQUALTO$", ">=")]
        GreaterThanOrEqualTo = 5,

        /// <summary>
        /// Contains and DoesNotContain display as the words LIKE and NOT LIKE, not symbols.
        /// </summary>
        [MetricOperatorDisplay("$CONTAINS$", "LIKE")]
        Contains = 6,

        [MetricOperatorDisplay("$DOESNOTCONTAIN$", "NOT LIKE")]
        DoesNotContain = 7,
    }
}
