/*
 * Timesheet approver kinds: ProjectManager is 1, TimesheetApprover 2.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum TimesheetApprovalType
    {
        ProjectManager = 1,
        TimesheetApprover = 2,
    }
}
