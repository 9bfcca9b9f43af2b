/*
 * Presenter between the deliverable form and the project integration web service, reading the URL
 * and deliverable ID from the view. GetFormData fetches one deliverable for display. Save checks
 * task owners and runs the before-save macro. It then optionally converts tasks into a header,
 * lets the user cancel on a date warning, serializes the project, uploads it and runs the
 * after-save macro. View must be assigned before either method is called.
 */
using Brametix.Elvabex.Contracts;
using System.Security.Principal;
using System.Windows.Forms;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// This class is used to separate the business logic of the form from the UI.
    /// </summary>
    internal class SaveAsDeliverablePresenter
    {
        #region Private Fields
        private MSProjectSession _session;
        private SaveAsDeliverableForm _view;
        #endregion
        #region Constructor
        /// <summary>
        /// Default constructor used for unit testing without Microsoft Project running
        /// </summary>
        internal SaveAsDeliverablePresenter()
        {
        }

        internal SaveAsDeliverablePresenter(MSProjectSession session)
        {
            // The active project is bound to the session here, so later conversion and
            // serialization work on the project open at construction time.
            session.CurrentProject = Globals.Application.ActiveProject;
            _session = session;
        }
        #endregion

        #region Internal Properties
        /// <summary>
        /// SaveAsDeliverableForm 
        /// SaveAsDeliverablePresenter View setter
        /// </summary>
        internal SaveAsDeliverableForm View
        {
            get { return _view; }
            set { _view = value; }
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Get the data from the Web-Service.
        /// </summary>
        /// <returns></returns>
        internal DeliverableData GetFormData()
        {
            DeliverableData myDeliverable = null;
            ProjectIntegrationWebClient myWebService;

            // A new client is built on each call; the result is whatever the service returns for
            // the view's deliverable ID.
            myWebService = new ProjectIntegrationWebClient(_view._url);

            myDeliverable = myWebService.GetProjectDeliverable(_view._deliverableID);
            
            return myDeliverable;
        }
        
        /// <summary>
        /// Returns the upload ID, 0 when the owner check fails (the form is closed), or -1 with
        /// saveCancelled set when the user declines the date warning.
        /// </summary>
        internal int Save(string author, string comments, bool publish, int statusCode, string statusNotes, out bool saveCancelled)
        {
            saveCancelled = false;
            int id = 0;

            // Everything below is gated on this check.
            if (SaveToHelper.VerifyTaskOwners(_session, _view._url, _view._deliverableID, true))
            {
                _session.RunMacro("ELVABEXBeforeSave");

                // The completed status code marks the project task as completed before the file is
                // serialized, so the uploaded plan holds that status.
                if (statusCode == (int)CTMS_DELIVERABLE_STATUS.cdsCompleted)
                {
                    _view.SetThisProjectTaskStatus(_session.EntityNames.Values["Completed"]);
                }

                ProjectTaskData deliverableHeaderData = new ProjectTaskData();

                // The header ID is read from the ELVABEX_SYS_ProjectID custom property before any
                // conversion.
                int projectId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");

                deliverableHeaderData.ID = projectId;

                // Without publishing, the header carries only the project ID and the status code
                // is reset; for example publish false with the completed code still marks the task
                // completed above but uploads status 0.
                if (publish)
                {
                    deliverableHeaderData = TaskConverter.ConvertToDataContract(_session, deliverableHeaderData);
                }
                else
                {
                    statusCode = 0;
                }

                // Answering No stops before serialization, so nothing is uploaded and the
                // after-save macro does not run, though the before-save macro already has.
                if (deliverableHeaderData.ShowInvalidDateWarning)
                {
                    string dateWarningCaption = string.Format(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);

                    if (System.Windows.Forms.MessageBox.Show(string.Format(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.InvalidDatesPrompt, _session.EntityNames.Values["Welvator"]), dateWarningCaption, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        saveCancelled = true;
                        
                        return -1;
                    }
                }

                // Serialization comes after the macro and status change so the uploaded bytes
                // include them.
                byte[] fileBytes = SaveToHelper.ProjectToByteArray(_session);

                ProjectIntegrationWebClient myWebService = new ProjectIntegrationWebClient(_view._url);

                id = myWebService.UploadProjectTasks(fileBytes, SaveToHelper.TempFileName, _view._deliverableID, 0, author, comments, publish, statusCode, statusNotes, deliverableHeaderData);

                // Runs only after the upload call returns.
                _session.RunMacro("ELVABEXAfterSave");
            }
            else
            {
                _view.Close();
            }

            return id;
        }
        #endregion
    }
}
