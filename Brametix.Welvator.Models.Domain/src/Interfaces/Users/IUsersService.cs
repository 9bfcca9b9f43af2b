using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.IO;
using Brametix.Welvator.Models.Domain.Entities.Base;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using SearchPreferences = Brametix.Welvator.Models.Domain.Entities.Legacy.SearchPreferences;

namespace Brametix.Welvator.Models.Domain.Interfaces.Users
{
    /// <summary>
	/// Defines users service interface.
	/// </summary>
    public interface IUsersService : IMsd, IUnknown
    {
        /// <summary>Export users.</summary>
        /// <returns>Excel document with exported users.</returns>
        string Export();

	    /// <summary>
	    /// Returns list of users by specified user IDs.
	    /// </summary>
	    /// <param name="userIDs">User IDs.</param>
	    /// <returns>List of user Entities.</returns>
	    /// <exception cref="ArgumentNullException"><paramref name="userIDs"/> is <c>null</c>.</exception>
	    List<User> GetUsers(IEnumerable<int> userIDs);

        /// <summary>Get users from User entity</summary>
        /// <param name="newUser">New user to be retrieved</param>
        /// <returns>Data table containing the user details</returns>
        DataTable GetUsersFromUserEntity(User newUser);

        /// <summary>Get users from Excel fill</summary>
        /// <param name="fileName">The name of the file</param>
        /// <param name="filePath">The stream for the input file</param>
        /// <returns>Data table containing the user details</returns>
        DataTable GetUsersFromExcel(string fileName, Stream filePath);

        /// <summary>Imports users from file to database.</summary>
        /// <param name="fileContent">Excel document.</param>
        /// <param name="updateExisting"><c>True</c> to update existing roles, <c>false</c> to add new roles.</param>
        /// <returns>Result of import.</returns>
        bool Import(string fileContent, bool updateExisting);

        /// <summary>
        /// Used to get a list of user attributes from specified AD Server
        /// </summary>
        /// <param name="domain">domain on which the search is done</param>
        /// <param name="usersToUpdate">list of users that need updates</param>
        /// <param name="usersToDeactivate">list of users that need deactivion</param>
        /// <returns>a list of users with user attributes</returns>
        Dictionary<int, SearchResult> GetUserAttributesFromActiveDirectory(ActiveDirectoryServerInformation domain, Dictionary<int, string> usersToUpdate, List<int> usersToDeactivate);

       /// <summary>
        /// this method is used to retrieve a list of users from the specified active directory services using the filters specified by the user. 
        /// </summary>
        /// <param name="domains">list of active directories that will be used for the search</param>
        /// <param name="filters">list of filters that will be used to search the active directory</param>
        List<ActiveDirectoryUserInfo> SearchActiveDirectory(List<ActiveDirectoryServerInformation> domains,
            Dictionary<string, string> filters);

        /// <summary>
        /// Get a list of users pertaining to a domain that had been 'Synced' with the AD server.
        /// </summary>
        /// <param name="id">domain id for lookup</param>
        /// <returns>list of users</returns>
        Dictionary<int, string> GetUsersToUpdate(int id);

       /// <summary>
        /// Creates a list of users with updated user information that will be deployed to the database.
        /// </summary>
        /// <param name="dataAttributes">AD data attributes information</param>
        /// <param name="adUserAttributes">AD user search attributes</param>
        /// <returns>list of users with updated information</returns>
        List<User> CreateUsersForActiveDirectoryAttributeUpdate(ActiveDirectoryDataAttributes dataAttributes, Dictionary<int, SearchResult> adUserAttributes);

        /// <summary>
        /// Update server information.
        /// </summary>
        /// <param name="serverInformation">server information to update.</param>
        void UpdateServerInformation(ActiveDirectoryServerInformation serverInformation);

        /// <summary>
        /// Add a new server.
        /// </summary>
        /// <param name="serverInformation">server information to add.</param>
        void AddServerInformation(ActiveDirectoryServerInformation serverInformation);

        /// <summary>
        /// Deletes server.
        /// </summary>
        /// <param name="domainID">domain id to be deleted.</param>
        void DeleteServerInformation(int domainID);

        /// <summary>
        /// Persists the users built by CreateUsersForActiveDirectoryAttributeUpdate, so the list is
        /// expected to hold only users that already exist. The directory sync runs in this order:
        /// GetUsersToUpdate yields user IDs with their directory names for one domain.
        /// GetUserAttributesFromActiveDirectory looks those up and returns search results keyed by
        /// the same user IDs. CreateUsersForActiveDirectoryAttributeUpdate maps the results onto
        /// User entities, which are saved here. Users who should be deactivated go through
        /// DeactivateUsers instead of this method.
        /// </summary>
        void SaveActiveDirectoryUserAttributes(List<User> userAttributes);

