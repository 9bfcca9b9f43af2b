namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms
{
    partial class SaveDocument
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container();
            this.adxWordControlAdapter3 = new AddinExpress.ToolbarControls.ADXWordControlAdapter(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnSaveandSend = new System.Windows.Forms.Button();
            this.gbDeliverableDetails = new System.Windows.Forms.GroupBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.cbMarkasCompleted = new System.Windows.Forms.CheckBox();
            this.gbVersionDetails = new System.Windows.Forms.GroupBox();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.cbPublish = new System.Windows.Forms.CheckBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.txtAuthor = new System.Windows.Forms.TextBox();
            this.gbSaveTo = new System.Windows.Forms.GroupBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.lblActivity = new System.Windows.Forms.Label();
            this.txtActivity = new System.Windows.Forms.TextBox();
            this.lblDeliverable = new System.Windows.Forms.Label();
            this.txtDeliverable = new System.Windows.Forms.TextBox();
            this.lblProject = new System.Windows.Forms.Label();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.lblSaveFormTitle = new System.Windows.Forms.Label();
            this.ssStatus.SuspendLayout();
            this.gbDeliverableDetails.SuspendLayout();
            this.gbVersionDetails.SuspendLayout();
            this.gbSaveTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(12, 610);
            this.btnSave.MinimumSize = new System.Drawing.Size(95, 35);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 35);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(343, 610);
            this.btnCancel.MinimumSize = new System.Drawing.Size(95, 35);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 35);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 658);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(447, 22);
            this.ssStatus.SizingGrip = false;
            this.ssStatus.TabIndex = 8;
            this.ssStatus.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(39, 17);
            this.lblStatus.Text = "Ready";
            // 
            // btnSaveandSend
            // 
            this.btnSaveandSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveandSend.Location = new System.Drawing.Point(113, 610);
            this.btnSaveandSend.MinimumSize = new System.Drawing.Size(95, 35);
            this.btnSaveandSend.Name = "btnSaveandSend";
            this.btnSaveandSend.Size = new System.Drawing.Size(95, 35);
            this.btnSaveandSend.TabIndex = 4;
            this.btnSaveandSend.Text = "Sa&ve && Send";
            this.btnSaveandSend.UseVisualStyleBackColor = true;
            this.btnSaveandSend.Click += new System.EventHandler(this.btnSaveandSend_Click);
            // 
            // gbDeliverableDetails
            // 
            this.gbDeliverableDetails.Controls.Add(this.txtNotes);
            this.gbDeliverableDetails.Controls.Add(this.lblNotes);
            this.gbDeliverableDetails.Controls.Add(this.cbMarkasCompleted);
            this.gbDeliverableDetails.Location = new System.Drawing.Point(12, 448);
            this.gbDeliverableDetails.Name = "gbDeliverableDetails";
            this.gbDeliverableDetails.Size = new System.Drawing.Size(426, 153);
            this.gbDeliverableDetails.TabIndex = 2;
            this.gbDeliverableDetails.TabStop = false;
            this.gbDeliverableDetails.Text = "Deliverable Details";
            // 
            // txtNotes
            // 
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(19, 42);
            this.txtNotes.MaxLength = 1000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(398, 78);
            this.txtNotes.TabIndex = 0;
            this.txtNotes.Enter += new System.EventHandler(this.TextBoxGainsFocus);
            this.txtNotes.Leave += new System.EventHandler(this.TextBoxLosesFocus);
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(16, 23);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(36, 15);
            this.lblNotes.TabIndex = 11;
            this.lblNotes.Text = "Notes";
            // 
            // cbMarkasCompleted
            // 
            this.cbMarkasCompleted.AutoSize = true;
            this.cbMarkasCompleted.Location = new System.Drawing.Point(19, 127);
            this.cbMarkasCompleted.Name = "cbMarkasCompleted";
            this.cbMarkasCompleted.Size = new System.Drawing.Size(114, 19);
            this.cbMarkasCompleted.TabIndex = 1;
            this.cbMarkasCompleted.Text = "Mark as Complete";
            this.cbMarkasCompleted.UseVisualStyleBackColor = true;
            // 
            // gbVersionDetails
            // 
            this.gbVersionDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbVersionDetails.Controls.Add(this.txtComments);
            this.gbVersionDetails.Controls.Add(this.lblComments);
            this.gbVersionDetails.Controls.Add(this.cbPublish);
            this.gbVersionDetails.Controls.Add(this.lblAuthor);
            this.gbVersionDetails.Controls.Add(this.txtAuthor);
            this.gbVersionDetails.Location = new System.Drawing.Point(12, 237);
            this.gbVersionDetails.Name = "gbVersionDetails";
            this.gbVersionDetails.Size = new System.Drawing.Size(426, 204);
            this.gbVersionDetails.TabIndex = 1;
            this.gbVersionDetails.TabStop = false;
            this.gbVersionDetails.Text = "Version Details";
            // 
            // txtComments
            // 
            this.txtComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComments.Location = new System.Drawing.Point(19, 92);
            this.txtComments.MaxLength = 1000;
            this.txtComments.Multiline = true;
            this.txtComments.Name = "txtComments";
            this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComments.Size = new System.Drawing.Size(398, 77);
            this.txtComments.TabIndex = 1;
            this.txtComments.Enter += new System.EventHandler(this.TextBoxGainsFocus);
            this.txtComments.Leave += new System.EventHandler(this.TextBoxLosesFocus);
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(17, 74);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(58, 15);
            this.lblComments.TabIndex = 9;
            this.lblComments.Text = "Comments";
            // 
            // cbPublish
            // 
            this.cbPublish.AutoSize = true;
            this.cbPublish.Location = new System.Drawing.Point(20, 177);
            this.cbPublish.Name = "cbPublish";
            this.cbPublish.Size = new System.Drawing.Size(61, 19);
            this.cbPublish.TabIndex = 2;
            this.cbPublish.Text = "Publish";
            this.cbPublish.UseVisualStyleBackColor = true;
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Location = new System.Drawing.Point(17, 27);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(39, 15);
            this.lblAuthor.TabIndex = 5;
            this.lblAuthor.Text = "Author";
            // 
            // txtAuthor
            // 
            this.txtAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAuthor.Location = new System.Drawing.Point(20, 47);
            this.txtAuthor.MaxLength = 64;
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(297, 22);
            this.txtAuthor.TabIndex = 0;
            // 
            // gbSaveTo
            // 
            this.gbSaveTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSaveTo.Controls.Add(this.btnChange);
            this.gbSaveTo.Controls.Add(this.lblActivity);
            this.gbSaveTo.Controls.Add(this.txtActivity);
            this.gbSaveTo.Controls.Add(this.lblDeliverable);
            this.gbSaveTo.Controls.Add(this.txtDeliverable);
            this.gbSaveTo.Controls.Add(this.lblProject);
            this.gbSaveTo.Controls.Add(this.txtProject);
            this.gbSaveTo.Location = new System.Drawing.Point(12, 51);
            this.gbSaveTo.Name = "gbSaveTo";
            this.gbSaveTo.Size = new System.Drawing.Size(426, 179);
            this.gbSaveTo.TabIndex = 0;
            this.gbSaveTo.TabStop = false;
            this.gbSaveTo.Text = "Save To";
            // 
            // btnChange
            // 
            this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChange.Location = new System.Drawing.Point(327, 129);
            this.btnChange.MinimumSize = new System.Drawing.Size(90, 35);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(90, 35);
            this.btnChange.TabIndex = 0;
            this.btnChange.Text = "&Change";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // lblActivity
            // 
            this.lblActivity.AutoSize = true;
            this.lblActivity.Location = new System.Drawing.Point(17, 120);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new System.Drawing.Size(42, 15);
            this.lblActivity.TabIndex = 5;
            this.lblActivity.Text = "Activity";
            // 
            // txtActivity
            // 
            this.txtActivity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtActivity.Location = new System.Drawing.Point(20, 141);
            this.txtActivity.Name = "txtActivity";
            this.txtActivity.ReadOnly = true;
            this.txtActivity.Size = new System.Drawing.Size(297, 22);
            this.txtActivity.TabIndex = 2;
            this.txtActivity.TabStop = false;
            // 
            // lblDeliverable
            // 
            this.lblDeliverable.AutoSize = true;
            this.lblDeliverable.Location = new System.Drawing.Point(17, 73);
            this.lblDeliverable.Name = "lblDeliverable";
            this.lblDeliverable.Size = new System.Drawing.Size(61, 15);
            this.lblDeliverable.TabIndex = 3;
            this.lblDeliverable.Text = "Deliverable";
            // 
            // txtDeliverable
            // 
            this.txtDeliverable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeliverable.Location = new System.Drawing.Point(20, 93);
            this.txtDeliverable.Name = "txtDeliverable";
            this.txtDeliverable.ReadOnly = true;
            this.txtDeliverable.Size = new System.Drawing.Size(297, 22);
            this.txtDeliverable.TabIndex = 1;
            this.txtDeliverable.TabStop = false;
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(17, 25);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(41, 15);
            this.lblProject.TabIndex = 1;
            this.lblProject.Text = "Project";
            // 
            // txtProject
            // 
            this.txtProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProject.Location = new System.Drawing.Point(20, 46);
            this.txtProject.Name = "txtProject";
            this.txtProject.ReadOnly = true;
            this.txtProject.Size = new System.Drawing.Size(297, 22);
            this.txtProject.TabIndex = 0;
            this.txtProject.TabStop = false;
            // 
            // lblSaveFormTitle
            // 
            this.lblSaveFormTitle.AutoSize = true;
            this.lblSaveFormTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSaveFormTitle.Location = new System.Drawing.Point(12, 10);
            this.lblSaveFormTitle.Name = "lblSaveFormTitle";
            this.lblSaveFormTitle.Size = new System.Drawing.Size(344, 13);
            this.lblSaveFormTitle.TabIndex = 0;
            this.lblSaveFormTitle.Text = "This will create a new version of the Deliverable document.";
            // 
            // SaveDocument
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(447, 680);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveandSend);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbDeliverableDetails);
            this.Controls.Add(this.gbVersionDetails);
            this.Controls.Add(this.gbSaveTo);
            this.Controls.Add(this.lblSaveFormTitle);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveDocument";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Save as Deliverable";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.SaveDocument_HelpButtonClicked);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.gbDeliverableDetails.ResumeLayout(false);
            this.gbDeliverableDetails.PerformLayout();
            this.gbVersionDetails.ResumeLayout(false);
            this.gbVersionDetails.PerformLayout();
            this.gbSaveTo.ResumeLayout(false);
            this.gbSaveTo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblSaveFormTitle;
        private System.Windows.Forms.GroupBox gbSaveTo;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Label lblActivity;
        private System.Windows.Forms.TextBox txtActivity;
        private System.Windows.Forms.Label lblDeliverable;
        private System.Windows.Forms.TextBox txtDeliverable;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.TextBox txtProject;
        private System.Windows.Forms.GroupBox gbVersionDetails;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.CheckBox cbPublish;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.TextBox txtAuthor;
        private System.Windows.Forms.GroupBox gbDeliverableDetails;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.CheckBox cbMarkasCompleted;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSaveandSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private AddinExpress.ToolbarControls.ADXWordControlAdapter adxWordControlAdapter1;
        private AddinExpress.ToolbarControls.ADXWordControlAdapter adxWordControlAdapter2;
        private AddinExpress.ToolbarControls.ADXWordControlAdapter adxWordControlAdapter3;
    }
}
