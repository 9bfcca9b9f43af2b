/*
 * Twenty read-write properties describe a planning view: identity, type, ownership, sharing,
 * layout sizes, colors, legend, scenario and assigned users. ParentId, RowHeight and ColumnWidth
 * are nullable, so they may be absent. Filters, Relationships and CompositeViewIDs are plain
 * strings, so any structure inside them is left to the code that reads them.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    /// <summary>
    /// An obsolete Data Contract.  Clients do nothing but accept this data and pass it back as-is.
    /// </summary>
    public interface IView
    {
        int Id { get; set; }
        PlanningViewType Type { get; set; }
        string Name { get; set; }
        int? ParentId { get; set; }
        int? RowHeight { get; set; }
        int? ColumnWidth { get; set; }
        string BaseColor { get; set; }
        string AlternateColor { get; set; }
        bool AlternateRowColors { get; set; }
        bool AlternateColumnColors { get; set; }
        bool IsPublic { get; set; }
        int OwnerId { get; set; }
        bool LevelSaved { get; set; }
        int LegendId { get; set; }
        string ScenarioName { get; set; }
        string Filters { get; set; }
        string Relationships { get; set; }
        string CompositeViewIDs { get; set; }
        IEnumerable<int> AssignedUsers { get; set; }
        string Category { get; set; }
    }
}