        /// <summary>
        /// Saves the extended field values produced by
        /// CreateMapForActiveDirectoryExtendedFieldAttributeUpdate. The key is a user ID and the
        /// value is that user's extended fields. Because the key comes from a dictionary, each user
        /// can appear only once per call, so all of a user's fields must sit in that user's single
        /// list. This is separate from SaveActiveDirectoryUserAttributes, so a sync that changes
        /// both user properties and extended fields has to call both.
        /// </summary>
        void SaveActiveDirectoryUserExtendedFieldValues(Dictionary<int, List<ExtendedField>> userExtendedFieldMap);

        /// <summary>
        /// This method is used to save the preset team information that can be used for automatic team assignment.
        /// </summary>
        /// <param name="projectID">ID of the relevant project scope</param>
        /// <param name="team">preset team object that winll be used for persisting into database.</param>
        /// <returns>Saved preset team's ID.</returns>
        int UpdatePresetTeam(int projectID, PresetTeam team);

        /// <summary>
        /// Builds the input for SaveActiveDirectoryUserExtendedFieldValues from the same search
        /// results that feed CreateUsersForActiveDirectoryAttributeUpdate. The keys of
        /// adUserAttributes are user IDs, and the returned map keeps those keys. For example,
        /// results for users 7 and 12 give a map with keys 7 and 12, each holding the extended
        /// fields derived for that user. The dataAttributes for the domain, read through
        /// GetActiveDirectoryDataAttribute, decide how directory attributes line up with fields.
        /// </summary>
        Dictionary<int, List<ExtendedField>> CreateMapForActiveDirectoryExtendedFieldAttributeUpdate(ActiveDirectoryDataAttributes dataAttributes, Dictionary<int, SearchResult> adUserAttributes);

        /// <summary>
        /// Deactivate selected users
        /// </summary>
        /// <param name="usersToDeactivate">list of users that need to be deactivated</param>
        void DeactivateUsers(List<int> usersToDeactivate);

        /// <summary>
        /// Gets <see cref="UserAccessGroup"/> instances according to user IDs.
        /// </summary>
        /// <param name="userIds">User IDs.</param>
        /// <returns><see cref="UserAccessGroup"/> instances.</returns>
        IEnumerable<UserAccessGroup> GetUserAccessGroups(IEnumerable<int> userIds);

        /// <summary>
        /// Gets search preferences of the current user.
        /// </summary>
        SearchPreferences GetUserSearchPreferences();

        /// <summary>
        /// Sets search preferences for the current user.
        /// </summary>
        /// <param name="searchPreferences">Search preferences.</param>
        void SetUserSearchPreferences(SearchPreferences searchPreferences);

        /// <summary>
        /// Adds security profile map for the specified user.
        /// </summary>
        /// <param name="userId">User id on which to perform the operation.</param>
        /// <returns>Added security profile map.</returns>
        SecurityProfileMap AddSecurityProfileMap(int userId);

        /// <summary>
        /// Gets user recent history.
        /// </summary>
        /// <returns>
        /// Returns user recent history items.
        /// </returns>
        IEnumerable<RecentHistoryItem> GetUserRecentHistory();

        /// <summary>
        /// Add access log entry.
        /// </summary>
        /// <param name="loginDate">login date</param>
        /// <param name="userLogin">user's login name</param>
        /// <param name="userID">user's id</param>
        /// <param name="userDisplayName">user's display name</param>
        /// <param name="isSuccess">flag indicating whether the login succeeded</param>
        /// <param name="clientAddress">address of client's workstation</param>
        /// <param name="clientLanguage">client's language</param>
        /// <param name="clientAgent">name and version of browser used</param>
        void AddAccessLog(DateTime loginDate, string userLogin, Int32? userID, string userDisplayName, bool isSuccess, string clientAddress, string clientLanguage, string clientAgent);

        /// <summary>
        /// Add users to Welvator.
        /// </summary>
        /// <param name="users">users data table</param>
        /// <returns>list of added users' ID s</returns>
        List<int> AddUsers(DataTable users);

        /// <summary>
        /// Delete user specified by ID.
        /// </summary>
        /// <param name="userID">user ID</param>
        void DeleteUser(int userID);

