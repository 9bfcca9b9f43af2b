/*
 * Demand stages: requested, assigned, approved, numbered one to three.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum DemandType
    {
        Requested = 1,
        Assigned = 2,
        Approved = 3
    }
}
