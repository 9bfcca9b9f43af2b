/*
 * Response for a grid. It holds values and periods for two metrics, the parent ID, filters,
 * relationships and size preferences, an error message, and whether the user can create.
 */
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class GridReturn
    {
        public int? ParentID { get; set; }
        public string ErrorMessage { get; set; }
        public GridSizePreference gridPreferences { get; set; }
        /// <summary>
        /// Metric1Values goes with metric1Periods, as Metric2Values goes with metric2Periods.
        /// </summary>
        public IEnumerable<PlanningCell> Metric1Values { get; set; }
        public IEnumerable<Period> metric1Periods { get; set; }
        public string FilterSettings { get; set; }
        public string Relationships { get; set; }
        public IEnumerable<PlanningCell> Metric2Values { get; set; }
        public IEnumerable<Period> metric2Periods { get; set; }
        public bool UserCanCreate { get; set; }
    }
}
