/*
 * Arrow heads on a line; Both is three, Left plus Right.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum ArrowDirection
    {
        None = 0,
        Left = 1,
        Right = 2,
        Both = 3
    }
}