        /// <summary>
        /// Get users by access role IDs.
        /// Until they don't provide it, users are permanent only.
        /// </summary>
        /// <param name="roles">access roles</param>
        /// <returns>users</returns>
        IEnumerable<User> FindUsers(IEnumerable<string> roles, IEnumerable<int> excludeUserIDs, int? functionID);

        /// <summary>
        /// Gets data attributes of AD server.
        /// </summary>
        /// <param name="domainID">domain id of server.</param>
        ActiveDirectoryDataAttributes GetActiveDirectoryDataAttribute(int domainID);

        /// <summary>
        /// Gets default data attributes.
        /// </summary>
        /// <returns>default data attributes.</returns>
        ActiveDirectoryDataAttributes GetActiveDirectoryDataAttributeTemplate();

        /// <summary>
        /// Get a list of AD servers currently registered for the application.
        /// </summary>
        /// <returns>list of AD servers</returns>
        List<ActiveDirectoryServerInformation> GetActiveDirectoryServers();

        /// <summary>
        /// Get team data set containing project IDs and team IDs connected with them.
        /// </summary>
        /// <returns>List representing team of users.</returns>
        List<PresetTeam> GetTeams();

        /// <summary>
        /// Gets list of notifications.
        /// </summary>
        /// <returns>list of notification objects</returns>
        IEnumerable<Notification> GetNotifications();

        /// <summary>
        /// Gets map of user ids and corresponding list of ids of related secutiry list values for the specified security list.
        /// </summary>
        /// <param name="securityListId">The id of the security list.</param>
        /// <param name="userIds">User ids.</param>
        /// <returns>Map.</returns>
        Dictionary<int, HashSet<long>> GetUserSecurityListValueIds(int securityListId, IEnumerable<int> userIds = null);

        /// <summary>
        /// Gets security profile maps for the specified users.
        /// </summary>
        /// <param name="userIds">User ids.</param>
        /// <returns>Map between profile type and values id for the specified users.</returns>
        IEnumerable<SecurityProfileMap> GetUserSecurityProfileMaps(IEnumerable<int> userIds = null);

        /// <summary>
        /// Returns user preferences for current user by page.
        /// </summary>
        /// <param name="pageId">Page id.</param>
        /// <returns>User preferences.</returns>
        UserPreferences GetUserPreferences(string pageId);

        /// <summary>
        /// Saves user preferences.
        /// </summary>
        /// <param name="preferences">User preferences.</param>
        void SaveUserPreferences(UserPreferences preferences);

        /// <summary>
        /// Updates gate lineup preferences.
        /// </summary>
        /// <param name="preferences">GateLineup preferences.</param>
        void UpdateGateLineupPreferences(GateLineupPreferences preferences);

        /// <summary>
        /// Updates My Gates preferences.
        /// </summary>
        /// <param name="preferences">My Gates preferences.</param>
        void UpdateMyGatesPreferences(MyGatesPreferences preferences);

        /// <summary>
        /// Updates My Project Preferences.
        /// </summary>
        /// <param name="preferences">My Project preferences.</param>
        void UpdateMyProjectPreferences(MyProjectPreferences preferences);

        /// <summary>
        /// delete record from preset team members relation table and insert a new record.
        /// </summary>
        /// <param name="teamID">ID of the team to be updated.</param>
        /// <param name="projectID">ID of the project.</param>
        void UpdatePresetTeamMembers(int teamID, int projectID);
        
        /// <summary>
        /// delete record from preset team gate keepers relation table and insert a new record.
        /// </summary>
        /// <param name="teamID">ID of the team to be updated.</param>
        /// <param name="projectID">ID of the project.</param>
        void UpdatePresetTeamGateKeepers(int teamID, int projectID);
        
        /// <summary>
        /// Delete & Insert Preset Team Workflow Owner for a specified project & team.
        /// </summary>
        /// <param name="teamID">ID of the team to be updated.</param>
        /// <param name="projectID">ID of the project.</param>
        void UpdatePresetTeamWorkflowOwners(int teamID, int projectID);

        /// <summary>
        /// Gets user delegations by user id list
        /// </summary>
        /// <param name="userIds">user ids</param>
        /// <returns>list of <see cref="UserDelegation"/> instances</returns>
        IEnumerable<UserDelegation> GetUserDelegations(IEnumerable<int> userIds);

