namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    public enum RoutingType
    {
        /// <summary>
        /// Undefined (0) is the default and is distinct from None (1).
        /// </summary>
        Undefined = 0,
        None = 1,
        /// <summary>
        /// Every value above Routed is a real routing (ProjectDeliverable.WasRoutedAndCompleted).
        /// </summary>
        Routed = None,
        Parallel = 2,
        StrictSerial = 3,
        Serial = 4
    }
}
