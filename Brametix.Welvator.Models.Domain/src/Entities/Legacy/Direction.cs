namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    ///   Defines Directions in drawing a line
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Numbering starts at 1, so default(Direction) is 0 and matches no named member.
        /// </summary>
        Up = 1,
        Down = 2,
        Left = 3,
        Right = 4
    }
}
