/*
 * Where a mid-process start begins: none, a stage, or a gate.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum MidProcessStartTypes
    {
        None = 0,
        Stage = 1,
        Gate = 2
    }

}
