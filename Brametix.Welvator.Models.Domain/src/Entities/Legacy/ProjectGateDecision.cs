namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Gate decisions that only project gates have; 5 is the value GateDecision leaves free.
    /// </summary>
    public enum ProjectGateDecision
    {
        RecommendedForFutureGate = 5
    }
}
