/*
 * Planning date intervals, from one month up to five years, numbered one to five.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public enum PlanningDateIntervalType
    {
        Month = 1,
        Quarter = 2,
        Year = 3,
        ThreeYears = 4,
        FiveYears = 5,
    }

}
