namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    ///   Defines position for the arrow head
    /// </summary>
    public enum LinkLineHeads
    {
        /// <summary>
        /// Both is 3, which equals Left | Right in numeric value.
        /// </summary>
        None = 0,
        Left = 1,
        Right = 2,
        Both = 3
    }
}
