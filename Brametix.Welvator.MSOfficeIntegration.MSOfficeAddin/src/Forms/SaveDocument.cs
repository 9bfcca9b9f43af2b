/*
 * Collects version details (author, comments, publish flag, notes, completion flag) for saving the
 * open Office document as a new version of a deliverable or activity on a server. The constructor
 * only records the destination, and the server work starts once the form is shown: resources are
 * loaded if needed, then LoadInformationOnForm replaces _model with the server's view model and
 * SetFormState copies it into the controls. Save and Save & Send both run
 * SaveDeliverableOrActivityToWelvator on a thread-pool task. That task runs the macros, stamps the
 * document, saves it locally, checks the size limit, uploads it, posts _model, and then either
 * opens an Outlook message or closes the form. Each helper that touches controls re-enters itself
 * through Invoke when called off the UI thread and then pumps messages with Application.DoEvents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms.Helpers;
using Brametix.Welvator.MSOfficeIntegration.Contracts.ViewModels;
using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Helpers;
using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Resources;
using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms
{
    public partial class SaveDocument : SaveAsBaseForm
    {
        /// <summary>
        /// Set only by SetFormState, to true when the loaded status id is 1; while it is true,
        /// btnSave_Click asks for confirmation before saving again.
        /// </summary>
        private bool _alreadyMarkedAsComplete = false;
        private DocumentViewModel _model = new DocumentViewModel();

        #region ctor()
        /// <summary>
        /// Only records the destination in _model; no server call happens here. The load waits for
        /// the Shown event so the form is already on screen behind the busy form. Any exception is
        /// shown to the user instead of being thrown, so the caller still receives a form instance.
        /// </summary>
        public SaveDocument (string serverUrl, int projectId, int documentId, DocumentType docType)
        {
            try
            {
                // Only btnSaveandSend_Click sets this to true; the end of the save reads it to
                // choose between opening a mail and closing the form.
                _sendEmail = false;
                _serverUrl = serverUrl;
                _model = new DocumentViewModel();
                _model.ProjectId = projectId;
                _model.DocumentId = documentId;
                _model.DocumentType = docType;

                //Validate Outlook exists
                if (AddinModule.CurrentInstance.OutlookApp == null)
                {
                    AddinModule.CurrentInstance.Properties = null;
                }

                // Must run before InitializeResources, which writes localized text into the
                // controls created here.
                InitializeComponent();

                InitializeResources();

                // The initial load is attached here rather than in the designer; it runs when the
                // form is first displayed.
                Shown += SaveDocument_Shown;
            }
            catch (Exception ex)
            {
                AddinModule.CurrentInstance.UiHelper.ShowError(AddinModule.CurrentInstance.Arm.GetString("ErrorInitializingForm"), ex.ToString());
            }
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Runs on the UI thread, so every server call below blocks it. The finally block calls
        /// ResetForm on every path, including the early return after a cancelled login. That
        /// re-enables Cancel, sets the Save buttons according to the loaded model, and sets the
        /// status to Ready.
        /// </summary>
        private void SaveDocument_Shown (object sender, EventArgs e)
        {
            try
            {
                AddinModule.CurrentInstance.UiHelper.ShowBusyForm(true, this);

                DisableForm(true);

                // Lets the busy form and the disabled buttons paint before the blocking server
                // calls start.
                Application.DoEvents();

                //Get current values for deliverable or activity
                if (!AddinModule.CurrentInstance.Arm.ServerResourceCallMade)
                {
                    // Server resource strings are fetched only while ServerResourceCallMade is
                    // false, so only the first form that finds it false does it.
                    SetStatus(AddinModule.CurrentInstance.Arm.GetString("Network_StatusContacting"));

                    AddinModule.CurrentInstance.LoadResourcesFromServer(_serverUrl);

                    // Runs a second time so the labels pick up the strings that were just loaded
                    // from the server.
                    InitializeResources();
                    SetStatus(AddinModule.CurrentInstance.Arm.GetString("Network_StatusComplete"));
                }

                // After a cancelled login the form stays open with its fields unfilled.
                if (AddinModule.CurrentInstance.WebHelper.AuthenticationCancelled)
                {
                    AddinModule.CurrentInstance.UiHelper.CloseBusyForm();
                    return;
                }

                LoadInformationOnForm();

                AddinModule.CurrentInstance.UiHelper.CloseBusyForm();
            }
            catch (Exception ex)
            {
                AddinModule.CurrentInstance.UiHelper.CloseBusyForm();
                AddinModule.CurrentInstance.UiHelper.ShowError(string.Format(AddinModule.CurrentInstance.Arm.GetString("ErrorGettingDocumentInformation"), _serverUrl), ex.ToString());
            }
            finally
            {
                ResetForm();
            }
        }
        /// <summary>
        /// Also called by btnSaveandSend_Click with null arguments. When the loaded document
        /// already has status 1, any dialog result other than OK stops the save before the task is
        /// created.
        /// </summary>
        private void btnSave_Click (object sender, EventArgs e)
        {

            // If its the second save of a deliverable kick up a confirmation dialog box
            // for user to agree to creating a duplicate version.
            if (_alreadyMarkedAsComplete)
            {
                var messageText = AddinModule.CurrentInstance.Arm.GetString("AlreadyMarkedComplete");
                // The using block disposes the confirmation dialog whatever the user answers.
                using (var dlg = new ConfirmDialog(messageText))
                {
                    var result = dlg.ShowDialog();
                    if (result != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            try
            {
                // The save runs on a thread-pool task so the dialog keeps painting. Every control
                // access inside it must go through Invoke, and this catch only covers starting the
                // task; SaveDeliverableOrActivityToWelvator handles its own errors.
                var task = new Task(() => 
                {
                    // Locks Change and the edit fields through Invoke; the Save and Cancel buttons
                    // are disabled separately by DisableForm inside the save.
                    SetControlsEnabledStatus(false);
                    SaveDeliverableOrActivityToWelvator();
                    // This re-enables the edit controls after every return from the save; the early
                    // returns (oversize file, cancelled authentication, server error) re-enable the buttons.
                    SetControlsEnabledStatus(true);
                }
                );

                // Schedules the task on the default scheduler, so the click handler returns at
                // once while the save runs on a pool thread.
                task.Start();
            }
            catch (Exception ex)
            {
                AddinModule.CurrentInstance.UiHelper.ShowError(AddinModule.CurrentInstance.Arm.GetString("ErrorStartingSaveDocument"), ex.ToString());
            }
        }
        /// <summary>
        /// The destination picker always opens in deliverable mode. On OK, the new server and ids
        /// are written into _model before LoadInformationOnForm, because that method builds its
        /// request URL from _serverUrl, DocumentType and DocumentId. SetFormState runs first with
        /// the rest of the previous model's fields, and then the load replaces the whole model. On
        /// Cancel nothing changes, and ResetForm still runs.
        /// </summary>
        private void btnChange_Click (object sender, EventArgs e)
        {
            try
            {
                SaveTo saveto = new SaveTo(DocumentType.Deliverable);
                if (saveto.ShowDialog() == DialogResult.OK)
                {
                    this._serverUrl = saveto.ServerUrl;
                    _model.ProjectId = saveto.ProjectId;
                    _model.DocumentId = saveto.DocumentId;
                    _model.DocumentType = saveto.DocType;

                    SetFormState(_model);

                    LoadInformationOnForm();
                }
            }
            catch (Exception ex)
            {
                AddinModule.CurrentInstance.UiHelper.ShowError(AddinModule.CurrentInstance.Arm.GetString("ErrorSelectingSaveDestination"), ex.ToString());
            }
            finally
            {
                ResetForm();
            }
        }
        /// <summary>
        /// Sets the mail flag and then takes the same path as Save, including the confirmation for
        /// documents already marked complete.
        /// </summary>
        private void btnSaveandSend_Click (object sender, EventArgs e)
        {
            _sendEmail = true;
            btnSave_Click(null, null);
        }
        /// <summary>
        /// Opens the compiled help file in the add-in's base directory at the save topic; a failure
        /// shows an error instead of propagating.
        /// </summary>
        private void SaveDocument_HelpButtonClicked (object sender, CancelEventArgs e)
        {
            try
            {
                Help.ShowHelp(this, AppDomain.CurrentDomain.BaseDirectory + "WelvatorMSOfficeAddin.chm", "/MSOfficeAddIn/MSO_OVW_SaveDocumentsToWelvator.htm");
            }
            catch (Exception ex)
            {
                AddinModule.CurrentInstance.UiHelper.ShowError(AddinModule.CurrentInstance.Arm.GetString("ErrorShowingHelp"), ex.ToString());
            }
            finally
            {
                ResetForm();
            }
        }
        /// <summary>
        /// A multiline box without AcceptsReturn sends Enter to the form's default button. Clearing
        /// AcceptButton while Notes or Comments has focus makes Enter insert a new line instead of
        /// saving.
        /// </summary>
        private void TextBoxGainsFocus (object sender, EventArgs e)
        {
            this.AcceptButton = null;
        }
        /// <summary>
        /// Restores Save as the default button once the multiline box loses focus.
        /// </summary>
        private void TextBoxLosesFocus (object sender, EventArgs e)
        {
            this.AcceptButton = this.btnSave;
        }
        /// <summary>
        /// Parameterless delegate used to run the macro calls on the UI thread through Invoke from
        /// the save task.
        /// </summary>
        private delegate void MacroHelperDelegate ();
        private void MacroBeforeHelper ()
        {
            Helpers.Macro.Instance.CallBeforeSaveMacro();
        }
        private void MacroAfterHelper ()
        {
            Helpers.Macro.Instance.CallAfterSaveMacro();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Runs on the save task thread. Each failure path (oversized file, cancelled login, server
        /// error, or any exception) calls DisableForm(false) and closes the busy form so the user
        /// can retry. The success path leaves the buttons disabled because the form is about to
        /// close. Smart-document errors are shown but do not stop the after-save macro or the
        /// close.
        /// </summary>
        private void SaveDeliverableOrActivityToWelvator ()
        {
            try
            {
                DisableForm(true);

                AddinModule.CurrentInstance.UiHelper.ShowBusyForm(true, this);

                //first call and wait for the before save macro
                if (_model.EnableMacros)
                {
                    MacroHelperDelegate tMacroBefore = new MacroHelperDelegate(MacroBeforeHelper);
                    // Invoke blocks until the macro returns, so the before-save macro finishes
                    // before properties are written and the file is saved.
                    this.Invoke(tMacroBefore);
                }

                //Save new values on Deliverable or Activity
                SetDocumentInformationDelegate sdi = new SetDocumentInformationDelegate(SetDocumentInformation);
                // Writes the server URL, type, document id and project id into the document's
                // custom properties on the UI thread, before SaveFile, so the saved file carries
                // them.
                this.Invoke(sdi, new object[] { _serverUrl, _model });

                // Must come before the size check, the upload and the mail attachment, which all
                // read the file at _localFilePath.
                SaveFile();

                //Check file size limit
                string MaxSizeLimitStr = AddinModule.CurrentInstance.WebHelper.GetSetting(_serverUrl, Constants.Setting_MaxFileUploadSize);
                long MaxSizeLimit = 0;
                // A missing or non-numeric setting makes TryParse fail, and then no limit is
                // applied. The test is strictly greater, so with a limit of 1000 a 1000-byte file
                // passes and a 1001-byte file is rejected.
                if (long.TryParse(MaxSizeLimitStr, out MaxSizeLimit))
                {
                    FileInfo fi = new FileInfo(_localFilePath);
                    if (fi.Length > MaxSizeLimit)
                    {
                        DisableForm(false);

                        AddinModule.CurrentInstance.UiHelper.CloseBusyForm();
                        AddinModule.CurrentInstance.UiHelper.ShowError(AddinModule.CurrentInstance.Arm.GetString("UploadedExceededMaxFileSize"), null);

                        return;
                    }
                }

                SetStatus(AddinModule.CurrentInstance.Arm.GetString("Network_StatusContacting"));

                //Transfer file to the server
                string subfolder = Guid.NewGuid().ToString();

                AddinModule.CurrentInstance.WebHelper.CallWebServiceForUpload(HttpMethod.Post, this._serverUrl, this._localFilePath, subfolder);
                SetStatus(AddinModule.CurrentInstance.Arm.GetString("Network_StatusContacting"));


                //Save File
                string url = string.Format("{0}Project/MSOfficeIntegration/SaveDocumentVersion", _serverUrl);

                // The model is filled from the form controls only after the upload has succeeded.
                _model.Filename = Path.GetFileName(_localFilePath);
                _model.Author = txtAuthor.Text;
                _model.VersionComments = txtComments.Text;
                _model.StatusNotes = txtNotes.Text;
                _model.Published = cbPublish.Checked;
                _model.MarkedAsComplete = cbMarkasCompleted.Checked;
                // When the box is unchecked, the status id from the last load is sent unchanged.
                _model.StatusTypeId = cbMarkasCompleted.Checked ? 1 : _model.StatusTypeId; // 1 = complete

                IDictionary<string, string> extraHeaders = new Dictionary<string, string>();
                extraHeaders.Add("TransferSubfolder", subfolder);

                // The returned model is used only for error checks and the smart-document message;
                // _model itself is not replaced.
                DocumentViewModel result = (DocumentViewModel)AddinModule.CurrentInstance.WebHelper.CallMvcService<DocumentViewModel>(HttpMethod.Post, this._serverUrl, url, _model, extraHeaders);
                if (AddinModule.CurrentInstance.WebHelper.AuthenticationCancelled)
                {
                    DisableForm(false);
                    AddinModule.CurrentInstance.UiHelper.CloseBusyForm();
                    return;
                }
                if (result.HasError)
                {
                    DisableForm(false);
                    AddinModule.CurrentInstance.UiHelper.CloseBusyForm();
                    AddinModule.CurrentInstance.UiHelper.ShowError(AddinModule.CurrentInstance.Arm.GetString("ErrorSavingDocument"), result.Message);
                    return;
                }
                result.ProjectId = _model.ProjectId;
                result.DocumentId = _model.DocumentId;
                result.DocumentType = _model.DocumentType;

                string smartErrors = string.Empty;
                // Smart-document errors are taken out of the result's LocalizedMessage and shown,
                // and the save still continues to completion.
                if (AddinModule.CurrentInstance.WebHelper.TryGetSmartDocumentErrors(result.LocalizedMessage, out smartErrors))
                {
                    AddinModule.CurrentInstance.UiHelper.CloseBusyForm();
                    AddinModule.CurrentInstance.UiHelper.ShowError(smartErrors, null);
                }

                //call any after save macro
                if (_model.EnableMacros)
                {
                    MacroHelperDelegate tMacroAfter = new MacroHelperDelegate(MacroAfterHelper);
                    this.Invoke(tMacroAfter);
                }

                AddinModule.CurrentInstance.UiHelper.CloseBusyForm();

                SetStatus(AddinModule.CurrentInstance.Arm.GetString("Network_StatusComplete"));

                // In this branch the form is closed before the Outlook message pops up, and the
                // attachment is the locally saved file. A mail failure is reported on its own and
                // does not undo the save.
                if (_sendEmail)
                {
                    try
                    {
                        var m = GenerateSaveAndSendEmail();
                        AddinModule.CurrentInstance.UiHelper.CloseForm(this);
                        MSOfficeAddin.Helpers.Mail.PopUpOutlookMailMessage(m.Subject, m.Body, m.AttachmentPath);
                    }
                    catch (Exception mailEx)
                    {
                        AddinModule.CurrentInstance.UiHelper.ShowError(AddinModule.CurrentInstance.Arm.GetString("ErrorEmailing"), mailEx.ToString());
                    }
                }
                else
                {
                    //Delay the form closure by two seconds
                    System.Threading.Thread.Sleep(2000);

                    // The sleep runs on the task thread, so the UI keeps showing the completed
                    // status during the pause.
                    AddinModule.CurrentInstance.UiHelper.CloseBusyForm();
                    AddinModule.CurrentInstance.UiHelper.CloseForm(this);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, including from the upload or the macros, ends
                // here with the buttons re-enabled.
                DisableForm(false);
                AddinModule.CurrentInstance.UiHelper.CloseBusyForm();
                AddinModule.CurrentInstance.UiHelper.ShowError(AddinModule.CurrentInstance.Arm.GetString("ErrorSavingDocument"), ex.ToString());
            }
        }
        /// <summary>
        /// Runs on the UI thread from the Shown event and from Change. It posts with no body to a
        /// URL whose query carries the numeric document type and the document id; for document 42
        /// it ends in documentId=42. A successful response replaces _model entirely and drives
        /// SetFormState.
        /// </summary>
        private void LoadInformationOnForm ()
        {
            SetStatus(AddinModule.CurrentInstance.Arm.GetString("Network_StatusContacting"));

            string url = string.Format("{0}project/MSOfficeIntegration/GetAssignmentViewModel?documentTypeId={1}&documentId={2}", _serverUrl, (int)_model.DocumentType, _model.DocumentId);
            try
            {
                AddinModule.CurrentInstance.UiHelper.CloseBusyForm();

                _model = (DocumentViewModel)AddinModule.CurrentInstance.WebHelper.CallMvcService<DocumentViewModel>(HttpMethod.Post, this._serverUrl, url, null, null);
                if (AddinModule.CurrentInstance.WebHelper.AuthenticationCancelled)
                {
                    return;
                }
                // On a server error the controls keep their previous values and only the messages
                // are shown.
                if (this._model.HasError)
                {
                    AddinModule.CurrentInstance.UiHelper.ShowError(this._model.LocalizedMessage, this._model.Message);
                }
                else
                {
                    SetFormState(_model);
                    SetStatus(AddinModule.CurrentInstance.Arm.GetString("Network_StatusComplete"));

                    // A successful load can still carry a user message, which is shown after the
                    // form has been filled.
                    if (_model.ContainsUserMessage)
                    {
                        AddinModule.CurrentInstance.UiHelper.ShowError(this._model.LocalizedMessage, this._model.Message);
                    }
                }              
            }
            catch (Exception ex)
            {
                AddinModule.CurrentInstance.UiHelper.ShowError(string.Format(AddinModule.CurrentInstance.Arm.GetString("ErrorGettingDocumentInformation"), _serverUrl), ex.ToString());
            }

            // Reached after success and after a caught error, so the status ends as Ready and
            // overwrites Complete; the early return on a cancelled login skips it.
            SetStatus(AddinModule.CurrentInstance.Arm.GetString("Network_StatusReady"));
        }
        /// <summary>
        /// Re-enables Cancel (and Save, depending on the model) and sets the status to Ready; it is
        /// the shared cleanup in the finally blocks.
        /// </summary>
        private void ResetForm ()
        {
            DisableForm(false);
            SetStatus(AddinModule.CurrentInstance.Arm.GetString("Network_StatusReady"));
        }
        /// <summary>
        /// Builds the subject and HTML body from the text shown in the form, not from the model.
        /// The subject is name, author, today's short date in the current culture, then the
        /// project. The link is the server URL plus a query: for deliverable 42 in project 7 it is
        /// the server URL followed by ?P=DD&amp;PID=7&amp;DID=42, and activities use P=AD instead.
        /// </summary>
        private MailMessage GenerateSaveAndSendEmail ()
        {
            MailMessage mm = new MailMessage();
            mm.AttachmentPath = _localFilePath;

            string link;
            System.Text.StringBuilder body = new System.Text.StringBuilder();
            var arm = AddinModule.CurrentInstance.Arm;
            if (_model.DocumentType == DocumentType.Deliverable)
            {
                mm.Subject = txtDeliverable.Text + ", " + txtAuthor.Text + " (" + System.DateTime.Now.ToShortDateString() + ") - " + txtProject.Text;
                link = _serverUrl + "?P=DD&PID=" + _model.ProjectId.ToString() + "&DID=" + _model.DocumentId.ToString();

                body.Append("<HTML><BODY>");
                body.AppendLine(string.Format(arm.GetString("DocumentCreatedForProjectDeliverable"), txtProject.Text) + "<br/>");
                body.AppendLine(arm.GetString("FollowLinkDocumentDeliverable") + "<br/><br/>");
                body.AppendLine(arm.GetString("Project") + ": " + txtProject.Text + "<br/>");
                body.AppendLine(arm.GetString("DeliverableDocument") + ": " + txtDeliverable.Text + "<br/>");
                body.AppendLine(arm.GetString("Author") + ": " + txtAuthor.Text + "<br/>");
                body.AppendLine(arm.GetString("Date") + ": " + System.DateTime.Now.ToShortDateString() + "<br/>");
                body.AppendLine(arm.GetString("Link") + ": <a href=" + link + ">" + link + "</a>");
                body.Append("</BODY></HTML>");
            }
            else
            {
                mm.Subject = txtActivity.Text + ", " + txtAuthor.Text + " (" + System.DateTime.Now.ToShortDateString() + ") - " + txtProject.Text;
                link = this._serverUrl + "?P=AD&PID=" + _model.ProjectId.ToString() + "&DID=" + _model.DocumentId.ToString();

                body.Append("<HTML><BODY>");
                body.AppendLine(string.Format(arm.GetString("DocumentCreatedForProjectActivity"), txtProject.Text) + "<br/>");
                body.AppendLine(arm.GetString("FollowLinkDocumentActivity") + "<br/><br/>");
                body.AppendLine(arm.GetString("Project") + ": " + txtProject.Text + "<br/>");
                body.AppendLine(arm.GetString("ActivityDocument") + ": " + txtActivity.Text + "<br/>");
                body.AppendLine(arm.GetString("Author") + ": " + txtAuthor.Text + "<br/>");
                body.AppendLine(arm.GetString("Date") + ": " + System.DateTime.Now.ToShortDateString() + "<br/>");
                body.AppendLine(arm.GetString("Link") + ": <a href=" + link + ">" + link + "</a>");
                body.Append("</BODY></HTML>");
            }

            mm.Body = body.ToString();

            return mm;
        }
        #endregion

        #region Form Methods
        private delegate void SetFormStateCallback (DocumentViewModel model);
        /// <summary>
        /// Re-enters itself through Invoke when called off the UI thread. A status id of 1 checks
        /// and locks Mark as Complete and sets the confirmation flag. Otherwise the box is
        /// unchecked and enabled only when CanMarkAsComplete is true.
        /// </summary>
        private void SetFormState (DocumentViewModel model)
        {
            if (this.txtAuthor.InvokeRequired)
            {
                SetFormStateCallback d = new SetFormStateCallback(SetFormState);
                this.Invoke(d, new object[] { model });
            }
            else
            {
                if (model.StatusTypeId == 1)
                {
                    _alreadyMarkedAsComplete = true;
                    this.cbMarkasCompleted.Checked = true;
                    this.cbMarkasCompleted.Enabled = false;
                }
                else
                {
                    _alreadyMarkedAsComplete = false;
                    cbMarkasCompleted.Checked = false;
                    cbMarkasCompleted.Enabled = model.CanMarkAsComplete;
                }

                bool isDeliverable = model.DocumentType == DocumentType.Deliverable;

                this.txtAuthor.Text = model.Author;
                this.txtDeliverable.Text = model.DeliverableName;
                this.txtActivity.Text = model.ActivityName;
                this.txtComments.Text = model.VersionComments;
                this.txtProject.Text = model.ProjectName;
                this.txtNotes.Text = model.StatusNotes;
                this.cbPublish.Enabled = model.RequestorCanPublishVersion;
                // Publish is checked only when both flags are true. For example, can-publish true
                // with auto false gives an enabled, unchecked box, and can-publish false gives a
                // disabled, unchecked box whatever the auto flag says.
                this.cbPublish.Checked = model.RequestorCanPublishVersion ? model.AutomaticallySetPublishCheckbox : false;

                //If I can't add a version and I got this far, still allow to mark as complete only
                if (!model.RequestorCanAddVersion)
                {
                    // This method only disables these buttons. Re-enabling them depends on
                    // DisableForm, which checks RequestorCanAddVersion.
                    this.btnSave.Enabled = false;
                    this.btnSaveandSend.Enabled = false;
                }

                var arm = AddinModule.CurrentInstance.Arm;
                if (arm != null)
                {
                    this.gbDeliverableDetails.Text = isDeliverable ? arm.GetString("DeliverableDetails_GridTitle") : arm.GetString("ActivityDetails_GridTitle");
                    this.lblSaveFormTitle.Text = isDeliverable ? arm.GetString("DeliverableVersionNewDescription") : arm.GetString("ActivityVersionNewDescription");
                }

                // The activity row is meaningful only for activities, so it is hidden for
                // deliverables and shown again when the destination changes to an activity.
                if (isDeliverable)
                {
                    this.txtActivity.Hide();
                    this.lblActivity.Hide();
                }
                else
                {
                    this.txtActivity.Show();
                    this.lblActivity.Show();
                }

                //Turn off send and save outright when no outlook is present (Mono has no ProgIDs: the Outlook interop is used directly)
                if (Type.GetType("Mono.Runtime") == null && Type.GetTypeFromProgID("Outlook.Application") == null)
                {
                    this.btnSaveandSend.Hide();
                }

                this.txtAuthor.Focus();
            }

            Application.DoEvents();
        }
        private delegate void InitializeResourcesCallback ();
        /// <summary>
        /// Leaves the designer text in place when the resource manager is null. The deliverable or
        /// activity wording follows the document's activity-id custom property: an absent property
        /// or "0" means deliverable, and any other value such as "15" means activity.
        /// </summary>
        private void InitializeResources ()
        {
            if (lblSaveFormTitle.InvokeRequired)
            {
                var d = new InitializeResourcesCallback(InitializeResources);
                this.Invoke(d, new object[] { });
            }
            else
            {
                var arm = AddinModule.CurrentInstance.Arm;
                if (arm != null)
                {
                    var isDeliverable = true;
                    if (AddinModule.CurrentInstance.Properties.ContainsKey(Constants.CP_ACTIVITYID))
                    {
                        isDeliverable = AddinModule.CurrentInstance.Properties[Constants.CP_ACTIVITYID] == "0";
                    }

                    lblSaveFormTitle.Text = isDeliverable ? arm.GetString("DeliverableVersionNewDescription") : arm.GetString("ActivityVersionNewDescription");
                    gbSaveTo.Text = arm.GetString("SaveTo");
                    lblProject.Text = arm.GetString("Project");
                    lblDeliverable.Text = arm.GetString("Deliverable");
                    lblActivity.Text = arm.GetString("Activity");
                    btnChange.Text = arm.GetString("HotkeyChange");
                    gbVersionDetails.Text = arm.GetString("VersionDetails");
                    lblAuthor.Text = arm.GetString("Author");
                    cbPublish.Text = arm.GetString("Publish");
                    lblComments.Text = arm.GetString("Comments");
                    gbDeliverableDetails.Text = isDeliverable ? arm.GetString("DeliverableDetails_GridTitle") : arm.GetString("ActivityDetails_GridTitle");
                    cbMarkasCompleted.Text = arm.GetString("MarkAsCompleted");
                    lblNotes.Text = arm.GetString("Notes");
                    btnSave.Text = arm.GetString("HotkeySave");
                    btnSaveandSend.Text = arm.GetString("SaveAndSend");
                    btnCancel.Text = arm.GetString("Button_Cancel");
                    lblStatus.Text = arm.GetString("Ready");

                    this.Text = arm.GetString("SaveDeliverableOrActivity");
                }
            }

            Application.DoEvents();
        }
        private delegate void DisableFormCallback (bool disabled);
        /// <summary>
        /// Cancel always follows the argument. Passing true disables both Save buttons. Passing
        /// false re-enables them only when the model is loaded and RequestorCanAddVersion is true;
        /// otherwise they keep their state, so a disable from SetFormState is not undone.
        /// </summary>
        private void DisableForm (bool disabled)
        {
            if (this.btnCancel.InvokeRequired)
            {
                var d = new DisableFormCallback(DisableForm);
                this.Invoke(d, new object[] { disabled });
            }
            else
            {
                this.btnCancel.Enabled = !disabled;

                if (disabled || (_model != null && _model.RequestorCanAddVersion && !disabled))
                {
                    this.btnSave.Enabled = !disabled;
                    this.btnSaveandSend.Enabled = !disabled;
                }
            }

            Application.DoEvents();
        }
        private delegate void SetStatusCallback (string text);
        /// <summary>
        /// Re-enters through Invoke off the UI thread, and then pumps messages so the new status
        /// text paints even during a blocking call.
        /// </summary>
        private void SetStatus (string text)
        {
            if (ssStatus.InvokeRequired)
            {
                var d = new SetStatusCallback(SetStatus);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lblStatus.Text = text;
            }

            Application.DoEvents();
        }
        private delegate void SetDocumentInformationDelegate (string serverUrl, DocumentViewModel model);
        /// <summary>
        /// Always called through Invoke from the save task so the document properties are written
        /// on the UI thread.
        /// </summary>
        private void SetDocumentInformation (string serverUrl, DocumentViewModel model)
        {
            Helpers.File.Instance.SetCustomPropertiesForOFFI(serverUrl, model.DocumentType, model.DocumentId, model.ProjectId);
        }

        private delegate void SetControlsEnabledStatusCallback(bool status);

        /// <summary>
        /// Toggles Change and the edit fields only, and unlike the other helpers it does not call
        /// DoEvents. The save's finally-like step after the task passes true, which also re-enables
        /// Publish and Mark as Complete regardless of the model's flags.
        /// </summary>
        private void SetControlsEnabledStatus(bool status)
        {
            if (btnChange.InvokeRequired)
            {
                var cs = new SetControlsEnabledStatusCallback(SetControlsEnabledStatus);
                this.Invoke(cs, new object[] { status });
            }
            else
            {
                btnChange.Enabled = status;

                txtAuthor.Enabled = status;
                txtComments.Enabled = status;
                txtNotes.Enabled = status;
                cbPublish.Enabled = status;
                cbMarkasCompleted.Enabled = status;
            }

        }
        #endregion
    }
}
