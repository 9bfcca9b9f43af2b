/*
 * Carries the authentication prompt's outcome: the dialog result, plus the username and password
 * when the user confirmed.
 */
using System.Windows.Forms;

namespace Brametix.Welvator.MSOfficeIntegration.Shared.Helpers
{
    public class AuthDialogResult
    {
        #region Properties
        public string Password { get; set; }
        public string Username { get; set; }
        public DialogResult DialogResult { get; set; }
        #endregion
    }
}
