/*
 * Builds a small topmost window, centered on screen and without a close box, with a message label
 * above a marquee progress bar, then takes the label text from the add-in's resource manager under
 * the key PleaseWait.
 */
using System.Drawing;
using System.Windows.Forms;
using Brametix.Welvator.MSOfficeIntegration.Shared.Interfaces;

namespace Brametix.Welvator.MSOfficeIntegration.Shared.Forms
{
    /// <summary>
    /// Small "please wait" window shown while a long server call runs.
    /// </summary>
    public class BusyDialog : Form
    {
        private Label MessageLabel;
        private ProgressBar BusyProgressBar;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="resourceManager">Resource manager of the add-in</param>
        public BusyDialog(IAddinResourceManager resourceManager)
        {
            // InitializeComponent creates MessageLabel, so the label text can only be set after it
            // returns.
            InitializeComponent();
            MessageLabel.Text = resourceManager.GetString("PleaseWait");
        }

        /// <summary>
        /// The Marquee style animates without any Value updates, so callers never report progress.
        /// </summary>
        private void InitializeComponent()
        {
            this.MessageLabel = new System.Windows.Forms.Label();
            this.BusyProgressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(12, 12);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(236, 20);
            this.MessageLabel.TabIndex = 0;
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BusyProgressBar
            // 
            this.BusyProgressBar.Location = new System.Drawing.Point(12, 40);
            this.BusyProgressBar.Name = "BusyProgressBar";
            this.BusyProgressBar.Size = new System.Drawing.Size(236, 16);
            this.BusyProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.BusyProgressBar.TabIndex = 1;
            // 
            // BusyDialog
            // 
            this.ClientSize = new System.Drawing.Size(260, 70);
            this.Controls.Add(this.BusyProgressBar);
            this.Controls.Add(this.MessageLabel);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BusyDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
