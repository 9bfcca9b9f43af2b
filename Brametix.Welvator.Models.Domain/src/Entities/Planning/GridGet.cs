/*
 * Request for fetching a grid. It holds two PlanningTableMetric entries, the filter, category,
 * relationship and composite-view strings, size preferences and an optional parent ID.
 */
using Brametix.Welvator.Models.Domain.Entities.Planning;
using Brametix.Global.Models.Domain;
using Brametix.Global.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class GridGet
    {
        public PlanningTableMetric metric1 { get; set; }
        public PlanningTableMetric metric2 { get; set; }
        public string FilterSettings { get; set; }
        public string Category { get; set; }
        public string Relationships { get; set; }
        public string CompositeViewIDs { get; set; }
        public GridSizePreference gridPreferences { get; set; }
      	public int? parentID { get; set; }
    }
}
