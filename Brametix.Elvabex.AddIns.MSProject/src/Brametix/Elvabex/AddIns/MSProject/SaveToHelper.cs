/*
 * Prepares the open Microsoft Project plan for upload and e-mail, and checks whether a save is
 * allowed. ProjectToByteArray saves the plan, copies the .mpp into a fresh temporary folder,
 * records that copy in the shared static TempFilePath and returns its bytes. SendPlanInEmail acts
 * only when TempFilePath is set, so it must follow ProjectToByteArray; it moves that copy,
 * attaches it to a new Outlook message addressed to team members from the integration service, and
 * clears the path. VerifyCanSave and VerifyTaskOwners check data-contract flags and task owners
 * against the team list, showing message boxes and returning false when a check fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Office.Interop.MSProject;
using System.Runtime.InteropServices;
using Brametix.Elvabex.AddIns.MSProject.Properties;
using Brametix.Elvabex.Contracts;
using Brametix.Elvabex.Interop.Outlook2000;
using Brametix.Global.Utilities.ServiceModel;



namespace Brametix.Elvabex.AddIns.MSProject
{
    /// <summary>
    /// All state is static, so the helper serves one export-and-mail sequence at a time; calling
    /// ProjectToByteArray twice before SendPlanInEmail replaces the recorded path with the newer
    /// copy.
    /// </summary>
    internal static class SaveToHelper
    {
        #region Fields

        /// <summary>
        /// The three Outlook COM references are assigned only inside SendPlanInEmail, and its
        /// finally block sets all of them back to null.
        /// </summary>
        private static Brametix.Elvabex.Interop.Outlook2000.Application _outlookApp;
        private static Brametix.Elvabex.Interop.Outlook2000.MailItem _outlookMessage;
        private static Brametix.Elvabex.Interop.Outlook2000.Attachment _outlookAttachment;
        /// <summary>
        /// Full path of the latest copy made by CopyToTempFile; it is null again after
        /// SendPlanInEmail has attached the copy, which makes a further send do nothing.
        /// </summary>
        private static string _tempFilePath;

        #endregion

        #region Properties

        public static string TempFilePath
        {
            get { return _tempFilePath; }
            set { _tempFilePath = value; }
        }

        /// <summary>
        /// Returns only the name part of the path, e.g. a copy at ...\&lt;guid&gt;\Build.mpp gives
        /// Build.mpp.
        /// </summary>
        public static string TempFileName
        {
            get { return Path.GetFileName(_tempFilePath); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The copy must exist before it is read, and the path stays recorded afterwards so
        /// SendPlanInEmail can attach the same file.
        /// </summary>
        internal static byte[] ProjectToByteArray(MSProjectSession session)
        {
            CopyToTempFile(session);
            return ConvertToByteArray(TempFilePath);
        }

        private static void CopyToTempFile(MSProjectSession session)
        {
            // Save the project file before making a copy.
            session.CurrentProject.Application.DisplayAlerts = false;
            // Alerts are turned off so FileSave does not stop on a prompt; the copy is then taken
            // from the saved file on disk rather than from the plan in memory.
            session.CurrentProject.Application.FileSave();
            session.CurrentProject.Application.DisplayAlerts = true;

            // Get the full path to the Project file.
            String projectFilePath = session.CurrentProject.Path;
            string projectName = session.CurrentProject.Name;
            // Path and Name are joined, and .mpp is added when missing, compared
            // case-insensitively; e.g. Path C:\Plans and Name Build give C:\Plans\Build.mpp.
            projectFilePath = Path.Combine(projectFilePath, projectName);
            if (!projectFilePath.ToLower().EndsWith(".mpp"))
            {
                projectFilePath += ".mpp";
            }

            // Create a temp directory.
            string tempDirectoryPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The folder name is a GUID in N format (32 hex digits, no hyphens), so each call
            // copies into its own new folder and File.Copy, which does not overwrite, meets no
            // earlier file.
            Directory.CreateDirectory(tempDirectoryPath);

            // Copy the Project file from its current location to the temp directory.
            string tempFilePath = Path.Combine(tempDirectoryPath, Path.GetFileName(projectFilePath));
            File.Copy(projectFilePath, tempFilePath);
            // The path is recorded only after the copy succeeds; if Copy throws, the previously
            // recorded path stays.
            TempFilePath = tempFilePath;
        }


        /// <summary>
        /// Builds the recipient list, subject and body first, then moves the temporary copy and
        /// attaches it, so the plan is sent under its own name.
        /// </summary>
        internal static void SendPlanInEmail(MSProjectSession session, string projectName, string objectName, int versionNumber)
        {
            try
            {
                if (!string.IsNullOrEmpty(TempFilePath))
                {
                    _outlookApp = new Brametix.Elvabex.Interop.Outlook2000.Application();
                    _outlookMessage = (Brametix.Elvabex.Interop.Outlook2000.MailItem)_outlookApp.CreateItem(OlItemType.olMailItem);
                    // GetEmailTo swallows its own errors, so a failed team lookup leaves the To
                    // line empty instead of aborting the message.
                    _outlookMessage.To = GetEmailTo();
                    _outlookMessage.Subject = GetEmailSubject(projectName, objectName, versionNumber);
                    _outlookMessage.Body = GetEmailBody(session, projectName, objectName, versionNumber);

                    //Temp file gets rewritten each time, and since most temp files are cleared on a reboot it is uneccessary to delete the file programatically
                    string tempPath = Environment.GetEnvironmentVariable("temp");
                    // The target is the project name inside the TEMP folder, e.g. Build becomes
                    // ...\Temp\Build.mpp; the extension check here is case-sensitive.
                    string filePath = tempPath + "\\" + session.CurrentProject.Name;

                    if (!filePath.EndsWith(".mpp"))
                    {
                        filePath += ".mpp";
                    }

                    // File.Move fails when the target already exists, so a file left there by an
                    // earlier send is deleted first.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }

                    File.Move(TempFilePath, filePath);

                    string displayName = session.CurrentProject.Name;
                    int attachmentType = (int)OlAttachmentType.olByValue;
                    // olByValue embeds a copy of the file in the message; the display name is the
                    // project name exactly as Project reports it.
                    _outlookAttachment = _outlookMessage.Attachments.Add(filePath, attachmentType, System.Type.Missing, displayName);
                    // Display(true) opens the message modally, so this call returns only once the
                    // user closes the Outlook window.
                    _outlookMessage.Display(true);

                    // The path is cleared only after the message has been displayed, so an
                    // exception earlier in this block leaves TempFilePath set.
                    _tempFilePath = null;
                }
            }
            finally
            {
                // The references are dropped whether sending succeeded or threw.
                _outlookAttachment = null;
                _outlookMessage = null;
                _outlookApp = null;
            }
        }

        /// <summary>
        /// Accepts only ActivityData or DeliverableData; any other type, or null, throws
        /// ArgumentException. Each failing check overwrites errorMessage, so only the last failing
        /// one is shown; e.g. an activity the requester does not own whose stage is locked, with an
        /// unfinished workflow, reports only the stage-locked error.
        /// </summary>
        internal static bool VerifyCanSave(MSProjectSession session, DataContractBase data)
        {
            bool isValid = false;

            ActivityData activityData = data as ActivityData;
            DeliverableData deliverableData = data as DeliverableData;

            // Entity labels come from session.EntityNames, so every message uses the configured
            // names for Welvator, stage, activity and deliverable.
            string welvatorName = session.EntityNames.Values["Welvator"];
            string errorMessage = string.Empty;

            if (activityData != null)
            {
                if (activityData.IsRequestorActivityOwner == false)
                {
                    errorMessage = string.Format(Resources.InvalidOwnerError, session.EntityNames.Values["Activity"]);
                }

                if (activityData.IsProjectClosed == true)
                {
                    errorMessage = string.Format(Resources.ProjectClosedError, welvatorName);
                }

                if (activityData.IsStageLocked == true)
                {
                    errorMessage = string.Format(Resources.StageLockedError, welvatorName, session.EntityNames.Values["Stage"]);
                }

                if (activityData.WorkflowStatus == (int)WorkflowStatus.Completed)
                {
                    errorMessage = string.Format(Resources.DeliverableWorkflowCompleteError, session.EntityNames.Values["Deliverable"], activityData.DeliverableName, Environment.NewLine);
                }
            }
            else if (deliverableData != null)
            {
                if (deliverableData.IsRequestorDeliverableOwner == false)
                {
                    errorMessage = string.Format(Resources.InvalidOwnerError, session.EntityNames.Values["Deliverable"]);
                }

                if (deliverableData.IsProjectClosed == true)
                {
                    errorMessage = string.Format(Resources.ProjectClosedError, welvatorName);
                }

                if (deliverableData.IsStageLocked == true)
                {
                    errorMessage = string.Format(Resources.StageLockedError, welvatorName, session.EntityNames.Values["Stage"]);
                }

                // Routing status is checked only while the deliverable is en route; Approved and
                // Rejected each give their own message, and any other status adds none.
                if (deliverableData.IsEnroute == true)
                {
                    if (deliverableData.StatusCode == (int)ApprovalStatus.Approved)
                    {
                        errorMessage = string.Format(Resources.DeliverableRoutingCompleteError, session.EntityNames.Values["Deliverable"], deliverableData.Name, Environment.NewLine);
                    }
                    else if (deliverableData.StatusCode == (int)ApprovalStatus.Rejected)
                    {
                        errorMessage = string.Format(Resources.DeliverableRoutingError, session.EntityNames.Values["Deliverable"], deliverableData.Name, Environment.NewLine);
                    }
                }

                // NOTE: With the Workflow changes, it is possible that an enroute deliverable is also in a workflow,
                // even one that is complete!
                if (deliverableData.WorkflowStatus == (int)WorkflowStatus.Completed)
                {
                    errorMessage = string.Format(Resources.DeliverableWorkflowCompleteError, session.EntityNames.Values["Deliverable"], deliverableData.Name, Environment.NewLine);
                }
            }
            else
            {
                throw new ArgumentException("Incorrect data type passed to VerifyCanSave.");
            }

            // If there were no errors, it's valid
            if (string.IsNullOrEmpty(errorMessage))
            {
                isValid = true;
            }
            else
            {
                // One error box is shown, with the configured Welvator name in its caption, and
                // the method returns false.
                string caption = string.Format(Resources.ErrorCaption, welvatorName);
                MessageBox.Show(errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Reads the team for the project in the ELVABEX_SYS_ProjectID custom property, then
        /// compares each qualifying task owner with it. Returns false and shows one warning per
        /// distinct unknown owner; errors from the service call are not caught here.
        /// </summary>
        internal static bool VerifyTaskOwners(MSProjectSession session, string url, int documentID, bool isDeliverable)
        {
            bool isValid = true;

            int projectID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");

            ProjectIntegrationProxy proxy = ProjectIntegrationProxy.CreateProxy(url, ProjectIntegrationProxy.ServiceName);
            UserData[] projectTeamMembers = proxy.GetProjectTeamMembers(projectID, documentID, isDeliverable);

            Tasks tasks = session.CurrentProject.Tasks;
            IList<string> invalidTaskOwners = new List<string>();

            foreach (Microsoft.Office.Interop.MSProject.Task task in tasks)
            {
                if (task != null)
                {
                    WelvatorEntityType entityType = CustomFieldHelper.GetEntityTypeFromMiscData(session, task);
                    // Only deliverable, activity and non-Welvator tasks are checked. A userID of
                    // zero or less means no owner and is skipped.
                    if (entityType == WelvatorEntityType.Deliverable || entityType == WelvatorEntityType.Activity || entityType == WelvatorEntityType.NonWelvatorTask)
                    {
                        int userID = CustomFieldHelper.GetUserIDFromMiscData(session, task);
                        if (userID > 0)
                        {
                            // there may not be a user matching id for non-welvator tasks
                            bool isInTeam = false;

                            // The whole team list is searched for each task, stopping at the first
                            // matching user ID.
                            foreach (UserData user in projectTeamMembers)
                            {
                                if (userID == user.UserID)
                                {
                                    isInTeam = true;
                                    break;
                                }
                            }

                            if (isInTeam == false)
                            {
                                string taskOwner = CustomFieldHelper.GetTaskOwner(session, task);
                                // Owners are collected by name, so several tasks with the same
                                // unknown owner produce a single warning.
                                if (!invalidTaskOwners.Contains(taskOwner))
                                {
                                    invalidTaskOwners.Add(taskOwner);
                                }
                            }
                        }
                    }
                }
            }

            if (invalidTaskOwners.Count > 0)
            {
                isValid = false;

                string welvatorName = session.EntityNames.Values["Welvator"];
                foreach (string user in invalidTaskOwners)
                {
                    string caption = string.Format(Resources.ErrorCaption, welvatorName);
                    string errorMessage = string.Format(Resources.InvalidTeamMemberError, user, welvatorName, Environment.NewLine);
                    MessageBox.Show(errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return isValid;
        }

        /// <summary>
        /// Reads the whole file in one call, with the length cast to Int32 for ReadBytes; closing
        /// the reader also closes the FileStream.
        /// </summary>
        private static byte[] ConvertToByteArray(string tempFilePath)
        {
            FileInfo fi = new FileInfo(tempFilePath);
            long numBytes = fi.Length;

            FileStream fs = new FileStream(tempFilePath, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            Byte[] bytes = br.ReadBytes((Int32)numBytes);
            br.Close();

            return bytes;
        }

        /// <summary>
        /// Returns true when HKEY_CLASSES_ROOT has an Outlook.Application key, the ProgID under
        /// which Outlook registers for COM automation; the key's contents are not read.
        /// </summary>
        public static bool OutlookExists()
        {
            RegistryKey test = Registry.ClassesRoot.OpenSubKey("Outlook.Application");
            if (test != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A positive ELVABEX_SYS_ActivityID makes the body describe an activity and adds AID to
        /// the link; otherwise it describes a deliverable. E.g. project 5, deliverable 12, activity
        /// 0 gives the server value followed by /?P=DD&amp;PID=5&amp;DID=12.
        /// </summary>
        private static string GetEmailBody(MSProjectSession session, string projectName, string objectName, int versionNumber)
        {
            int projectID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
            int deliverableID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
            int activityID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
            string pemUrl = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");

            string type = "Project";
            string fileType = string.Empty;
            string link = string.Empty;

            if (activityID > 0)
            {
                fileType = session.EntityNames.Values["Activity"];
                link = pemUrl + "/?P=DD&PID=" + projectID + "&DID=" + deliverableID + "&AID=" + activityID;
            }
            else
            {
                fileType = session.EntityNames.Values["Deliverable"];
                link = pemUrl + "/?P=DD&PID=" + projectID + "&DID=" + deliverableID;
            }

            // Placeholders: {0} version, {1} entity label, {2} object name, {4} the fixed word
            // Project, {5} project name, {6} today's long date, {7} link.
            string body =  "A new version ({0}) of the {1} {2} has been created." + Environment.NewLine 
                          + "Follow the link to view the {1}." + Environment.NewLine 
                          + Environment.NewLine 
                          + "{4}: {5}"+ Environment.NewLine 
                          + "{1}: {2}" + Environment.NewLine 
                          + "Version {0} ({6})" + Environment.NewLine 
                          + "Link: {7}" + Environment.NewLine 
                          + Environment.NewLine;

            String formattedBody = String.Format(body, versionNumber, fileType, objectName, fileType, type, projectName, DateTime.Now.ToLongDateString(), link);

            return formattedBody;
        }

        private static string GetEmailSubject(string projectName, string objectName, int versionNumber)
        {
            // E.g. object Plan, version 3 and project Alpha give "Plan, Version 3(<long date>) -
            // Alpha", with no space before the parenthesis.
            string subject = string.Format("{0}, Version {1}({2}) - {3}", objectName, versionNumber, DateTime.Now.ToLongDateString(), projectName);
            return subject;
        }

        /// <summary>
        /// Recipients are the team of the activity when ELVABEX_SYS_ActivityID is positive,
        /// otherwise of the deliverable. Any exception is swallowed and the text built so far is
        /// returned; an empty team yields an empty string because the Substring call then throws.
        /// </summary>
        private static string GetEmailTo()
        {
            string emailList = string.Empty;

            try
            {
                int projectID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
                int deliverableID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
                int activityID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
                string pemUrl = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
                
                bool isDelierable = true;
                int entityID = deliverableID;
                
                if (activityID > 0)
                {
                    isDelierable = false;
                    entityID = activityID;
                }

                ProjectIntegrationProxy proxy = ProjectIntegrationProxy.CreateProxy(pemUrl, ProjectIntegrationProxy.ServiceName);
				UserData[] teamMembers = proxy.GetProjectTeamMembers(projectID, entityID, isDelierable);

                foreach (UserData member in teamMembers)
                {
                    // Each address gets "; " appended, and trimming one character afterwards
                    // leaves a trailing semicolon, e.g. "a; b;".
                    emailList += member.EmailAddress + "; ";
                }

                // remove the trailing space
                emailList = emailList.Substring(0, emailList.Length - 1);
            }
            catch
            {
            }

            return emailList;
        }

        #endregion
    }
}
