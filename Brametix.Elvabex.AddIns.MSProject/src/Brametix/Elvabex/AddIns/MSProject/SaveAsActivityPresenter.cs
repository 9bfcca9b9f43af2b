/*
 * Backs the save-as-activity form by loading activity details from the project integration service
 * and uploading the active Project file's tasks against that activity. The constructor binds the
 * session to the application's active project. View must be assigned before GetFormData or Save is
 * called, because both read the form's URL and IDs. Save checks task owners, runs the before-save
 * macro, optionally marks the task completed, serializes the project, builds the task contract,
 * uploads it, and then runs the after-save macro.
 */
using System;
using System.Windows.Forms;
using Brametix.Elvabex.Contracts;
using MSDC=Microsoft.Office.Interop.MSProject;
using System.ServiceModel;
using Brametix.Elvabex.AddIns.MSProject.Properties;

namespace Brametix.Elvabex.AddIns.MSProject
{
    class SaveAsActivityPresenter
    {
        // Fields
        private MSProjectSession _session;
        private SaveAsActivityForm _view;

        // Methods
        internal SaveAsActivityPresenter()
        {
        }

        /// <summary>
        /// This overwrites the session's CurrentProject, so the session follows whichever project
        /// is active when the presenter is created.
        /// </summary>
        internal SaveAsActivityPresenter(MSProjectSession session)
        {
            // Store the MS Project project.
            session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;

            // Store the MSProjectSession.
            _session = session;
        }

        internal SaveAsActivityForm View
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

        internal ActivityData GetFormData()
        {
            ActivityData pData = null;
            ProjectIntegrationProxy proxy =
                ProjectIntegrationProxy.CreateProxy(_view._url, ProjectIntegrationProxy.ServiceName);

            // A new proxy is created on every call, and the activity is looked up by the form's
            // activity ID.
            pData = proxy.GetProjectActivity(_view._activityID);

            return pData;
        }

        /// <summary>
        /// Returns the service's upload result, or 0 when the owner check fails and the form is
        /// closed instead.
        /// </summary>
        internal int Save(string author, string comments,
            bool publish, int statusCode, string statusNotes)
        {
            int _result = 0;

            if (SaveToHelper.VerifyTaskOwners(_session, _view._url, _view._activityID, false))
            {
                // Run macros before upload / save.
                _session.RunMacro("ELVABEXBeforeSave");

                // Set the status of the task to completed
                if (statusCode == 1)
                {
                    // Status code 1 marks the task with the session's name for Completed before
                    // serialization, so the change is carried in the uploaded MSPDI data.
                    _view.SetThisProjectTaskStatus(
                        _session.EntityNames.Values["Completed"]);
                }

                // Convert the MSPDI XML stream to a byte array for submission.
                byte[] _MSPDIData = SaveToHelper.ProjectToByteArray(_session);

                // Convert them
                ProjectTaskData _projectTask = new ProjectTaskData();
                int projectUid =
                    CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
                // The ID is set before conversion so the converter receives it; when publish is
                // false, the uploaded contract carries only this ID.
                _projectTask.ID = projectUid;

                if (publish)
                {
                    _projectTask = TaskConverter.ConvertToDataContract(
                        _session, _projectTask);
                }
                else
                {
                    // Unpublished saves always send status 0 whatever the caller passed:
                    // statusCode 1 with publish false still sets the task status locally but
                    // uploads 0.
                    statusCode = 0;
                }

                // Make the web service call to upload the project
                ProjectIntegrationProxy _proxy =
                    ProjectIntegrationProxy.CreateProxy(_view._url, ProjectIntegrationProxy.ServiceName);
                _result = _proxy.UploadProjectTasks(_MSPDIData,
                    SaveToHelper.TempFileName,
                    _view._deliverableID,
                    _view._activityID,
                    author, comments, publish, statusCode, statusNotes,
                    _projectTask);

                // Run macros after upload / save.
                _session.RunMacro("ELVABEXAfterSave");
            }
            else
            {
                this._view.Close();
            }

            return _result;
        }
    }
}
