/*
 * Groups the settings for a Gantt chart as plain properties: metric lists, axis and project date
 * metrics, the date range and resolution, legend choice, hierarchy limits and user filters. Metric
 * here is the alias for the Metrics entity, not the optimizer Metric.
 */
using System;
using System.Collections.Generic;
using Metric = Brametix.Welvator.Models.Domain.Entities.Metrics.Metric;
using Brametix.Welvator.Models.Domain.Enums.Planning;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class GanttRetrival
    {
        /// <summary>
        /// None of the lists have an initializer, so each one is null until a caller assigns it.
        /// </summary>
        public List<Metric> listMetrics { get; set; }
        public List<Metric> projectStartDateMetrics { get; set; }
        public List<Metric> projectEndDateMetrics { get; set; }
        public List<Metric> legends { get; set; }
        public PlanningTableMetric VerticalAxis { get; set; }
        public PlanningTableMetric ProjectStart { get; set; }
        public PlanningTableMetric ProjectEnd { get; set; }
        /// <summary>
        /// Nullable, so an unset chart start or end stays different from any real date.
        /// </summary>
        public DateTime? GanttStartDate { get; set; }
        public DateTime? GanttEndDate { get; set; }
        public TimeResolution GanttResolution { get; set; }
        public int? LegendId { get; set; }
        public string LegendName { get; set; }
        public int ChartScale { get; set; }
        /// <summary>
        /// Nullable, so a missing parent or level count is not read as 0.
        /// </summary>
        public int? ParentId { get; set; }
        public int? Levels { get; set; }

        public List<int> Users { get; set; }

        public bool ShowMilestones { get; set; }
        public bool ShowPhases { get; set; }
        public bool MyProjects { get; set; }
    }
}
