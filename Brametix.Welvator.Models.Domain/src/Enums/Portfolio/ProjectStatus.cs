/*
 * Scenario project states with explicit values 0 to 4, starting at Active, and marked
 * serializable.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
    /// <summary>
    /// Scenario project status
    /// </summary>
	[Serializable]
    public enum ProjectStatus
    {
        Active = 0,
        Excluded = 1,
        Held = 2,
        Killed = 3,
        Closed = 4
    }
}