        /// <summary>
        /// Gets user delegations by user Id
        /// </summary>
        /// <param name="userIds">user ids</param>
        /// <returns>list of <see cref="UserDelegation"/> instances</returns>
        IEnumerable<UserDelegation> GetUserDelegationsByDelegate(IEnumerable<int> userIds);

        /// <summary>
        /// Converts user login to Id.
        /// </summary>
        /// <param name="userLogin">user login to convert</param>
        /// <returns>user ID if exists, otherwise <c>0</c></returns>
        int GetUserIDByUserLogin(string userLogin);

        /// <summary>
        /// Adds user delegation
        /// </summary>
        void AddUserDelegation(UserDelegation userDelegation);

        /// <summary>
        /// Delete user delegation
        /// </summary>
        /// <param name="userId">user Id</param>
        void DeleteUserDelegation(int userId);

        /// <summary>
        /// Updates specific add delegation
        /// </summary>
        void UpdateUserDelegation(UserDelegation userDelegation);
        
        /// <summary>
        /// This method checks whether a given user can manage a given team.
        /// </summary>
        /// <param name="userId">User to check</param>
        /// <param name="accessNodeId">ScopedAccessNodeId of the concerned team</param>
        /// <param name="processTypeId">ID of the process</param>
        /// <returns>0 : Failed, 1 : Passed, -1 : No Selection</returns>
        int CanUserManageTeam(int userId, int accessNodeId, int processTypeId);

        /// <summary>
        /// Gets user IDs based on filter.
        /// </summary>
        /// <param name="userFilter">User filter to apply.</param>
        /// <returns>List of user IDs.</returns>
        IEnumerable<int> GetUserIdsByFilter(UserFilter userFilter);

        /// <summary>
        /// Gets a lks of role ids per user id
        /// </summary>
        /// <param name="userIds">ids to filter the search criteria</param>
        /// <returns>Dictionary of user id and list of role ids</returns>
        Dictionary<int, IEnumerable<int>> GetUserRoleIds(IEnumerable<int> userIds = null);

        /// <summary>
        /// Gets a list of notification ids per user id.
        /// </summary>
        /// <param name="userIds">id of the users whos notifcations should be returned.</param>
        /// <returns>A dictionary containing the user ids and a list of notification ids</returns>
        Dictionary<int, List<int>> GetUserNotifications(IEnumerable<int> userIds);

        /// <summary>
        /// Get a list of notification paramater ids per user id.
        /// </summary>
        /// <param name="userIds">id of the users whose notifcation paramaters should be returned.</param>
        /// <returns>A dictionary containing the user ids and a list of notification parameter ids</returns>
        Dictionary<int, NotificationParameters> GetUserNotificationsParameters(IEnumerable<int> userIds);

        /// <summary>
        /// Gets a list of extended field ids and value strings per user id
        /// </summary>
        /// <param name="userIds">ids to filter the search criteria</param>
        /// <returns>Dictionary of user id and list of extended fields</returns>
        Dictionary<int, List<DataObject>> GetUserExtendedFields(IEnumerable<int> userIds);

        /// <summary>
        /// Gets a list of security profile list ids per user id
        /// </summary>
        /// <param name="userIds">ids to filter the search criteria</param>
        /// <returns>Dictionary of user id and secutiy profile list</returns>
        Dictionary<int, List<int>> GetUserSecurityProfilesLists(IEnumerable<int> userIds);

        /// <summary>
        /// Gets a list of function ids per user id
        /// </summary>
        /// <param name="userIds">ids to filter the search criteria</param>
        /// <returns>A dictionary with user id and list of function ids</returns>
        Dictionary<int, List<int>> GetUserFunctions(IEnumerable<int> userIds);

        /// <summary>
        /// Gets a list of pool ids per user id
        /// </summary>
        /// <param name="userIds">ids to filter the search criteria</param>
        /// <returns>A dictionary with user id and pool id</returns>
        Dictionary<int, int> GetUserResourcePool(IEnumerable<int> userIds);

        /// <summary>
        /// Assigns a pool to a and user.
        /// </summary>
        /// <param name="userID">User to update</param>
        /// <param name="poolID">New pool id or NULL to remove any existing pool setting</param>
        void UpdateUserPool(int userID, int? poolID);

        /// <summary>
        /// The the user information only if it has not been edited since
        /// </summary>
        /// <param name="users">the list of users to update with their new properties if they were not changed since</param>
        void UpdateUsers(IEnumerable<User> users);

