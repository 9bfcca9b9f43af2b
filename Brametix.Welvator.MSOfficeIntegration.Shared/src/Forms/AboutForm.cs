/*
 * Shows an About box with a title, an application name and the version of the assembly that
 * defines the resource manager's type. MS Project uses its menu text for both title and name;
 * other hosts use separate resources.
 */
using System.Windows.Forms;
using Brametix.Welvator.MSOfficeIntegration.Shared.Interfaces;

namespace Brametix.Welvator.MSOfficeIntegration.Shared.Forms
{
    /// <summary>
    /// About box: the add-in's name and the version of the add-in assembly.
    /// </summary>
    public class AboutForm : Form
    {
        private Label ApplicationLabel;
        private Label VersionLabel;
        private Button OKButton;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="resourceManager">Resource manager of the add-in; its assembly is the add-in's</param>
        /// <param name="isMSProject">True for the MS Project add-in</param>
        public AboutForm(IAddinResourceManager resourceManager, bool isMSProject)
        {
            InitializeComponent();
            // With isMSProject the title comes from "MenuItemAbout" and is reused for the
            // application label below.
            this.Text = resourceManager.GetString(isMSProject ? "MenuItemAbout" : "MSOfficeAddin_AboutApplication");
            ApplicationLabel.Text = isMSProject ? this.Text : resourceManager.GetString("ApplicationName");
            // The version is read from the assembly of the manager's concrete type.
            VersionLabel.Text = resourceManager.GetType().Assembly.GetName().Version.ToString();
            OKButton.Text = resourceManager.GetString("Button_OK");
        }

        private void InitializeComponent()
        {
            this.ApplicationLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ApplicationLabel
            // 
            this.ApplicationLabel.Location = new System.Drawing.Point(12, 16);
            this.ApplicationLabel.Name = "ApplicationLabel";
            this.ApplicationLabel.Size = new System.Drawing.Size(296, 20);
            this.ApplicationLabel.TabIndex = 0;
            // 
            // VersionLabel
            // 
            this.VersionLabel.Location = new System.Drawing.Point(12, 42);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(296, 20);
            this.VersionLabel.TabIndex = 1;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(233, 76);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 2;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.OKButton;
            this.ClientSize = new System.Drawing.Size(320, 111);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.ApplicationLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
