/*
 * Drives a two-list dialog for choosing the team of one project activity or deliverable: the left
 * list holds users who can be added, and the right list holds the current team. The constructor
 * reads the project ID and owning item ID once, and every service call passes those two values
 * plus IsDeliverable. The search and load methods fetch users through the project integration
 * proxy, drop project owners and users already on the other side, sort by name and push arrays to
 * the view. The move methods rebuild and re-sort the arrays locally, and UpdateTeamMembers sends
 * the final team to the server.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Brametix.Elvabex.Contracts;

namespace Brametix.Elvabex.AddIns.MSProject
{
    class SelectUsersPresenter
    {
        MSProjectSession _session;
        SelectUsersForm _view;
        int _projectID;
        /// <summary>
        /// Holds an activity ID when _isDeliverable is false and a deliverable ID when it is true;
        /// SetProperties decides which.
        /// </summary>
        int _owningID;
        bool _isDeliverable;

        /// <summary>
        /// The active project is stored on the session before SetProperties runs. SetProperties
        /// throws when the project ID or owning ID is missing, so a presenter is never built
        /// without them.
        /// </summary>
        internal SelectUsersPresenter(MSProjectSession session)
        {
            session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;
            _session = session;
            SetProperties();
        }

        #region Properties

        internal SelectUsersForm View
        {
            get { return _view; }
            set { _view = value; }
        }

        internal MSProjectSession Session
        {
            get { return _session; }
            set { _session = value; }
        }

        internal int ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        internal int OwningID
        {
            get { return _owningID; }
            set { _owningID = value; }
        }

        internal bool IsDeliverable
        {
            get { return _isDeliverable; }
            set { _isDeliverable = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the left list for a search. searchString must not be null, since it is trimmed
        /// below. Server candidates are merged with the existing project team, then project owners
        /// and anyone already in the view's right list are removed.
        /// </summary>
        internal void SearchForTeamMembers(string searchString)
        {
            string server = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
            UserData[] teamMembers = _view.GetCurrentTeamList();
            UserData[] projectTeamMembers = new UserData[0];
            UserData[] potentialMembers = new UserData[0];

            #region Step One - Populate all members for activity/deliverable

            try
            {
                // A new proxy is created for each of the two service calls.
                ProjectIntegrationProxy proxy = TransportServiceProxyBase<ProjectIntegrationProxy, IProjectIntegrationService>.CreateProxy(server, ProjectIntegrationProxy.ServiceName);
                potentialMembers = proxy.GetTeamMembers(ProjectID, OwningID, IsDeliverable, searchString);

                proxy = TransportServiceProxyBase<ProjectIntegrationProxy, IProjectIntegrationService>.CreateProxy(server, ProjectIntegrationProxy.ServiceName);
                projectTeamMembers = proxy.GetProjectTeamMembers(ProjectID, OwningID, IsDeliverable);
            }
            catch (ProxyException proxyEx)
            {
                throw proxyEx;
            }

            #endregion

            #region Step 2 - If search Keyword specified - Find users matching Keyword

            // Adds project team members the search did not return. With a blank search all of them
            // are added; otherwise only those whose name contains the search text, ignoring case,
            // so "ann" keeps "Joanna" but not "Bob".
            foreach (UserData user in projectTeamMembers)
            {
                if (!ContainsUser(user, potentialMembers))
                {
                    if (!String.IsNullOrEmpty(searchString.Trim()))
                    {
                        if (user.Name.ToUpper().Contains(searchString.ToUpper()))
                        {
                            potentialMembers = AddUserToCollection(user, potentialMembers);
                        }
                    }
                    else
                    {
                        potentialMembers = AddUserToCollection(user, potentialMembers);
                    }
                }
            }

            #endregion

            #region Step 3 - Remove Current team members, and populate users to left list
            // The foreach walks the array it started with, so reassigning potentialMembers inside
            // the loop does not disturb the iteration; each removal builds a new array.
            foreach (UserData user in potentialMembers)
            {
                if (user.IsProjectOwner != null)
                {
                    if (user.IsProjectOwner.Value)
                    {
                        potentialMembers = RemoveUserFromCollection(user, potentialMembers);
                    }
                }
                if (ContainsUser(user, teamMembers))
                {
                    potentialMembers = RemoveUserFromCollection(user, potentialMembers);
                }
            }

            var results = from potential in potentialMembers
                          orderby potential.Name
                          select potential;

            // Name is the text shown for each list item and UserID is the value kept for it.
            View.PopulateLeftList(results.ToArray(), "Name", "UserID");
            #endregion
        }

        /// <summary>
        /// Fills the right list with the current project team from the server, minus project
        /// owners, sorted by name.
        /// </summary>
        internal void GetCurrentTeamMembers()
        {
            string server = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
            UserData[] teamMembers = new UserData[0];

            try
            {
                ProjectIntegrationProxy proxy = TransportServiceProxyBase<ProjectIntegrationProxy, IProjectIntegrationService>.CreateProxy(server, ProjectIntegrationProxy.ServiceName);
                teamMembers = proxy.GetProjectTeamMembers(ProjectID, OwningID, IsDeliverable);
            }
            catch (ProxyException proxyEx)
            {
                throw proxyEx;
            }

            foreach (UserData user in teamMembers)
            {
                // IsProjectOwner is nullable; only an explicit true removes the user, and null
                // counts as not an owner.
                if (user.IsProjectOwner != null)
                {
                    if (user.IsProjectOwner.Value)
                    {
                        teamMembers = RemoveUserFromCollection(user, teamMembers);
                    }
                }
            }

            var results = from current in teamMembers
                          orderby current.Name
                          select current;
            
            View.PopulateRightList(results.ToArray(), "Name", "UserID");
        }

        /// <summary>
        /// Builds the new right list as the current members followed by the selected users, then
        /// sorts it by name; duplicates by UserID are not filtered here.
        /// </summary>
        internal void AddSelectedUsersToTeam(UserData[] selectedUsers, UserData[] currentMembers)
        {
            UserData[] newMembers = new UserData[currentMembers.Length + selectedUsers.Length];
            int count = 0;

            foreach (UserData member in currentMembers)
            {
                newMembers[count] = member;
                count++;
            }

            foreach (UserData user in selectedUsers)
            {
                // The name is cleaned on the UserData object itself, so any other holder of the
                // same selected object also sees the changed Name.
                user.Name = RefreshHelper.RemoveSpecialCharacters(user.Name);
                newMembers[count] = user;
                count++;
            }

            var results = from user in newMembers
                          orderby user.Name
                          select user;

            View.PopulateRightList(results.ToArray(), "Name", "UserID");
        }

        /// <summary>
        /// Drops each selected user found by UserID in the available list and shows the rest sorted
        /// by name; selected users not in the list are skipped.
        /// </summary>
        internal void RemoveSelectedUsersFromAvailable(UserData[] selectedUsers, UserData[] availableUsers)
        {
            foreach (UserData user in selectedUsers)
            {
                if (ContainsUser(user, availableUsers))
                {
                    availableUsers = RemoveUserFromCollection(user, availableUsers);
                }
            }

            var results = from user in availableUsers
                          orderby user.Name
                          select user;
            
            View.PopulateLeftList(results.ToArray(), "Name", "UserID");
        }

        /// <summary>
        /// Counterpart of AddSelectedUsersToTeam for the left list: concatenates and sorts, without
        /// changing names or filtering duplicates.
        /// </summary>
        internal void AddSelectedUsersToAvailable(UserData[] selectedUsers, UserData[] availableUsers)
        {
            UserData[] newUsers = new UserData[availableUsers.Length + selectedUsers.Length];
            int count = 0;

            foreach (UserData user in availableUsers)
            {
                newUsers[count] = user;
                count++;
            }

            foreach (UserData user in selectedUsers)
            {
                newUsers[count] = user;
                count++;
            }

            var results = from user in newUsers
                          orderby user.Name
                          select user;
            
            View.PopulateLeftList(results.ToArray(), "Name", "UserID");
        }

        /// <summary>
        /// Removes the selected users from the team array by UserID and shows what remains in the
        /// right list; nothing reaches the server until UpdateTeamMembers is called.
        /// </summary>
        internal void RemoveSelectedUsersFromTeam(UserData[] selectedUsers, UserData[] teamMembers)
        {
            foreach (UserData user in selectedUsers)
            {
                if (ContainsUser(user, teamMembers))
                {
                    teamMembers = RemoveUserFromCollection(user, teamMembers);
                }
            }

            var results = from user in teamMembers
                          orderby user.Name
                          select user;

            View.PopulateRightList(results.ToArray(), "Name", "UserID");
        }

        /// <summary>
        /// Sends the whole team array to the server for the owning item. Proxy failures are
        /// rethrown as a plain Exception that carries only the message.
        /// </summary>
        internal void UpdateTeamMembers(UserData[] currentTeam)
        {
            string server = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
            ProjectIntegrationProxy proxy = TransportServiceProxyBase<ProjectIntegrationProxy, IProjectIntegrationService>.CreateProxy(server, ProjectIntegrationProxy.ServiceName);
            try
            {
                proxy.UpdateProjectTeamMembers(ProjectID, OwningID, IsDeliverable, currentTeam);
            }
            catch (ProxyException proxyEx)
            {
                throw new Exception(proxyEx.Message);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the project, deliverable and activity IDs from custom properties. A value that
        /// does not parse as an integer leaves 0, which counts as missing. An activity ID wins over
        /// a deliverable ID: deliverable 5 with activity 0 gives OwningID 5 and IsDeliverable true,
        /// while deliverable 5 with activity 7 gives OwningID 7 and IsDeliverable false. Both at or
        /// below 0 throws.
        /// </summary>
        private void SetProperties()
        {
            int projectID = 0;
            int deliverableID;
            int activityID;

            object projectValue = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
            Int32.TryParse(projectValue.ToString(), out projectID);

            if (projectID <= 0)
            {
                throw new Exception("Project ID is invalid.");
            }
            else
            {
                ProjectID = projectID;
            }

            deliverableID = 0;
            object deliverableValue = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
            Int32.TryParse(deliverableValue.ToString(), out deliverableID);
            
            activityID = 0;
            object activityValue = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
            Int32.TryParse(activityValue.ToString(), out activityID);

            if (deliverableID <= 0 && activityID <= 0)
            {
                throw new Exception("Owning item cannot be determined.");
            }
            else
            {
                OwningID = deliverableID;
            }
            if (activityID > 0)
            {
                IsDeliverable = false;
                OwningID = activityID;
            }
            else
            {
                IsDeliverable = true;
            }
        }

        /// <summary>
        /// Strips each listed punctuation character from a name, so "O'Neil (Jr.)" becomes "ONeil
        /// Jr.", since periods and spaces are kept.
        /// </summary>
        private string RemoveSpecialCharacters(string name)
        {
            name = name.Replace("/", "");
            name = name.Replace("\"", "");
            name = name.Replace(";", "");
            name = name.Replace(":", "");
            name = name.Replace("<", "");
            name = name.Replace(">", "");
            name = name.Replace("|", "");
            name = name.Replace("[", "");
            name = name.Replace("]", "");
            name = name.Replace(",", "");
            name = name.Replace("'", "");
            name = name.Replace("?", "");
            name = name.Replace("~", "");
            name = name.Replace("`", "");
            name = name.Replace("!", "");
            name = name.Replace("$", "");
            name = name.Replace("%", "");
            name = name.Replace("^", "");
            name = name.Replace("&", "");
            name = name.Replace("*", "");
            name = name.Replace("(", "");
            name = name.Replace(")", "");
            name = name.Replace("-", "");
            name = name.Replace("+", "");
            name = name.Replace("=", "");
            name = name.Replace("{", "");
            name = name.Replace("}", "");

            return name;
        }

        /// <summary>
        /// Matches on UserID only; names are ignored.
        /// </summary>
        private bool ContainsUser(UserData userToLocate, UserData[] collectionToSearch)
        {
            foreach (UserData user in collectionToSearch)
            {
                if (user.UserID == userToLocate.UserID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a new name-sorted array without the given user. The result is one element
        /// shorter than the input, so the user must occur exactly once by UserID in the collection.
        /// </summary>
        private UserData[] RemoveUserFromCollection(UserData user, UserData[] collection)
        {
            UserData[] users = new UserData[collection.Length - 1];
            int count = 0;

            foreach (UserData potential in collection)
            {
                if (user.UserID != potential.UserID)
                {
                    users[count] = potential;
                    count++;
                }
            }

            var results = from collectionUser in users
                          orderby collectionUser.Name
                          select collectionUser;

            return results.ToArray();
        }

        /// <summary>
        /// Returns a new array with the user appended and re-sorted by name; the input array is
        /// left unchanged.
        /// </summary>
        private UserData[] AddUserToCollection(UserData user, UserData[] collection)
        {
            UserData[] users = new UserData[collection.Length + 1];
            int count = 0;

            foreach (UserData member in collection)
            {
                users[count] = member;
                count++;
            }
            users[collection.Length] = user;

            var results = from collectionUser in users
                          orderby collectionUser.Name
                          select collectionUser;

            return results.ToArray();
        }

        #endregion
    }
}
