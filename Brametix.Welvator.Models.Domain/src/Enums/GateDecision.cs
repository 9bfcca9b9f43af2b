/*
 * Gate decisions with system names. ConditionalGo is seven though listed second, five is unused,
 * and PendingDecision carries the name "No Decision".
 */
using Brametix.Global.Utilities.Enumerations;

namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum GateDecision
    {
        [SystemName("Go")] 
        Go = 1,

        [SystemName("Conditional Go")] 
        ConditionalGo = 7,

        [SystemName("Kill")] 
        Kill = 2,

        [SystemName("Hold")] 
        Hold = 3,

        [SystemName("Recycle")] 
        Recycle = 4,

        [SystemName("No Decision")] 
        PendingDecision = 6
    }
}
