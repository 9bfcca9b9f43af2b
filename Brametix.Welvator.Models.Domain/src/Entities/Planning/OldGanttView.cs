/*
 * Holds one saved Gantt view: its name, type, colors and display flags, with GanttSettings nesting
 * a GanttRetrival. IdValue pairs two integers.
 */
using System.Collections.Generic;
using Metric = Brametix.Welvator.Models.Domain.Entities.Metrics.Metric;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
  public class OldGanttView
  {
    public string Name { get; set; }
    /// <summary>
    /// Nullable, so a view with no Id yet is different from Id 0.
    /// </summary>
    public int? Id { get; set; }
    public int ViewTypeID { get; set; }
    public string Category { get; set; }
    public GanttRetrival GanttSettings { get; set; }
    public bool ShowDateLine { get; set; }
    /// <summary>
    /// Separate from GanttSettings.ShowMilestones and ShowPhases; nothing here keeps the two pairs
    /// in step.
    /// </summary>
    public bool ShowMilestones { get; set; }
    public bool ShowPhases { get; set; }
    public string BaseColor { get; set; }
    public string AltColor { get; set; }
    public bool ShowAltRow { get; set; }
    public bool IsPublic { get; set; }
    public bool IsPD { get; set; }
    public bool SaveLevel { get; set; }
    public string FilterSettings { get; set; }
    public string Relationships { get; set; }
    public string CompositeViewIDs { get; set; }
    /// <summary>
    /// Has no initializer, so it is null until a caller assigns it.
    /// </summary>
    public List<int> DefaultUsers { get; set; }
    public string ScenarioName { get; set; }
  }


  public class IdValue
  {
    public int Id { get; set; }
    public int Value { get; set; }
  }
}
