/*
 * Shows a dialog that saves the active Microsoft Project plan as a new version of a server
 * deliverable. The constructor reads IDs from the plan's custom properties. Load fills the fields
 * from the presenter's data and enables or disables controls to match. A Save click validates the
 * project ID and passes the entered author, comments, publish flag, status code and notes to the
 * presenter. If the save fails, the dialog restores the deliverable task's status that was read at
 * load. The Presenter property must be set before the form is shown, because Load calls it
 * straight away.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Office.Interop.MSProject;
using Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties;
using Resources = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources;
using Brametix.Elvabex.Contracts;
using Task = Microsoft.Office.Interop.MSProject.Task;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    public class SaveAsDeliverableForm : Form
    {
        private IContainer components = null;

        internal int _deliverableID;
        internal string _url;
        /// <summary>
        /// Holds the status code of the matching deliverable task. GetThisProjectTaskStatus fills
        /// it. It stays 0 if no task matches or if saving was not allowed at load. SaveDeliverable
        /// sends it unless the complete box is ticked.
        /// </summary>
        internal int _taskStatusCode;
        /// <summary>
        /// Stays null until Load runs and also whenever the presenter returns no data. In either
        /// case the save buttons are disabled, because SaveDeliverable reads it without a null
        /// check.
        /// </summary>
        internal DeliverableData _deliverableData;

        // Don't change the status of the selected task if we cancel.
        private string _originalTaskStatus;

        #region Form Controls, etc.
        private Label AdvisoryLabel;
        private GroupBox SaveToGroupBox;
        private GroupBox VersionDetailsGroupBox;
        private GroupBox DeliverableDetailsGroupBox;
        private Button CancelXButton;
        private Button SaveAndSendButton;
        private Button SaveButton;
        private TextBox DeliverableTextBox;
        private TextBox ProjectTextBox;
        private Label DeliverableLabel;
        private Label ProjectLabel;
        private Button ChangeButton;
        private Label CommentsLabel;
        private Label PublishLabel;
        private Label AuthorLabel;
        private CheckBox PublishCheckBox;
        private TextBox AuthorTextBox;
        private TextBox CommentsTextBox;
        private Label MarkAsCompleteLabel;
        private TextBox NotesTextBox;
        private Label NotesLabel;
        private CheckBox MarkAsCompleteCheckBox;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel;
        private Button HelpXButton;
        private Label PublishAdvisoryLabel;
        #endregion
        private MSProjectSession _session;
        private SaveAsDeliverablePresenter _presenter;

        /// <summary>
        /// Points the session at the currently active plan before anything else, so that later task
        /// scans and custom property reads all use the plan open now. The presenter is not created
        /// here, so the caller must assign Presenter before showing the form.
        /// </summary>
        internal SaveAsDeliverableForm(MSProjectSession session)
        {
            InitializeComponent();
            // Update the project for the current session
            session.CurrentProject = Globals.Application.ActiveProject;
            _session = session;
            _deliverableID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
            _url = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_Server");
            _deliverableData = null;
        }

        internal SaveAsDeliverablePresenter Presenter
        {
            get { return _presenter; }
            set { _presenter = value; }
        }

        /// <summary>
        /// Any exception raised while filling the form is shown in a message box, and then the
        /// dialog closes.
        /// </summary>
        private void SaveAsDeliverableForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = string.Format(Resources.SaveProjectPlanAs, _session.EntityNames.Values["Deliverable"]);
                DeliverableLabel.Text = _session.EntityNames.Values["Deliverable"];
                DeliverableDetailsGroupBox.Text = string.Format(Resources.SaveAsGroupBox, _session.EntityNames.Values["Deliverable"]);

                _deliverableData = _presenter.GetFormData();

                if (null != _deliverableData)
                {
                    ProjectTextBox.Text = _deliverableData.ProjectName;
                    DeliverableTextBox.Text = _deliverableData.Name;
                    AuthorTextBox.Text = _deliverableData.RequestorUser.Name;

                    // The box is ticked only when publishing is both the default and permitted.
                    // For example, PublishByDefault true with CanPublish false leaves it unticked.
                    Boolean validToPublish = (_deliverableData.PublishByDefault && _deliverableData.CanPublish);
                    
                    //Force off if they are not allowed to publish
                    PublishCheckBox.Checked = validToPublish;
                    
                    NotesTextBox.Text = _deliverableData.StatusNotes.Trim();
                    // This amounts to: disable when WorkflowID is nonzero, or when it is zero and
                    // the status is "not applicable". A zero WorkflowID with any other status
                    // leaves the box enabled.
                    if (_deliverableData.WorkflowID != 0 || 
                        (_deliverableData.WorkflowID == 0 && _deliverableData.WorkflowStatus == (int)CTMS_WorkflowStatus.cwfNotApplicable))
                    {
                        //You can comply but you cannot make compliant once it's been made compliant
                        MarkAsCompleteCheckBox.Enabled = false;
                    }
                    // A completed deliverable is shown ticked and locked. SaveDeliverable reads
                    // checked-plus-disabled as already completed and asks before uploading.
                    if (_deliverableData.StatusCode == (int)CTMS_DELIVERABLE_STATUS.cdsCompleted)
                    {
                        MarkAsCompleteCheckBox.Checked = true;
                        MarkAsCompleteCheckBox.Enabled = false;
                    }

                    if (!SaveToHelper.OutlookExists())
                    {
                        SaveAndSendButton.Visible = false;
                    }
                    // The task status is only captured when saving is allowed. Otherwise
                    // _originalTaskStatus stays null and a later restore does nothing.
                    if (!SaveToHelper.VerifyCanSave(_session, _deliverableData))
                    {
                        DisableSave();
                    }
                    else
                    {
                        GetThisProjectTaskStatus();
                    }
                    if (_deliverableData.CanPublish)
                    {
                        PublishCheckBox.Enabled = true;
                    }
                    else
                    {
                        PublishCheckBox.Enabled = false;
                    }
                }
                else
                {
                    // Without data only the save buttons are disabled, so Change, Cancel and Help
                    // still work.
                    DisableSave();
                }
            }
            catch (Exception ex)
            {
                string caption = string.Format(Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Hides this dialog and opens the alternative save dialog modally, owned by this form.
        /// This form then closes whatever the user did there.
        /// </summary>
        private void ChangeButton_Click(object sender, EventArgs e)
        {
            SaveToProjectPlanForm changeForm = new SaveToProjectPlanForm(_session);
            SaveToProjectPlanPresenter presenter = new SaveToProjectPlanPresenter(_session);
            presenter.View = changeForm;
            changeForm.Presenter = presenter;
            this.Hide();
            changeForm.ShowDialog(this);
            Close();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveDeliverable(false);
        }

        private void SaveAndSendButton_Click(object sender, EventArgs e)
        {
            SaveDeliverable(true);
        }

        private void SaveDeliverable(bool sendEmail)
        {
            // Compares the deliverable's project with the ELVABEX_SYS_ProjectID property of the
            // current plan. On a mismatch it returns before any buttons are disabled or the status
            // text changes.
            if (_deliverableData.ProjectID != CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID"))
            {
                string wrongCheckoutMessage = string.Format(Resources.ProjectIDMismatchError, Environment.NewLine);
                string caption = string.Format(Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                MessageBox.Show(wrongCheckoutMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Store this information and upload the plan.
            try
            {
                bool bContinue = true;
                // Defaults to the status code read from the matching task at load.
                int statusCode = _taskStatusCode;
                
                EnableButtons(false);
                toolStripStatusLabel.Text = Resources.StatusBarContactingServer;
                this.Cursor = Cursors.WaitCursor;
                // Refresh repaints the disabled buttons and status text now, because the presenter
                // call that follows blocks the UI thread.
                this.Refresh();
                
                if (MarkAsCompleteCheckBox.Checked)
                {
                    statusCode = (int)CTMS_DELIVERABLE_STATUS.cdsCompleted;
                    // Checked and disabled can only come from Load finding the deliverable already
                    // completed, since a disabled box cannot be ticked by the user.
                    if (!MarkAsCompleteCheckBox.Enabled)
                    {
                        string message = "Document has been marked as " + _session.EntityNames.Values["Completed"] + ". Do you want to upload a new version?";
                        string title = "Save MS Project Plan as " + _session.EntityNames.Values["Deliverable"];
                        DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        // On cancel the dialog closes with its buttons still disabled and nothing
                        // saved.
                        if (result == DialogResult.Cancel)
                        {
                            bContinue = false;
                            System.Threading.Thread.Sleep(1000);
                            Close();
                        }
                    }
                }

                if (bContinue)
                {
                    bool saveCancelled;
                    // A positive return is the new file ID and means success. Zero or less is a
                    // failure, and saveCancelled tells a cancelled save from a failed one for the
                    // status text.
                    int filenameID = _presenter.Save(AuthorTextBox.Text, CommentsTextBox.Text.Trim(), 
                        PublishCheckBox.Checked, statusCode, NotesTextBox.Text.Trim(), out saveCancelled);
                    
                    // The buttons are re-enabled before the outcome is known, so a failed or
                    // cancelled save leaves the dialog usable for another try.
                    EnableButtons(true);
                    if (0 < filenameID)
                    {
                        toolStripStatusLabel.Text = Resources.SaveComplete;
                        this.Cursor = Cursors.Default;
                        this.Refresh();
                        // The email is sent only after a successful save, because it needs the new
                        // file ID.
                        if (sendEmail)
                        {
                            SaveToHelper.SendPlanInEmail(_session, ProjectTextBox.Text, DeliverableTextBox.Text, filenameID);
                        }
                        // A delay to let the user see the "Save Complete" status bar.
                        System.Threading.Thread.Sleep(1000);
                        Close();
                    } else
                    {
                        // Restore the task status that was read when the form was loaded.
                        SetThisProjectTaskStatus( _originalTaskStatus);
                        if (saveCancelled)
                        {
                            toolStripStatusLabel.Text = Resources.SaveCancelled;
                        } else
                        {
                            toolStripStatusLabel.Text = Resources.SaveFailed;
                        }
                        this.Cursor = Cursors.Default;
                        this.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                // After the error is acknowledged, the buttons and status text are reset and the
                // dialog stays open.
                string caption = string.Format(Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                DialogResult result = MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (result == DialogResult.OK)
                {
                    EnableButtons(true);
                    toolStripStatusLabel.Text = Resources.StatusBarReady;
                    this.Cursor = Cursors.Default;
                    this.Refresh();
                    return;
                }
            }
        }
        
        /// <summary>
        /// Disables only the two save buttons, leaving Change, Cancel and Help usable.
        /// </summary>
        private void DisableSave()
        {
            SaveButton.Enabled = false;
            SaveAndSendButton.Enabled = false;
        }

        /// <summary>
        /// Toggles all five buttons together, so the user cannot start a second action while a save
        /// is running.
        /// </summary>
        private void EnableButtons(bool enable)
        {
            ChangeButton.Enabled = enable;
            SaveButton.Enabled = enable;
            SaveAndSendButton.Enabled = enable;
            CancelXButton.Enabled = enable;
            HelpXButton.Enabled = enable;
        }
        /// <summary>
        /// Because Load sets Checked in code, this handler also runs at load whenever that
        /// assignment changes the box's value.
        /// </summary>
        private void PublishCheckBox_Changed(object sender, EventArgs e)
        {
            if (PublishCheckBox.Checked)
            {
                PublishAdvisoryLabel.Visible = true;
            }
            else
            {
                PublishAdvisoryLabel.Visible = false;
            }
        }
        // Remember the status of the task in this plan that matches the deliverable.
        private void GetThisProjectTaskStatus()
        {
            Tasks TheseTasks = _session.CurrentProject.Tasks;
            foreach (Task aTask in TheseTasks)
            {
                if ((null != aTask) && (aTask.GetField(PjField.pjTaskName).ToString() == DeliverableTextBox.Text))
                {
                    WelvatorEntityType aType = CustomFieldHelper.GetEntityTypeFromMiscData(_session, aTask);
                    if (aType == WelvatorEntityType.Deliverable)
                    {
                        _originalTaskStatus = CustomFieldHelper.GetTaskStatus(_session, aTask);
                        _taskStatusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(_session, aTask);
                        break;
                    }
                }
            }
        }
        // Allow the task status to be changed after doing a save.
        internal void SetThisProjectTaskStatus(string status)
        {
            if (!string.IsNullOrEmpty(status))
            {
                Tasks TheseTasks = _session.CurrentProject.Tasks;
                foreach (Task aTask in TheseTasks)
                {
                    if ((null != aTask) && (aTask.GetField(PjField.pjTaskName).ToString() == DeliverableTextBox.Text))
                    {
                        WelvatorEntityType aType = CustomFieldHelper.GetEntityTypeFromMiscData(_session, aTask);
                        if (aType == WelvatorEntityType.Deliverable)
                        {
                            CustomFieldHelper.SetTaskStatus(_session, aTask, status);
                            break;
                        }
                    }
                }
            }
        }

        private void HelpXButton_Click(object sender, EventArgs e)
        {
            // Opens topic ID 1 of the add-in's help file.
            Help.ShowHelp(HelpXButton, @"WelvatorMSProjectAddin.chm", HelpNavigator.TopicId, "1");
        }

        /// <summary>
        /// Releases the designer's component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// AcceptButton makes Enter trigger Save. CancelXButton carries DialogResult.Cancel, so it
        /// closes the modal dialog without going through SaveDeliverable. CheckedChanged is wired
        /// only for the publish box.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaveAsDeliverableForm));
            this.AdvisoryLabel = new Label();
            this.SaveToGroupBox = new GroupBox();
            this.ChangeButton = new Button();
            this.DeliverableTextBox = new TextBox();
            this.ProjectTextBox = new TextBox();
            this.DeliverableLabel = new Label();
            this.ProjectLabel = new Label();
            this.VersionDetailsGroupBox = new GroupBox();
            this.PublishAdvisoryLabel = new Label();
            this.CommentsTextBox = new TextBox();
            this.PublishCheckBox = new CheckBox();
            this.AuthorTextBox = new TextBox();
            this.CommentsLabel = new Label();
            this.PublishLabel = new Label();
            this.AuthorLabel = new Label();
            this.DeliverableDetailsGroupBox = new GroupBox();
            this.NotesTextBox = new TextBox();
            this.NotesLabel = new Label();
            this.MarkAsCompleteCheckBox = new CheckBox();
            this.MarkAsCompleteLabel = new Label();
            this.CancelXButton = new Button();
            this.SaveAndSendButton = new Button();
            this.SaveButton = new Button();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.HelpXButton = new Button();
            this.SaveToGroupBox.SuspendLayout();
            this.VersionDetailsGroupBox.SuspendLayout();
            this.DeliverableDetailsGroupBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AdvisoryLabel
            // 
            resources.ApplyResources(this.AdvisoryLabel, "AdvisoryLabel");
            this.AdvisoryLabel.Name = "AdvisoryLabel";
            // 
            // SaveToGroupBox
            // 
            this.SaveToGroupBox.Controls.Add(this.ChangeButton);
            this.SaveToGroupBox.Controls.Add(this.DeliverableTextBox);
            this.SaveToGroupBox.Controls.Add(this.ProjectTextBox);
            this.SaveToGroupBox.Controls.Add(this.DeliverableLabel);
            this.SaveToGroupBox.Controls.Add(this.ProjectLabel);
            resources.ApplyResources(this.SaveToGroupBox, "SaveToGroupBox");
            this.SaveToGroupBox.Name = "SaveToGroupBox";
            this.SaveToGroupBox.TabStop = false;
            // 
            // ChangeButton
            // 
            resources.ApplyResources(this.ChangeButton, "ChangeButton");
            this.ChangeButton.Name = "ChangeButton";
            this.ChangeButton.UseVisualStyleBackColor = true;
            this.ChangeButton.Click += new EventHandler(this.ChangeButton_Click);
            // 
            // DeliverableTextBox
            // 
            resources.ApplyResources(this.DeliverableTextBox, "DeliverableTextBox");
            this.DeliverableTextBox.Name = "DeliverableTextBox";
            // 
            // ProjectTextBox
            // 
            resources.ApplyResources(this.ProjectTextBox, "ProjectTextBox");
            this.ProjectTextBox.Name = "ProjectTextBox";
            // 
            // DeliverableLabel
            // 
            resources.ApplyResources(this.DeliverableLabel, "DeliverableLabel");
            this.DeliverableLabel.Name = "DeliverableLabel";
            // 
            // ProjectLabel
            // 
            resources.ApplyResources(this.ProjectLabel, "ProjectLabel");
            this.ProjectLabel.Name = "ProjectLabel";
            // 
            // VersionDetailsGroupBox
            // 
            this.VersionDetailsGroupBox.Controls.Add(this.PublishAdvisoryLabel);
            this.VersionDetailsGroupBox.Controls.Add(this.CommentsTextBox);
            this.VersionDetailsGroupBox.Controls.Add(this.PublishCheckBox);
            this.VersionDetailsGroupBox.Controls.Add(this.AuthorTextBox);
            this.VersionDetailsGroupBox.Controls.Add(this.CommentsLabel);
            this.VersionDetailsGroupBox.Controls.Add(this.PublishLabel);
            this.VersionDetailsGroupBox.Controls.Add(this.AuthorLabel);
            resources.ApplyResources(this.VersionDetailsGroupBox, "VersionDetailsGroupBox");
            this.VersionDetailsGroupBox.Name = "VersionDetailsGroupBox";
            this.VersionDetailsGroupBox.TabStop = false;
            // 
            // PublishAdvisoryLabel
            // 
            resources.ApplyResources(this.PublishAdvisoryLabel, "PublishAdvisoryLabel");
            this.PublishAdvisoryLabel.Name = "PublishAdvisoryLabel";
            // 
            // CommentsTextBox
            // 
            resources.ApplyResources(this.CommentsTextBox, "CommentsTextBox");
            this.CommentsTextBox.Name = "CommentsTextBox";
            // 
            // PublishCheckBox
            // 
            resources.ApplyResources(this.PublishCheckBox, "PublishCheckBox");
            this.PublishCheckBox.Name = "PublishCheckBox";
            this.PublishCheckBox.UseVisualStyleBackColor = true;
            this.PublishCheckBox.CheckedChanged += new EventHandler(this.PublishCheckBox_Changed);
            // 
            // AuthorTextBox
            // 
            resources.ApplyResources(this.AuthorTextBox, "AuthorTextBox");
            this.AuthorTextBox.Name = "AuthorTextBox";
            // 
            // CommentsLabel
            // 
            resources.ApplyResources(this.CommentsLabel, "CommentsLabel");
            this.CommentsLabel.Name = "CommentsLabel";
            // 
            // PublishLabel
            // 
            resources.ApplyResources(this.PublishLabel, "PublishLabel");
            this.PublishLabel.Name = "PublishLabel";
            // 
            // AuthorLabel
            // 
            resources.ApplyResources(this.AuthorLabel, "AuthorLabel");
            this.AuthorLabel.Name = "AuthorLabel";
            // 
            // DeliverableDetailsGroupBox
            // 
            this.DeliverableDetailsGroupBox.Controls.Add(this.NotesTextBox);
            this.DeliverableDetailsGroupBox.Controls.Add(this.NotesLabel);
            this.DeliverableDetailsGroupBox.Controls.Add(this.MarkAsCompleteCheckBox);
            this.DeliverableDetailsGroupBox.Controls.Add(this.MarkAsCompleteLabel);
            resources.ApplyResources(this.DeliverableDetailsGroupBox, "DeliverableDetailsGroupBox");
            this.DeliverableDetailsGroupBox.Name = "DeliverableDetailsGroupBox";
            this.DeliverableDetailsGroupBox.TabStop = false;
            // 
            // NotesTextBox
            // 
            resources.ApplyResources(this.NotesTextBox, "NotesTextBox");
            this.NotesTextBox.Name = "NotesTextBox";
            // 
            // NotesLabel
            // 
            resources.ApplyResources(this.NotesLabel, "NotesLabel");
            this.NotesLabel.Name = "NotesLabel";
            // 
            // MarkAsCompleteCheckBox
            // 
            resources.ApplyResources(this.MarkAsCompleteCheckBox, "MarkAsCompleteCheckBox");
            this.MarkAsCompleteCheckBox.Name = "MarkAsCompleteCheckBox";
            this.MarkAsCompleteCheckBox.UseVisualStyleBackColor = true;
            // 
            // MarkAsCompleteLabel
            // 
            resources.ApplyResources(this.MarkAsCompleteLabel, "MarkAsCompleteLabel");
            this.MarkAsCompleteLabel.Name = "MarkAsCompleteLabel";
            // 
            // CancelXButton
            // 
            this.CancelXButton.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.CancelXButton, "CancelXButton");
            this.CancelXButton.Name = "CancelXButton";
            this.CancelXButton.UseVisualStyleBackColor = true;
            // 
            // SaveAndSendButton
            // 
            resources.ApplyResources(this.SaveAndSendButton, "SaveAndSendButton");
            this.SaveAndSendButton.Name = "SaveAndSendButton";
            this.SaveAndSendButton.UseVisualStyleBackColor = true;
            this.SaveAndSendButton.Click += new EventHandler(this.SaveAndSendButton_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new EventHandler(this.SaveButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.Stretch = false;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            // 
            // HelpXButton
            // 
            resources.ApplyResources(this.HelpXButton, "HelpXButton");
            this.HelpXButton.Name = "HelpXButton";
            this.HelpXButton.UseVisualStyleBackColor = true;
            this.HelpXButton.Click += new EventHandler(this.HelpXButton_Click);
            // 
            // SaveAsDeliverableForm
            // 
            this.AcceptButton = this.SaveButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CancelXButton;
            this.Controls.Add(this.HelpXButton);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.SaveAndSendButton);
            this.Controls.Add(this.CancelXButton);
            this.Controls.Add(this.DeliverableDetailsGroupBox);
            this.Controls.Add(this.VersionDetailsGroupBox);
            this.Controls.Add(this.SaveToGroupBox);
            this.Controls.Add(this.AdvisoryLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveAsDeliverableForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.SaveAsDeliverableForm_Load);
            this.SaveToGroupBox.ResumeLayout(false);
            this.SaveToGroupBox.PerformLayout();
            this.VersionDetailsGroupBox.ResumeLayout(false);
            this.VersionDetailsGroupBox.PerformLayout();
            this.DeliverableDetailsGroupBox.ResumeLayout(false);
            this.DeliverableDetailsGroupBox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
