using System;
using System.Collections.Generic;
using System.Data;

using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Welvator.Models.Domain.Entities.Base;
using SearchPreferences = Brametix.Welvator.Models.Domain.Entities.Legacy.SearchPreferences;

namespace Brametix.Welvator.Models.Domain.Interfaces.Users
{
    /// <summary>
    /// Methods that access persisted data regarding Users, AD, and Preset Teams
    /// </summary>
    public interface IUsersDal : IDal, IUnknown
    {
        /// <summary>
        /// This method exports all active users on the system to an xml formatted string
        /// </summary>
        string Export();

        /// <summary>
        /// Method that imports user information to the rowset
        /// </summary>
        /// <param name="fileContent">Contents of the file</param>
        /// <param name="updateExisting">Flag to determine wether or not existing users should be updated</param>
        bool Import(string fileContent, bool updateExisting);

        /// <summary>
        /// This method retrieves a collection of notifications from the database
        /// </summary>
        IEnumerable<Notification> GetNotifications();

        /// <summary>
        /// This method retrieves users for the user ids from the collection
        /// </summary>
        /// <param name="userIDs">IDs of the users we are retrieving</param>
        /// <returns>List of User</returns>
        List<User> GetUsers(IEnumerable<int> userIDs);

        /// <summary>
        /// This method gets the list of users who's account is disabled and also enabled on file
        /// </summary>
        /// <param name="id">The server id for the domain</param>
        /// <returns>A dictionary of the users login accounts to their DN</returns>
        Dictionary<int, string> GetUsersToUpdate(int id);

        /// <summary>
        /// This method updates information on the server
        /// </summary>
        /// <param name="serverInformation">The server we are updating</param>
        void UpdateServerInformation(ActiveDirectoryServerInformation serverInformation);

        /// <summary>
        /// Synchronizes the extended field attributes for active directory users
        /// </summary>
        /// <param name="domainID">The id representing the server</param>
        /// <param name="dataAttributes">The attributes being mapped</param>
        void UpdateUserDataAttributes(int domainID, ActiveDirectoryDataAttributes dataAttributes);

        /// <summary>
        /// This method updates the list of user's active directory extended fields
        /// </summary>
        /// <param name="domainID">The id representing the server</param>
        /// <param name="extendedFields">The extended field being synchronized</param>
        void UpdateUserExtendedFields(int domainID, List<ExtendedField> extendedFields);

        /// <summary>
        /// Method that adds a new server to the list of stored active directory servers
        /// </summary>
        /// <param name="serverInformation">The new server to you </param>
        /// <returns>int</returns>
        int AddServerInformation(ActiveDirectoryServerInformation serverInformation);

        /// <summary>
        /// Deletes the server information from the database
        /// </summary>
        /// <param name="domainID">The server id that corresponds to the database</param>
        void DeleteServerInformation(int domainID);

        /// <summary>
        /// Adds the list of active directory users to Welvator
        /// </summary>
        /// <param name="userAttributes">List of user to add</param>
        void SaveActiveDirectoryUserAttributes(List<User> userAttributes);

        /// <summary>
        /// Adds the extended fields for the ad users
        /// </summary>
        /// <param name="userExtendedFieldMap">The extended field with its corresponding users</param>
        void SaveActiveDirectoryUserExtendedFieldValues(Dictionary<int, List<ExtendedField>> userExtendedFieldMap);

        /// <summary>
        /// Updates a preset team to include the selected project id's team
        /// </summary>
        /// <param name="projectID">Id of the project that contains the team</param>
        /// <param name="team">Information about the team</param>
        /// <returns>int</returns>
        int UpdatePresetTeam(int projectID, PresetTeam team);

        /// <summary>
        /// Archives a user whose account is disabled in active directory and also enabled on file
        /// </summary>
        /// <param name="usersToDeactivate">List of user ids</param>
        void DeactivateUsers(List<int> usersToDeactivate);

        /// <summary>
        /// Gets a parent-child collection of all the accss groups in the system
        /// </summary>
        /// <param name="userIds">List of int that represent the ids of the user</param>
        /// <returns>IEnumerable of Int</returns>
        IEnumerable<UserAccessGroup> GetUserAccessGroups(IEnumerable<int> userIds);

        /// <summary>
        /// Retrieves the user preferences
        /// </summary>
        SearchPreferences GetUserSearchPreferences();

        /// <summary>
        /// Sets the user preferences
        /// </summary>
        /// <param name="searchPreferences">Search Preferences for the user.</param>
        void SetUserSearchPreferences(SearchPreferences searchPreferences);

