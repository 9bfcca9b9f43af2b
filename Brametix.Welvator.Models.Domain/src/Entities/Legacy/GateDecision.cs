namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Represents the decision reached about passing a gate.
    /// </summary>
    public enum GateDecision
    {
        /// <summary>
        /// The value 5 is not assigned; the numbers must stay as written to match stored decisions.
        /// </summary>
        Go = 1,
        Kill = 2,
        Hold = 3,
        Recycle = 4,
        PendingDecision = 6,
        ConditionalGo = 7
    }
}
