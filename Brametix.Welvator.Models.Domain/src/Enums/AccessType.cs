/*
 * Access rights numbered one to six, from managing through team management.
 */
namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum AccessType
    {
        CanManage = 1,
        CanCreateProjects = 2,
        CanMigrateProjects = 3,
        CanDeleteProjects = 4,
        CanDeleteActivities = 5,
        CanManageTeam = 6,
    }
}
