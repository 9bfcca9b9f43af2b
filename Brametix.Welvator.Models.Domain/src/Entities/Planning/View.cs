/*
 * Base planning view implementing IView, extended by GridView and GanttView. It holds identity,
 * type, owner and parent, sizing and color options, and sharing flags. Filters, relationships and
 * composite-view IDs are kept as strings.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class View : IView
    {
        public int Id { get; set; }
        public PlanningViewType Type { get; set; }
        public string Name { get; set; }
        public int? ParentId { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// RowHeight and ColumnWidth are nullable, so null means the view stores no size.
        /// </summary>
        public int? RowHeight { get; set; }
        public int? ColumnWidth { get; set; }
        public string BaseColor { get; set; }
        public string AlternateColor { get; set; }
        public bool AlternateRowColors { get; set; }
        public bool AlternateColumnColors { get; set; }
        public bool IsPublic { get; set; }
        public int OwnerId { get; set; }
        public bool LevelSaved { get; set; }
        public int LegendId { get; set; }
        public string Filters { get; set; }
        public string Relationships { get; set; }
        public string CompositeViewIDs { get; set; }
        public string ScenarioName { get; set; }
        /// <summary>
        /// Stays null unless assigned; no empty list is created.
        /// </summary>
        public IEnumerable<int> AssignedUsers { get; set; }
    }
}
