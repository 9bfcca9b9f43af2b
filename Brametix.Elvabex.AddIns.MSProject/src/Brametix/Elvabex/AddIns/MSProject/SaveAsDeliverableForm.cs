/*
 * Saves the plan open in Project as a new version of a deliverable on the server. The constructor
 * binds the session to the active project and reads the deliverable ID and server address from
 * document custom properties. The Load handler asks the presenter for the deliverable's data,
 * fills the controls, decides which buttons and checkboxes are usable, and records the matching
 * task's status. Both save buttons go through SaveDeliverable, which checks the plan's project ID,
 * picks a status code and calls the presenter's Save. If that save fails or is cancelled, it
 * writes the status recorded at load back to the task.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.MSProject;
using Brametix.Elvabex.Contracts;

namespace Brametix.Elvabex.AddIns.MSProject
{
    public class SaveAsDeliverableForm : Form
    {
        /// <summary>
        /// Gets its CurrentProject set in the constructor. Its EntityNames map supplies the display
        /// names used in every caption and message.
        /// </summary>
        private MSProjectSession _session;
        /// <summary>
        /// Must be assigned through Presenter before the form loads, because Load and
        /// SaveDeliverable call it without a null check.
        /// </summary>
        private SaveAsDeliverablePresenter _presenter;

        /// <summary>
        /// Status text of the matching deliverable task, read at load. It is written back after a
        /// failed or cancelled save. It stays null when no task matched or saving was disabled, and
        /// SetThisProjectTaskStatus then does nothing.
        /// </summary>
        private string _originalTaskStatus;
        /// <summary>
        /// Read from the document's custom properties when the form is built.
        /// </summary>
        internal int _deliverableID;
        internal string _url;
        /// <summary>
        /// Status code read from the matching task's data at load, and the default code sent on
        /// save. It stays 0 when no deliverable task matches.
        /// </summary>
        internal int _taskStatusCode;
        /// <summary>
        /// Null until Load runs. SaveDeliverable dereferences it, and that is reachable only
        /// because Load disables both save buttons whenever this stays null.
        /// </summary>
        internal DeliverableData _deliverableData;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label AdvisoryLabel;
        private System.Windows.Forms.GroupBox SaveToGroupBox;
        private System.Windows.Forms.GroupBox VersionDetailsGroupBox;
        private System.Windows.Forms.GroupBox DeliverableDetailsGroupBox;
        private System.Windows.Forms.Button CancelXButton;
        private System.Windows.Forms.Button SaveAndSendButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.TextBox DeliverableTextBox;
        private System.Windows.Forms.TextBox ProjectTextBox;
        private System.Windows.Forms.Label DeliverableLabel;
        private System.Windows.Forms.Label ProjectLabel;
        private System.Windows.Forms.Button ChangeButton;
        private System.Windows.Forms.Label CommentsLabel;
        private System.Windows.Forms.Label PublishLabel;
        private System.Windows.Forms.Label AuthorLabel;
        private System.Windows.Forms.CheckBox PublishCheckBox;
        private System.Windows.Forms.TextBox AuthorTextBox;
        private System.Windows.Forms.TextBox CommentsTextBox;
        private System.Windows.Forms.Label MarkAsCompleteLabel;
        private System.Windows.Forms.TextBox NotesTextBox;
        private System.Windows.Forms.Label NotesLabel;
        private System.Windows.Forms.CheckBox MarkAsCompleteCheckBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Button HelpXButton;
        private System.Windows.Forms.Label PublishAdvisoryLabel;

        /// <summary>
        /// Points the session at the project active when the dialog is created, so later task
        /// lookups scan that plan.
        /// </summary>
        internal SaveAsDeliverableForm(MSProjectSession session)
        {
            InitializeComponent();
            
            session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;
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
        /// Form load event capturing data to supply to the presenter.
        /// </summary>
        private void SaveAsDeliverableForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing "Deliverable" key in the entity-name map throws here and lands in the
                // catch, which closes the form.
                Text = string.Format(Brametix.Elvabex.AddIns.MSProject.Properties.Resources.SaveProjectPlanAs, _session.EntityNames.Values["Deliverable"]);
                DeliverableLabel.Text = _session.EntityNames.Values["Deliverable"];
                DeliverableDetailsGroupBox.Text = string.Format(Brametix.Elvabex.AddIns.MSProject.Properties.Resources.SaveAsGroupBox, _session.EntityNames.Values["Deliverable"]);

                // When this returns null, none of the controls below are filled and the save
                // buttons are disabled.
                _deliverableData = _presenter.GetFormData();

                if (_deliverableData != null)
                {
                    // Set up the form's controls.
                    ProjectTextBox.Text = _deliverableData.ProjectName;
                    DeliverableTextBox.Text = _deliverableData.Name;
                    AuthorTextBox.Text = _deliverableData.RequestorUser.Name;
                    // Pre-checked only when both flags are true. For example, PublishByDefault
                    // true with CanPublish false leaves it unchecked.
                    PublishCheckBox.Checked = (_deliverableData.PublishByDefault && _deliverableData.CanPublish);
                    NotesTextBox.Text = _deliverableData.StatusNotes.Trim();

                    // Any nonzero workflow ID disables the checkbox. With ID 0, it is disabled
                    // only when the workflow status is InProgress.
                    if (_deliverableData.WorkflowID != 0 ||
                        (_deliverableData.WorkflowID == 0 && _deliverableData.WorkflowStatus == (int)WorkflowStates.InProgress))
                    {
                        // A deliverable in a workflow cannot be marked as completed when saving a version from Project.
                        // Also dissalow marking complete on a deliverable with a workflow that is General User Review
                        MarkAsCompleteCheckBox.Enabled = false;
                    }

                    // This is the only place the checkbox ends up both checked and disabled,
                    // because a user cannot check a disabled box. SaveDeliverable reads that pair
                    // as "already completed" and asks for confirmation.
                    if (_deliverableData.StatusCode == (int)WelvatorEntityStatus.Complete)
                    {
                        // Once a deliverable is completed in Welvator, it stays marked as completed.
                        MarkAsCompleteCheckBox.Checked = true;
                        MarkAsCompleteCheckBox.Enabled = false;
                    }

                    // Only show the 'email' button if Outlook is available.
                    if (!SaveToHelper.OutlookExists())
                        SaveAndSendButton.Visible = false;

                    // Disable the Save buttons if the current Deliverable does not
                    // exist in Welvator or if the attached deliverable has a pending workflow.
                    if (!SaveToHelper.VerifyCanSave(_session, _deliverableData))
                        DisableSave();
                    else
                        GetThisProjectTaskStatus();

                    // disable checkbox if publishing isn't supported.
                    if (_deliverableData.CanPublish)
                        PublishCheckBox.Enabled = true;
                    else
                        PublishCheckBox.Enabled = false;
                }
                else
                    DisableSave();
            }
            catch (Exception ex)
            {
                // Any failure while filling the form shows the exception message and closes the
                // dialog.
                string caption = string.Format(Brametix.Elvabex.AddIns.MSProject.Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                // problems could occur from bad agruments.
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Hides this dialog, shows the project-plan picker modally with this form as owner, then
        /// closes this form whatever the picker's result.
        /// </summary>
        private void ChangeButton_Click(object sender, EventArgs e)
        {
            SaveToProjectPlanForm saveToForm = new SaveToProjectPlanForm(_session);
            SaveToProjectPlanPresenter presenter = new SaveToProjectPlanPresenter(_session);
            presenter.View = saveToForm;
            saveToForm.Presenter = presenter;

            this.Hide();
            saveToForm.ShowDialog(this);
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

        /// <summary>
        /// Shared by Save and Save-and-send. sendEmail only adds the email step after a successful
        /// save.
        /// </summary>
        private void SaveDeliverable(bool sendEmail)
        {
            // Compares the deliverable's project with the project ID stored in the plan's custom
            // properties. On a mismatch it returns before any button is disabled or the server is
            // contacted.
            if (_deliverableData.ProjectID != CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID"))
            {
                string msg = string.Format(Brametix.Elvabex.AddIns.MSProject.Properties.Resources.ProjectIDMismatchError, Environment.NewLine);
                string caption = string.Format(Brametix.Elvabex.AddIns.MSProject.Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                bool proceed = true;
                // Starts from the task's status read at load, so the status is kept unchanged
                // unless completion is requested.
                int statusCode = _taskStatusCode;

                // Disable the buttons and contact the server.
                EnableButtons(false);
                // Refresh repaints the status text and wait cursor before the blocking server
                // call, which runs on the UI thread.
                toolStripStatusLabel.Text = Brametix.Elvabex.AddIns.MSProject.Properties.Resources.StatusBarContactingServer;
                Cursor = Cursors.WaitCursor;
                Refresh();

                if (MarkAsCompleteCheckBox.Checked)
                {
                    // A checked box overrides the task's own status code with Complete.
                    statusCode = (int)WelvatorEntityStatus.Complete;

                    // Checked and disabled means the deliverable was already complete at load, so
                    // this asks before uploading another version.
                    if (MarkAsCompleteCheckBox.Enabled == false)
                    {
                        // Confirm that if the deliverable is marked as completed with an error, the user
                        // can upload a new version.
                        string message = "Document has been marked as " + _session.EntityNames.Values["Completed"] + ". Do you want to upload a new version?";
                        string caption = "Save MS Project Plan as " + _session.EntityNames.Values["Deliverable"];
                        DialogResult dr = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (dr == DialogResult.Cancel)
                        {
                            // Nothing is sent to the server. The dialog closes after a short pause
                            // while the buttons are still disabled.
                            proceed = false;
                            System.Threading.Thread.Sleep(1000);
                            this.Close();
                        }
                    }
                }
                
                if (proceed)
                {
                    // Send the text values to the Presenter.
                    bool cancelled = false;
                    // Save returns the new version ID, where anything above 0 means success. When
                    // the ID is 0 or less, the cancelled flag tells a user cancellation apart from
                    // a failure.
                    int versionID = _presenter.Save(AuthorTextBox.Text, CommentsTextBox.Text.Trim(), PublishCheckBox.Checked, statusCode, NotesTextBox.Text.Trim(), out cancelled);

                    // Re-enabled before branching, so both outcomes leave the dialog usable.
                    EnableButtons(true);

                    if (versionID > 0)
                    {
                        // The document was saved.
                        toolStripStatusLabel.Text = Brametix.Elvabex.AddIns.MSProject.Properties.Resources.SaveComplete;
                        Cursor = Cursors.Default;
                        Refresh();

                        // The version ID just returned is passed to the email step, so the message
                        // refers to the saved version.
                        if (sendEmail)
                            SaveToHelper.SendPlanInEmail(_session, ProjectTextBox.Text, DeliverableTextBox.Text, versionID);

                        // The pause keeps the completion message visible for a moment before the
                        // dialog closes.
                        System.Threading.Thread.Sleep(1000);
                        this.Close();
                    }
                    else
                    {
                        // Change the task status back in Project and MPP file.
                        SetThisProjectTaskStatus(_originalTaskStatus);

                        // Reached after the task status has been rolled back. Only the status text
                        // differs between a cancelled and a failed save.
                        if (cancelled)
                            toolStripStatusLabel.Text = Brametix.Elvabex.AddIns.MSProject.Properties.Resources.SaveCancelled;
                        else
                            toolStripStatusLabel.Text = Brametix.Elvabex.AddIns.MSProject.Properties.Resources.SaveFailed;

                        Cursor = Cursors.Default;
                        Refresh();
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the presenter or the server show their message. After OK, the
                // buttons come back and the status bar returns to ready.
                string caption = string.Format(Brametix.Elvabex.AddIns.MSProject.Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                DialogResult dr = MessageBox.Show(e.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (dr == DialogResult.OK)
                {
                    EnableButtons(true);
                    toolStripStatusLabel.Text = Brametix.Elvabex.AddIns.MSProject.Properties.Resources.StatusBarReady;
                    Cursor = Cursors.Default;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Disable Save and Save and Send buttons if the Deliverable is missing or Workflow is pending.
        /// </summary>
        private void DisableSave()
        {
            // Only the two save buttons are disabled; Change, Cancel and Help stay usable.
            SaveButton.Enabled = false;
            SaveAndSendButton.Enabled = false;
        }

        /// <summary>
        /// Toggles all five buttons together so that nothing can be clicked while a save is
        /// running.
        /// </summary>
        private void EnableButtons(bool enable)
        {
            ChangeButton.Enabled = enable;
            SaveButton.Enabled = enable;
            SaveAndSendButton.Enabled = enable;
            CancelXButton.Enabled = enable;
            HelpXButton.Enabled = enable;
        }

        private void PublishCheckBox_Changed(object sender, EventArgs e)
        {
            // The advisory label is visible exactly while the box is checked. Because the handler
            // listens to CheckedChanged, a change to Checked made during Load also shows or hides
            // it.
            if (PublishCheckBox.Checked)
                PublishAdvisoryLabel.Visible = true;
            else
                PublishAdvisoryLabel.Visible = false;
        }

        /// <summary>
        /// Scans the plan's tasks for the first one whose name equals the deliverable text box and
        /// whose data marks it as a deliverable. It stops at that task and records its status text
        /// and code.
        /// </summary>
        private void GetThisProjectTaskStatus()
        {
            Tasks tasks = _session.CurrentProject.Tasks;

            foreach (Task task in tasks)
            {
                // Null entries, which the task collection returns for blank rows, are skipped. The
                // name comparison is exact and case-sensitive.
                if (task != null && task.GetField(PjField.pjTaskName).ToString() == DeliverableTextBox.Text)
                {
                    WelvatorEntityType type = CustomFieldHelper.GetEntityTypeFromMiscData(_session, task);

                    if (type == WelvatorEntityType.Deliverable)
                    {
                        _originalTaskStatus = CustomFieldHelper.GetTaskStatus(_session, task);
                        _taskStatusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(_session, task);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the given status on the deliverable's task in the current project.
        /// </summary>
        internal void SetThisProjectTaskStatus(string status)
        {
            // A null or empty status leaves the plan untouched, as happens when load found no
            // matching task.
            if (!string.IsNullOrEmpty(status))
            {
                Tasks tasks = _session.CurrentProject.Tasks;

                foreach (Task task in tasks)
                {
                    // Ensure that the task is identified by deliverable name.
                    if (task != null && task.GetField(PjField.pjTaskName).ToString() == DeliverableTextBox.Text)
                    {
                        WelvatorEntityType type = CustomFieldHelper.GetEntityTypeFromMiscData(_session, task);

                        // Uses the same name and entity-type match as GetThisProjectTaskStatus, so
                        // the status is written back to the task it was read from.
                        if (type == WelvatorEntityType.Deliverable)
                        {
                            CustomFieldHelper.SetTaskStatus(_session, task, status);
                            break;
                        }
                    }
                }
            }
        }

        #region help
        /// <summary>
        /// Opens topic ID "1" of the add-in's compiled help file, with the help button as the
        /// parent control.
        /// </summary>
        private void HelpXButton_Click(object sender, EventArgs e)
        {
            // show MS Project specific help.
            System.Windows.Forms.Help.ShowHelp(HelpXButton, "WelvatorMSProjectAddin.chm",
                System.Windows.Forms.HelpNavigator.TopicId, "1");
        }
        #endregion help

        /// <summary>
        /// Disposes the designer component container, when one exists, before the base form
        /// releases its own resources.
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
        /// Creates every control, applies the localized layout and text from resources, and wires
        /// the Click, CheckedChanged and Load handlers. Enter triggers Save and Escape triggers
        /// Cancel. CancelXButton's Cancel dialog result closes the modal dialog without a handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAsDeliverableForm));
            this.AdvisoryLabel = new System.Windows.Forms.Label();
            this.SaveToGroupBox = new System.Windows.Forms.GroupBox();
            this.ChangeButton = new System.Windows.Forms.Button();
            this.DeliverableTextBox = new System.Windows.Forms.TextBox();
            this.ProjectTextBox = new System.Windows.Forms.TextBox();
            this.DeliverableLabel = new System.Windows.Forms.Label();
            this.ProjectLabel = new System.Windows.Forms.Label();
            this.VersionDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.PublishAdvisoryLabel = new System.Windows.Forms.Label();
            this.CommentsTextBox = new System.Windows.Forms.TextBox();
            this.PublishCheckBox = new System.Windows.Forms.CheckBox();
            this.AuthorTextBox = new System.Windows.Forms.TextBox();
            this.CommentsLabel = new System.Windows.Forms.Label();
            this.PublishLabel = new System.Windows.Forms.Label();
            this.AuthorLabel = new System.Windows.Forms.Label();
            this.DeliverableDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.NotesTextBox = new System.Windows.Forms.TextBox();
            this.NotesLabel = new System.Windows.Forms.Label();
            this.MarkAsCompleteCheckBox = new System.Windows.Forms.CheckBox();
            this.MarkAsCompleteLabel = new System.Windows.Forms.Label();
            this.CancelXButton = new System.Windows.Forms.Button();
            this.SaveAndSendButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.HelpXButton = new System.Windows.Forms.Button();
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
            this.ChangeButton.Click += new System.EventHandler(this.ChangeButton_Click);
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
            this.PublishCheckBox.CheckedChanged += new System.EventHandler(this.PublishCheckBox_Changed);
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
            this.CancelXButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancelXButton, "CancelXButton");
            this.CancelXButton.Name = "CancelXButton";
            this.CancelXButton.UseVisualStyleBackColor = true;
            // 
            // SaveAndSendButton
            // 
            resources.ApplyResources(this.SaveAndSendButton, "SaveAndSendButton");
            this.SaveAndSendButton.Name = "SaveAndSendButton";
            this.SaveAndSendButton.UseVisualStyleBackColor = true;
            this.SaveAndSendButton.Click += new System.EventHandler(this.SaveAndSendButton_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.HelpXButton.Click += new System.EventHandler(this.HelpXButton_Click);
            // 
            // SaveAsDeliverableForm
            // 
            this.AcceptButton = this.SaveButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveAsDeliverableForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SaveAsDeliverableForm_Load);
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