        /// <summary>
        /// Creates a new security profile mapping for the remaining unmapped values in the database
        /// </summary>
        /// <param name="userId">ID of the user to create the map</param>
        /// <returns>SecurityProfileMap</returns>
        SecurityProfileMap AddSecurityProfileMap(int userId);

        /// <summary>
        /// Retrieves the orders item in user history
        /// </summary>
        /// <returns>IEnumerable of RecentHistoryItem</returns>
        IEnumerable<RecentHistoryItem> GetUserRecentHistory();

        /// <summary>
        /// Adds a new access log to the system for login tracking
        /// </summary>
        /// <param name="loginDate">Date and time the login occured on.</param>
        /// <param name="userLogin">Login used.</param>
        /// <param name="userID">ID of the user logging into the system.</param>
        /// <param name="userDisplayName">Display name of the user logging in.</param>
        /// <param name="isSuccess">Flag representing success or failure of login.</param>
        /// <param name="clientAddress">IP Address of the computer used to access the login authentication.</param>
        /// <param name="clientLanguage">Language set on browser accessing login authentication.</param>
        /// <param name="clientAgent">Type of browser accessing login authentication.</param>
        void AddAccessLog(DateTime loginDate, string userLogin, int? userID, string userDisplayName, bool isSuccess, string clientAddress,
                          string clientLanguage, string clientAgent);

        /// <summary>
        /// Adds the the collection of user to the database
        /// </summary>
        /// <param name="users">The users to add</param>
        /// <returns>List of int</returns>
        List<int> AddUsers(DataTable users);

        /// <summary>
        /// Deletes a user from the database
        /// </summary>
        /// <param name="userID">Id of the user to delete</param>
        void DeleteUser(int userID);

        /// <summary>
        /// Gets a collection of all the users that possess the given role, function, or any combination thereof
        /// </summary>
        /// <param name="roles">Desired user roles</param>
        /// <param name="excludeUserIDs">User ids to exclude</param>
        /// <param name="functionID">Desired user function</param>
        /// <returns>IEnumerable of User</returns>
        IEnumerable<User> FindUsers(IEnumerable<string> roles, IEnumerable<int> excludeUserIDs, int? functionID);

        /// <summary>
        /// Retrieves the active directory attribute for the selected domain
        /// </summary>
        /// <param name="domainID">The id representing a specific server</param>
        /// <returns>Active Directory data attributes</returns>
        ActiveDirectoryDataAttributes GetActiveDirectoryDataAttribute(int domainID);

        /// <summary>
        /// This method gets the users attribute template from active directory
        /// </summary>
        /// <returns>User map</returns>
        ActiveDirectoryDataAttributes GetActiveDirectoryDataAttributeTemplate();

        /// <summary>
        /// This method retrieves the list of active directory servers that Welvator uses to access
        /// </summary>
        /// <returns>List of active directory servers</returns>
        List<ActiveDirectoryServerInformation> GetActiveDirectoryServers();

        /// <summary>
        /// Collection of all preset teams
        /// </summary>
        /// <returns>List of Preset teams</returns>
        List<PresetTeam> GetTeams();

        /// <summary>
        /// Retrieves a dictionary of the user ids with the selected security list ids
        /// </summary>
        /// <param name="securityListId">Id of the security list.</param>
        /// <param name="userIds">Optional collection of user ids</param>
        /// <returns>Dictionary of integer and an IEnumerable of Long</returns>
        Dictionary<int, HashSet<long>> GetUserSecurityListValueIds(int securityListId, IEnumerable<int> userIds = null);

        /// <summary>
        /// Gets the profiles for the users
        /// </summary>
        /// <param name="userIds">Collection of user ids</param>
        /// <returns>Collection of the security profile maps</returns>
        IEnumerable<SecurityProfileMap> GetUserSecurityProfileMaps(IEnumerable<int> userIds = null);

        /// <summary>
        /// Returns the user's preferences
        /// </summary>
        /// <param name="pageId">Identifier of the page</param>
        /// <returns><see cref="UserPreferences"/> if any were found; otherwise null</returns>
        UserPreferences GetUserPreferences(string pageId);

        /// <summary>
        /// Sets or updates the user's preferences
        /// </summary>
        /// <param name="preferences">The preferences to save</param>
        void SaveUserPreferences(UserPreferences preferences);

        /// <summary>
        /// This method updates the user's Gate Lineup Preferences
        /// </summary>
        /// <param name="preferences">Gate Lineup Preferences object to save</param>
        void UpdateGateLineupPreferences(GateLineupPreferences preferences);

        /// <summary>
        /// This method updates the user's My Gates Preferences
        /// </summary>
        /// <param name="preferences">My Gates Preferences object to save</param>
        void UpdateMyGatesPreferences(MyGatesPreferences preferences);

