namespace Brametix.Elvabex.AddIns.MSProject {
    partial class SaveToProjectPlanForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveToProjectPlanForm));
            this.ServerUrlLabel = new System.Windows.Forms.Label();
            this.GoButton = new System.Windows.Forms.Button();
            this.ServerUrlComboBox = new System.Windows.Forms.ComboBox();
            this.ProjectPlansLabel = new System.Windows.Forms.Label();
            this.ProjectPlansTreeView = new System.Windows.Forms.TreeView();
            this.CancelXButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.HelpXButton = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ServerUrlLabel
            // 
            resources.ApplyResources(this.ServerUrlLabel, "ServerUrlLabel");
            this.ServerUrlLabel.Name = "ServerUrlLabel";
            // 
            // GoButton
            // 
            resources.ApplyResources(this.GoButton, "GoButton");
            this.GoButton.Name = "GoButton";
            this.GoButton.UseVisualStyleBackColor = true;
            this.GoButton.Click += new System.EventHandler(this.GoButton_Click);
            // 
            // ServerUrlComboBox
            // 
            this.ServerUrlComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ServerUrlComboBox, "ServerUrlComboBox");
            this.ServerUrlComboBox.Name = "ServerUrlComboBox";
            this.ServerUrlComboBox.SelectedIndexChanged += new System.EventHandler(this.ServerUrlComboBox_SelectedIndexChanged);
            this.ServerUrlComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ServerUrlComboBox_KeyPress);
            // 
            // ProjectPlansLabel
            // 
            resources.ApplyResources(this.ProjectPlansLabel, "ProjectPlansLabel");
            this.ProjectPlansLabel.Name = "ProjectPlansLabel";
            // 
            // ProjectPlansTreeView
            // 
            resources.ApplyResources(this.ProjectPlansTreeView, "ProjectPlansTreeView");
            this.ProjectPlansTreeView.Name = "ProjectPlansTreeView";
            this.ProjectPlansTreeView.DoubleClick += new System.EventHandler(this.OKButton_Click);
            this.ProjectPlansTreeView.Enter += new System.EventHandler(this.ProjectPlansTreeView_Enter);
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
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
            // SaveToProjectPlanForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelXButton;
            this.Controls.Add(this.HelpXButton);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CancelXButton);
            this.Controls.Add(this.ProjectPlansTreeView);
            this.Controls.Add(this.ProjectPlansLabel);
            this.Controls.Add(this.ServerUrlComboBox);
            this.Controls.Add(this.GoButton);
            this.Controls.Add(this.ServerUrlLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveToProjectPlanForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SaveToProjectPlanForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label ServerUrlLabel;
        private System.Windows.Forms.Button GoButton;
        private System.Windows.Forms.ComboBox ServerUrlComboBox;
        private System.Windows.Forms.Label ProjectPlansLabel;
        private System.Windows.Forms.TreeView ProjectPlansTreeView;
        private System.Windows.Forms.Button CancelXButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Button HelpXButton;
    }
}
