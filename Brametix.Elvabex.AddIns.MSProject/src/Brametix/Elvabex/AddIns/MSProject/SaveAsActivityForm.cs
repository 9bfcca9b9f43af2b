namespace Brametix.Elvabex.AddIns.MSProject
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    /// <summary>
    /// Hosts the Save as Activity form.
    /// </summary>
    public partial class SaveAsActivityForm : Form
    {
        /// <summary>
        /// Member variable to store MSProject session object.
        /// </summary>
        private MSProjectSession _session;

        /// <summary>
        /// Member variable to store this form's presenter object.
        /// </summary>
        private SaveAsActivityPresenter _presenter;

        /// <summary>
        /// Member variable to store the task status.
        /// </summary>
        private string _originalTaskStatus;

        /// <summary>
        /// Member variable to store TaskStatusCode
        /// </summary>
        internal int _taskStatusCode;

        /// <summary>
        /// Member variable to store DeliverableID
        /// </summary>
        internal int _deliverableID;

        /// <summary>
        /// Member variable to store ActivityID
        /// </summary>
        internal int _activityID;

        /// <summary>
        /// Member variable to store URL
        /// </summary>
        internal string _url;

        /// <summary>
        /// Member variable to store ActivityData object
        /// </summary>
        internal Contracts.ActivityData _activityData;

        /// <summary>
        /// Initializes a new instance of the SaveAsActivityForm class.
        /// </summary>
        /// <param name="session">MSProjectSession.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Argument will not be null - AddIn.CloseAndReleaseProject ensures this.")]
        internal SaveAsActivityForm(MSProjectSession session)
        {
            // This must run first. GetThisProjectTaskStatus and SetThisProjectTaskStatus read the
            // tasks of session.CurrentProject, so it has to point at the plan that is open now.
            session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;

            this.InitializeComponent();
            _session = session;
            _deliverableID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
            _activityID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
            _url = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
            _activityData = null;
        }

        /// <summary>
        /// Gets or sets the presenter object for this form.
        /// </summary>
        internal SaveAsActivityPresenter Presenter
        {
            get
            {
                return _presenter;
            }

            set
            {
                _presenter = value;
            }
        }

        /// <summary>
        /// Initializes the SaveAsActivityForm form.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments object.</param>
        private void SaveAsActivityForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = string.Format(Properties.Resources.SaveProjectPlanAs, this._session.EntityNames.Values["Activity"]);
                this.DeliverableLabel.Text = this._session.EntityNames.Values["Deliverable"];
                this.ActivityLabel.Text = this._session.EntityNames.Values["Activity"];
                this.ActivityDetailsGroupBox.Text = string.Format(Properties.Resources.SaveAsGroupBox, this._session.EntityNames.Values["Activity"]);

                this._activityData = this._presenter.GetFormData();
                // When the presenter returns no data, the fields stay empty and the buttons keep
                // their designer state.
                if (this._activityData != null)
                {
                    this.ProjectTextBox.Text = this._activityData.ProjectName;
                    this.DeliverableTextBox.Text = this._activityData.DeliverableName;
                    // The deliverable ID from the server replaces the one read from the custom
                    // property in the constructor.
                    this._deliverableID = this._activityData.DeliverableID;
                    this.ActivityTextBox.Text = this._activityData.Name;
                    this.AuthorTextBox.Text = this._activityData.RequestorUser.Name;
                    // The box starts checked only when publishing is the default and also
                    // permitted. Further down it is enabled only when permitted, so it can never
                    // be on without CanPublish.
                    this.PublishCheckBox.Checked = this._activityData.PublishByDefault && this._activityData.CanPublish;
                    this.NotesTextBox.Text = this._activityData.StatusNotes.Trim();
                    
                    // A status code of 1 means the activity is already complete. The disabled
                    // state set here is also a flag: SaveActivity reads it to decide whether to
                    // ask before uploading over a completed document.
                    if (this._activityData.StatusCode == 1)
                    {
                        this.MarkAsCompleteCheckBox.Checked = true;
                        this.MarkAsCompleteCheckBox.Enabled = false;
                    }
                    
                    // Hide the 'Save and Send' button if Outlook is not installed.
                    if (!SaveToHelper.OutlookExists())
                    {
                        this.SaveAndSendButton.Visible = false;
                    }

                    if (!SaveToHelper.VerifyCanSave(this._session, this._activityData))
                    {
                        this.DisableSave();
                    }
                    else
                    {
                        // The original task status is only captured when saving is allowed.
                        // Otherwise _originalTaskStatus stays null and no restore is attempted.
                        GetThisProjectTaskStatus();
                    }

                    if (this._activityData.CanPublish)
                    {
                        this.PublishCheckBox.Enabled = true;
                    }
                    else
                    {
                        this.PublishCheckBox.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading shows the error and closes the dialog, so a
                // half-filled form is never left open.
                string error = string.Format(Properties.Resources.ErrorCaption, this._session.EntityNames.Values["Welvator"]);

                MessageBox.Show(ex.Message, error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Save to Activity Change Button Click event handler.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments object.</param>
        private void ChangeButton_Click(object sender, EventArgs e)
        {
            // Open the 'Save to Deliverable' select screen
            SaveToProjectPlanForm form = new SaveToProjectPlanForm(this._session);
            SaveToProjectPlanPresenter presenter = new SaveToProjectPlanPresenter(this._session);
            presenter.View = form;
            form.Presenter = presenter;
            // This form is hidden rather than closed while the selection dialog runs, because it
            // is that dialog's owner. It closes afterwards whatever the user chose.
            this.Hide();
            form.ShowDialog(this);
            this.Close();
        }

        /// <summary>
        /// Save button click event handler.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments object.</param>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            this.SaveActivity(false);
        }

        /// <summary>
        /// Save and Send button click event handler.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments object.</param>
        private void SaveAndSendButton_Click(object sender, EventArgs e)
        {
            this.SaveActivity(true);
        }

        /// <summary>
        /// Saves the Activity back to Welvator, and optionally sends an email notification with the new document.
        /// </summary>
        /// <param name="sendEmail">Send an email with the saved file.</param>
        private void SaveActivity(bool sendEmail)
        {
            // Guard against saving to the wrong Project.  This can happen if the user loads an Activity, then changes the
            // custom properties to point to another Project or server and clicks 'Save' or 'Save and Send' afterwards.
            if (this._activityData == null)
            {
                return;
            }

            if (this._activityData.ProjectID != CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID"))
            {
                // Environment.NewLine is passed as a format argument so the resource text can
                // contain line breaks.
                string msg = string.Format(
                    Properties.Resources.ProjectIDMismatchError,
                    Environment.NewLine);
                string error = string.Format(Properties.Resources.ErrorCaption, this._session.EntityNames.Values["Welvator"]);

                MessageBox.Show(msg, error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                bool allowSave = true;
                int statusCode = _taskStatusCode;
                this.EnableButtons(false);
                this.toolStripStatusLabel.Text = Properties.Resources.StatusBarContactingServer;
                this.Cursor = Cursors.WaitCursor;
                // The save runs on the UI thread and blocks message processing, so the form is
                // repainted now to show the disabled buttons and the status text before the call.
                this.Refresh();

                if (this.MarkAsCompleteCheckBox.Checked)
                {
                    // Only a checked box forces code 1. Otherwise the code keeps what
                    // GetThisProjectTaskStatus read, or 0 when no task matched or that method was
                    // not called.
                    statusCode = 1;

                    //// If the Mark As Complete checkbox is disabled, that means the Task Status was already complete.
                    //// So in this case prompt the user to indicate that publishing a deliverable will overwrite an already complete
                    //// document.
                    if (!this.MarkAsCompleteCheckBox.Enabled)
                    {
                        string welvatorCaption = "Document has been marked as " + this._session.EntityNames.Values["Completed"] + ". Do you want to upload a new version?";
                        string wsCaption = "Save MS Project Plan as " + this._session.EntityNames.Values["Activity"];
                        DialogResult ds = MessageBox.Show(welvatorCaption, wsCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (ds == DialogResult.Cancel)
                        {
                            // On cancel the buttons stay disabled because the dialog closes.
                            allowSave = false;
                            System.Threading.Thread.Sleep(1000); // so user can see the save status messages
                            this.Close();
                        }
                    }
                }

                if (allowSave)
                {
                    // Comments and notes are trimmed before saving, but the author text is passed
                    // as typed.
                    int newActivityVersionID = this._presenter.Save(this.AuthorTextBox.Text, this.CommentsTextBox.Text.Trim(), this.PublishCheckBox.Checked, statusCode, this.NotesTextBox.Text.Trim());
                    this.EnableButtons(true);
                    // A positive version ID means the save succeeded. Any other value is treated
                    // as a failure.
                    if (newActivityVersionID > 0)
                    {
                        this.toolStripStatusLabel.Text = Properties.Resources.SaveComplete;
                        this.Cursor = Cursors.Default;
                        this.Refresh();
                        if (sendEmail)
                        {
                            // The e-mail is sent only after a successful save, and it refers to
                            // the version the server just created.
                            SaveToHelper.SendPlanInEmail(_session, this.ProjectTextBox.Text, this.DeliverableTextBox.Text, newActivityVersionID);
                        }

                        System.Threading.Thread.Sleep(1000); // so user can see the save status messages
                        this.Close();
                    }
                    else
                    {
                        // On failure, the task's status field is put back to the value read at
                        // load. Nothing is written when no value was captured there.
                        SetThisProjectTaskStatus(_originalTaskStatus);
                        this.toolStripStatusLabel.Text = Properties.Resources.SaveFailed;
                        this.Cursor = Cursors.Default;
                        this.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
                string error = Properties.Resources.ResourceManager.GetString("ErrorCaption", ci);
                error = string.Format(error, this._session.EntityNames.Values["Welvator"]);

                DialogResult errorDialog = MessageBox.Show(ex.Message, error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // A message box with only an OK button returns OK however it is closed, so the
                // buttons, status text and cursor are always restored here.
                if (errorDialog == DialogResult.OK)
                {
                    this.EnableButtons(true);
                    this.toolStripStatusLabel.Text = Properties.Resources.StatusBarReady;
                    this.Cursor = Cursors.Default;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Disables the Save button.
        /// </summary>
        private void DisableSave()
        {
            // Change stays enabled, so the user can still pick another target when saving here is
            // not allowed.
            this.SaveButton.Enabled = false;
            this.SaveAndSendButton.Enabled = false;
        }

        /// <summary>
        /// Enables or disables the form buttons.
        /// </summary>
        /// <param name="enable">Enables form buttons.</param>
        private void EnableButtons(bool enable)
        {
            this.ChangeButton.Enabled = enable;
            this.SaveButton.Enabled = enable;
            this.SaveAndSendButton.Enabled = enable;
            // Cancel is disabled too, so the dialog cannot be dismissed while a save is in
            // progress.
            this.CancelXButton.Enabled = enable;
            this.HelpXButton.Enabled = enable;
        }

        /// <summary>
        /// Handler for when the user changes the Publish check box.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments object.</param>
        private void PublishCheckBox_Changed(object sender, EventArgs e)
        {
            // This also runs during Load when the Publish box is checked there, so the advisory
            // label starts out matching the box.
            if (this.PublishCheckBox.Checked)
            {
                this.PublishAdvisoryLabel.Visible = true;
            }
            else
            {
                this.PublishAdvisoryLabel.Visible = false;
            }
        }

        /// <summary>
        /// Gets the Task Status of the given Task..
        /// </summary>
        private void GetThisProjectTaskStatus()
        {
            Microsoft.Office.Interop.MSProject.Tasks tasks = this._session.CurrentProject.Tasks;

            foreach (Microsoft.Office.Interop.MSProject.Task task in tasks)
            {
                // Blank rows in a Project task list come back as null tasks. The task is matched
                // by an exact name comparison with the activity name, and the first match wins.
                if (task != null && task.GetField(Microsoft.Office.Interop.MSProject.PjField.pjTaskName).ToString() == this.ActivityTextBox.Text)
                {
                    _originalTaskStatus = CustomFieldHelper.GetTaskStatus(this._session, task); 
                    _taskStatusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(this._session, task);
                    break;
                }
            }
        }

        /// <summary>
        /// Sets the value of the Task Status for the given task.
        /// </summary>
        /// <param name="status">Status to set file to.</param>
        internal void SetThisProjectTaskStatus(string status)
        {
            // A null or empty status means nothing was captured at load, so the plan is left
            // unchanged.
            if (!string.IsNullOrEmpty(status))
            {
                Microsoft.Office.Interop.MSProject.Tasks tasks = this._session.CurrentProject.Tasks;

                foreach (Microsoft.Office.Interop.MSProject.Task task in tasks)
                {
                    if (task != null && task.GetField(Microsoft.Office.Interop.MSProject.PjField.pjTaskName).ToString() == this.ActivityTextBox.Text)
                    {
                        CustomFieldHelper.SetTaskStatus(this._session, task, status);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handler for when the user clicks the Help button.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments object.</param>
        private void HelpXButton_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this.HelpXButton, "WelvatorMSProjectAddin.chm", HelpNavigator.TopicId, "2");
        }
    }
}
