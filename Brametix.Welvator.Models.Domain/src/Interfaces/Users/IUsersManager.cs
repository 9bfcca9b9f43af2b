using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.ViewModels.ImportExport;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Global.Utilities.Serialization;
using SearchPreferences = Brametix.Welvator.Models.Domain.Entities.Legacy.SearchPreferences;

namespace Brametix.Welvator.Models.Domain.Interfaces.Users
{
    /// <summary>
    /// Methods that access user-specific data from the DAL
    /// </summary>
    public interface IUsersManager : IMsd, IUnknown
    {
        /// <summary>
        /// Adds a new user to the system
        /// </summary>
        /// <param name="newUser">The new user to add</param>
        void AddNewUser(User newUser);

        /// <summary>
        /// Deletes users from the database
        /// </summary>
        /// <param name="userIds">Id's of the user to delete</param>
        void DeleteUsers(List<int> userIds);

        /// <summary>
        /// This method retrieves a list of ids after importing an excel spreadsheet
        /// </summary>
        /// <param name="fileName">Name of the file</param>
        /// <param name="filePath">Path of the file on the server</param>
        /// <returns>IEnumerable of int</returns>
        List<int> ExcelImport(string fileName, Stream filePath );

        /// <summary>
        /// This method exports all system users to a xml co file
        /// </summary>
        string Export();

        /// <summary>
        /// This method returns the collection of users from the ids in the collection argument
        /// </summary>
        /// <param name="userIDs">List of user id's we want the users for</param>
        /// <returns>List of Users</returns>
        List<User> GetUsers(IEnumerable<int> userIDs);

        /// <summary>
        /// This method imports the user information from a xml co file
        /// </summary>
        /// <param name="filePath">The path to the xml file</param>
        /// <param name="updateExisting">Flag representing wether or not to update existing users</param>
        /// <returns>List of Import Message objects</returns>
        List<ImportMessage> Import(string filePath, bool updateExisting);

        /// <summary>
        /// Updates the team members with the provided information
        /// </summary>
        /// <param name="projectID">Information of the team to update</param>
        /// <param name="team">Team to update.</param>
        /// <param name="accessNodes">Collection of the access nodes</param>
        /// <param name="saveTeam">Flag to determine the persistance of the team</param>
        /// <param name="saveGateKeepers">Flag to determine if the gatekeepers should be saved</param>
        /// <param name="UpdatePresetTeamWorkflowOwners">Flag to determine if the workflow owners should be saved</param>
        /// <returns>int</returns>
        int UpdatePresetTeam(int projectID, PresetTeam team, List<int> accessNodes, bool saveTeam, 
                             bool saveGateKeepers, bool UpdatePresetTeamWorkflowOwners);

        /// <summary>
        /// This method gets ActiveDirectory to asynchronously update active directory account information
        /// </summary>
        void InitiateActiveDirectorySynch();

        /// <summary>
        /// This method searches an active directory for the users with the filter that matches the desired criteria
        /// </summary>
        /// <param name="domains">The domains to search</param>
        /// <param name="filters">The filter to limit the search</param>
        /// <returns>List of Active Directory User Info</returns>
        List<ActiveDirectoryUserInfo> SearchActiveDirectory(List<ActiveDirectoryServerInformation> domains, Dictionary<string, string> filters);

        /// <summary>
        /// This method updates the Active Directory Settings
        /// </summary>
        /// <param name="servers">Server information to update</param>
        void UpdateActiveDirectorySettings(List<ActiveDirectoryServerInformation> servers);

        /// <summary>
        /// Gets a parent-child collection of all the accss groups in the system
        /// </summary>
        /// <param name="userIds">List of int that represent the ids of the user</param>
        /// <returns>IEnumerable of Int</returns>
        IEnumerable<UserAccessGroup> GetUserAccessGroups(IEnumerable<int> userIds = null);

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
        /// Creates a new security profile mapping for the remaining unmapped values in the datbase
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
        void AddAccessLog(DateTime loginDate, string userLogin, int? userID, string userDisplayName, bool isSuccess, string clientAddress, string clientLanguage, string clientAgent);

        /// <summary>
        /// This method persist the unsaved user to the database
        /// </summary>
        /// <param name="users">The user to persist</param>
        /// <returns>List of int</returns>
        List<int> AddUsers(DataTable users);

        /// <summary>
        /// This method archives a user
        /// </summary>
        /// <param name="userID">ID of the user being deleted</param>
        void DeleteUser(int userID);

        /// <summary>
        /// This method queries for all users that possess the given role, function or any combination thereof
        /// </summary>
        /// <param name="roles">User roles that are desired</param>
        /// <param name="excludeUserIDs">User Id's that are to be excluded</param>
        /// <param name="functionID">User funcion that is desired</param>
        /// <returns>IEnumerable of User</returns>
        IEnumerable<User> FindUsers(IEnumerable<string> roles, IEnumerable<int> excludeUserIDs, int? functionID);

        /// <summary>
        /// Retrieves the active directory attribute for the seelcted domain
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
        /// Retrieves a collection of the notifications
        /// </summary>
        /// <returns>IEnumerable of Notification</returns>
        IEnumerable<Notification> GetNotifications();

