/*
 * Plain property bag for one milestone. Nothing here sets or checks the optional Date and Left
 * values.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
  public class Milestone
  {
    public bool IsMetadata { get; set; }
    public int Id { get; set; }
    public string Name { get; set; }
    public DateTime? Date { get; set; }
    public string SystemName { get; set; }
    public int? Left { get; set; }
    public string MilestoneName { get; set; }
    public bool IsCalculated { get; set; }
    public string Color { get; set; }
  }
}
