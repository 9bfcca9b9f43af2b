namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    using Microsoft.Office.Interop.MSProject;
    using Brametix.Elvabex.Contracts;
    using System;

    /// <summary>
    /// Brings the plan's resources in line with the server team of the plan's deliverable or
    /// activity: each team member is a resource named as the task owners are, carrying the user's
    /// login and user ID, and the owner value list offers "[NONE]" and every team member.
    /// </summary>
    internal sealed class TeamMemberRefresher
    {
        private readonly MSProjectSession _currentSession;

        internal TeamMemberRefresher(MSProjectSession session)
        {
            _currentSession = session;
        }

        /// <summary>
        /// Downloads the team and adds or renames the matching resources.
        /// </summary>
        internal void RefreshTeamMembers()
        {
            string url = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
            int projectID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
            int deliverableID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
            int activityID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
            // An activity ID makes the plan an activity-level plan, as in SelectUsersPresenter.
            bool isDeliverable = activityID <= 0;
            int owningID = isDeliverable ? deliverableID : activityID;

            ProjectIntegrationWebClient client = new ProjectIntegrationWebClient(url);
            UserData[] teamMembers = client.GetProjectTeamMembers(projectID, owningID, isDeliverable);

            ClearOwnerDropDown();
            short index = 1;
            Globals.Application.CustomFieldValueListAdd(CustomFieldHelper.BuildWelvatorOwnerDropDown(_currentSession), "[NONE]", string.Empty, string.Empty, index, false);

            foreach (UserData user in teamMembers)
            {
                // Owners are written to tasks with special characters removed, so the resource
                // carries the same name.
                string userName = RefreshHelper.RemoveSpecialCharacters(user.Name);
                Resource resource = FindResource(user.UserID);
                if (resource == null)
                {
                    resource = _currentSession.CurrentProject.Resources.Add(userName, Type.Missing);
                }
                else
                {
                    resource.Name = userName;
                }
                CustomFieldHelper.SetResourceLogin(_currentSession, resource, user.Login);
                CustomFieldHelper.SetResourceUserID(_currentSession, resource, user.UserID.ToString());

                index++;
                Globals.Application.CustomFieldValueListAdd(CustomFieldHelper.BuildWelvatorOwnerDropDown(_currentSession), userName, string.Empty, string.Empty, index, false);
            }
        }

        /// <summary>
        /// The plan's resource that carries the given user ID, or null.
        /// </summary>
        private Resource FindResource(int userID)
        {
            foreach (Resource resource in _currentSession.CurrentProject.Resources)
            {
                if (resource != null && CustomFieldHelper.GetResourceUserID(_currentSession, resource) == userID.ToString())
                {
                    return resource;
                }
            }
            return null;
        }

        private void ClearOwnerDropDown()
        {
            short index = 1;

            try
            {
                // As for the status list: entry 1 is deleted until the call throws on an empty
                // list.
                while (index > 0)
                {
                    Globals.Application.CustomFieldValueListDelete(CustomFieldHelper.BuildWelvatorOwnerDropDown(_currentSession), index);
                }
            }
            catch
            {
                // Do nothing
            }
        }
    }
}
