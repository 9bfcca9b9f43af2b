/*
 * Where a phase sits in time; zero stands for unknown.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    public enum PhaseTimeRelation
    {
        Unknown = 0,
        Current = 1,
        Prior = 2,
        Future = 3
    }
}
