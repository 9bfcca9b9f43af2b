namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    using Brametix.Welvator.Models.Domain.Entities.Assignments;
    using Brametix.Welvator.MSOfficeIntegration.Shared.Helpers;
    using Brametix.Elvabex.Contracts;
    using System;
    using System.Collections.Generic;
    using System.Net.Http;

    /// <summary>
    /// Web client that calls services at Welvator.ELVABEX.Web/Project/MSProjectIntegration.asmx -&gt; Brametix.Welvator.Service/Project/ProjectFacade.cs.
    /// </summary>
    public class ProjectIntegrationWebClient
    {
        /// <summary>
        /// URL property.
        /// </summary>
        public static string _url;

        /// <summary>
        /// Name of the .asmx file in Welvator/Project that points to Project/ProjectFacade.cs.
        /// </summary>
        public static string _serviceName = "Project/MSProjectIntegration";

        /// <summary>
        /// Web helper for MS Project Core functions.
        /// </summary>
        private Web _webHelper;

        /// <summary>
        /// Constructor method for ProjectIntegrationWebClient.
        /// </summary>
        /// <param name="url">The web address being used by the user (ClientAuthentication.WebUrl)</param>
        public ProjectIntegrationWebClient(string url)
        {
            // _url is static, so creating a client changes the base address for every existing
            // instance. The slash lets the service name be appended directly.
            _url = PostfixSlash(url);
            _webHelper = Globals.WebHelper;
        }

        /// <summary>
        /// Gets a ProcessModelData given a process model id.
        /// </summary>
        /// <param name="processModelID">The process model id.</param>
        /// <returns>A ProcessModelData.</returns>
        public ProcessModelData GetProcessModelTree(int processModelID)
        {
            string url = _url + _serviceName + string.Format("/GetProcessModelTree?processModelID={0}", processModelID);
            // The base url and the full call url are passed separately. Query values are inserted
            // with string.Format and are not URL-encoded.
            return _webHelper.CallMvcService<ProcessModelData>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Gets a ProjectTaskData given a project id and a project document id.
        /// </summary>
        /// <param name="projectID">The project id.</param>
        /// <param name="projectDocumentItemID">The project document id.</param>
        /// <param name="isDeliverable">True if a deliverable otherwise false.</param>
        /// <returns>A ProjectTaskData.</returns>
        public ProjectTaskData GetProjectTasks(int projectID, int projectDocumentItemID, bool isDeliverable)
        {
            // The bool formats as "True" or "False" in the query string.
            string url = _url + _serviceName + string.Format("/GetProjectTasks?projectID={0}&projectDocumentItemID={1}&isDeliverable={2}", projectID, projectDocumentItemID, isDeliverable);
            return _webHelper.CallMvcService<ProjectTaskData>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Gets an array of ProcessModelData given a search string.
        /// </summary>
        /// <param name="searchString">The name of the process model.</param>
        /// <returns>An array of ProcessModelData.</returns>
        public ProcessModelData[] GetProcessModels(string searchString)
        {
            // A search string containing characters such as '&' or '#' is escaped so it cannot
            // split or cut off the query.
            string url = _url + _serviceName + string.Format("/GetProcessModels?searchString={0}", Uri.EscapeDataString(searchString ?? string.Empty));
            return _webHelper.CallMvcService<ProcessModelData[]>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Uploads a project file, a document name (often being the file name), and the ProjectTask data and updates
        /// database, optionally as new version, based on other parameters.
        /// </summary>
        /// <param name="projectFile">A project file as byte array.</param>
        /// <param name="fileName">The project document name.</param>
        /// <param name="deliverableID">The deliverable id.</param>
        /// <param name="activityID">The activity id.</param>
        /// <param name="author">The author.</param>
        /// <param name="comments">The comments.</param>
        /// <param name="publishDocument">True if a new version.</param>
        /// <param name="statusCode">The MS Project status code.</param>
        /// <param name="statusComments">MS Project status comments.</param>
        /// <param name="taskData">The task data.</param>
        /// <returns>The updated process document item id.</returns>
        public int UploadProjectTasks(
            byte[] projectFile,
            string fileName,
            int deliverableID,
            int activityID,
            string author,
            string comments,
            bool publishDocument,
            int statusCode,
            string statusComments,
            ProjectTaskData taskData)
        {
            // Arguments travel in the JSON body here rather than in the query string.
            string url = _url + _serviceName + string.Format("/UploadProjectTasks");
            var jsonData = new
            {
                // Base64 is needed to serialize the byte array.
                projectFile = Convert.ToBase64String(projectFile),
                fileName,
                deliverableID,
                activityID,
                author,
                comments,
                publishDocument,
                statusCode,
                statusComments,
                taskData
            };
            // The int the server returns is handed back as the result, which the summary describes
            // as the document item id.
            return _webHelper.CallMvcService<int>(HttpMethod.Post, _url, url, jsonData);
        }

        /// <summary>
        /// Gets an array of UserData given a project id, a project document id, and whether or not it is a deliverable.
        /// </summary>
        /// <param name="projectID">The project id.</param>
        /// <param name="documentID">The document id.</param>
        /// <param name="isDeliverable">True if the document is a deliverable, otherwise false.</param>
        /// <returns>An array of UserData.</returns>
        public UserData[] GetProjectTeamMembers(int projectID, int documentID, bool isDeliverable)
        {
            // documentID is sent under the projectDocumentItemID parameter name.
            string url = _url + _serviceName + string.Format("/GetProjectTeamMembers?projectID={0}&projectDocumentItemID={1}&isDeliverable={2}", projectID, documentID, isDeliverable);
            return _webHelper.CallMvcService<UserData[]>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Gets an array of UserData given a project id, a project document id, and whether or not it is a deliverable.
        /// </summary>
        /// <param name="projectID">The project id.</param>
        /// <param name="projectDocumentItemID">The project document item id.</param>
        /// <param name="isDeliverable">True if the document is a deliverable, otherwise false.</param>
        /// <param name="searchString">The search string.</param>
        /// <returns>An array of UserData</returns>
        public UserData[] GetTeamMembers(int projectID, int projectDocumentItemID, bool isDeliverable, string searchString)
        {
            string url = _url + _serviceName + string.Format("/GetTeamMembers?projectID={0}&projectDocumentItemID={1}&isDeliverable={2}&searchString={3}", projectID, projectDocumentItemID, isDeliverable, Uri.EscapeDataString(searchString ?? string.Empty));
            return _webHelper.CallMvcService<UserData[]>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Updates a list of UserData for a given project or a project document.
        /// </summary>
        /// <param name="projectID">The project id to update.</param>
        /// <param name="projectDocumentItemID">The project document id to update.</param>
        /// <param name="isDeliverable">True if the document is a deliverable, otherwise false.</param>
        /// <param name="teamMembers">The team members.</param>
        public void UpdateProjectTeamMembers(int projectID, int projectDocumentItemID, bool isDeliverable, UserData[] teamMembers)
        {
            var jsonData = new
            {
                projectID,
                projectDocumentItemID,
                isDeliverable,
                teamMembers
            };

            string url = _url + _serviceName + "/UpdateProjectTeamMembers";

            // The call is typed to UserData[], but its result is discarded.
            _webHelper.CallMvcService<UserData[]>(HttpMethod.Post, _url, url, jsonData);
        }

        /// <summary>
        /// Retrieves a Dictionary of entity names.
        /// </summary>
        /// <returns>Entity names</returns>
        public Dictionary<string, string> GetProcessEntityNames()
        {
            string url = _url + _serviceName + "/GetProcessEntityNames";
            return _webHelper.CallMvcService<Dictionary<string, string>>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Retrieves a list of entity status names;
        /// </summary>
        /// <returns>The assignment statuses.</returns>
        public List<AssignmentStatus> GetAssignmentStatusCodes()
        {
            string url = _url + _serviceName + "/GetAssignmentStatusCodes";
            return _webHelper.CallMvcService<List<AssignmentStatus>>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Gets Assignments given a project id.
        /// </summary>
        /// <param name="projectID">The project id.</param>
        /// <returns>An AssignmentData (wraps an array of AssignmentData items).</returns>
        public AssignmentData GetProjectAssignments(int projectID)
        {
            string url = _url + _serviceName + string.Format("/GetProjectAssignments?projectID={0}", projectID);
            return _webHelper.CallMvcService<AssignmentData>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Gets a DeliverableData record given a deliverable id.
        /// </summary>
        /// <param name="deliverableID">The deliverable id.</param>
        /// <returns>A DeliverableData.</returns>
        public DeliverableData GetProjectDeliverable(int deliverableID)
        {
            string url = _url + _serviceName + string.Format("/GetProjectDeliverable?deliverableID={0}", deliverableID);
            return _webHelper.CallMvcService<DeliverableData>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Gets an ActivityData record given an activity id.
        /// </summary>
        /// <param name="activityID">The activity id.</param>
        /// <returns>An ActivityData.</returns>
        public ActivityData GetProjectActivity(int activityID)
        {
            string url = _url + _serviceName + string.Format("/GetProjectActivity?activityID={0}", activityID);
            return _webHelper.CallMvcService<ActivityData>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Adds user access log.
        /// </summary>
        /// <param name="IPAddress">The IP address.</param>
        /// <param name="language">The language.</param>
        /// <param name="userAgent">The user agent (or web browser's user agent).</param>
        public void AddUserAccessLog(string IPAddress, string language, string userAgent)
        {
            // The call is typed to ActivityData, but its result is discarded. The user agent and
            // the other values go unescaped into the query string.
            string url = _url + _serviceName + string.Format("/AddUserAccessLog?IPAddress={0}&language={1}&userAgent={2}", IPAddress, language, userAgent);
            _webHelper.CallMvcService<ActivityData>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Returns a mapping between a custom field and the type of data in the field.
        /// </summary>
        /// <returns>Custom field names mapped to their data types.</returns>
        public Dictionary<string, string> GetCustomFields()
        {
            string url = _url + _serviceName + "/GetCustomFields";
            return _webHelper.CallMvcService<Dictionary<string, string>>(HttpMethod.Post, _url, url);
        }

        /// <summary>
        /// Add a postfixing slash for web URL if it doesn't already exist.
        /// </summary>
        /// <param name="url">The web address.</param>
        /// <returns>The web address with a postfixing slash.</returns>
        private string PostfixSlash(string url)
        {
            // An empty url throws IndexOutOfRangeException here, and a null url throws
            // NullReferenceException. The url is never trimmed.
            if (url[url.Length - 1] != '/')
            {
                return url + '/';
            }

            return url;
        }
    }
}
