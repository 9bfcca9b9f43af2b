/*
 * Carries the settings for one planning matrix: the Matrix itself, an optional anchor date with
 * its display name, flags for metric and financial modes, and the metric and metadata ids with a
 * relative date type.
 */
namespace Brametix.Welvator.Website.Areas.Planning.Models
{
    using System;
    using System.Web;

    using Brametix.Welvator.Models.Domain.Entities.Matrices;
    using Brametix.Welvator.Models.Domain.Entities.Metrics;
    using MetricType = Brametix.Welvator.Models.Domain.Enums.Metrics.MetricType;

    public class PlanningMatrixData
    {
        public Matrix Matrix { get; set; }

        public string AnchorDateName { get; set; }

        public DateTime? AnchorDate { get; set; }

        public bool IsMetric { get; set; }

        public bool IsFinancialMatrix { get; set; }

        public int MetricId { get; set; }

        public int MetaDataId { get; set; }

        public MetricRelativeDateType MetricRelativeDateType { get; set; }
    }
}