        /// <summary>
        /// This method updates the user's My Projects Preferences
        /// </summary>
        /// <param name="preferences">My Projects Preferences object to save</param>
        void UpdateMyProjectPreferences(MyProjectPreferences preferences);

        /// <summary>
        /// This method updates the preset teams team members
        /// </summary>
        /// <param name="teamID">Id of the required team.</param>
        /// <param name="projectID">The projects with the team.</param>
        void UpdatePresetTeamMembers(int teamID, int projectID);

        /// <summary>
        /// This method updates the gatekeepers teams
        /// </summary>
        /// <param name="teamID">Id of the required team.</param>
        /// <param name="projectID">The projects with the team.</param>
        void UpdatePresetTeamGateKeepers(int teamID, int projectID);

        /// <summary>
        /// Method that updates the workflow owners team
        /// </summary>
        /// <param name="teamID">The required gate id</param>
        /// <param name="projectID">The projects with the team.</param>
        void UpdatePresetTeamWorkflowOwners(int teamID, int projectID);

        /// <summary>
        /// Method to retrieve userDelegation information
        /// </summary>
        /// <param name="userIds">Collection of user ids</param>
        /// <returns>Collection of user delegations</returns>
        IEnumerable<UserDelegation> GetUserDelegations(IEnumerable<int> userIds);

        /// <summary>
        /// Retrieves the user delegations that the given user is involved in
        /// </summary>
        /// <param name="userIds">Collection of user ids</param>
        /// <returns>Collection of <see cref="UserDelegation"/></returns>
        IEnumerable<UserDelegation> GetUserDelegationsByDelegate(IEnumerable<int> userIds);

        /// <summary>
        /// Retrieves a user id by the user login
        /// </summary>
        /// <param name="userLogin">The login</param>
        /// <returns>int - which is the PK for the user by the login given</returns>
        int GetUserIDByUserLogin(string userLogin);

        /// <summary>
        /// Method to add a userDelegation
        /// </summary>
        /// <param name="userDelegation">UserDelegation to add.</param>
        void AddUserDelegation(UserDelegation userDelegation);

        /// <summary>
        /// Method to delete all user delegations for a user
        /// </summary>
        /// <param name="userId">ID of the User Delegation to delete.</param>
        void DeleteUserDelegation(int userId);

        /// <summary>
        /// Method to update a userDelegation
        /// </summary>
        /// <param name="userDelegation">UserDelegation to update.</param>
        void UpdateUserDelegation(UserDelegation userDelegation);

        /// <summary>
        /// This method returns all the users for a specific filter
        /// </summary>
        /// <param name="userFilter">Filter used to filter out nulls</param>
        /// <returns>IEnumerable of User ids</returns>
        IEnumerable<int> GetUserIdsByFilter(UserFilter userFilter);

        /// <summary>
        /// Retrieves the user's apo roles for each user from the apo role users table
        /// </summary>
        /// <param name="userIds">Collection of user ids for the users to query</param>
        /// <returns>Dictionary of integer and a collection of integers</returns>
        IDictionary<int, List<int>> GetUsersAPORoles(IEnumerable<int> userIds);

        /// <summary>
        /// Retrieves the roles for each user
        /// </summary>
        /// <param name="userIds">Collection of user ids for the users to query</param>
        /// <returns>Dictionary of integer and a collection of integers</returns>
        Dictionary<int, IEnumerable<int>> GetUserRoleIds(IEnumerable<int> userIds = null);

        /// <summary>
        /// Retrieves the id of the notifications that should be sent to each user
        /// </summary>
        /// <param name="userIds">Collection of user ids for the users to query</param>
        /// <returns>Dictionary of integer and a collection of integers</returns>
        Dictionary<int, List<int>> GetUserNotifications(IEnumerable<int> userIds);

        /// <summary>
        /// Retrieves the notification parameters of the users
        /// </summary>
        /// <param name="userIds">Collection of user ids for the users to query</param>
        /// <returns>Dictionary of integer and a <see cref="NotificationParameters"/></returns>
        Dictionary<int, NotificationParameters> GetUserNotificationsParameters(IEnumerable<int> userIds);

        /// <summary>
        /// Retrieves the extended fields for the user
        /// </summary>
        /// <param name="userIds">Collection of user ids for the users to query</param>
        /// <returns>Dictionary of integer and a collection of<see cref="DataObject"/></returns>
        Dictionary<int, List<DataObject>> GetUserExtendedFields(IEnumerable<int> userIds);

        /// <summary>
        /// Retrieves the profiles of each user
        /// </summary>
        /// <param name="userIds">Collection of user ids for the users to query</param>
        /// <returns>Dictionary of integer and a collection of integers</returns>
        Dictionary<int, List<int>> GetUserSecurityProfilesLists(IEnumerable<int> userIds);

