using System.Linq;

namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// None (0) means no values at all. The other members differ only in which years hold values
    /// relative to now.
    /// </summary>
    public enum ProjectResourcePlanType
    {
        /// <summary>
        /// No dates or values exist.
        /// </summary>
        None = 0,

        /// <summary>
        /// Values exist in the past, present, and future, nothing planned.
        ///     This is denoted from now until the end date (future, past and parts of current year)
        /// </summary>
        Complete = 1,

        /// <summary>
        /// Values exist for some future values.
        ///     This is denoted from now until the end date (current and future year)
        /// </summary>
        Future = 2,

        /// <summary>
        /// Values only exist for the current year.
        ///     This is denoted from the Now or start (whichever is earlier) until the end date (current year ONLY)
        /// </summary>
        Fixed = 3
    }
}
