/*
 * Kinds of process a class may follow, with None as zero and three fixed codes.
 */
using System;
using Brametix.Global.Utilities.Enumerations;

namespace Brametix.Welvator.Models.Domain.Entities.Classes
{
    [Serializable]
    public enum ProcessType
    {
        None = 0,
        Gated = 1,
        Idea = 2,
        NonGated = 3,
    }
}
