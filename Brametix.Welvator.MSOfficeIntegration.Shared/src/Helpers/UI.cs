/*
 * Wraps the add-in's Windows Forms dialogs: error display with a plain message-box fallback, the
 * about form, the authentication prompt and a busy indicator. The busy dialog is held in a static
 * field, so all UI instances share one, created lazily on first access and recreated if it has
 * been disposed. The close and busy methods check whether they are on the owning thread; if not,
 * they post themselves through Control.Invoke and run again there. Most methods end with
 * Application.DoEvents, so pending window messages are processed before returning.
 */
using Brametix.Welvator.MSOfficeIntegration.Shared.Forms;
using Brametix.Welvator.MSOfficeIntegration.Shared.Interfaces;
using System.Windows.Forms;

namespace Brametix.Welvator.MSOfficeIntegration.Shared.Helpers
{
    public class UI
    {
        /// <summary>
        /// Handed to the busy and error dialogs this class creates.
        /// </summary>
        private IAddinResourceManager _resourceManager;

        /// <summary>
        /// Static, so it is shared by every UI instance; it is read and written only through the
        /// BusyDialog property.
        /// </summary>
        private static BusyDialog _busyDialog;

        private bool _isMSProject;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="resourceManager"></param>
        public UI(IAddinResourceManager resourceManager, bool isMSProject)
        {
            _resourceManager = resourceManager;
            _isMSProject = isMSProject;
        }

        /// <summary>
        /// Gets or sets the BusyDialog property, creating it if it's uninitialized (null).
        /// </summary>
        public BusyDialog BusyDialog
        {
            get
            {
                // The first get from any instance builds the dialog with that instance's resource
                // manager. Later gets reuse it even after disposal, which ShowBusyForm checks for.
                if (_busyDialog == null)
                {
                    _busyDialog = new BusyDialog(_resourceManager);
                }

                return _busyDialog;
            }
            set
            {
                _busyDialog = value;
            }
        }

        /// <summary>
        /// Shows an error dialog
        /// </summary>
        /// <param name="localizedMessage">The localized error message to display</param>
        /// <param name="exceptionMessage">The original/unlocalized exception's message to display</param>
        public void ShowError(string localizedMessage, string exceptionMessage)
        {
            // Any exception while building or showing the error dialog is swallowed, and the same
            // text is shown in a plain MessageBox instead, so the error is still reported.
            try
            {
                ErrorDialog errorDialog = new ErrorDialog(localizedMessage, exceptionMessage, _resourceManager, _isMSProject);
                errorDialog.ShowDialog();
            }
            catch
            {
                ShowErrorFallback(localizedMessage, exceptionMessage);
            }
        }

        /// <summary>
        /// Shows an error dialog
        /// </summary>
        /// <param name="localizedMessage">The localized error message to display</param>
        /// <param name="exceptionMessage">The original/unlocalized exception's message to display</param>
        /// <param name="caption">The dialog title caption</param>
        public void ShowError(string localizedMessage, string exceptionMessage, string caption)
        {
            try
            {
                ErrorDialog errorDialog = new ErrorDialog(localizedMessage, exceptionMessage, caption, _resourceManager, _isMSProject);
                errorDialog.ShowDialog();
            }
            catch
            {
                // The caption is not passed to the fallback, which always uses the title "Error".
                ShowErrorFallback(localizedMessage, exceptionMessage);
            }
        }

