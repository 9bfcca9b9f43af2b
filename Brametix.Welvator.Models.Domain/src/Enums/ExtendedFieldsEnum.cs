namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// Enumerates the possible types of extended fields
    /// </summary>
    public enum ExtendedFieldsEnum
    {
        /// <summary>
        /// Only the first member is set explicitly, so the rest follow: Activity is 2, User is 3,
        /// ResourcePool is 4 and Timesheet is 5.
        /// </summary>
        Deliverable = 1,
        Activity,
        User,
        ResourcePool,
        Timesheet
    }
}
