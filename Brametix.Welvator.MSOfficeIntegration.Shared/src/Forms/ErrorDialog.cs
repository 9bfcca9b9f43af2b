/*
 * Shows a fixed-size dialog with a label for the localized message, a read-only, scrolling,
 * non-wrapping text box for the exception text and a single OK button. The shorter constructor
 * picks the caption key from isMSProject and chains to the full constructor. The full constructor
 * builds the controls first and then sets the caption, both texts and the localized button label.
 */
using System.Windows.Forms;
using Brametix.Welvator.MSOfficeIntegration.Shared.Interfaces;

namespace Brametix.Welvator.MSOfficeIntegration.Shared.Forms
{
    /// <summary>
    /// Shows a localized error message with the original exception text below it.
    /// </summary>
    public class ErrorDialog : Form
    {
        private Label MessageLabel;
        private TextBox DetailsTextBox;
        private Button OKButton;

        /// <summary>
        /// Constructor; the caption is the add-in's error caption.
        /// </summary>
        public ErrorDialog(string localizedMessage, string exceptionMessage, IAddinResourceManager resourceManager, bool isMSProject)
            : this(localizedMessage, exceptionMessage, resourceManager.GetString(isMSProject ? "MSProjectAddin_ErrorCaption" : "MSOfficeAddin_ErrorCaption"), resourceManager, isMSProject)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="localizedMessage">The localized error message to display</param>
        /// <param name="exceptionMessage">The original exception's message to display</param>
        /// <param name="caption">The dialog title caption</param>
        public ErrorDialog(string localizedMessage, string exceptionMessage, string caption, IAddinResourceManager resourceManager, bool isMSProject)
        {
            // The controls exist only after InitializeComponent, so every text assignment below
            // must follow it.
            InitializeComponent();
            this.Text = caption;
            MessageLabel.Text = localizedMessage;
            DetailsTextBox.Text = exceptionMessage;
            OKButton.Text = resourceManager.GetString("Button_OK");
        }

        /// <summary>
        /// OKButton is both AcceptButton and CancelButton and carries DialogResult.OK, so Enter,
        /// Escape and a click all close the dialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.MessageLabel = new System.Windows.Forms.Label();
            this.DetailsTextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(12, 12);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(416, 48);
            this.MessageLabel.TabIndex = 0;
            // 
            // DetailsTextBox
            // 
            this.DetailsTextBox.Location = new System.Drawing.Point(12, 66);
            this.DetailsTextBox.Multiline = true;
            this.DetailsTextBox.Name = "DetailsTextBox";
            this.DetailsTextBox.ReadOnly = true;
            this.DetailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.DetailsTextBox.Size = new System.Drawing.Size(416, 150);
            this.DetailsTextBox.TabIndex = 1;
            this.DetailsTextBox.WordWrap = false;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(353, 226);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 2;
            // 
            // ErrorDialog
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.OKButton;
            this.ClientSize = new System.Drawing.Size(440, 261);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.DetailsTextBox);
            this.Controls.Add(this.MessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
