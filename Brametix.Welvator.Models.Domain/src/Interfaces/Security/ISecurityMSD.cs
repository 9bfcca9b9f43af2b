using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Security
{
    /// <summary>
    /// This model accesses data for the main admin page
    /// </summary>
    public interface ISecurityMSD : IMsd
    {
        /// <summary>
        /// Gets the list of User Roles
        /// </summary>
        IEnumerable<UserRole> GetUserRoles();

        /// <summary>
        /// Gets the list of Access Groups
        /// </summary>
        IEnumerable<AccessNode> GetAccessGroups();

        /// <summary>
        /// Gets the list of Security Profiles
        /// </summary>
        IEnumerable<SecurityGroup> GetSecurityProfiles();

        /// <summary>
        /// Gets the list of Security Profiles Metrics
        /// </summary>
        IEnumerable<SecurityProfileMetrics> GetSecurityProfileMetrics();

        /// <summary>
        /// Gets the list of Portfolio Optimizer roles
        /// </summary>
        IEnumerable<BalancerRole> GetPortfolioOptimizerRoles();

        /// <summary>
        /// Gets the list of Reporting Roles
        /// </summary>
        IEnumerable<ReportingRole> GetReportingRoles();

        /// <summary>
        /// Get the users listing for user administration
        /// </summary>
        Dictionary<int, UserAdminUser> GetUsersForAdministration(UserFilter userFilter);

        /// <summary>
        /// Get Users from database using the filter
        /// </summary>
        Dictionary<int, UserAdminUser> GetUsers(UserFilter userFilter);

        /// <summary>
        /// Update the User information of a User
        /// </summary>
        void UpdateUserInfo(UserAdminUser userAdminUser);

        /// <summary>
        /// Update the Pool of a Employee
        /// </summary>
        void UpdateUserPool(int userID, int? poolID);

        /// <summary>
        /// Update the user history for the selected user's added/edited
        /// </summary>
        void UpdateUserHistory(List<int> userIdsToUpdate);

        /// <summary>
        /// Get the Notification Settings of List of Users
        /// </summary>
        void GetUserNotifications(Dictionary<int, UserAdminUser> users, string userIds);

        /// <summary>
        /// Get the User Notification parameters String List of Users
        /// </summary>
        void GetUserNotificationsParameters(Dictionary<int, UserAdminUser> users, string userIds);

        /// <summary>
        /// Update a Preset Team's Access Control Information for the given Team
        /// </summary>
        void UpdatePresetTeamAccessNodes(int teamID, List<int> accessGroups);

        /// <summary>
        /// Update notification parameter values in the userNotificationParameter table for a set of specified users.
        /// </summary>
        /// <param name="users">List of UserAdminUser objects. Notification parameter values are retrieved from this list and then sent to the stored procedure</param>
        /// <param name="userIdsToUpdate">List of users to update. This should be a subset of the Ids in the "users" collection.</param>
        /// <param name="userIdString">UserIds in string format - used in the Temp table creation</param>
        void UpdateUserNotificationParameters(Dictionary<int, UserAdminUser> users, List<int> userIdsToUpdate, string userIdString);

        /// <summary>
        /// Update Entries in the userNotification table for the selected subset of users
        /// </summary>
        void UpdateUserNotifications(Dictionary<int, UserAdminUser> userAdminUsers, List<int> userIds, string userIdString);

        /// <summary>
        /// Returns the IDs of users who hold any of the given security profiles. The result is a
        /// sequence of user IDs, so callers that need user details must resolve them separately,
        /// for example through GetUsers.
        /// </summary>
        IEnumerable<int> GetUserIDsByProfile(IEnumerable<int> profiles);
    }
}
