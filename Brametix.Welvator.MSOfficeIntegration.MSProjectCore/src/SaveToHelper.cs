/*
 * Turns the open Microsoft Project plan into a file copy that can be uploaded or mailed, and
 * checks whether a new version may be saved. ProjectToByteArray saves the plan, copies it into a
 * new GUID-named temp folder, stores that copy's path in the shared static TempFilePath, and
 * returns the file's bytes. SendPlanInEmail then moves that same file into the temp directory
 * under the project's name and attaches it to a new Outlook message for the server's team members.
 * It clears TempFilePath afterwards and does nothing if no copy was made first. VerifyCanSave and
 * VerifyTaskOwners show message boxes for each problem they find and return false if any is found.
 * All state is static, so only one of these operations can run at a time.
 */
#region Using Directives

using System;
using System.IO;
using Microsoft.Office.Interop.MSProject;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

using Brametix.Elvabex.Interop.Outlook2000;                                          // Outlook object interop

using Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties;
using Resources = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources;

using Brametix.Elvabex.Contracts;
using Brametix.Welvator.Models.Domain.Enums;

#endregion

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    internal static class SaveToHelper
    {
        #region Fields
        /// <summary>
        /// Outlook objects are held in fields only while SendPlanInEmail runs; its finally block
        /// sets all three back to null.
        /// </summary>
        private static Brametix.Elvabex.Interop.Outlook2000.Application _outlookApp;
        private static Brametix.Elvabex.Interop.Outlook2000.MailItem _outlookMessage;
        private static Brametix.Elvabex.Interop.Outlook2000.Attachment _outlookAttachment;
        /// <summary>
        /// Holds the temp copy written by CopyToTempFile; SendPlanInEmail reads it and sets it back
        /// to null.
        /// </summary>
        private static string _tempFilePath;
        #endregion

        #region Properties
        /// <summary>
        /// ProjectToByteArray sets this through CopyToTempFile, and SendPlanInEmail reads it. Any
        /// value assigned from outside replaces the file that will be attached.
        /// </summary>
        public static string TempFilePath
        {
            get
            {
                return _tempFilePath;
            }
            set
            {
                _tempFilePath = value;
            }
        }
        public static string TempFileName
        {
            get
            {
                // Gives only the name part, for example "Plan.mpp" from a path ending in a GUID
                // folder and that name; a null path gives null.
                return Path.GetFileName(_tempFilePath);
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// The plan is saved and copied before it is read, so the bytes returned match the file
        /// later mailed by SendPlanInEmail.
        /// </summary>
        internal static byte[] ProjectToByteArray(MSProjectSession session)
        {
            // Copy the project to a temp directory 
            CopyToTempFile(session);    
                                         
            // Reads the copy rather than the open project file, which Project may still hold open.
            return ConvertToByteArray(TempFilePath);
        }

        // Create a copy of the MPP in a temp location.  This file will be saved as a version.
        private static void CopyToTempFile( MSProjectSession session )
        {
            // Path is the folder and Name the file name, so Combine gives the full file path.
            string projectPath = session.CurrentProject.Path;
            string projectName = session.CurrentProject.Name;
            projectPath = Path.Combine( projectPath, projectName );
            // Lowercasing first means a name ending in ".MPP" is kept as is; a name such as "Plan"
            // becomes "Plan.mpp".
            if ( !projectPath.ToLower().EndsWith( ".mpp" ) )
            {
                projectPath += ".mpp";
            }
            
            // Format "N" gives 32 hex digits with no hyphens, so every call gets its own empty
            // folder and File.Copy below cannot find an existing target.
            string destPath = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString( "N" ) );
            Directory.CreateDirectory( destPath );
            string tempPath = Path.Combine( destPath, Path.GetFileName(projectPath) );

            string internetCache = Environment.GetFolderPath( Environment.SpecialFolder.InternetCache );
            if ( internetCache == "" ) internetCache = "\0"; // Mono has no internet cache folder: no path is in it
            // String.Contains("") is true for any path, so without the substitute above every
            // project would take the Save As branch.
            bool inTempDirectory = projectPath.Contains( internetCache );

            // If the current project is not in the internet cache, save it and copy it.
            // Otherwise perform "Save As" into a new temp folder and copy that file.
            if ( !inTempDirectory )
            {                
                // Alerts are switched off so that FileSave does not stop on a prompt, and switched
                // back on straight after.
                session.CurrentProject.Application.DisplayAlerts = false;
                session.CurrentProject.Application.FileSave();
                session.CurrentProject.Application.DisplayAlerts = true;
                // Copies from the path built above, which only matches the saved file when the
                // project's name already gives its real file name plus extension.
                File.Copy( projectPath, tempPath );
            }
            else
            {
                // Save the current project to a new temp folder            
                string tempDir = Path.Combine (Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                // A second GUID folder keeps the Save As target apart from the folder that holds
                // the final copy.
                Directory.CreateDirectory (tempDir);
                // After FileSaveAs, Project keeps working on the file saved in this new folder,
                // not on the copy in the internet cache.
                string projectLocation = Path.Combine (tempDir, Path.GetFileName(projectPath));

                // Save the project 
                session.CurrentProject.Application.FileSaveAs (projectLocation, PjFileFormat.pjMPP);

                // Copy to the temp file
                File.Copy (projectLocation, tempPath);
            }

            // Set the class field for use
            TempFilePath = tempPath;
        }
		
		/// <summary>
		/// Expects ProjectToByteArray to have run first. With an empty TempFilePath it returns
		/// without doing anything. Exceptions from Outlook or the file calls reach the caller after
		/// the finally block runs.
		/// </summary>
		internal static void SendPlanInEmail(MSProjectSession session, string projectName, string objectName, int versionNumber)
        {
            try
            {
                if ( !string.IsNullOrEmpty( TempFilePath ) )
                {
                    // Create a new instance of the Outlook application object  
                    _outlookApp = new Brametix.Elvabex.Interop.Outlook2000.Application();
                    // Create a new mail item  
                    _outlookMessage = (Brametix.Elvabex.Interop.Outlook2000.MailItem) _outlookApp.CreateItem( Brametix.Elvabex.Interop.Outlook2000.OlItemType.olMailItem );
                    // Set the TO address  
                    _outlookMessage.To = GetEmailTo();
                    // Set the message subject  
                    _outlookMessage.Subject = GetEmailSubject( projectName, objectName, versionNumber );
                    // Set the message body  
                    _outlookMessage.Body = GetEmailBody( session, projectName, objectName, versionNumber );
                    // Create the path to a new item to save the file as and the attachment name
                    string attachmentLocation = Environment.GetEnvironmentVariable( "temp" ) + "\\" + session.CurrentProject.Name;
                    // For example, a project named "Plan" gives the temp directory plus
                    // "\Plan.mpp".
                    if ( !attachmentLocation.EndsWith( ".mpp" ) )
                    {
                        attachmentLocation += ".mpp";
                    }

                    // File.Move throws if the target exists, so any file left there by an earlier
                    // send is removed first.
                    if ( File.Exists( attachmentLocation ) )
                    {
                        File.Delete( attachmentLocation );
                    }

                    // Moving, not copying, leaves TempFilePath pointing at nothing, which is why
                    // it is cleared below.
                    File.Move( TempFilePath, attachmentLocation );

                    string displayName = session.CurrentProject.Name;
                    // The position goes in as an object because the COM Add method takes a
                    // variant.
                    object position = 1;

                    // Attach the project file to the message  
                    _outlookAttachment = _outlookMessage.Attachments.Add( attachmentLocation, position, Type.Missing, displayName );
                    // Display the message so that the user can add other information and click send  
                    _outlookMessage.Display( true );

                    // Clearing the path means a second call sends nothing until a new copy is
                    // made.
                    _tempFilePath = null;
                }
            }
            finally
            {
                _outlookAttachment = null;
                _outlookMessage = null;
                _outlookApp = null;
            }
        }        
        #endregion

        #region Helpers
        /// <summary>
        /// Each failed check overwrites snErrorMsg, so only the last failing check in the order
        /// written is shown. For example, an activity that is not owned by the requestor and whose
        /// stage is locked reports only the locked-stage message. Data that is neither ActivityData
        /// nor DeliverableData, including null, throws ArgumentException.
        /// </summary>
        internal static bool VerifyCanSave(MSProjectSession session, Global.Utilities.ServiceModel.DataContractBase data)
        {
            bool canSave = false;
            ActivityData activityData = data as ActivityData;
            DeliverableData deliverableData = data as DeliverableData;
            // Looks up a display name for each entity by key, so each message uses the names set
            // up for the session.
            string welvatorName = session.EntityNames.Values["Welvator"];
            string snErrorMsg = string.Empty;
            if (activityData != null)
            {
                // check if activity is completed/owned by another user/project done/current stage completed.
                if (!activityData.IsRequestorActivityOwner)
                {
                    // Each entity name is inserted into a message format from the resources.
                    snErrorMsg = string.Format(Resources.InvalidOwnerError,
                        session.EntityNames.Values["Activity"]);
                }
                // check if the project is closed in ELVABEX
                if (activityData.IsProjectClosed)
                {
                    snErrorMsg = string.Format(Resources.ProjectClosedError,
                        welvatorName);
                }
                // Check if the stage has been locked.
                if (activityData.IsStageLocked)
                {
                    snErrorMsg = string.Format(Resources.StageLockedError,
                        welvatorName, session.EntityNames.Values["Stage"]);
                }
                // Check if the deliverable is already in workflow review
                if (activityData.WorkflowStatus == (int)WorkflowEnums.WorkflowStates.Completed)
                {
                    // Even if earlier checks set a message, a completed workflow status replaces
                    // it.
                    snErrorMsg = string.Format(Resources.DeliverableWorkflowCompleteError,
                        session.EntityNames.Values["Deliverable"], activityData.DeliverableName, Environment.NewLine);
                }
            }
            else if (deliverableData != null)
            {
                // check if deliverable is owned by another user
                if (!deliverableData.IsRequestorDeliverableOwner)
                {
                    snErrorMsg = string.Format(Resources.InvalidOwnerError,
                        session.EntityNames.Values["Deliverable"]);
                }
                // check if the project is closed in ELVABEX
                if (deliverableData.IsProjectClosed)
                {
                    snErrorMsg = string.Format(Resources.ProjectClosedError,
                        welvatorName);
                }
                // Check if the stage has been locked.
                if (deliverableData.IsStageLocked)
                {
                    snErrorMsg = string.Format(Resources.StageLockedError,
                        welvatorName, session.EntityNames.Values["Stage"]);
                }
                // check if deliverable is en-route
                if (deliverableData.IsEnroute)
                {
                    // Routing only gives a message for status codes 1 and 6. Any other code leaves
                    // the message as it stands, even while IsEnroute is true.
                    if (deliverableData.StatusCode == 1)        // Review Complete
                    {
                        snErrorMsg = string.Format(Resources.DeliverableRoutingCompleteError,
                            session.EntityNames.Values["Deliverable"], deliverableData.Name, Environment.NewLine );
                    }
                    else if (deliverableData.StatusCode == 6)   // Enroute
                    {
                        snErrorMsg = string.Format(Resources.DeliverableRoutingError,
                            session.EntityNames.Values["Deliverable"], deliverableData.Name, Environment.NewLine );
                    }
                }
                // Check if the deliverable is already in workflow review
                if (deliverableData.WorkflowStatus == (int)WorkflowEnums.WorkflowStates.Completed)
                {
                    snErrorMsg = string.Format(Resources.DeliverableWorkflowCompleteError,
                        session.EntityNames.Values["Deliverable"], deliverableData.Name, Environment.NewLine);
                }
            }
            else
            {
                // Raised before any dialog, so callers see no message box for an unsupported type.
                throw new ArgumentException("Incorrect data type passed to VerifyCanSave.");
            }

            // An empty message means every check passed.
            if (string.IsNullOrEmpty(snErrorMsg))
            {
                canSave = true;        // we can save the deliverable
            }
            else
            {
                // show error that we cannot save the new version
                string caption = string.Format(Resources.ErrorCaption, session.EntityNames.Values["Welvator"]);
                // The dialog is modal, so the caller gets its result only after the user dismisses
                // it.
                MessageBox.Show(snErrorMsg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                canSave = false;
            }
            return canSave;
        }

        /// <summary>
        /// Collects each distinct owner name whose user id is not in the team list from the server
        /// and shows one warning per name. It returns false if any are found and true otherwise,
        /// including when the project has no tasks.
        /// </summary>
        internal static bool VerifyTaskOwners(MSProjectSession session, string url, int documentID, bool isDeliverable)
        {
            bool bRetVal = true;

            // Get the project id from the custom properties
            int projectId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID"); // Project Id of remote ELVABEX project
            ProjectIntegrationWebClient webClient = new ProjectIntegrationWebClient(url);

            // One server call fetches the team list, which is reused for every task.
            UserData[] teamMembers = webClient.GetProjectTeamMembers(projectId, documentID, isDeliverable);
            Tasks allTasks = session.CurrentProject.Tasks;
            IList<string> invalidUsers = new List<string>();
            foreach (Task task in allTasks)
            {
                // Project's Tasks collection yields null for blank rows, so those are skipped.
                if (task != null)
                {
                    WelvatorEntityType type = CustomFieldHelper.GetEntityTypeFromMiscData(session, task);
                    // Only Deliverable, Activity and NonWelvatorTask rows are checked, and all
                    // other entity types are ignored.
                    if (type == WelvatorEntityType.Deliverable ||
                        type == WelvatorEntityType.Activity ||
                        type == WelvatorEntityType.NonWelvatorTask)
                    {
                        // Get the User Id that owns the task
                        int userId = CustomFieldHelper.GetUserIDFromMiscData(session, task);
                        // A user id of zero or less means the task has no owner to check.
                        if (userId > 0)
                        {
                            bool bFound = false;
                            // Linear search, so the cost grows with tasks times team members.
                            foreach (UserData user in teamMembers)
                            {
                                if (userId == user.UserID)
                                {
                                    bFound = true;
                                    break;
                                }
                            }
                            if (!bFound)
                            {
                                string ownerName = CustomFieldHelper.GetTaskOwner(session, task);
                                // Owners are deduplicated by name, so five tasks owned by one
                                // unknown person give one warning.
                                if (!invalidUsers.Contains(ownerName))
                                {
                                    invalidUsers.Add(ownerName);
                                }
                            }
                        }
                    }
                }
            }
            if (invalidUsers.Count > 0)
            {
                bRetVal = false;
                string welvatorName = session.EntityNames.Values["Welvator"];
                foreach (string invalidUser in invalidUsers)
                {
                    // Caption and message are built once for each name.
                    string caption = string.Format(Resources.ErrorCaption, welvatorName);
                    string message = string.Format(Resources.InvalidTeamMemberError, 
                        invalidUser, welvatorName, Environment.NewLine);
                    // Each warning is a separate modal box, so three unknown owners mean three
                    // dialogs in a row.
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return bRetVal;
        }

        // Convert plan to byte array and return byte array
        private static byte[] ConvertToByteArray(string tempFilePath)
        {
            // Open file for reading
            FileInfo fileInfo = new FileInfo(tempFilePath);
            // The file's length is read up front so that the whole file is read in a single
            // ReadBytes call.
            long numBytes = fileInfo.Length;
            FileStream fileStream = new FileStream(tempFilePath, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);            
            byte[] data = binaryReader.ReadBytes((Int32)numBytes);
            // Closing the reader also closes the underlying FileStream.
            binaryReader.Close();
            return data;
        }

        // Determine if Outlook application has been installed
        public static bool OutlookExists()
        {
            // Checks only that the Outlook.Application class is registered under
            // HKEY_CLASSES_ROOT, not that Outlook starts.
            RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey("Outlook.Application");
            if (registryKey != null)
            {
                return true;
            }
            return false;
        }

        // Get email body based on project, version number, activity/workflow
        private static string GetEmailBody(MSProjectSession session, 
            string projectName, string objectName, int versionNumber)
        {
            // The same custom properties as in GetEmailTo decide which entity the link points to.
            int projectId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
            int deliverableId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
            int activityId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");            
            string url = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
            
            // Get a link to the activity or deliverable
            string type = "Project";
            string entityName = string.Empty;
            string link = string.Empty;
            // A positive activity id makes this an activity link; otherwise it is a deliverable
            // link. With server S, project 12, deliverable 34 and activity 56 the link is
            // S/?P=DD&PID=12&DID=34&AID=56.
            if (activityId > 0)
            {
                entityName = session.EntityNames.Values["Activity"];
                link = url + "/" + @"?P=DD&PID=" + projectId + "&DID=" + deliverableId + "&AID=" + activityId;
            }
            else
            {
                entityName = session.EntityNames.Values["Deliverable"];
                link = url + "/" + @"?P=DD&PID=" + projectId + "&DID=" + deliverableId;
            }
            // {0} is the version, {1} the entity name, {2} the object, {4} the literal "Project",
            // {5} the project name, {6} the long date and {7} the link. Version 3 of the Activity
            // "Design" gives a first line of "A new version (3) of the Activity Design has been
            // created."
            string body = "A new version ({0}) of the {1} {2} has been created." + Environment.NewLine
                + "Follow the link to view the {1}." + Environment.NewLine + Environment.NewLine
                + "{4}: {5}" + Environment.NewLine + "{1}: {2}" + Environment.NewLine
                + "Version {0} ({6})" + Environment.NewLine + "Link: {7}" + Environment.NewLine
                + Environment.NewLine;

            // Build the message body
            string messageBody = string.Format(body, versionNumber, entityName, objectName,
                entityName, type, projectName, DateTime.Now.ToLongDateString(), link);
            return messageBody;
        }

        // Return the email subject with version number
        private static string GetEmailSubject(string projectName, string objectName, int versionNumber)
        {
            // For example, object "Plan", version 2 and project "Alpha" give "Plan, Version 2("
            // followed by today's long date and ") - Alpha".
            string subject = string.Format("{0}, Version {1}({2}) - {3}", objectName, versionNumber,
                    DateTime.Now.ToLongDateString(), projectName);
            return subject;
        }

        // Provide full list of team members to send
        private static string GetEmailTo()
        {
            // Starts empty, so any failure below leaves the message with no recipients instead of
            // stopping the send.
            string to = string.Empty;
            try
            {
                int projectId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
                int deliverableId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
                int activityId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");                
                string url = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");

                bool isDeliverable = true;
                int id = deliverableId;
                // A positive activity id asks for the activity's team; otherwise the deliverable's
                // team is used.
                if (activityId > 0)
                {
                    isDeliverable = false;
                    id = activityId;
                }

                ProjectIntegrationWebClient webClient = new ProjectIntegrationWebClient(url);
                UserData[] teamMembers = webClient.GetProjectTeamMembers (projectId, id, isDeliverable);
                foreach (UserData member in teamMembers)
                {
                    // Each address is followed by "; ", so addresses A and B give "A; B; ".
                    to = to + member.EmailAddress + "; ";
                }
                // Drops only the final space, so "A; B; " becomes "A; B;". With no members the
                // string is empty, Substring throws, and the catch returns the empty string.
                to = to.Substring( 0, to.Length - 1);                                   // remove the last space
            }
            catch { }
            return to;
        }
        #endregion
    }
}