        /// <summary>
        /// This method retreives a dictionary of the user ids with selected security list ids
        /// </summary>
        /// <param name="securityListId">Security list id.</param>
        /// <param name="userIds">Optional collection of user ids</param>
        /// <returns>Dictionary of integer and a collection of longs</returns>
        Dictionary<int, HashSet<long>> GetUserSecurityListValueIds(int securityListId, IEnumerable<int> userIds = null);

        /// <summary>
        /// This method gets the profiles for the users
        /// </summary>
        /// <param name="userIds">Collection of user ids</param>
        /// <returns>Collection of the security profile maps</returns>
        IEnumerable<SecurityProfileMap> GetUserSecurityProfileMaps(IEnumerable<int> userIds = null);

        /// <summary>
        /// This method gets the inforamtion for the user
        /// </summary>
        /// <param name="id">ID of the user to retrive.</param>
        /// <returns>User information</returns>
        User GetUser(int id);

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
        /// Saves the user's Gate Lineup preferences, mirroring the same-named method on IUsersDal.
        /// No user id is passed, so the preferences object alone decides what is stored. The three
        /// preference methods here take separate types, so each page's preferences are saved on
        /// their own and never together in one call.
        /// </summary>
        void UpdateGateLineupPreferences(GateLineupPreferences preferences);
        /// <summary>
        /// Saves the user's My Gates preferences, mirroring the same-named method on IUsersDal. The
        /// signature takes no user id or page id, unlike GetUserPreferences and
        /// SaveUserPreferences, which use the generic UserPreferences type.
        /// </summary>
        void UpdateMyGatesPreferences(MyGatesPreferences preferences);
        /// <summary>
        /// Saves the user's My Projects preferences, mirroring UpdateMyProjectPreferences on
        /// IUsersDal. It takes only the preferences object and returns nothing.
        /// </summary>
        void UpdateMyProjectPreferences(MyProjectPreferences preferences);

        /// <summary>
        /// Updates the preset team member
        /// </summary>
        /// <param name="teamID">The team to update</param>
        /// <param name="projectID">The project to update</param>
        void UpdatePresetTeamMembers(int teamID, int projectID);

        /// <summary>
        /// This method updates the preset team gatekeepers
        /// </summary>
        /// <param name="teamID">The team to update</param>
        /// <param name="projectID">The project to update</param>
        void UpdatePresetTeamGateKeepers(int teamID, int projectID);

        /// <summary>
        /// This method updates the preset team workflow owners
        /// </summary>
        /// <param name="teamID">The team to update</param>
        /// <param name="projectID">The project to update</param>
        void UpdatePresetTeamWorkflowOwners(int teamID, int projectID);

        /// <summary>
        /// This method retrieves a list of user delegations.
        /// </summary>
        /// <param name="userIds">Collection of user ids</param>
        /// <returns>List of user delegations</returns>
        IEnumerable<UserDelegation> GetUserDelegations(IEnumerable<int> userIds = null);
        /// <summary>
        /// Retrieves the user delegations in which the given users take part, mirroring the
        /// same-named method on IUsersDal. Unlike GetUserDelegations just above, userIds has no
        /// null default here, so callers must always pass a collection.
        /// </summary>
        IEnumerable<UserDelegation> GetUserDelegationsByDelegate(IEnumerable<int> userIds);

        /// <summary>
        /// Gets a user's ID by their username
        /// </summary>
        /// <param name="userLogin">The user login to lookup</param>
        /// <returns>int, the PK for the user</returns>
        int GetUserIDByUserLogin(string userLogin);

        /// <summary>
        /// This method adds a userDelegation
        /// </summary>
        /// <param name="userDelegation">userDelegation to save</param>
        void AddUserDelegation(UserDelegation userDelegation);

        /// <summary>
        /// This method deletes all user delegations for a user
        /// </summary>
        /// <param name="userId">Id of the user to delete the user delegations for</param>
        void DeleteUserDelegation(int userId);

        /// <summary>
        /// This method updates a userDelegation
        /// </summary>
        /// <param name="userDelegation">UserDelegation to update.</param>
        void UpdateUserDelegation(UserDelegation userDelegation);

        /// <summary>
        /// This method checks if the user can manage the team
        /// </summary>
        /// <param name="userId">Id of the user whose management right we are checking</param>
        /// <param name="accessNodeId">Id of the access node</param>
        /// <param name="processTypeId">Id of the process type</param>
        /// <returns>Int representing if the user can manage the selected teams</returns>
        int CanUserManageTeam(int userId, int accessNodeId, int processTypeId);

        /// <summary>
        /// Gets the fields and classes a user delegated to another user
        /// </summary>
        /// <param name="userId">ID of the user to check for delegates</param>
        /// <returns>Dictionary of fields and class IDS matching the GetXXX() ID of the field methods</returns>
        CSerializableDictionary<int, IEnumerable<string>> GetUserDelegators(int userId);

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
        /// Retrieves the extended fields for the users
        /// </summary>
        /// <param name="userIds">Collection of user ids for the users to query</param>
        /// <returns>Dictionary of integer and a collection of<see cref="Welvator.Models.Domain.Entities.Base.DataObject"/></returns>
        Dictionary<int, List<Welvator.Models.Domain.Entities.Base.DataObject>> GetUserExtendedFields(IEnumerable<int> userIds);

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
        /// <param name="userAccessNodes">The dictionary of user access nodes by user</param>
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
        void UpdateUserExtendedFields(Dictionary<int, List<Welvator.Models.Domain.Entities.Base.DataObject>> users, IEnumerable<int> userIds);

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
