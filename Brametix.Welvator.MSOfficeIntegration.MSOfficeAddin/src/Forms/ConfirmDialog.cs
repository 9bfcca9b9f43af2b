using System.Drawing;
using System.Windows.Forms;

namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms
{
    /// <summary>
    /// Asks the user to confirm the given message: OK or Cancel.
    /// </summary>
    public class ConfirmDialog : Form
    {
        private Label lblMessage;
        private Button btnOK;
        private Button btnCancel;

        public ConfirmDialog(string message)
        {
            var arm = AddinModule.CurrentInstance.Arm;

            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(360, 60);
            this.lblMessage.Text = message;

            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(196, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 28);
            this.btnOK.Text = arm.GetString("Button_OK");

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(287, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 28);
            this.btnCancel.Text = arm.GetString("Button_Cancel");

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 124);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = arm.GetString("ApplicationName");
            this.ResumeLayout(false);
        }
    }
}
