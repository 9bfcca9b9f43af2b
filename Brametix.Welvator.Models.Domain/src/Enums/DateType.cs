/*
 * Date rules: none, fixed, before next gate, stage percent, lead time.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum DateType
    {
        None = 0,
        Fixed = 1,
        DaysBeforeNextGate = 2,
        PercentOfStageDuration = 3,
        LeadTime = 4
    }
}
