/*
 * Connects the save-as-activity form to the open project session and a project integration web
 * client. The constructor binds the session to the application's active project. The View property
 * must be set before GetFormData or Save, since both read the form's URL and activity ID. Save
 * checks task owners, runs before and after macros around packing and uploading the project, and
 * returns the revision ID from the upload.
 */
using Brametix.Elvabex.Contracts;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    internal class SaveAsActivityPresenter
    {
        #region Private Members

        private MSProjectSession _session;
        private SaveAsActivityForm _view;

        #endregion
        
        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        internal SaveAsActivityPresenter()
        {
        }

        /// <summary>
        /// Constructor with session.
        /// </summary>
        /// <param name="session">Project session.</param>
        internal SaveAsActivityPresenter(MSProjectSession session)
        {
            // The session is pointed at the active project before being stored, so later
            // serialization and macros act on the project that was open at construction time.
            session.CurrentProject = Globals.Application.ActiveProject;

            _session = session;
        }

        #endregion

        #region Properties

        internal SaveAsActivityForm View
        {
            get { return _view; }
            set { _view = value; }
        }

        #endregion

        #region Business Logic
        
        /// <summary>
        /// Returns the activity specified in the view.
        /// </summary>
        internal ActivityData GetFormData()
        {
            ActivityData currentActivity = null;

            ProjectIntegrationWebClient wrapper = new ProjectIntegrationWebClient(_view._url);
            currentActivity = wrapper.GetProjectActivity(_view._activityID);

            return currentActivity;
        }

        internal int Save(string author, string comments, bool publish, int statusCode, string statusNotes)
        {
            int revisionID = 0;

            // When the owner check fails, nothing is uploaded and the form is closed, so Save
            // returns 0.
            if (SaveToHelper.VerifyTaskOwners(_session, _view._url, _view._activityID, false))
            {
                _session.RunMacro("ELVABEXBeforeSave");

                if (statusCode == (int)CustomFieldHelper.WelvatorStatusCode.Complete)
                {
                    // The task status is set to the entity name mapped to "Completed" before the
                    // project is serialized, so the change is included in the uploaded bytes.
                    _view.SetThisProjectTaskStatus(_session.EntityNames.Values["Completed"]);
                }
                
                byte[] projectByteArray = SaveToHelper.ProjectToByteArray(_session);

                ProjectTaskData projectTask = new ProjectTaskData();
                
                int projectId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
                
                projectTask.ID = projectId;

                if (publish)
                {
                    projectTask = TaskConverter.ConvertToDataContract(_session, projectTask);
                }
                else
                {
                    // Without publishing, the task contract keeps only its ID and the status code
                    // sent to the server is reset to 0.
                    statusCode = 0;
                }

                ProjectIntegrationWebClient wrapper = new ProjectIntegrationWebClient(_view._url);

                revisionID = wrapper.UploadProjectTasks(projectByteArray, SaveToHelper.TempFileName,
                    _view._deliverableID, _view._activityID, author, comments, publish, statusCode, statusNotes, projectTask);

                _session.RunMacro("ELVABEXAfterSave");
            }
            else
            {
                _view.Close();
            }

            return revisionID;
        }

        #endregion
    }
}
