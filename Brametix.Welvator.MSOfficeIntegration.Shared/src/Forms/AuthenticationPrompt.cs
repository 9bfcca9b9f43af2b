/*
 * Asks the user for a server login name and password. The entered values are copied into the
 * public fields only when OK is pressed. Enter (AcceptButton) runs the same OK handler. Cancel
 * closes with DialogResult.Cancel and leaves both fields null. The red unsecured-connection
 * warning appears only when isSsl is false.
 */
using System;
using System.Windows.Forms;
using Brametix.Welvator.MSOfficeIntegration.Shared.Interfaces;

namespace Brametix.Welvator.MSOfficeIntegration.Shared.Forms
{
    /// <summary>
    /// Asks for the login name and password of the server; on OK they are left in username and
    /// password.
    /// </summary>
    public class AuthenticationPrompt : Form
    {
        /// <summary>
        /// The login name entered, set on OK.
        /// </summary>
        public string username;

        /// <summary>
        /// The password entered, set on OK.
        /// </summary>
        public string password;

        private Label ProvideCredentialsLabel;
        private Label UnsecuredConnectionLabel;
        private Label UsernameLabel;
        private TextBox UsernameTextBox;
        private Label PasswordLabel;
        private TextBox PasswordTextBox;
        private Button OKButton;
        private Button CancelXButton;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isSsl">True when the server is reached over https; otherwise the unsecured connection warning shows</param>
        /// <param name="authType">The server's authentication type</param>
        /// <param name="resourceManager">Resource manager of the add-in</param>
        public AuthenticationPrompt(bool isSsl, string authType, IAddinResourceManager resourceManager)
        {
            InitializeComponent();
            ProvideCredentialsLabel.Text = resourceManager.GetString("ProvideCredentials");
            UnsecuredConnectionLabel.Text = resourceManager.GetString("CredentialsUnsecuredConnection");
            // The warning stays hidden for https connections and shows for any other connection.
            UnsecuredConnectionLabel.Visible = !isSsl;
            UsernameLabel.Text = resourceManager.GetString("SelectUser_Username");
            // The window title reuses the username label text.
            this.Text = UsernameLabel.Text;
            PasswordLabel.Text = resourceManager.GetString("Password");
            OKButton.Text = resourceManager.GetString("Button_OK");
            CancelXButton.Text = resourceManager.GetString("Button_Cancel");
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // The fields are filled only here, so callers should read them only after
            // DialogResult.OK.
            username = UsernameTextBox.Text;
            password = PasswordTextBox.Text;
            // Setting OK before Close makes ShowDialog return OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.ProvideCredentialsLabel = new System.Windows.Forms.Label();
            this.UnsecuredConnectionLabel = new System.Windows.Forms.Label();
            this.UsernameLabel = new System.Windows.Forms.Label();
            this.UsernameTextBox = new System.Windows.Forms.TextBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelXButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ProvideCredentialsLabel
            // 
            this.ProvideCredentialsLabel.Location = new System.Drawing.Point(12, 12);
            this.ProvideCredentialsLabel.Name = "ProvideCredentialsLabel";
            this.ProvideCredentialsLabel.Size = new System.Drawing.Size(336, 32);
            this.ProvideCredentialsLabel.TabIndex = 0;
            // 
            // UnsecuredConnectionLabel
            // 
            this.UnsecuredConnectionLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.UnsecuredConnectionLabel.Location = new System.Drawing.Point(12, 48);
            this.UnsecuredConnectionLabel.Name = "UnsecuredConnectionLabel";
            this.UnsecuredConnectionLabel.Size = new System.Drawing.Size(336, 32);
            this.UnsecuredConnectionLabel.TabIndex = 1;
            // 
            // UsernameLabel
            // 
            this.UsernameLabel.Location = new System.Drawing.Point(12, 91);
            this.UsernameLabel.Name = "UsernameLabel";
            this.UsernameLabel.Size = new System.Drawing.Size(90, 20);
            this.UsernameLabel.TabIndex = 2;
            // 
            // UsernameTextBox
            // 
            this.UsernameTextBox.Location = new System.Drawing.Point(108, 88);
            this.UsernameTextBox.Name = "UsernameTextBox";
            this.UsernameTextBox.Size = new System.Drawing.Size(240, 20);
            this.UsernameTextBox.TabIndex = 3;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new System.Drawing.Point(12, 121);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(90, 20);
            this.PasswordLabel.TabIndex = 4;
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(108, 118);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.Size = new System.Drawing.Size(240, 20);
            this.PasswordTextBox.TabIndex = 5;
            this.PasswordTextBox.UseSystemPasswordChar = true;
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(192, 154);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 6;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelXButton
            // 
            this.CancelXButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelXButton.Location = new System.Drawing.Point(273, 154);
            this.CancelXButton.Name = "CancelXButton";
            this.CancelXButton.Size = new System.Drawing.Size(75, 23);
            this.CancelXButton.TabIndex = 7;
            // 
            // AuthenticationPrompt
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.CancelXButton;
            this.ClientSize = new System.Drawing.Size(360, 189);
            this.Controls.Add(this.CancelXButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.UsernameTextBox);
            this.Controls.Add(this.UsernameLabel);
            this.Controls.Add(this.UnsecuredConnectionLabel);
            this.Controls.Add(this.ProvideCredentialsLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthenticationPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
