/*
 * Model data object for a project metric that adds an optional parent id.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    using Brametix.Welvator.Models.Domain.Entities.Base;

    public class PlanningProjectMetric :ModelDataObject
    {
        public int? ParentID { get; set; }
    }
}
