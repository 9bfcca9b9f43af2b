/*
 * Object kinds: Nothing is 0, Metric 1, Metadata 2.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum ObjectType
    {
        Nothing = 0,
        Metric = 1,
        Metadata = 2,
    }
}