        /// <summary>
        /// Retrieves the user functions for the collection of users in the request argument
        /// </summary>
        /// <param name="userIds">Collection of user ids that you are retrieving information for</param>
        /// <returns>Dictionary of integer and a collection of integers</returns>
        Dictionary<int, List<int>> GetUserFunctions(IEnumerable<int> userIds);

        /// <summary>
        /// Gets a users deafult resource pool
        /// </summary>
        /// <param name="userIds">Collection of user idsthat you are retrieving the pool for</param>
        /// <returns>Dictionary of integer and an integer</returns>
        Dictionary<int, int> GetUserResourcePool(IEnumerable<int> userIds);

        /// <summary>
        /// This method updates APO user's pool information
        /// </summary>
        /// <param name="userID">ID of the user whose pool information we are updating.</param>
        /// <param name="poolID">Id of the resource pool the user is now apart of</param>
        void UpdateUserPool(int userID, int? poolID);

        /// <summary>
        /// Updates multiple user datasets
        /// </summary>
        /// <param name="users">List of user objects to update</param>
        void UpdateUsers(IEnumerable<User> users);

        /// <summary>
        /// Updates the users with the applicable default roles
        /// </summary>
        /// <param name="userRoles">Collection of user ids</param>
        /// <param name="userIds">Collection of user roles</param>
        void UpdateUserRoles(IEnumerable<Tuple<int?, int?>> userRoles, IEnumerable<int> userIds);

        /// <summary>
        /// Updates the users with the applicable default access nodes
        /// </summary>
        /// <param name="userAccessNodes">The dictionary of user id with their access node</param>
        void UpdateUserAccessNodes(Dictionary<int, List<UserAccessGroup>> userAccessNodes);

        /// <summary>
        /// Method that updates the database with the users email notifications
        /// </summary>
        /// <param name="userNotifications">The dictionary of email notifications by user</param>
        /// <param name="userIds">List of user ids</param>
        void UpdateUserNotifications(Dictionary<int, List<int>> userNotifications, IEnumerable<int> userIds);

        /// <summary>
        /// Updates the users with the applicable default notifications parameters for email notifications
        /// </summary>
        /// <param name="userNotificationParameter">The dictionary of user ids with their notification parameters</param>
        void UpdateUserNotificationParameters(Dictionary<int, NotificationParameters> userNotificationParameter);

        /// <summary>
        /// Updates the users with the applicable default extended fields
        /// </summary>
        /// <param name="users">Users queried for their value in the database</param>
        /// <param name="userIds">List of user ids</param>
        void UpdateUserExtendedFields(Dictionary<int, List<DataObject>> users, IEnumerable<int> userIds);

        /// <summary>
        /// Updates the users with the applicable default functions
        /// </summary>
        /// <param name="userFunctions">Collection of the user with functions</param>
        /// <param name="userIds">List of user ids</param>
        void UpdateUserFunctions(IEnumerable<Tuple<int?, int?>> userFunctions, IEnumerable<int> userIds);

        /// <summary>
        /// Updates the users with the applicable default security list values
        /// </summary>
        /// <param name="userSecurityListValues">Collection of users and the list values</param>
        /// <param name="userIds">List of user ids</param>
        void UpdateUserSecurityLists(Dictionary<Tuple<int?, int?>, List<long>> userSecurityListValues, List<int> userIds);

        /// <summary>
        /// Updates the users with the applicable default security profiles
        /// </summary>
        /// <param name="userSecurityProfiles">Collection of users and profiles to update</param>
        /// <param name="userIds">List of user ids</param>
        void UpdateUserSecurityProfiles(IEnumerable<Tuple<int?, int?>> userSecurityProfiles, IEnumerable<int> userIds);

        /// <summary>
        /// Updates the users with the applicable apo pools
        /// </summary>
        /// <param name="userApoPools">Collection of users and poools to update</param>
        /// <param name="userIds">List of user ids</param>
        void UpdateUserAPOPools(IEnumerable<Tuple<int?, int?>> userApoPools, IEnumerable<int> userIds);

        /// <summary>
        /// Updates the users with the applicable apo roles
        /// </summary>
        /// <param name="userApoRoles">Collection of users and Roles to update</param>
        /// <param name="userIds">List of user ids</param>
        void UpdateUserAPORoles(IEnumerable<Tuple<int?, int?>> userApoRoles, IEnumerable<int> userIds);

        /// <summary>
        /// Updates a users history
        /// </summary>
        /// <param name="userIds">List of user ids</param>
        void UpdateUserHistory(IEnumerable<int> userIds);
    }
}
