using System.Windows.Forms;

namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms
{
    /// <summary>
    /// Base of the save dialogs: where the document goes, whether it is e-mailed after the save, and the file that was saved.
    /// </summary>
    public class SaveAsBaseForm : Form
    {
        protected string _serverUrl;
        protected bool _sendEmail;
        protected string _localFilePath;

        /// <summary>
        /// Saves the active document (see Helpers.File.SaveFile) and keeps the path of the saved file.
        /// </summary>
        protected void SaveFile()
        {
            _localFilePath = Helpers.File.Instance.SaveFile();
        }
    }
}
