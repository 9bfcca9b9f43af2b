using System;
using System.Linq;
using System.Windows.Forms;
using Brametix.Elvabex.Contracts;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore {
    /// <summary>
    /// Presenter for the team selection form: the left list holds users who can be added and the
    /// right list holds the current team, both keyed by UserID and shown by Name.
    /// </summary>
    class SelectUsersPresenter {
        #region Constructors
        /// <summary>
        /// The active project is put on the session before SetProperties reads the custom
        /// properties, so the IDs come from the project now open.
        /// </summary>
        internal SelectUsersPresenter(MSProjectSession session) {
        session.CurrentProject = Globals.Application.ActiveProject;
            this._session = session;
            // This can throw, so no presenter is built without a positive project ID and an owning
            // deliverable or activity.
            SetProperties();
        }
        #endregion

        #region Properties
        ///
        /// <summary>
        /// The select team members form.
        /// </summary>
        ///
        internal SelectUsersForm View {
            get { return this._view; }
            set { this._view = value; }
        }

        ///
        /// <summary>
        /// Active session.
        /// </summary>
        ///
        internal MSProjectSession Session {
            get { return this._session; }
            set { this._session = value; }
        }

        ///
        /// <summary>
        /// (Required) Project ID to work in.
        /// </summary>
        ///
        internal int ProjectID {
            get { return this._projectID; }
            set { this._projectID = value; }
        }

        ///
        /// <summary>
        /// (Required) Owner ID of either the deliverable or activity.
        /// </summary>
        ///
        internal int OwningID {
            get { return this._owningID; }
            set { this._owningID = value; }
        }

        ///
        /// <summary>
        /// Flag indicating what object to return users for. If true
        /// then is a deliverable. If false, then is an activity.
        /// </summary>
        ///
        internal bool IsDeliverable {
            get { return _isDeliverable; }
            set { _isDeliverable = value; }
        }
        #endregion

        #region Public Methods
        ///
        /// <summary>
        /// Search for team members avaialble.
        /// This is for all people in the system but will remove all people already on the selected team.
        /// </summary>
        /// <param name="searchString">String to search for as passed in from the form.</param>
        ///
        internal void SearchForTeamMembers(string searchString) {
            // The server address comes from a custom property on the project, so each call works
            // against the server that project was opened from.
            string url = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
            UserData[] currentMembers = this._view.GetCurrentTeamList();
            UserData[] projectMembers = new UserData[] { };
            UserData[] returnUsers = new UserData[] { };
            ProjectIntegrationWebClient client = new ProjectIntegrationWebClient(url);
            // The search results and the existing team are both fetched, because team members
            // matching the search are merged into the results before filtering.
            returnUsers = client.GetTeamMembers(this.ProjectID, this.OwningID, this.IsDeliverable, searchString);
            projectMembers = client.GetProjectTeamMembers(this.ProjectID, this.OwningID, this.IsDeliverable);
            // A team member already returned by the search is skipped, since ContainsUser matches
            // on UserID and this keeps one entry per user.
            foreach (UserData projectMember in projectMembers) {
                if (!ContainsUser(projectMember, returnUsers)) {
                    // With a blank or whitespace-only search, every team member is merged in;
                    // otherwise the match is case-insensitive on Name. For example, "ann" matches
                    // "Joanne".
                    if (!string.IsNullOrEmpty(searchString.Trim())) {
                        if (projectMember.Name.ToUpper().Contains(searchString.ToUpper())) {
                            returnUsers = this.AddUserToCollection(projectMember, returnUsers);
                        }
                    }
                    else {
                        returnUsers = this.AddUserToCollection(projectMember, returnUsers);
                    }
                }
            }

            // The foreach enumerates the array that returnUsers held when the loop began, so
            // reassigning returnUsers inside the loop does not change what is visited.
            foreach (UserData user in returnUsers) {
                // Project owners are never offered as available users; a null IsProjectOwner
                // counts as not an owner.
                if (user.IsProjectOwner != null) {
                    if (user.IsProjectOwner.Value == true) {
                        returnUsers = this.RemoveUserFromCollection(user, returnUsers);
                    }
                }

                // Users already in the right list are dropped here, so the same person is not
                // offered on both sides.
                if (ContainsUser(user, currentMembers)) {
                    returnUsers = this.RemoveUserFromCollection(user, returnUsers);
                }
            }

            var sortedResults = from potential in returnUsers
                                orderby potential.Name
                                select potential;

            // Name is the display member and UserID the value member of the list.
            this.View.PopulateLeftList(sortedResults.ToArray<UserData>(), "Name", "UserID");
        }

        //---------------------------------------------------------------------
        internal void GetCurrentTeamMembers() {
            string url = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
            UserData[] currentMembers = new UserData[] { };
            ProjectIntegrationWebClient client = new ProjectIntegrationWebClient(url);
            currentMembers = client.GetProjectTeamMembers(this.ProjectID, this.OwningID, this.IsDeliverable);

            // As above, the loop walks the original array while currentMembers is replaced by
            // smaller copies.
            foreach (UserData user in currentMembers) {
                if (user.IsProjectOwner != null) {
                    if (user.IsProjectOwner.Value == true) {
                        currentMembers = this.RemoveUserFromCollection(user, currentMembers);
                    }
                }
            }

            var sortedResults = from current in currentMembers
                                orderby current.Name
                                select current;

            this.View.PopulateRightList(sortedResults.ToArray<UserData>(), "Name", "UserID");
        }

        //---------------------------------------------------------------------
        internal void AddSelectedUsersToTeam(UserData[] selectedUsers, UserData[] currentMembers) {
            // The result is sized to hold both inputs. For example, 3 current members plus 2
            // selected users gives 5 slots, filled in that order and then sorted.
            UserData[] newMembers = new UserData[currentMembers.Length + selectedUsers.Length];
            int index = 0;
            foreach (UserData user in currentMembers) {
                newMembers[index] = user;
                index++;
            }

            foreach (UserData user in selectedUsers) {
                // Only the newly added users have their names cleaned. This changes the passed
                // objects in place, so the caller's selected items change too.
                user.Name = RefreshHelper.RemoveSpecialCharacters(user.Name);
                newMembers[index] = user;
                index++;
            }

            var sortedResults = from user in newMembers
                                orderby user.Name
                                select user;

            this.View.PopulateRightList(sortedResults.ToArray<UserData>(), "Name", "UserID");
        }

        //---------------------------------------------------------------------
        internal void RemoveSelectedUsersFromAvailable(UserData[] selectedUsers, UserData[] availableUsers) {
            foreach (UserData user in selectedUsers) {
                if (this.ContainsUser(user, availableUsers)) {
                    availableUsers = this.RemoveUserFromCollection(user, availableUsers);
                }
            }

            var sortedResults = from user in availableUsers
                                orderby user.Name
                                select user;

            this.View.PopulateLeftList(sortedResults.ToArray<UserData>(), "Name", "UserID");
        }

        //---------------------------------------------------------------------
        internal void AddSelectedUsersToAvailable(UserData[] selectedUsers, UserData[] availableUsers) {
            UserData[] updatedAvailable = new UserData[availableUsers.Length + selectedUsers.Length];
            int index = 0;
            foreach (UserData user in availableUsers) {
                updatedAvailable[index] = user;
                index++;
            }

            foreach (UserData user in selectedUsers) {
                updatedAvailable[index] = user;
                index++;
            }

            var sortedResults = from user in updatedAvailable
                                orderby user.Name
                                select user;

            this.View.PopulateLeftList(sortedResults.ToArray<UserData>(), "Name", "UserID");
        }

        //---------------------------------------------------------------------
        internal void RemoveSelectedUsersFromTeam(UserData[] selectedUsers, UserData[] teamMembers) {
            foreach (UserData user in selectedUsers) {
                if (this.ContainsUser(user, teamMembers)) {
                    teamMembers = this.RemoveUserFromCollection(user, teamMembers);
                }
            }

            var sortedResults = from user in teamMembers
                                orderby user.Name
                                select user;

            this.View.PopulateRightList(sortedResults.ToArray<UserData>(), "Name", "UserID");
        }

        //---------------------------------------------------------------------
        internal void UpdateTeamMembers(UserData[] currentTeam) {
            string url = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
            ProjectIntegrationWebClient client = new ProjectIntegrationWebClient(url);
            client.UpdateProjectTeamMembers(this.ProjectID, this.OwningID, this.IsDeliverable, currentTeam);
        }
        #endregion

        #region Private Methods
        ///
        /// <summary>
        /// Parse and assign the properties to local variables.
        /// </summary>
        ///
        private void SetProperties() {
            #region Project ID
            // Both the project ID and the owning ID must be positive. Zero, which may also be the
            // value when a property is absent, is treated as invalid.
            int projectID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
            if (projectID <= 0) {
                throw new Exception("Project ID is invalid.");
            }
            this.ProjectID = projectID;
            #endregion

            #region Owning ID
            int deliverableID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
            int activityID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
            // At least one owning ID must be positive. When both are positive, the activity is
            // used.
            if (deliverableID <= 0 && activityID <= 0) {
                throw new Exception("Owning item cannot be determined.");
            }
            // The deliverable ID is assigned first and is replaced below only if an activity ID
            // exists.
            this.OwningID = deliverableID;

            if (activityID <= 0) {  //if there is no activity id then this is a deliverable
                IsDeliverable = true;
                return;
            }

            this.OwningID = activityID;
            IsDeliverable = false;
            #endregion
        }

        //---------------------------------------------------------------------
        ///
        /// <summary>
        /// This will take in a string and remove any special characters that are not valid.
        /// Valid characters are only letters and numbers.
        /// </summary>
        /// <param name="name">The string to check.</param>
        /// <returns>String formatted to only have letters or numbers.</returns>
        ///
        private string RemoveSpecialCharacters(string name) {
            // Do not include spaces as user could have a space in between first and last name of
            // a user while setting up permissions.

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

        //---------------------------------------------------------------------
        ///
        /// <summary>
        /// Searches collection of users for the user passed in.
        /// </summary>
        /// <param name="userToLocate">User to find.</param>
        /// <param name="collectionToSearch">Collection to look for user.</param>
        /// <returns>True if user was found, false otherwise.</returns>
        ///
        private bool ContainsUser(UserData userToLocate, UserData[] collectionToSearch) {
            // Identity is by UserID only; names are not compared.
            foreach (UserData user in collectionToSearch) {
                if (user.UserID == userToLocate.UserID) {
                    return true;
                }
            }
            return false;
        }

        //---------------------------------------------------------------------
        ///
        /// <summary>
        /// Remove a user from the given collection.
        /// </summary>
        /// <param name="user">User to remove.</param>
        /// <param name="collection">Collection to remove from.</param>
        /// <returns>Moded collection without the passed User.</returns>
        ///
        private UserData[] RemoveUserFromCollection(UserData user, UserData[] collection) {
            // The copy has one slot fewer than the input, so the caller must make sure that
            // exactly one entry has this UserID.
            UserData[] newCollection = new UserData[collection.Length - 1];
            int index = 0;
            foreach (UserData collectionUser in collection) {
                if (user.UserID != collectionUser.UserID) {
                    newCollection[index] = collectionUser;
                    index++;
                }
            }

            // Every returned array is re-sorted by Name, so callers never get insertion order
            // back.
            var sortedResults = from collectionUser in newCollection
                                orderby collectionUser.Name
                                select collectionUser;

            return sortedResults.ToArray<UserData>();
        }

        //---------------------------------------------------------------------
        ///
        /// <summary>
        /// Add a user into a collection.
        /// </summary>
        /// <param name="user">User to add.</param>
        /// <param name="collection">Collection to add to.</param>
        /// <returns>Modified collection with the passed in user.</returns>
        ///
        private UserData[] AddUserToCollection(UserData user, UserData[] collection) {
            // The new user goes in the last slot before sorting; no check is made for an existing
            // UserID.
            UserData[] newCollection = new UserData[collection.Length + 1];
            int index = 0;
            foreach (UserData collectionUser in collection) {
                newCollection[index] = collectionUser;
                index++;
            }
            newCollection[collection.Length] = user;

            var sortedResults = from collectionUser in newCollection
                                orderby collectionUser.Name
                                select collectionUser;

            return sortedResults.ToArray<UserData>();
        }
        #endregion

        #region Private Member Variables
        ///
        /// <summary>
        /// Session object - holds references to the active Project.
        /// </summary>
        ///
        private MSProjectSession _session;

        ///
        /// <summary>
        /// Select team members form.
        /// </summary>
        ///
        private SelectUsersForm _view;

        ///
        /// <summary>
        /// Project ID store on load.
        /// </summary>
        ///
        private int _projectID;

        ///
        /// <summary>
        /// Owning ID (either Deliverable or Activity).  Default to Deliverable.
        /// </summary>
        ///
        private int _owningID;

        ///
        /// <summary>
        /// True if owning ID is for a Deliverable, false otherwise.
        /// </summary>
        ///
        private bool _isDeliverable;
        #endregion
    }
}
