namespace Brametix.Elvabex.AddIns.MSProject
{
    partial class SelectModelForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectModelForm));
            this.AdvisoryLabel = new System.Windows.Forms.Label();
            this.ServerUrlComboBox = new System.Windows.Forms.ComboBox();
            this.GoButton = new System.Windows.Forms.Button();
            this.ShowInactiveCheckBox = new System.Windows.Forms.CheckBox();
            this.SearchForModelGroupBox = new System.Windows.Forms.GroupBox();
            this.SearchButton = new System.Windows.Forms.Button();
            this.SearchTextBox = new System.Windows.Forms.TextBox();
            this.SelectModelGroupBox = new System.Windows.Forms.GroupBox();
            this.UnfilteredModelListBox = new System.Windows.Forms.ListBox();
            this.SelectModelListBox = new System.Windows.Forms.ListBox();
            this.CancelXButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.ServerUrlLabel = new System.Windows.Forms.Label();
            this.InsertModelStatusStrip = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.HelpXButton = new System.Windows.Forms.Button();
            this.SearchForModelGroupBox.SuspendLayout();
            this.SelectModelGroupBox.SuspendLayout();
            this.InsertModelStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // AdvisoryLabel
            // 
            resources.ApplyResources(this.AdvisoryLabel, "AdvisoryLabel");
            this.AdvisoryLabel.Name = "AdvisoryLabel";
            // 
            // ServerUrlComboBox
            // 
            this.ServerUrlComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ServerUrlComboBox, "ServerUrlComboBox");
            this.ServerUrlComboBox.Name = "ServerUrlComboBox";
            this.ServerUrlComboBox.SelectedIndexChanged += new System.EventHandler(this.ServerUrlComboBox_SelectedIndexChanged);
            this.ServerUrlComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ServerUrlComboBox_KeyPress);
            // 
            // GoButton
            // 
            resources.ApplyResources(this.GoButton, "GoButton");
            this.GoButton.Name = "GoButton";
            this.GoButton.UseVisualStyleBackColor = true;
            this.GoButton.Click += new System.EventHandler(this.GoButton_Click);
            // 
            // ShowInactiveCheckBox
            // 
            resources.ApplyResources(this.ShowInactiveCheckBox, "ShowInactiveCheckBox");
            this.ShowInactiveCheckBox.Name = "ShowInactiveCheckBox";
            this.ShowInactiveCheckBox.UseVisualStyleBackColor = true;
            this.ShowInactiveCheckBox.CheckedChanged += new System.EventHandler(this.ShowInactiveCheckBox_CheckedChanged);
            // 
            // SearchForModelGroupBox
            // 
            this.SearchForModelGroupBox.Controls.Add(this.SearchButton);
            this.SearchForModelGroupBox.Controls.Add(this.SearchTextBox);
            resources.ApplyResources(this.SearchForModelGroupBox, "SearchForModelGroupBox");
            this.SearchForModelGroupBox.Name = "SearchForModelGroupBox";
            this.SearchForModelGroupBox.TabStop = false;
            // 
            // SearchButton
            // 
            resources.ApplyResources(this.SearchButton, "SearchButton");
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // SearchTextBox
            // 
            resources.ApplyResources(this.SearchTextBox, "SearchTextBox");
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchTextBox_KeyPress);
            // 
            // SelectModelGroupBox
            // 
            this.SelectModelGroupBox.Controls.Add(this.UnfilteredModelListBox);
            this.SelectModelGroupBox.Controls.Add(this.SelectModelListBox);
            this.SelectModelGroupBox.Controls.Add(this.ShowInactiveCheckBox);
            resources.ApplyResources(this.SelectModelGroupBox, "SelectModelGroupBox");
            this.SelectModelGroupBox.Name = "SelectModelGroupBox";
            this.SelectModelGroupBox.TabStop = false;
            // 
            // UnfilteredModelListBox
            // 
            this.UnfilteredModelListBox.FormattingEnabled = true;
            resources.ApplyResources(this.UnfilteredModelListBox, "UnfilteredModelListBox");
            this.UnfilteredModelListBox.Name = "UnfilteredModelListBox";
            this.UnfilteredModelListBox.DoubleClick += new System.EventHandler(this.OKButton_Click);
            this.UnfilteredModelListBox.Enter += new System.EventHandler(this.SelectModel_Enter);
            // 
            // SelectModelListBox
            // 
            this.SelectModelListBox.FormattingEnabled = true;
            resources.ApplyResources(this.SelectModelListBox, "SelectModelListBox");
            this.SelectModelListBox.Name = "SelectModelListBox";
            this.SelectModelListBox.DoubleClick += new System.EventHandler(this.OKButton_Click);
            this.SelectModelListBox.Enter += new System.EventHandler(this.SelectModel_Enter);
            // 
            // CancelXButton
            // 
            this.CancelXButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CancelXButton, "CancelXButton");
            this.CancelXButton.Name = "CancelXButton";
            this.CancelXButton.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ServerUrlLabel
            // 
            resources.ApplyResources(this.ServerUrlLabel, "ServerUrlLabel");
            this.ServerUrlLabel.Name = "ServerUrlLabel";
            // 
            // InsertModelStatusStrip
            // 
            this.InsertModelStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabel});
            resources.ApplyResources(this.InsertModelStatusStrip, "InsertModelStatusStrip");
            this.InsertModelStatusStrip.Name = "InsertModelStatusStrip";
            this.InsertModelStatusStrip.SizingGrip = false;
            // 
            // ToolStripStatusLabel
            // 
            this.ToolStripStatusLabel.Name = "ToolStripStatusLabel";
            resources.ApplyResources(this.ToolStripStatusLabel, "ToolStripStatusLabel");
            // 
            // HelpXButton
            // 
            resources.ApplyResources(this.HelpXButton, "HelpXButton");
            this.HelpXButton.Name = "HelpXButton";
            this.HelpXButton.UseVisualStyleBackColor = true;
            this.HelpXButton.Click += new System.EventHandler(this.HelpXButton_Click);
            // 
            // SelectModelForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelXButton;
            this.Controls.Add(this.HelpXButton);
            this.Controls.Add(this.InsertModelStatusStrip);
            this.Controls.Add(this.ServerUrlLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CancelXButton);
            this.Controls.Add(this.SelectModelGroupBox);
            this.Controls.Add(this.SearchForModelGroupBox);
            this.Controls.Add(this.GoButton);
            this.Controls.Add(this.ServerUrlComboBox);
            this.Controls.Add(this.AdvisoryLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectModelForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectModel_FormClosing);
            this.Load += new System.EventHandler(this.SelectModel_Load);
            this.SearchForModelGroupBox.ResumeLayout(false);
            this.SearchForModelGroupBox.PerformLayout();
            this.SelectModelGroupBox.ResumeLayout(false);
            this.SelectModelGroupBox.PerformLayout();
            this.InsertModelStatusStrip.ResumeLayout(false);
            this.InsertModelStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label AdvisoryLabel;
        private System.Windows.Forms.ComboBox ServerUrlComboBox;
        private System.Windows.Forms.Button GoButton;
        private System.Windows.Forms.CheckBox ShowInactiveCheckBox;
        private System.Windows.Forms.GroupBox SearchForModelGroupBox;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.TextBox SearchTextBox;
        private System.Windows.Forms.GroupBox SelectModelGroupBox;
        private System.Windows.Forms.Button CancelXButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Label ServerUrlLabel;
        private System.Windows.Forms.StatusStrip InsertModelStatusStrip;
        private System.Windows.Forms.ListBox SelectModelListBox;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel;
        private System.Windows.Forms.Button HelpXButton;
        private System.Windows.Forms.ListBox UnfilteredModelListBox;
    }
}
