using System;

namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// Enum that defines sorting options
    /// </summary>
    [Serializable]
    public enum Sorting
    {
        /// <summary>
        /// No sorting
        /// </summary>
        NoSorting = 0,

        /// <summary>
        /// Ascending sorting
        /// </summary>
        Ascending = 1,

        /// <summary>
        /// Descending sorting
        /// </summary>
        Descending = 2
    }
}
