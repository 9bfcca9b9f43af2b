/*
 * Timesheet lifecycle states, explicitly numbered 1 (NotSubmitted) to 6 (Resubmitted).
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum TimesheetStatus
    {
        NotSubmitted = 1,
        Submitted = 2,
        ApprovalStarted = 3,
        Approved = 4,
        Rejected = 5,
        Resubmitted = 6
    }
}
