/*
 * Prompts for Windows-authentication credentials and keeps the last answer, which
 * GetUserCredentials hands back only after a successful prompt.
 */
namespace Brametix.Elvabex.AddIns.MSProject
{
    internal class CredentialsHandler : ICredentialsHandler
    {
        #region Private Fields

        private string _userName;
        private string _password;

        #endregion

        #region ICredentialsHandler members

        /// <summary>
        /// Asks for user credentials if domain credentials don't work.
        /// </summary>
        public bool AskUserCredentialsForWindowsAuth()
        {
            var credentialsForm = new AskCredentialsForm();
            credentialsForm.ShowDialog();

            // An empty user name clears both stored values and reports failure.
            if (credentialsForm.UserName == string.Empty)
            {
                _userName = string.Empty;
                _password = string.Empty;
                return false;
            }

            _userName = credentialsForm.UserName;
            _password = credentialsForm.Password;
            return true;
        }

        /// <summary>
        /// Gets the user credentials time (if they where asked before).
        /// </summary>
        public bool GetUserCredentials(out string userName, out string password)
        {
            // Before any prompt, both fields are null, so this returns false with empty strings. A
            // stored user name with an empty password still returns true.
            if (string.IsNullOrEmpty(_userName))
            {
                userName = string.Empty;
                password = string.Empty;
                return false;
            }

            userName = _userName;
            password = _password;
            return true;
        }

        #endregion
    }
}
