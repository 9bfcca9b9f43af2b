namespace Brametix.Elvabex.AddIns.MSProject
{
    public partial class SaveAsActivityForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label AdvisoryLabel;
        private System.Windows.Forms.GroupBox SaveToGroupBox;
        private System.Windows.Forms.GroupBox VersionDetailsGroupBox;
        private System.Windows.Forms.GroupBox ActivityDetailsGroupBox;
        private System.Windows.Forms.Button SaveAndSendButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.TextBox ActivityTextBox;
        private System.Windows.Forms.TextBox DeliverableTextBox;
        private System.Windows.Forms.TextBox ProjectTextBox;
        private System.Windows.Forms.Label ActivityLabel;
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
        private System.Windows.Forms.StatusStrip StatusStrip;
        private System.Windows.Forms.Button CancelXButton;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Button HelpXButton;
        private System.Windows.Forms.Label PublishAdvisoryLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveAsActivityForm));
            this.AdvisoryLabel = new System.Windows.Forms.Label();
            this.SaveToGroupBox = new System.Windows.Forms.GroupBox();
            this.ChangeButton = new System.Windows.Forms.Button();
            this.ActivityTextBox = new System.Windows.Forms.TextBox();
            this.DeliverableTextBox = new System.Windows.Forms.TextBox();
            this.ProjectTextBox = new System.Windows.Forms.TextBox();
            this.ActivityLabel = new System.Windows.Forms.Label();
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
            this.ActivityDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.NotesTextBox = new System.Windows.Forms.TextBox();
            this.NotesLabel = new System.Windows.Forms.Label();
            this.MarkAsCompleteCheckBox = new System.Windows.Forms.CheckBox();
            this.MarkAsCompleteLabel = new System.Windows.Forms.Label();
            this.SaveAndSendButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.CancelXButton = new System.Windows.Forms.Button();
            this.HelpXButton = new System.Windows.Forms.Button();
            this.SaveToGroupBox.SuspendLayout();
            this.VersionDetailsGroupBox.SuspendLayout();
            this.ActivityDetailsGroupBox.SuspendLayout();
            this.StatusStrip.SuspendLayout();
            this.SuspendLayout();

            // AdvisoryLabel
            resources.ApplyResources(this.AdvisoryLabel, "AdvisoryLabel");
            this.AdvisoryLabel.Name = "AdvisoryLabel";

            // SaveToGroupBox
            this.SaveToGroupBox.Controls.Add(this.ChangeButton);
            this.SaveToGroupBox.Controls.Add(this.ActivityTextBox);
            this.SaveToGroupBox.Controls.Add(this.DeliverableTextBox);
            this.SaveToGroupBox.Controls.Add(this.ProjectTextBox);
            this.SaveToGroupBox.Controls.Add(this.ActivityLabel);
            this.SaveToGroupBox.Controls.Add(this.DeliverableLabel);
            this.SaveToGroupBox.Controls.Add(this.ProjectLabel);
            resources.ApplyResources(this.SaveToGroupBox, "SaveToGroupBox");
            this.SaveToGroupBox.Name = "SaveToGroupBox";
            this.SaveToGroupBox.TabStop = false;

            // ChangeButton
            resources.ApplyResources(this.ChangeButton, "ChangeButton");
            this.ChangeButton.Name = "ChangeButton";
            this.ChangeButton.UseVisualStyleBackColor = true;
            this.ChangeButton.Click += new System.EventHandler(this.ChangeButton_Click);

            // ActivityTextBox
            resources.ApplyResources(this.ActivityTextBox, "ActivityTextBox");
            this.ActivityTextBox.Name = "ActivityTextBox";

            // DeliverableTextBox
            resources.ApplyResources(this.DeliverableTextBox, "DeliverableTextBox");
            this.DeliverableTextBox.Name = "DeliverableTextBox";

            // ProjectTextBox
            resources.ApplyResources(this.ProjectTextBox, "ProjectTextBox");
            this.ProjectTextBox.Name = "ProjectTextBox";

            // ActivityLabel
            resources.ApplyResources(this.ActivityLabel, "ActivityLabel");
            this.ActivityLabel.Name = "ActivityLabel";

            // DeliverableLabel
            resources.ApplyResources(this.DeliverableLabel, "DeliverableLabel");
            this.DeliverableLabel.Name = "DeliverableLabel";

            // ProjectLabel
            resources.ApplyResources(this.ProjectLabel, "ProjectLabel");
            this.ProjectLabel.Name = "ProjectLabel";

            // VersionDetailsGroupBox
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

            // PublishAdvisoryLabel
            resources.ApplyResources(this.PublishAdvisoryLabel, "PublishAdvisoryLabel");
            this.PublishAdvisoryLabel.Name = "PublishAdvisoryLabel";

            // CommentsTextBox
            resources.ApplyResources(this.CommentsTextBox, "CommentsTextBox");
            this.CommentsTextBox.Name = "CommentsTextBox";

            // PublishCheckBox
            resources.ApplyResources(this.PublishCheckBox, "PublishCheckBox");
            this.PublishCheckBox.Name = "PublishCheckBox";
            this.PublishCheckBox.UseVisualStyleBackColor = true;
            this.PublishCheckBox.CheckedChanged += new System.EventHandler(this.PublishCheckBox_Changed);

            // AuthorTextBox
            resources.ApplyResources(this.AuthorTextBox, "AuthorTextBox");
            this.AuthorTextBox.Name = "AuthorTextBox";

            // CommentsLabel
            resources.ApplyResources(this.CommentsLabel, "CommentsLabel");
            this.CommentsLabel.Name = "CommentsLabel";

            // PublishLabel
            resources.ApplyResources(this.PublishLabel, "PublishLabel");
            this.PublishLabel.Name = "PublishLabel";

            // AuthorLabel
            resources.ApplyResources(this.AuthorLabel, "AuthorLabel");
            this.AuthorLabel.Name = "AuthorLabel";

            // ActivityDetailsGroupBox
            this.ActivityDetailsGroupBox.Controls.Add(this.NotesTextBox);
            this.ActivityDetailsGroupBox.Controls.Add(this.NotesLabel);
            this.ActivityDetailsGroupBox.Controls.Add(this.MarkAsCompleteCheckBox);
            this.ActivityDetailsGroupBox.Controls.Add(this.MarkAsCompleteLabel);
            resources.ApplyResources(this.ActivityDetailsGroupBox, "ActivityDetailsGroupBox");
            this.ActivityDetailsGroupBox.Name = "ActivityDetailsGroupBox";
            this.ActivityDetailsGroupBox.TabStop = false;

            // NotesTextBox
            resources.ApplyResources(this.NotesTextBox, "NotesTextBox");
            this.NotesTextBox.Name = "NotesTextBox";

            // NotesLabel
            resources.ApplyResources(this.NotesLabel, "NotesLabel");
            this.NotesLabel.Name = "NotesLabel";

            // MarkAsCompleteCheckBox
            resources.ApplyResources(this.MarkAsCompleteCheckBox, "MarkAsCompleteCheckBox");
            this.MarkAsCompleteCheckBox.Name = "MarkAsCompleteCheckBox";
            this.MarkAsCompleteCheckBox.UseVisualStyleBackColor = true;

            // MarkAsCompleteLabel
            resources.ApplyResources(this.MarkAsCompleteLabel, "MarkAsCompleteLabel");
            this.MarkAsCompleteLabel.Name = "MarkAsCompleteLabel";

            // SaveAndSendButton
            resources.ApplyResources(this.SaveAndSendButton, "SaveAndSendButton");
            this.SaveAndSendButton.Name = "SaveAndSendButton";
            this.SaveAndSendButton.UseVisualStyleBackColor = true;
            this.SaveAndSendButton.Click += new System.EventHandler(this.SaveAndSendButton_Click);

            // SaveButton
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);

            // StatusStrip
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel });
            resources.ApplyResources(this.StatusStrip, "StatusStrip");
            this.StatusStrip.Name = "StatusStrip";
            this.StatusStrip.SizingGrip = false;

            // toolStripStatusLabel
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");

            // CancelXButton
            this.CancelXButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancelXButton, "CancelXButton");
            this.CancelXButton.Name = "CancelXButton";
            this.CancelXButton.UseVisualStyleBackColor = true;

            // HelpXButton
            resources.ApplyResources(this.HelpXButton, "HelpXButton");
            this.HelpXButton.Name = "HelpXButton";
            this.HelpXButton.UseVisualStyleBackColor = true;
            this.HelpXButton.Click += new System.EventHandler(this.HelpXButton_Click);

            // SaveAsActivityForm
            this.AcceptButton = this.SaveButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelXButton;
            this.Controls.Add(this.HelpXButton);
            this.Controls.Add(this.CancelXButton);
            this.Controls.Add(this.StatusStrip);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.SaveAndSendButton);
            this.Controls.Add(this.ActivityDetailsGroupBox);
            this.Controls.Add(this.VersionDetailsGroupBox);
            this.Controls.Add(this.SaveToGroupBox);
            this.Controls.Add(this.AdvisoryLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveAsActivityForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SaveAsActivityForm_Load);
            this.SaveToGroupBox.ResumeLayout(false);
            this.SaveToGroupBox.PerformLayout();
            this.VersionDetailsGroupBox.ResumeLayout(false);
            this.VersionDetailsGroupBox.PerformLayout();
            this.ActivityDetailsGroupBox.ResumeLayout(false);
            this.ActivityDetailsGroupBox.PerformLayout();
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