        private void ShowErrorFallback(string localizedMessage, string exceptionMessage)
        {
            string errorMessage = string.Empty;
            // Example: a null localized message with exception message "Timeout" gives "An
            // unhandled exception has occurred.", a blank line, then "Timeout". An empty exception
            // message shows the localized text alone.
            if (string.IsNullOrEmpty(localizedMessage))
            {
                localizedMessage = "An unhandled exception has occurred.";
            }

            if (string.IsNullOrEmpty(exceptionMessage))
            {
                errorMessage = localizedMessage;
            }
            else
            {
                errorMessage = string.Format("{0}\r\n\r\n{1}", localizedMessage, exceptionMessage);
            }

            System.Windows.Forms.MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// A delegate used to close the form
        /// </summary>
        private delegate void CloseFormCallback(Form form);

        private delegate void CloseBusyFormCallback();

        /// <summary>
        /// Invokes the close method on the passed in form
        /// </summary>
        /// <param name="form"></param>
        public void CloseForm(Form form)
        {
            // Off the UI thread, the method posts itself to the form's thread and blocks until
            // that call finishes. The re-entered call then takes the else branch and closes the
            // form.
            if (form.InvokeRequired)
            {
                CloseFormCallback method = new CloseFormCallback(CloseForm);
                form.Invoke(method, new object[] { form });
            }
            else
            {
                form.Close();
            }
            // Processes pending messages on the calling thread, such as those raised by closing,
            // before returning.
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the about form
        /// </summary>
        /// <param name="resourceManager"></param>
        /// <param name="isMSProject"></param>
        public void ShowAboutDialog(IAddinResourceManager resourceManager, bool isMSProject)
        {
            // The using block disposes the modal form once ShowDialog returns.
            using (AboutForm form = new AboutForm(resourceManager, isMSProject))
            {
                form.ShowDialog();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Shows an authentication form
        /// </summary>
        /// <returns>The entered credentials</returns>
        public AuthDialogResult ShowAuthenticationPrompt(bool isSSl, string authType, IAddinResourceManager resourceManager)
        {
            AuthDialogResult result = null;
            
            using (AuthenticationPrompt authDlg = new AuthenticationPrompt(isSSl, authType, resourceManager))
            {
                System.Windows.Forms.DialogResult dr = authDlg.ShowDialog();

                // A result object is always returned once the dialog closes. Username and Password
                // stay null unless the user confirmed with OK.
                result = new AuthDialogResult();
                result.DialogResult = dr;

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    result.Password = authDlg.password;
                    result.Username = authDlg.username;
                }
            }
            Application.DoEvents();
            return result;
        }

        private delegate void ShowBusyFormCallback(bool showForm, Form form);
        /// <summary>
        /// Displays "Busy" dialog.
        /// </summary>
        /// <param name="showForm">True = Visible. False = Hidden.</param>
        /// <param name="form"></param>
        public void ShowBusyForm(bool showForm, Form form)
        {
            // The thread check is made on the shared busy dialog, while the call is posted through
            // the passed form. The re-entered call then shows or hides the dialog on that form's
            // thread.
            if (BusyDialog.InvokeRequired)
            {
                ShowBusyFormCallback method = new ShowBusyFormCallback(ShowBusyForm);
                form.Invoke(method, new object[]{showForm, form});
            }
            else
            {
                if (showForm)
                {
                    // Hide keeps the dialog alive for reuse. If it has been disposed elsewhere, it
                    // is replaced through the setter, which updates the shared instance for all UI
                    // objects.
                    if (BusyDialog.IsDisposed)
                    {
                        BusyDialog = new BusyDialog(_resourceManager);
                    }
                    
                    BusyDialog.Show();
                }
                else
                {
                    BusyDialog.Hide();
                }
            }
            Application.DoEvents();            
        }

        /// <summary>
        /// Closes Busy dialog if it's visible.
        /// </summary>
        public void CloseBusyForm()
        {
            // Unlike ShowBusyForm, this method marshals through the busy dialog itself, so it
            // needs no form argument.
            if (BusyDialog.InvokeRequired)
            {
                CloseBusyFormCallback method = new CloseBusyFormCallback(CloseBusyForm);
                BusyDialog.Invoke(method);
            }
            else
            {
                // It only hides the dialog and never disposes it, so a later ShowBusyForm(true)
                // reuses the same instance.
                if (BusyDialog.Visible)
                {
                    BusyDialog.Hide();
                }
            }
            Application.DoEvents();
        }
    }
}
