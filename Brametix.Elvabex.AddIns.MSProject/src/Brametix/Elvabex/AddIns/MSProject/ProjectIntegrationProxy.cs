/*
 * Forwards each call of the project integration contract to the channel held by the base class,
 * closes it after a reply arrives and returns that reply unchanged. Every failure path calls Abort
 * first and then throws a ProxyException, so callers handle one exception type whose code
 * separates timeouts, known service faults, other faults and transport errors. Typed service
 * faults go through HandleServiceFaultError, which maps the service's numeric error code to a
 * proxy code and passes the fault's message arguments along. Every method keeps the same catch
 * order, and that order matters, because a handler for a base type placed earlier would hide the
 * more specific ones.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Brametix.Global.Utilities.Exceptions;
using Brametix.Elvabex.Contracts;
using Brametix.Welvator.Models.Domain.Entities.Assignments;

namespace Brametix.Elvabex.AddIns.MSProject
{
    /// <summary>
    /// Proxy class for the ProjectIntegrationService. This class inherits from an abstract class
    /// (TransportServiceProxyBase) that contains and instanciates a large part of the service channel creation
    /// in order to facilitate the maintenance of the Service Proxies
    /// </summary>
    public sealed class ProjectIntegrationProxy
        : TransportServiceProxyBase<ProjectIntegrationProxy, IProjectIntegrationService>, IProjectIntegrationService
    {
        /// <summary>
        /// Service Name used to identify configurations related to the Project Integration service
        /// </summary>
        public static string ServiceName = "MSProjectIntegration";

        /// <summary>
        /// Initialize the ProjectIntegration proxy channel
        /// </summary>
        /// <param name="binding">Service channel binding information</param>
        /// <param name="remoteAddress">Service channel network address</param>
        private ProjectIntegrationProxy(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        #region Public Methods

        /// <summary>
        /// Calls the ProjectIntegration service GetProcessModelTree method.
        /// </summary>
        /// <param name="processModelID">Process Model ID</param>
        /// <returns>ProcessModel containing the model's complete hierarchy</returns>
        public ProcessModelData GetProcessModelTree(Int32 processModelID)
        {
            // Close sits inside the try, so an exception raised while closing reaches the same
            // handlers as one raised by the call itself. It still leads to Abort and a
            // ProxyException, and the response already read is then dropped.
            try
            {
                // The reply is stored in a local so that Close can run before the method returns
                // it. A null reply from the service reaches the caller as null, because nothing
                // here checks it.
                ProcessModelData response = this.Channel.GetProcessModelTree(processModelID);
                this.Close();
                return response;
            }
            catch (TimeoutException e)
            {
                // Abort is called before every rethrow, so the channel is not left open when the
                // exception leaves the method.
                this.Abort();
                // TimeoutException is not in the CommunicationException hierarchy, so it needs its
                // own handler. The original exception becomes the inner exception, and no message
                // arguments are passed.
                throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
            }
            catch (FaultException<ServiceFaultError> projectIntegrationFault)
            {
                // FaultException<ServiceFaultError> derives from FaultException, which derives
                // from CommunicationException, so this handler must come before both. C# rejects a
                // catch clause that follows one for its base type.
                this.Abort();
                // The mapped exception is built with no inner exception, so the fault object
                // itself is not attached. Only its error code and message arguments carry over.
                ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
                // Because it is thrown from inside a catch block, this ProxyException is not
                // caught again by the later catch (Exception) clause of the same try.
                throw proxyFault;
            }
            catch (FaultException faultException)
            {
                this.Abort();
                // Faults without a ServiceFaultError detail end up here. They are reported as
                // UnhandledFaultException, and the fault is kept as the inner exception.
                throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
            }
            catch (CommunicationException communicationException)
            {
                this.Abort();
                // This handler covers any transport failure that is not a fault. Unlike the other
                // branches, it passes a one-element array holding an empty string as the message
                // arguments.
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
            }
            catch (Exception e)
            {
                this.Abort();
                // Every other exception is reported with the CommunicationException code and null
                // arguments. Callers therefore cannot tell it from a transport error by code
                // alone, and only the inner exception keeps the original.
                throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
            }
        }

        /// <summary>
        /// Calls the ProjectIntegration service GetProjectTasks method.
        /// </summary>
        /// <param name="projectID">Welvator Project ID</param>
        /// <param name="projectDocumentItemID">Welvator Project Document Item ID</param>
        /// <param name="isDeliverable">True if the selected item is a deliverable, False if it is an activity</param>
        /// <returns>ProjectTaskData containing the appropriate consolidated project tasks</returns>
        public ProjectTaskData GetProjectTasks(Int32 projectID, Int32 projectDocumentItemID, Boolean isDeliverable)
        {
            // Same call, close, abort and wrap pattern as GetProcessModelTree, so a change to the
            // error mapping must be repeated in every public method.
            try
            {
                // All three arguments go to the service unchanged. Per the parameter notes,
                // isDeliverable decides whether projectDocumentItemID names a deliverable or an
                // activity, and no check here ties the two together.
                ProjectTaskData response = this.Channel.GetProjectTasks(projectID, projectDocumentItemID, isDeliverable);
                this.Close();
                return response;
            }
            catch (TimeoutException e)
            {
                // A timeout here and in every later method maps to the same TimeoutException code,
                // so the code alone does not identify which operation timed out.
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
            }
            catch (FaultException<ServiceFaultError> projectIntegrationFault)
            {
                this.Abort();
                ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
                throw proxyFault;
            }
            catch (FaultException faultException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
            }
            catch (CommunicationException communicationException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
            }
            catch (Exception e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
            }
        }

        /// <summary>
        /// Calls the ProjectIntegration service GetProcessModels method.
        /// </summary>
        /// <param name="searchString">Search string to use when looking for process models</param>
        /// <returns>A list of available process models matching the search string</returns>
        public ProcessModelData[] GetProcessModels(String searchString)
        {
            // The search call uses the same wrapping, and its result depends entirely on the
            // service.
            try
            {
                // searchString is forwarded as given, including null or empty, because the proxy
                // does no checking. The returned array may be empty or null, depending on the
                // service.
                ProcessModelData[] response = this.Channel.GetProcessModels(searchString);
                this.Close();
                return response;
            }
            catch (TimeoutException e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
            }
            catch (FaultException<ServiceFaultError> projectIntegrationFault)
            {
                this.Abort();
                ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
                throw proxyFault;
            }
            catch (FaultException faultException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
            }
            catch (CommunicationException communicationException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
            }
            catch (Exception e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
            }
        }

        /// <summary>
        /// Calls the ProjectIntegration service UploadProjectTasks method.
        /// </summary>
        /// <param name="projectFile">Byte array containing the file contents</param>
        /// <param name="fileName">Project file name</param>
        /// <param name="deliverableID">Welvator Deliverable ID</param>
        /// <param name="activityID">Welvator Activity ID</param>
        /// <param name="author">Person making the file upload</param>
        /// <param name="comments">Comments to be placed on the routable item</param>
        /// <param name="publishDocument">True if the final version of the deliverable should be published or not</param>
        /// <param name="statusCode">Status code to be assigned to the item</param>
        /// <param name="statusComments">Status notes to be assigned to the item</param>
        /// <param name="taskData">Project tasks to be uploaded</param>
        /// <returns>Welvator Document Item ID</returns>
        public Int32 UploadProjectTasks(Byte[] projectFile, String fileName, Int32 deliverableID, Int32 activityID, String author, String comments, Boolean publishDocument, Int32 statusCode, String statusComments, ProjectTaskData taskData)
        {
            // The upload goes through the same wrapper, but it is the only call here that sends a
            // file's full contents along with task data.
            try
            {
                // The whole byte array and the task data travel in a single request. The Int32
                // returned is whatever the service reports, which the doc comment describes as the
                // document item ID.
                Int32 response = this.Channel.UploadProjectTasks(projectFile, fileName, deliverableID, activityID, author, comments, publishDocument, statusCode, statusComments, taskData);
                this.Close();
                return response;
            }
            catch (TimeoutException e)
            {
                // A client-side timeout only means no reply arrived. The service may still have
                // stored the upload, so a retry by the caller can repeat work already done.
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
            }
            catch (FaultException<ServiceFaultError> projectIntegrationFault)
            {
                this.Abort();
                ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
                // Service-side refusals for this upload reach the caller with their mapped codes
                // through HandleServiceFaultError. These include a closed project, a locked stage
                // or an unknown deliverable or activity.
                throw proxyFault;
            }
            catch (FaultException faultException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
            }
            catch (CommunicationException communicationException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
            }
            catch (Exception e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
            }
        }

		/// <summary>
		/// Calls the ProjectIntegration service GetProjectTeamMembers method.
		/// </summary>
		/// <param name="projectID">Welvator Project ID</param>
		/// <param name="documentID">Welvator Doccument Item ID</param>
		/// <param name="isDeliverable">True if the selected item is a deliverable, False if it is an activity</param>
		/// <returns>UserData array containing all current team members associated with the specified doc item</returns>
		public UserData[] GetProjectTeamMembers(int projectID, int documentID, bool isDeliverable)
		{
			// Same pattern, written with implicit this and var, but behaving the same as the other
			// methods.
			try
			{
				// The inferred type is UserData[], taken from the contract's return type. The
				// array comes back exactly as the service sent it.
				var response = Channel.GetProjectTeamMembers(projectID, documentID, isDeliverable);
				Close();

				return response;
			}
			catch (TimeoutException timeoutException)
			{
				this.Abort();
				// The cast gives the null argument an explicit type. The value passed is the same
				// null that the other methods pass without a cast.
				throw new ProxyException(ProxyExceptionCode.TimeoutException, (Object[])null, timeoutException);
			}
			catch (FaultException<ServiceFaultError> projectIntegrationFault)
			{
				this.Abort();
				ProxyException proxyFault = this.HandleServiceFaultError(projectIntegrationFault);
				throw proxyFault;
			}
			catch (FaultException faultException)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, (Object[])null, faultException);
			}
			catch (CommunicationException communicationException)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
			}
			catch (Exception e)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
			}
		}

		/// <summary>
		/// Calls the ProjectIntegration service GetTeamMembers method.
		/// </summary>
		/// <param name="projectID">Welvator Project ID</param>
		/// <param name="projectDocumentItemID">Welvator Project Document Item ID</param>
		/// <param name="isDeliverable">Flag indicating whether the item is a deliverable or not</param>
		/// <param name="searchString">Search string to use when looking for team members</param>
		/// <returns>List of UserData objects</returns>
		public UserData[] GetTeamMembers(Int32 projectID, Int32 projectDocumentItemID, Boolean isDeliverable, String searchString)
		{
			// Unlike GetProjectTeamMembers, this call also takes a search string that narrows the
			// returned users.
			try
			{
				// searchString is passed on without checks, and the other three arguments have the
				// same meaning as in GetProjectTasks.
				UserData[] response = this.Channel.GetTeamMembers(projectID, projectDocumentItemID, isDeliverable, searchString);
				this.Close();
				return response;
			}
			catch (TimeoutException e)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
			}
			catch (FaultException<ServiceFaultError> projectIntegrationFault)
			{
				this.Abort();
				ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
				throw proxyFault;
			}
			catch (FaultException faultException)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
			}
			catch (CommunicationException communicationException)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
			}
			catch (Exception e)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
			}
		}

		/// <summary>
		/// Calls the ProjectIntegration service UpdateProjectTeamMembers method.
		/// </summary>
		/// <param name="projectID">Welvator Project ID</param>
		/// <param name="projectDocumentItemID">Welvator Project Document Item ID</param>
		/// <param name="isDeliverable">Flag indicating whether the item is a deliverable or not</param>
		/// <param name="teamMembers">Users to be assigned as team members</param>
		public void UpdateProjectTeamMembers(Int32 projectID, Int32 projectDocumentItemID, Boolean isDeliverable, UserData[] teamMembers)
		{
			// This is a write operation with no return value, so the caller knows it succeeded
			// only because no exception was thrown.
			try
			{
				// The teamMembers array is sent as given. Whether it replaces or adds to the
				// current team is decided by the service, not here.
				this.Channel.UpdateProjectTeamMembers(projectID, projectDocumentItemID, isDeliverable, teamMembers);
				// Close runs only after the update call returns, so a failure while closing is
				// still reported through the handlers even though the update may already have been
				// applied.
				this.Close();
			}
			catch (TimeoutException e)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
			}
			catch (FaultException<ServiceFaultError> projectIntegrationFault)
			{
				this.Abort();
				ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
				throw proxyFault;
			}
			catch (FaultException faultException)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
			}
			catch (CommunicationException communicationException)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
			}
			catch (Exception e)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
			}
		}

        /// <summary>
        /// Calls the ProjectIntegration service GetProcessEntityNames method.
        /// </summary>
        /// <returns>Dictionary of process entity names</returns>
        public Dictionary<String, String> GetProcessEntityNames()
        {
            // This call takes no arguments and returns the process entity names as a dictionary
            // from the service.
            try
            {
                // The dictionary is built from the reply, and its keys and values are not checked
                // or copied further here.
                Dictionary<String, String> response = this.Channel.GetProcessEntityNames();
                this.Close();
                return response;
            }
            catch (TimeoutException e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
            }
            catch (FaultException<ServiceFaultError> projectIntegrationFault)
            {
                this.Abort();
                ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
                throw proxyFault;
            }
            catch (FaultException faultException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
            }
            catch (CommunicationException communicationException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
            }
            catch (Exception e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
            }
        }

        /// <summary>
        /// Calls the ProjectIntegration service GetAssignmentStatusCodes method.
        /// </summary>
        /// <returns>List of assignment status codes</returns>
        public List<AssignmentStatus> GetAssignmentStatusCodes()
        {
            // Returns the assignment status codes through the same call, close and wrap sequence.
            try
            {
                // The list's contents and order are exactly as the service returned them.
                List<AssignmentStatus> response = this.Channel.GetAssignmentStatusCodes();
                this.Close();
                return response;
            }
            catch (TimeoutException e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
            }
            catch (FaultException<ServiceFaultError> projectIntegrationFault)
            {
                this.Abort();
                ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
                throw proxyFault;
            }
            catch (FaultException faultException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
            }
            catch (CommunicationException communicationException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
            }
            catch (Exception e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
            }
        }

        /// <summary>
        /// Calls the ProjectIntegration service GetProjectAssignments method.
        /// </summary>
        /// <param name="projectID">Welvator Project ID</param>
        /// <returns>AssignmentData containing all project assignments</returns>
        public AssignmentData GetProjectAssignments(Int32 projectID)
        {
            // Fetches all assignments of one project through the same wrapper.
            try
            {
                // projectID is forwarded without a range check. How an unknown project is handled
                // depends on the service's reply or fault.
                AssignmentData response = this.Channel.GetProjectAssignments(projectID);
                this.Close();
                return response;
            }
            catch (TimeoutException e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
            }
            catch (FaultException<ServiceFaultError> projectIntegrationFault)
            {
                this.Abort();
                ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
                throw proxyFault;
            }
            catch (FaultException faultException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
            }
            catch (CommunicationException communicationException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
            }
            catch (Exception e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
            }
        }

        /// <summary>
        /// Calls the ProjectIntegration service GetProjectDeliverable method.
        /// </summary>
        /// <param name="deliverableID">Welvator Deliverable ID</param>
        /// <returns>DeliverableData</returns>
        public DeliverableData GetProjectDeliverable(Int32 deliverableID)
        {
            // Loads one deliverable through the same wrapper.
            try
            {
                // An unknown ID can come back as a ServiceFaultError whose code maps to
                // DeliverableNonExistent in HandleServiceFaultError.
                DeliverableData response = this.Channel.GetProjectDeliverable(deliverableID);
                this.Close();
                return response;
            }
            catch (TimeoutException e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
            }
            catch (FaultException<ServiceFaultError> projectIntegrationFault)
            {
                this.Abort();
                ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
                throw proxyFault;
            }
            catch (FaultException faultException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
            }
            catch (CommunicationException communicationException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
            }
            catch (Exception e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
            }
        }

        /// <summary>
        /// Calls the ProjectIntegration service GetProjectActivity method.
        /// </summary>
        /// <param name="activityID">Welvator Activity ID</param>
        /// <returns>ActivityData</returns>
        public ActivityData GetProjectActivity(Int32 activityID)
        {
            // Loads one activity through the same wrapper.
            try
            {
                // An unknown ID can come back as a typed fault that maps to ActivityNonExistent.
                ActivityData response = this.Channel.GetProjectActivity(activityID);
                this.Close();
                return response;
            }
            catch (TimeoutException e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
            }
            catch (FaultException<ServiceFaultError> projectIntegrationFault)
            {
                this.Abort();
                ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
                throw proxyFault;
            }
            catch (FaultException faultException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
            }
            catch (CommunicationException communicationException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
            }
            catch (Exception e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
            }
        }
		#region Messsage Logging methods

		/// <summary> 
		/// Call to AddUserAccessLog in the service
		/// </summary>
		/// <param name="IPAddress">The address of the request</param>
		/// <param name="language">User's language</param>
		/// <param name="userAgent">User's user agent from the browser</param>
		public void AddUserAccessLog(String IPAddress, String language, String userAgent)
		{
			// The error handling matches the other methods, but the success path is shorter.
			try
			{
				// No reply is read and Close is not called here, so on success the channel is left
				// as the call leaves it. Only the failure paths act on it, through Abort.
				this.Channel.AddUserAccessLog(IPAddress, language, userAgent);
			}
			catch (TimeoutException e)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
			}
			catch (FaultException<ServiceFaultError> projectIntegrationFault)
			{
				this.Abort();
				ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
				throw proxyFault;
			}
			catch (FaultException faultException)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
			}
			catch (CommunicationException communicationException)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
			}
			catch (Exception e)
			{
				this.Abort();
				throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
			}
		}

		#endregion

        /// <summary>
        /// Calls the ProjectIntegration service GetCustomFields method.
        /// </summary>
        /// <returns>Dictionary of field name/description pairs</returns>
        public Dictionary<String, String> GetCustomFields()
        {
            // Fetches the custom field definitions through the same wrapper.
            try
            {
                // The dictionary maps field names to descriptions, per the doc comment, and is
                // returned without changes.
                Dictionary<String, String> response = this.Channel.GetCustomFields();
                this.Close();
                return response;
            }
            catch (TimeoutException e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.TimeoutException, null, e);
            }
            catch (FaultException<ServiceFaultError> projectIntegrationFault)
            {
                this.Abort();
                ProxyException proxyFault = HandleServiceFaultError(projectIntegrationFault);
                throw proxyFault;
            }
            catch (FaultException faultException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.UnhandledFaultException, null, faultException);
            }
            catch (CommunicationException communicationException)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { String.Empty }, communicationException);
            }
            catch (Exception e)
            {
                this.Abort();
                throw new ProxyException(ProxyExceptionCode.CommunicationException, null, e);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Converts a Project Integration service specific fault to a proxy specific one.
        /// </summary>
        /// <param name="projectIntegrationFault">FaultException containing ErrorCode</param>
        /// <returns>Proxy specific exception</returns>
        private ProxyException HandleServiceFaultError(FaultException<ServiceFaultError> projectIntegrationFault)
        {
            // Every switch branch, including the default, assigns this variable, so it is never
            // null when the method returns.
            ProxyException proxyFault = null;

            // ErrorCode is an Int32 compared against StatusCodes members cast to Int32. Detail is
            // read without a null check, so a fault with no detail throws NullReferenceException
            // instead of ProxyException, after Abort has already run.
            switch (projectIntegrationFault.Detail.ErrorCode)
            {
                // Each case copies the fault's MessageArgs unchanged into the new exception. For
                // example, a fault whose ErrorCode equals (Int32)StatusCodes.NonExistentActivityID
                // becomes ProxyException(ActivityNonExistent, args).
                case (Int32)StatusCodes.NonExistentActivityID:
                    proxyFault = new ProxyException(ProxyExceptionCode.ActivityNonExistent, projectIntegrationFault.Detail.MessageArgs);
                    break;
                case (Int32)StatusCodes.NonExistentDeliverableID:
                    proxyFault = new ProxyException(ProxyExceptionCode.DeliverableNonExistent, projectIntegrationFault.Detail.MessageArgs);
                    break;
                // An unknown user ID on the service side is reported to callers as InvalidUser.
                case (Int32)StatusCodes.NonExistentUserID:
                    proxyFault = new ProxyException(ProxyExceptionCode.InvalidUser, projectIntegrationFault.Detail.MessageArgs);
                    break;
                // Membership and ownership failures become role and ownership codes. These let
                // callers tell an access refusal apart from a missing item.
                case (Int32)StatusCodes.UserIsNotMemberOfApprovalTeam:
                    proxyFault = new ProxyException(ProxyExceptionCode.InvalidUserRoles, projectIntegrationFault.Detail.MessageArgs);
                    break;
                case (Int32)StatusCodes.UserIsNotOwnerOfAssignment:
                    proxyFault = new ProxyException(ProxyExceptionCode.NotDocumentOwner, projectIntegrationFault.Detail.MessageArgs);
                    break;
                // Project-state refusals keep a matching proxy code, so callers can show a
                // specific message for each one.
                case (Int32)StatusCodes.ProjectIntegrationNotEnabled:
                    proxyFault = new ProxyException(ProxyExceptionCode.ProjectIntegrationNotEnabled, projectIntegrationFault.Detail.MessageArgs);
                    break;
                case (Int32)StatusCodes.ProjectIsClosed:
                    proxyFault = new ProxyException(ProxyExceptionCode.ProjectIsClosed, projectIntegrationFault.Detail.MessageArgs);
                    break;
                case (Int32)StatusCodes.StageIsLocked:
                    proxyFault = new ProxyException(ProxyExceptionCode.StageIsLocked, projectIntegrationFault.Detail.MessageArgs);
                    break;
                // A database deadlock reported by the service gets its own DeadlockError code.
                // This separates a failure that may be temporary from a permanent one.
                case (Int32)StatusCodes.DatabaseDeadlock:
                    proxyFault = new ProxyException(ProxyExceptionCode.DeadlockError, projectIntegrationFault.Detail.MessageArgs);
                    break;
                // Any code not listed, including new codes added on the service side, falls back
                // to UnhandledFaultException while keeping the message arguments.
                default:
                    proxyFault = new ProxyException(ProxyExceptionCode.UnhandledFaultException, projectIntegrationFault.Detail.MessageArgs);
                    break;
            }

            // The exception is only returned, not thrown, so each caller throws it after calling
            // Abort.
            return proxyFault;
        }

        #endregion
    }
}
