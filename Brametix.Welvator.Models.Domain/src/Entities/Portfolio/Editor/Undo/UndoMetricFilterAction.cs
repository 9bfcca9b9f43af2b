/*
 * Captures a list of metric conditions and nullable Hide and Exclude flags for an undo step.
 * Conditions is null until assigned.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Metrics;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoMetricFilterAction
    {
        #region Public Properties

        public List<MetricCondition> Conditions { get; set; }

        public bool? Hide { get; set; }

        public bool? Exclude { get; set; }

        #endregion
    }
}
