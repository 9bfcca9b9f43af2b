/*
 * Planning period sizes; values are implicit, Weeks zero through Quarters two.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    public enum ResourcePlanningTimePeriodType
    {
        Weeks,
        Months,
        Quarters
    }
}
