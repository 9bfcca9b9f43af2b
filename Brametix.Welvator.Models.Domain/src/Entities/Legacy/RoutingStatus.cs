namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// None (0) stands in for a database NULL and is never stored.
    /// </summary>
    public enum RoutingStatus
    {
        /// <summary>
        ///   Not returned from the database; for ELVABEX consumption only.
        ///   This value results from a database NULL value.
        /// </summary>
        None = 0,
        NotStarted = 1,
        Started = 2,
        Rejected = 3,
        Approved = 4,
        Cancelled = 5
    }
}
