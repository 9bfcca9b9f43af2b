using System;
using System.Collections.Generic;
using System.Data;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Users
{
    /// <summary>
    /// This model section provides all of the data access for the user logic.
    /// </summary>
    public interface IUsersMSD : IMsd
    {
        /// <summary>
        /// Records one login attempt, whether it succeeded or failed. userID is nullable so that an
        /// attempt can still be logged when no user was resolved for the given login. The client
        /// address, language and agent are stored as strings exactly as supplied.
        /// </summary>
        void AddAccessLog(
            DateTime loginDate,
            string userLogin,
            int? userID,
            string userDisplayName,
            bool isSuccess,
            string clientAddress,
            string clientLanguage,
            string clientAgent);

        /// <summary>
        /// Add the specified users to the database table. Returns a list of new IDs corresponding to incoming rows.
        /// </summary>
        List<int> AddUsers(DataTable users);

        /// <summary>
        /// Deletes the user with the given ID
        /// </summary>
        void DeleteUser(int userID);

        /// <summary>
        /// Gets a list of users with specified roles, access tags and/or functions.
        /// </summary>
        /// <param name="roles">List of roles's ID</param>
        /// <param name="excludeUserIDs">List of users that should not be returned by the database</param>
        /// <param name="functionID">ID of the function teams should be assigned to
        /// default: null</param>
        /// <returns>List of users matching the role/access/function criteria</returns>
        IEnumerable<User> FindUsers(IEnumerable<string> roles, IEnumerable<int> excludeUserIDs, int? functionID);

        /// <summary>
        /// Returns the Active Directory synchronization configuration for a domain
        /// </summary>
        ActiveDirectoryDataAttributes GetActiveDirectoryDataAttribute(int domainID);

        /// <summary>
        /// Returns a default object with the recommended Active Directory synchronization attributes
        /// </summary>
        ActiveDirectoryDataAttributes GetActiveDirectoryDataAttributeTemplate();

        /// <summary>
        /// Gets a list of all Active Directory server configurations
        /// </summary>
        List<ActiveDirectoryServerInformation> GetActiveDirectoryServers();

        /// <summary>
        /// Gets the My Assignments preferences
        /// </summary>
        MyAssignmentsPreferences GetMyAssignmentsPreferences();

        /// <summary>
        /// Gets the list of Teams.
        /// </summary>
        List<PresetTeam> GetTeams();

        /// <summary>
        /// Returns the notification definitions. The per-user notification settings are read and
        /// written separately, through the user notification methods of the security model.
        /// </summary>
        IEnumerable<Notification> GetNotifications();

        /// <summary>
        /// Called when saving user security list values to get a list of the database id's for each defined user.
        /// </summary>
        /// <param name="securityListId">Security list identifier.</param>
        /// <param name="userIds">
        /// Optional specification for db ids to load. If this parameter is left null, this method will query
        /// for all defined users in the database.
        /// </param>
        /// <returns>A dictionary containing one entry per user with a collection of loaded security values for each.</returns>
        /// <remarks>
        /// This method must return a security values list for all users, even users who currently have no defined security list values.
        /// </remarks>
        Dictionary<int, List<long>> GetUserSecurityListValueIds(int securityListId, IEnumerable<int> userIds = null);

        /// <summary>
        /// Gets the security profiles mapping
        /// </summary>
        IEnumerable<SecurityProfileMap> GetUserSecurityProfileMaps(IEnumerable<int> userIds = null);

        /// <summary>
        /// Gets the user
        /// </summary>
        User GetUser(int id);

        /// <summary>
        /// Gets the list of User Preferences.
        /// </summary>
        /// <param name="pageId">Page ID of the user resource to protect</param>
        UserPreferences GetUserPreferences(string pageId);

        /// <summary>
        /// Saves user preferences
        /// </summary>
        void SaveUserPreferences(UserPreferences preferences);

        /// <summary>
        /// Update the User Gate line up settings.
        /// </summary>
        void UpdateGateLineupPreferences(GateLineupPreferences preferences);

        /// <summary>
        /// Update the User My Assignments Settings
        /// </summary>
        void UpdateMyAssignmentsPreferences(MyAssignmentsPreferences preferences);

        /// <summary>
        /// Update User My Gates Settings PageType and Frequency
        /// </summary>
        void UpdateMyGatesPreferences(MyGatesPreferences preferences);

        /// <summary>
        /// Update User My Project Settings ShowProjectsSinceDays
        /// </summary>
        void UpdateMyProjectPreferences(MyProjectPreferences preferences);

        /// <summary>
        /// Update the list of preset team members
        /// </summary>
        void UpdatePresetTeamMembers(int teamID, int projectID);

        /// <summary>
        /// Update the list of preset team gate keepers
        /// </summary>
        void UpdatePresetTeamGateKeepers(int teamID, int projectID);

        /// <summary>
        /// Update the list of preset team workflow owners
        /// </summary>
        void UpdatePresetTeamWorkflowOwners(int teamID, int projectID);
    }
}
