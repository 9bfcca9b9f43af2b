/*
 * Lets the user save the open Microsoft Project plan as a new version of a server-side activity.
 * The constructor binds the session to the active project and reads the stored deliverable ID,
 * activity ID and server values. On Load, the presenter fetches the activity data, which fills the
 * fields and decides whether saving is allowed; the status of the matching plan task is read at
 * the same point. Save and Save & Send both run SaveActivity. It checks the project ID still
 * matches, picks a status code and calls the presenter; on success it may email the plan, and on
 * failure it restores the task status captured at load.
 */
using System;
using System.Windows.Forms;
using Globals = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Globals;
using MSProject = Microsoft.Office.Interop.MSProject;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    public partial class SaveAsActivityForm : Form
    {
        private MSProjectSession _session = null;
        private SaveAsActivityPresenter _presenter = null;
        /// <summary>
        /// Status text of the plan task whose name matches the activity, captured on load. It is
        /// written back if a save fails, and stays null when no task matched or saving was not
        /// allowed, which makes that restore a no-op.
        /// </summary>
        private string _originalTaskStatus;

        /// <summary>
        /// Starts as the value read through CustomPropertyHelper and is overwritten with the
        /// server's DeliverableID once Load receives activity data.
        /// </summary>
        internal int _deliverableID;
        internal int _activityID;
        internal string _url;
        /// <summary>
        /// Status code sent on save when Mark as complete is unchecked; it stays 0 unless
        /// GetThisProjectTaskStatus finds the matching task.
        /// </summary>
        internal int _taskStatusCode;
        /// <summary>
        /// Null until Load gets data from the presenter; SaveActivity does nothing while it is
        /// null.
        /// </summary>
        internal Elvabex.Contracts.ActivityData _activityData = null;

        /// <summary>
        /// CurrentProject is set before anything else so that the later task scans in
        /// GetThisProjectTaskStatus and SetThisProjectTaskStatus work on the active project.
        /// </summary>
        internal SaveAsActivityForm( MSProjectSession session )
        {
            // Init platform specific info for handling Microsoft Project Editions
            session.CurrentProject = Globals.Application.ActiveProject;

            // Called first for Visual Studio required stuff
            InitializeComponent();
            // Store away base away
            _session = session;
            // Grab out custom file_properties used.
            _deliverableID = CustomPropertyHelper.GetIntegerCustomProperty( "ELVABEX_SYS_DeliverableID" );
            _activityID = CustomPropertyHelper.GetIntegerCustomProperty( "ELVABEX_SYS_ActivityID" );
            _url = CustomPropertyHelper.GetStringCustomProperty( "ELVABEX_SYS_Server" );

            _activityData = null;
        }

        /// <summary>
        /// Must be assigned before the form is shown, because Load and SaveActivity call the
        /// presenter without checking it.
        /// </summary>
        internal SaveAsActivityPresenter Presenter
        {
            get { return _presenter; }
            set { _presenter = value; }
        }

        /// <summary>
        /// Replaces the fixed captions with the session's entity display names; for example, the
        /// title is SaveProjectPlanAs formatted with the name stored under "Activity". Any
        /// exception here, including one from the presenter, shows an error box and closes the
        /// form.
        /// </summary>
        private void SaveAsActivityForm_Load( object sender, EventArgs e )
        {
            try
            {
                this.Text = string.Format( Properties.Resources.SaveProjectPlanAs, _session.EntityNames.Values["Activity"] );
                DeliverableLabel.Text = _session.EntityNames.Values["Deliverable"];
                ActivityLabel.Text = _session.EntityNames.Values["Activity"];
                ActivityDetailsGroupBox.Text = string.Format( Properties.Resources.SaveAsGroupBox, _session.EntityNames.Values["Activity"] );

                // Attempt to get the entity from the server
                _activityData = _presenter.GetFormData();

                // When no data comes back, the fields stay empty but the buttons stay enabled;
                // SaveActivity then returns at once.
                if (_activityData != null)
                {
                    //Display the task information
                    ProjectTextBox.Text = _activityData.ProjectName;
                    DeliverableTextBox.Text = _activityData.DeliverableName;
                    _deliverableID = _activityData.DeliverableID;
                    ActivityTextBox.Text = _activityData.Name;

                    // Display various input field
                    AuthorTextBox.Text = _activityData.RequestorUser.Name;
                    // The box starts checked only when publishing is the default and the user is
                    // allowed to publish.
                    PublishCheckBox.Checked = _activityData.PublishByDefault && _activityData.CanPublish;
                    NotesTextBox.Text = _activityData.StatusNotes.Trim();
                    // An activity that is already complete gets a locked, checked box, which
                    // SaveActivity reads as a re-upload and confirms with the user.
                    if ( _activityData.StatusCode == (int)CustomFieldHelper.WelvatorStatusCode.Complete )
                    {
                        MarkAsCompleteCheckBox.Checked = true;
                        MarkAsCompleteCheckBox.Enabled = false;
                    }

                    // Check if Outlook is installed
                    if ( !SaveToHelper.OutlookExists() )
                    {
                        // Outlook is NOT installed so hide the Save & Send button
                        SaveAndSendButton.Visible = false;
                    }

                    // Determine if this task has the proper file_properties
                    if( !SaveToHelper.VerifyCanSave( _session, _activityData ) )
                    {
                        // Disable the Save and SaveAndSend buttons
                        DisableSave();
                    }
                    else
                    {
                        // The task status is read only when saving is allowed; otherwise
                        // _originalTaskStatus and _taskStatusCode keep their defaults.
                        GetThisProjectTaskStatus();
                    }

                    // Determine if PublishCheckBox.Checked should be enabled (UserHasPermission)                   
                    if (_activityData.CanPublish)
                    {
                        PublishCheckBox.Enabled = true;   // user has publish permission
                    }
                    else
                    {
                        PublishCheckBox.Enabled = false;  // user does NOT have publish permission
                    }
                }
            }
            catch ( Exception ex )
            {
                string message = string.Format( Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"] );
                MessageBox.Show( ex.Message, message, MessageBoxButtons.OK, MessageBoxIcon.Stop );
                this.Close();
            }
        }

        /// <summary>
        /// Hands over to SaveToProjectPlanForm with a new presenter wired in both directions. This
        /// form is hidden while the other is shown modally, and it closes afterwards whatever the
        /// outcome.
        /// </summary>
        private void ChangeButton_Click( object sender, EventArgs e )
        {
            SaveToProjectPlanForm form = new SaveToProjectPlanForm( _session );
            SaveToProjectPlanPresenter presenter = new SaveToProjectPlanPresenter( _session );
            presenter.View = form;
            form.Presenter = presenter;

            this.Hide();
            form.ShowDialog( this );
            this.Close();
        }

        private void SaveButton_Click( object sender, EventArgs e )
        {
            SaveActivity( false );
        }

        private void SaveAndSendButton_Click( object sender, EventArgs e )
        {
            SaveActivity( true );
        }

        private void SaveActivity( bool sendEmail )
        {
            if ( _activityData == null )
            {
                return;
            }

            //  check if a different project has been opened by another user
            if ( _activityData.ProjectID != CustomPropertyHelper.GetIntegerCustomProperty( "ELVABEX_SYS_ProjectID" ) )
            {
                // The project ID from the server data no longer matches the one now stored on the
                // plan, so the save stops before the server is contacted.
                string message = string.Format( Properties.Resources.ProjectIDMismatchError, Environment.NewLine );
                string messageCaption = string.Format( Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"] );
                MessageBox.Show( message, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop );
                return;
            }

            try
            {
                bool doSave = true;
                // Defaults to the code read from the plan task; the checkbox below can replace it
                // with Complete.
                int statusCode = _taskStatusCode;
                // All buttons are locked while the server call runs. Refresh repaints the status
                // text and the wait cursor before the blocking call starts.
                EnableButtons( false );
                toolStripStatusLabel.Text = Properties.Resources.StatusBarContactingServer;
                Cursor = Cursors.WaitCursor;
                Refresh();

                // user wants to complete the task
                if ( MarkAsCompleteCheckBox.Checked == true )
                {
                    statusCode = (int)CustomFieldHelper.WelvatorStatusCode.Complete;

                    // A disabled box means Load found the activity already complete.
                    if ( !MarkAsCompleteCheckBox.Enabled )
                    {
                        // task is already completed, dispaly message
                        string message = "Document has been marked as " + _session.EntityNames.Values["Completed"] + ". Do you want to upload a new version?";
                        string Caption = "Save MS Project Plan as " + _session.EntityNames.Values["Activity"];
                        DialogResult result = MessageBox.Show(message, Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (result == DialogResult.Cancel)
                        {
                            // On Cancel nothing is saved; after a one-second pause the form closes
                            // with its buttons still disabled.
                            doSave = false;
                            // Prior to close of form, wiat for a second and 
                            // then put UI back in a know state.
                            System.Threading.Thread.Sleep( 1000 );
                            this.Close();
                        }
                    }
                }

                if ( doSave )
                {
                    // Save returns the ID of the new version.
                    int newVersionID = _presenter.Save( AuthorTextBox.Text, CommentsTextBox.Text.Trim(), PublishCheckBox.Checked, statusCode, NotesTextBox.Text.Trim() );
                    
                    // The buttons are re-enabled before the result is checked, so they are usable
                    // in both outcomes.
                    EnableButtons( true );
                    // An ID of zero or less counts as failure: the task status is restored from
                    // _originalTaskStatus, the status bar shows SaveFailed, and the form stays
                    // open so the user can retry.
                    if ( newVersionID > 0 )
                    {
                        toolStripStatusLabel.Text = Properties.Resources.SaveComplete;
                        Cursor = Cursors.Default;
                        Refresh();
                        // verify its OK to ask Outlook to send an email
                        if ( sendEmail == true )
                        {
                            // The email goes out only after a successful save and carries the new
                            // version ID.
                            SaveToHelper.SendPlanInEmail( _session, ProjectTextBox.Text, DeliverableTextBox.Text, newVersionID );
                        }

                        // Prior to close of form, wait for a second and then put UI back in a know state.
                        System.Threading.Thread.Sleep(1000);
                        this.Close();
                    }
                    else
                    {
                        // if the save fails, set the task status back to the original                      
                        SetThisProjectTaskStatus( _originalTaskStatus );

                        // an error occured with the save
                        toolStripStatusLabel.Text = Properties.Resources.SaveFailed;
                        Cursor = Cursors.Default;
                        Refresh();
                    }
                }
            }
            catch ( Exception ex )
            {
                // The caption is looked up for the current culture and then formatted with the
                // "Welvator" entity name.
                System.Globalization.CultureInfo Culture = System.Globalization.CultureInfo.CurrentCulture;
                string caption = Properties.Resources.ResourceManager.GetString("ErrorCaption", Culture );
                caption = string.Format( caption, _session.EntityNames.Values["Welvator"] );

                DialogResult result = MessageBox.Show( ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop );
                // After the error box is dismissed with OK, the buttons are re-enabled and the
                // status bar returns to ready, so the user can try again.
                if ( result == DialogResult.OK )
                {
                    // an error occured with the save
                    EnableButtons( true );
                    toolStripStatusLabel.Text = Properties.Resources.StatusBarReady;
                    Cursor = Cursors.Default;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Only the two save buttons are turned off; Change, Cancel and Help stay usable, unlike
        /// EnableButtons(false).
        /// </summary>
        private void DisableSave()
        {
            SaveButton.Enabled = false;
            SaveAndSendButton.Enabled = false;
        }

        /// <summary>
        /// Toggles all five buttons together around a server call.
        /// </summary>
        private void EnableButtons( bool enable )
        {
            ChangeButton.Enabled = enable;
            SaveButton.Enabled = enable;
            SaveAndSendButton.Enabled = enable;
            CancelXButton.Enabled = enable;
            HelpXButton.Enabled = enable;
        }

        /// <summary>
        /// Publish checkbox changed event.  Determines if hint page should be displayed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PublishCheckBox_Changed( object sender, EventArgs e )
        {
            // This handler also runs when Load checks the box, so the advisory label shows from
            // the start when publishing is the default.
            if ( PublishCheckBox.Checked )
            {
                PublishAdvisoryLabel.Visible = true;
            }
            else
            {
                PublishAdvisoryLabel.Visible = false;
            }
        }


        /// <summary>
        /// Scans the plan's tasks in order, skipping null entries, and stops at the first task
        /// whose name exactly equals the activity text box. If none matches, both status fields are
        /// left unchanged.
        /// </summary>
        private void GetThisProjectTaskStatus()
        {
            MSProject.Tasks theTasks = _session.CurrentProject.Tasks;
            foreach (MSProject.Task theTask in theTasks)
            {
                if ( theTask != null && theTask.GetField( MSProject.PjField.pjTaskName ).ToString() == ActivityTextBox.Text )
                {
                    _originalTaskStatus = CustomFieldHelper.GetTaskStatus( _session, theTask );
                    _taskStatusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData( _session, theTask );
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same first-exact-name match as GetThisProjectTaskStatus; a null or empty status
        /// leaves the plan untouched.
        /// </summary>
        internal void SetThisProjectTaskStatus( string status )
        {
            if ( !String.IsNullOrEmpty( status ) )
            {
                MSProject.Tasks theTasks = _session.CurrentProject.Tasks;
                foreach ( MSProject.Task theTask in theTasks )
                {
                    if ( theTask != null && theTask.GetField( MSProject.PjField.pjTaskName ).ToString() == ActivityTextBox.Text )
                    {
                        CustomFieldHelper.SetTaskStatus( _session, theTask, status );
                        break;
                    }
                }
            }
        }

        private void HelpXButton_Click( object sender, EventArgs e )
        {
            // Opens topic ID "2" of the compiled help file, with HelpXButton as the parent
            // control.
            Help.ShowHelp(HelpXButton, "WelvatorMSProjectAddin.chm", HelpNavigator.TopicId, "2");
        }

    } // end class SaveAsActivityForm
} // end Brametix.Welvator.MSOfficeIntegration.MSProjectCore
