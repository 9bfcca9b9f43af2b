/*
 * User roles with explicit values running contiguously from 1 (ProcessManager) to 22
 * (CanDelegateAssignments); because each number is written out, reordering lines or appending a
 * role leaves existing values unchanged.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum UserRoles
    {
        ProcessManager = 1,
        Executive = 2,
        ProjectTeamLeader = 3,
        ProjectTeamMember = 4,
        Administrator = 5,
        IdeaManager = 6,
        SearchOnly = 7,
        RestrictedTeamMember = 8,
        DocumentReviewer = 9,
        ResourcePlanner = 10,
        ProcessDesigner = 11,
        ReferenceTableManager = 12,
        GateManager = 13,
        ServiceAccount = 14,
        PlanManager = 15,
        ProjectImporter = 16,
        ResourcePoolAdministrator = 17,
        ResourceCapacityPlanner = 18,
        TemplateAccess = 19,
        TimesheetUser = 20,
        TimesheetApprover = 21,
	    CanDelegateAssignments = 22
    }
}