        /// <summary>
        /// Replaces all user roles with the specified user role combinations
        /// </summary>
        /// <param name="userRoles">the list of user role combinatons to set as the user's roles in the format of (new RoleID, new FunctionID)</param>
        /// <param name="userIds">the list of users to update with their new user roles</param>
        void UpdateUserRoles(IEnumerable<Tuple<int?, int?>> userRoles, IEnumerable<int> userIds);


        /// <summary>
        /// Replaces all user notifications with the specified user notifications combinations
        /// </summary>
        /// <param name="userNotifications">the list of user notification combinatons to set as the user's notifications in the format of (new NotificationID, new FunctionID)</param>
        /// <param name="userIds">the list of users to update with their new user notifications</param>
        void UpdateUserNotifications(Dictionary<int, List<int>> userNotifications, IEnumerable<int> userIds);
        
        /// <summary>
        /// Update or insert organization storage unit parameters.
        /// </summary>
        /// <param name="userNotificationParameter">dictionary of user id and notification Parameter</param>
        void UpdateUserNotificationParameters(Dictionary<int,NotificationParameters> userNotificationParameter);

        /// <summary>
        /// Replaces all user extended fields with the specified user extended fields combinations
        /// </summary>
        /// <param name="users">the user extnded field combinations to set</param>
        /// <param name="userIds">the list of users to update with their new user extended field</param>
        void UpdateUserExtendedFields(Dictionary<int, List<DataObject>> users, IEnumerable<int> userIds);

        /// <summary>
        /// Replaces all user functions with the specified user role function combinations 
        /// </summary>
        /// <param name="userFunctions">the list of user role function combinatons to set as the user's functions in the format of (new Role ID, new FunctionID)</param>
        /// <param name="userIds">the list of users to update with their new user roles</param>
        void UpdateUserFunctions(IEnumerable<Tuple<int?, int?>> userFunctions, IEnumerable<int> userIds);

        /// <summary>
        /// Replaces all user profile lists with the specified user profiel list combinations
        /// </summary>
        /// <param name="userSecurityListValues">dictionary key item1 - Role ID item2 - Function ID value - list of Security List Ids</param>
        /// <param name="userIds">the list of users to update</param>
        void UpdateUserSecurityLists(Dictionary<Tuple<int?, int?>, List<long>> userSecurityListValues, List<int> userIds);

        /// <summary>
        /// Replaces all user profile security profiles with the specified user profile security profile combinations
        /// </summary>
        /// <param name="userSecurityProfiles">the list of user role function combinatons to set as the user's functions in the format of (new Role ID, new FunctionID)</param>
        /// <param name="userIds">the list of users to update</param>
        void UpdateUserSecurityProfiles(IEnumerable<Tuple<int?, int?>> userSecurityProfiles, IEnumerable<int> userIds);

        /// <summary>
        /// Sets APO pool assignments for every user in userIds, using the same nullable integer
        /// pair shape as UpdateUserRoles and UpdateUserFunctions. Either element of a pair may be
        /// null, because the type allows it. The same set of pairs applies to each listed user.
        /// Call UpdateUserHistory for the same IDs afterwards if the change should show in user
        /// history.
        /// </summary>
        void UpdateUserAPOPools(IEnumerable<Tuple<int?, int?>> userApoPools, IEnumerable<int> userIds);

        /// <summary>
        /// Sets APO role assignments for every user in userIds, using the same nullable pair shape
        /// as the other bulk setters. GetUsersAPORoles reads these back as a list of role IDs per
        /// user. An empty userIds leaves every user unchanged, since no user is named.
        /// </summary>
        void UpdateUserAPORoles(IEnumerable<Tuple<int?, int?>> userApoRoles, IEnumerable<int> userIds);

        /// <summary>
        /// Called when the user information is changed to save the changes in history
        /// </summary>
        /// <param name="userIds">the list of users to update</param>
        void UpdateUserHistory(IEnumerable<int> userIds);

        /// <summary>
        /// Replaces all user access nodes with the specified user access node combinations
        /// </summary>
        /// <param name="userAccessNodes">the list of user access node combinations to set as the user's access nodes</param>
        void UpdateUserAccessNodes(Dictionary<int, List<UserAccessGroup>> userAccessNodes);

        /// <summary>
        /// Gets user APO roles by user ID's.
        /// </summary>
        /// <param name="userIds">user ID's</param>
        /// <returns>Dictionary of user Key and list value pairs of user APO role ID's</returns>
        IDictionary<int, List<int>> GetUsersAPORoles(IEnumerable<int> userIds);
    }
}
