namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// Numbering starts at 1, and the members run from widest access to none.
    /// </summary>
    public enum TimesheetAvailability
    {
        /// <summary>
        /// Make my Timesheet available to all users assigned the Timesheet User Role
        /// </summary>
        EnableForAllTimesheetUsers = 1,

        /// <summary>
        /// Make my Timesheet available only to users in my team
        /// </summary>
        EnableForTeamOnly = 2,

        /// <summary>
        /// Make my Timesheet not available
        /// </summary>
        DisableForAllUsers = 3
    }
}
