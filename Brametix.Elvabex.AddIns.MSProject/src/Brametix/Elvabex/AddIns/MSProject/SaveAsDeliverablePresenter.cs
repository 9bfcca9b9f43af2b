/*
 * Backs the save-as-deliverable form with the same load and upload flow as the activity presenter,
 * keyed by the deliverable ID. The owner check is called with true instead of false, and the
 * upload passes 0 for the activity ID. Before serializing, Save reads the contract's invalid-date
 * flag and lets the user cancel. Save reports that choice through its out parameter.
 */
using System;
using System.Windows.Forms;
using Brametix.Elvabex.Contracts;
using MSDC=Microsoft.Office.Interop.MSProject;
using System.ServiceModel;
using Brametix.Elvabex.AddIns.MSProject.Properties;

namespace Brametix.Elvabex.AddIns.MSProject
{
    class SaveAsDeliverablePresenter
    {
        // Fields
        private MSProjectSession _session;
        private SaveAsDeliverableForm _view;

        // Methods
        internal SaveAsDeliverablePresenter()
        {
        }

        /// <summary>
        /// Replaces the session's CurrentProject with the application's active project; View must
        /// still be set before any other member is used.
        /// </summary>
        internal SaveAsDeliverablePresenter(MSProjectSession session)
        {
            // Store the MS Project project.
            session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;

            // Store the MSProjectSession.
            _session = session;
        }

        internal SaveAsDeliverableForm View
        {
            get
            {
                return _view;
            }
            set
            {
                _view = value;
            }
        }

        internal DeliverableData GetFormData()
        {
            DeliverableData pData = null;
            ProjectIntegrationProxy proxy =
                ProjectIntegrationProxy.CreateProxy(_view._url, ProjectIntegrationProxy.ServiceName);

            // A fresh proxy is built per call, and the deliverable is fetched by the form's
            // deliverable ID.
            pData = proxy.GetProjectDeliverable(_view._deliverableID);

            return pData;
        }

        /// <summary>
        /// Returns -1 with saveCancelled true if the user declines the invalid-date prompt, 0 with
        /// saveCancelled false if the owner check fails, and otherwise the service result.
        /// </summary>
        internal int Save(string author, string comments,
            bool publish, int statusCode, string statusNotes, out bool saveCancelled)
        {
            saveCancelled = false;
            int _result = 0;

            if (SaveToHelper.VerifyTaskOwners(_session, _view._url, _view._deliverableID, true))
            {
                // Run macros before upload / save.
                _session.RunMacro("ELVABEXBeforeSave");

                // Set the status of the task to completed
                if (statusCode == 1)
                {
                    _view.SetThisProjectTaskStatus(
                        _session.EntityNames.Values["Completed"]);
                }

                // Convert them
                ProjectTaskData _projectTask = new ProjectTaskData();
                int projectUid =
                    CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
                _projectTask.ID = projectUid;

                if (publish)
                {
                    _projectTask = TaskConverter.ConvertToDataContract(
                        _session, _projectTask);
                }
                else
                {
                    statusCode = 0;
                }

                // Check for invalid dates before converting.
                // Notify user that dates will be ignored if they exist.
                if (_projectTask.ShowInvalidDateWarning)
                {
                    // The caption and the prompt are both formatted with the session's name for
                    // "Welvator".
                    string _captionText = string.Format(Resources.ErrorCaption,
                        _session.EntityNames.Values["Welvator"]);

                    string _messageText = string.Format(
                        Resources.InvalidDatesPrompt,
                        _session.EntityNames.Values["Welvator"]);

                    if (MessageBox.Show(_messageText, _captionText,
                                MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        saveCancelled = true;
                        return -1;
                    }
                }
                            
                // Convert the MSPDI XML stream to a byte array for submission.
                byte[] _MSPDIData = SaveToHelper.ProjectToByteArray(_session);

                // Make the web service call to upload the project
                ProjectIntegrationProxy _proxy =
                    ProjectIntegrationProxy.CreateProxy(_view._url, ProjectIntegrationProxy.ServiceName);
                // Passing 0 as the activity ID ties this upload to the deliverable alone.
                _result = _proxy.UploadProjectTasks(_MSPDIData,
                    SaveToHelper.TempFileName,
                    _view._deliverableID,
                    0,
                    author, comments, publish, statusCode, statusNotes,
                    _projectTask);

                // Run macros after upload / save.
                _session.RunMacro("ELVABEXAfterSave");
            }
            else
            {
                // Failing the owner check closes the form and returns 0 without running either
                // macro.
                this._view.Close();
            }

            return _result;
        }
    }
}
