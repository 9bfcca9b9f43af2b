/*
 * Connects the add-in to Microsoft Project. It enables or disables the add-in's ribbon buttons or
 * command-bar controls according to the server binding stored in the active project's custom
 * properties. It opens the save, model, team-member, refresh, help and about dialogs, and it
 * enforces status and owner rules whenever a task cell changes. ActivateProjectEvent and
 * DeactivateProjectEvent call SetMenuState, which creates the shared MSProjectSession on demand
 * and points it at the active project; the later handlers read that session. BeforeTaskNewEvent
 * records row IDs that the next BeforeTaskChangeEvent uses to re-key copied rows. The refresh,
 * team-member and task-change paths detach the cell-change handler while they run and attach it
 * again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Resources;
using System.Drawing;

using Microsoft.Office.Interop.MSProject;
using Microsoft.Office.Core;
using Brametix.Shared.AddIns;
using Brametix.Welvator.Models.Domain.Entities.Assignments;



namespace Brametix.Elvabex.AddIns.MSProject
{
    /// <summary>
    /// The handlers below dereference _session without a null check. They therefore rely on
    /// SetMenuState having already run while a project window was open, because that is the only
    /// place the session is created.
    /// </summary>
    internal sealed class MSProjectAddIn : OfficeAddIn
    {
        
        /// <summary>
        /// Marker value that is written into a task's Text30 field when a subproject read-only
        /// change arrives. BeforeTaskChangeEvent also treats a task whose USI equals this value as
        /// an inserted row, so such a row is never given a fresh non-server USI.
        /// </summary>
        private const string InsertedProjectGUID = "67e2e159-816e-4f17-bede-7e4f82169524";
        private List<CommandBarButton> _buttons = null;
        /// <summary>
        /// Delegate that is detached and attached again around every path that writes task data.
        /// The same instance must be used for both += and -= so that each removal matches the
        /// earlier subscription.
        /// </summary>
        private _EProjectApp2_ProjectBeforeTaskChangeEventHandler _event_ChangeTaskEvent = null;
        private _EProjectApp2_ProjectBeforeTaskNewEventHandler _event_BeforeTaskNewEvent = null;
        private _EProjectApp2_WindowActivateEventHandler _event_ActivateProjectEvent = null;
        private _EProjectApp2_WindowDeactivateEventHandler _event_DeactivateProjectEvent = null;
        // MSProject 2007
        private _EProjectDoc_BeforeCloseEventHandler _event_CloseProjectEvent = null;
        // MSProject 2003
        private _EProjectApp2_ProjectBeforeCloseEventHandler _event_ProjectClose = null;
        /// <summary>
        /// Shared session that holds the current project, its custom properties, custom field
        /// names, entity names and status codes. It is created lazily by InitializeRibbon or
        /// InitializeMenuItems the first time a project window is open, and it is then reused for
        /// every later project.
        /// </summary>
        private MSProjectSession _session = null;
        private CommandBars _commandBars;

        /// <summary>
        /// Set by BeforeTaskNewEvent and read in BeforeTaskChangeEvent. It is null until the first
        /// new-task event, and the check there skips the sweep while it is null.
        /// </summary>
        private List<Int32> _newRowIDs;

        /// <summary>
        /// Hides the base Application property behind the Project interop type. The cast goes
        /// through object so that the compiler accepts converting the base-typed value to the COM
        /// interface.
        /// </summary>
        public new Microsoft.Office.Interop.MSProject.Application Application
        {
            get { return (Microsoft.Office.Interop.MSProject.Application)(object)(base.Application); }
        }

        #region OfficeAddIn overrides

        protected override void OnStartup()
        {
            // The base startup runs first, before the ribbon buttons are looked up and wired
            // below.
            base.OnStartup();

            // Only the ribbon Click events are wired here. Each *_Click method with the
            // CommandBarButton signature forwards to the matching RibbonClick method with a null
            // sender, so both entry points share one body.
            SscButtonContainer.GetButton("SaveAsProjectPlan").Click += SaveAsProjectPlan_RibbonClick;
            SscButtonContainer.GetButton("ToolsRefreshDataFromServer").Click += ToolsRefreshDataFromServer_RibbonClick;
            SscButtonContainer.GetButton("InsertWelvatorTeamMember").Click += InsertWelvatorTeamMember_RibbonClick;
            SscButtonContainer.GetButton("InsertWelvatorModel").Click += InsertWelvatorModel_RibbonClick;
            SscButtonContainer.GetButton("WelvatorForMSProjectHelp").Click += WelvatorForMSProjectHelp_RibbonClick;
            SscButtonContainer.GetButton("AboutWelvatorForMSProject").Click += AboutWelvatorForMSProject_RibbonClick;

            // Applies the initial enabled state. If no project window is open yet, every control
            // is disabled and no session is created.
            SetMenuState();
        }

        public override String ApplicationName
        {
            get { return Application.Name; }
        }

        public override Int32 ApplicationVersion
        {
            // Project reports its version as text. It is parsed with the invariant culture so that
            // the dot is read as the decimal separator under any locale, and the value is then
            // truncated. For example, "14.0" becomes 14.0 and then 14; "12.0" becomes 12.
            get { return (int)(Convert.ToDouble(Application.Version, CultureInfo.InvariantCulture)); }
        }

        protected override CommandBars CommandBars
        {
            get { return _commandBars; }
        }

        public override void SetCursor(Boolean wait)
        {
            // Callers that reach this method through the OfficeAddIn base type always get
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public override RectangleF GetApplicationPosition()
        {
            // Builds the rectangle from the main window's Left, Top, Width and Height exactly as
            // Project reports them, converted to float.
            RectangleF position = new RectangleF(Application.Left, Application.Top, Application.Width, Application.Height);

            return position;
        }

        #endregion

        /// <summary>
        /// Renames menu captions using the entity names from the server. oldWelvatorPEN must be the
        /// current caption of the top menu, because the menu is found by that caption. Any failure,
        /// including a missing control or entity-name key, is silently ignored, so captions can end
        /// up partly updated.
        /// </summary>
        public void UpdateMenus(string oldWelvatorPEN)
        {
            try
            {
                // pen falls back to the literal default name when the server value is empty, so
                // the formatted captions never contain an empty name.
                string pen = _session.EntityNames.Values["Welvator"];
                if (string.IsNullOrEmpty(pen))
                {
                    pen = "Welvator";
                }

                // FindControl matches by Tag, and passing false for Visible includes hidden
                // controls. If nothing matches, the returned null makes the Caption assignment
                // throw, and the catch below then stops every caption update after that point.
                CommandBarControl c = Application.CommandBars.FindControl(MsoControlType.msoControlPopup, 
                    Type.Missing, "SaveToWelvator", false);
                c.Caption = string.Format(Properties.Resources.MenuItemSaveTo, pen);

                c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "SaveAsProjectPlan", false);
                // This caption uses the raw Deliverable and Activity entity names without pen's
                // fallback, so an empty server name appears empty in the caption.
                c.Caption = string.Format(Properties.Resources.MenuItemSaveAs, _session.EntityNames.Values["Deliverable"], _session.EntityNames.Values["Activity"]);

                // update off-ribbon controls
                Application.CommandBars["Menu Bar"].Controls[oldWelvatorPEN].Caption = _session.EntityNames.Values["Welvator"];

                // The Insert Team Member, Help and About captions are all formatted from pen, so
                // they share the fallback name.
                c = Application.CommandBars.FindControl(MsoControlType.msoControlButton, Type.Missing, "InsertWelvatorTeamMember", false);
                c.Caption = string.Format(Properties.Resources.MenuItemInsertTeamMember, pen);
                c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
              Type.Missing, "WelvatorForMSProjectHelp", false);
                c.Caption = string.Format(Properties.Resources.MenuItemHelp, pen);
                c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
              Type.Missing, "AboutWelvatorForMSProject", false);
                c.Caption = string.Format(Properties.Resources.MenuItemAbout, pen);

            }
            catch (Exception)
            {
            }

        }

        #region Events
        /// <summary>
        /// The click event handler for the Save Project Plan toolbar and menu buttons.
        /// It reads the prioject global custom properties, to know which view to start.
        /// </summary>
        /// <param name="button">The button</param>
        /// <param name="cancelDefault">Clicked value</param>
        private void SaveAsProjectPlan_Click(CommandBarButton button, ref Boolean cancelDefault)
        {
            // Both button and cancelDefault are ignored, so Project's default action for the
            // control is not cancelled here.
            SaveAsProjectPlan_RibbonClick(null, new EventArgs());
        }

        private void SaveAsProjectPlan_RibbonClick(object sender, EventArgs e)
        {
            // While RefreshHelper.IsEditing reports true, none of the save dialogs open; the else
            // branch shows the CurrentlyEditing message instead.
            if (!RefreshHelper.IsEditing())
            {
                try
                {
                    //Activity
                    Int32 activityID = _session.CustomProperties.GetIntegerCustomProperty(
                        "ELVABEX_SYS_ActivityID");
                    //Deliverable  
                    Int32 deliverableID = _session.CustomProperties.GetIntegerCustomProperty(
                        "ELVABEX_SYS_DeliverableID");
                    //Project
                    Int32 projectID = _session.CustomProperties.GetIntegerCustomProperty(
                        "ELVABEX_SYS_ProjectID");

                    // Precedence is activity, then deliverable, then project; only the first
                    // positive ID decides. For example, activity 0, deliverable 12 and project 3
                    // open the deliverable dialog, while activity 7 opens the activity dialog
                    // whatever the other two IDs are.
                    if (activityID > 0)
                    {
                        // Each dialog follows the same pattern: the form and the presenter are
                        // built on the same session and linked to each other before ShowDialog, so
                        // the presenter can drive the form while it is open.
                        SaveAsActivityForm form = new SaveAsActivityForm(_session);
                        SaveAsActivityPresenter presenter = new SaveAsActivityPresenter(_session);
                        presenter.View = form;
                        form.Presenter = presenter;
                        form.ShowDialog();
                    }
                    else if (deliverableID > 0)
                    {
                        SaveAsDeliverableForm form = new SaveAsDeliverableForm(_session);
                        SaveAsDeliverablePresenter presenter = new SaveAsDeliverablePresenter(_session);
                        presenter.View = form;
                        form.Presenter = presenter;
                        form.ShowDialog();
                    }
                    else if (projectID > 0)
                    {
                        SaveToProjectPlanForm form = new SaveToProjectPlanForm(_session);
                        SaveToProjectPlanPresenter presenter = new SaveToProjectPlanPresenter(_session);
                        presenter.View = form;
                        form.Presenter = presenter;
                        form.ShowDialog();
                    }
                    else
                    {
                        // No binding is stored in the document, so there is nothing to save to;
                        // only an error is shown.
                        string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                        MessageBox.Show(Properties.Resources.CannotSaveMessage, caption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    }

                    
                }
                catch (Exception ex)
                {
                    //Handle this exception beacause form is modal and will not return from ShowDialog
                    UnhandledExceptionForm error = new UnhandledExceptionForm(ex);
                    // Show is used rather than ShowDialog, so the error form is modeless and this
                    // handler returns at once.
                    error.Show();
                }
            }
            else
            {
                // ErrorCaption is a format string that takes the entity name as its first
                // argument; the same two-step build is repeated in each handler's editing branch.
                string caption = Properties.Resources.ErrorCaption;
                caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
                string message = Properties.Resources.CurrentlyEditing;

                MessageBox.Show(message, caption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// For 2007, the event gets fired when the model name is selected from the flyout menu
        /// For 2003, the event gets fired when the model name item from the Edit menu is selected
        /// </summary>
        private void InsertWelvatorModel_Click(CommandBarButton button, ref Boolean cancelDefault)
        {
            // Forwards to the ribbon handler with a null sender, so the command-bar path and the
            // ribbon path behave the same.
            InsertWelvatorModel_RibbonClick(null, new EventArgs());
        }

        private void InsertWelvatorModel_RibbonClick(object sender, EventArgs e)
        {
            if (!RefreshHelper.IsEditing())
            {
                // The form is created before the try block so that the catch block can inspect and
                // close it when an error occurs.
                SelectModelForm form = new SelectModelForm(_session);

                try
                {
                    //First, Save any dirty inserted projects
                    bool bUnsavedSubprojects = false;
                    // Every subproject whose source project has unsaved changes triggers a save
                    // prompt. After the prompt, Saved is checked again, because the user may
                    // cancel the save.
                    foreach (Subproject item in _session.CurrentProject.Subprojects)
                    {
                        if (item.SourceProject != null && !item.SourceProject.Saved)
                        {
                            bUnsavedSubprojects = true;
                            // SaveProjectIfDirty receives the message to show to the user; the
                            // loop does not cancel when the user declines, it only records the
                            // result in bUnsavedSubprojects.
                            Application.SaveProjectIfDirty("Inserted projects must be saved before inserting a new model.");
                            //The user can cancel out of the save request, so check again before exiting
                            if (item.SourceProject.Saved == true)
                            {
                                bUnsavedSubprojects = false;
                            }
                        }
                    }

                    // When a subproject is still unsaved, the handler returns before the model
                    // dialog is created, so nothing is inserted.
                    if (bUnsavedSubprojects == true)
                    {
                        return;
                    }

                    // Presenter and form are wired to each other the same way as in the save
                    // dialogs, and the form is shown modally.
                    SelectModelPresenter presenter = new SelectModelPresenter(_session);
                    presenter.View = form;
                    form.Presenter = presenter;
                    form.ShowDialog();
                }
                catch (Exception ex)
                {
                    string caption = Properties.Resources.ErrorCaption;
                    caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);

                    // The first box shows the raw exception text. The second box,
                    // InsertModelIncompleteMessage, follows only after the user answers OK.
                    DialogResult result =  MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                    
                    if (result == DialogResult.OK)
                    {
                        // The form is closed only when it is not visible, which releases a form
                        // that was created but is no longer on screen when the error surfaced.
                        if (form.Visible == false)
                        {
                            form.Close();
                        }
                        string message = Properties.Resources.InsertModelIncompleteMessage;
                        MessageBox.Show(message, caption, MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                    }

                }
            }
            else
            {
                string caption = Properties.Resources.ErrorCaption;
                caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
                string message = Properties.Resources.CurrentlyEditing;

                MessageBox.Show(message, caption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// For 2007 this gets called when a team member is selected from the flyout menu
        /// For 2003 this gets called when the insert team member entry is selected from the edit menu 
        /// </summary>
        private void InsertWelvatorTeamMember_Click(CommandBarButton button, ref Boolean cancelDefault)
        {
            // Forwards to the ribbon handler with a null sender, so both entry points run the same
            // code.
            InsertWelvatorTeamMember_RibbonClick(null, new EventArgs());
        }

        private void InsertWelvatorTeamMember_RibbonClick(object sender, EventArgs e)
        {
            // Team members can be inserted only when no edit is in progress, per
            // RefreshHelper.IsEditing; otherwise the CurrentlyEditing message is shown.
            if (!RefreshHelper.IsEditing())
            {
                try
                {
                    //Remove event handler for cell change events, will reinsert it after team members are inserted
                    ((_EProjectApp2_Event)(this.Application))
                        .ProjectBeforeTaskChange -= this._event_ChangeTaskEvent;

                    // While the dialog is open, the cell-change handler stays detached, so any
                    // task changes made during the insertion do not reach BeforeTaskChangeEvent.
                    // The finally block attaches the handler again on success, on error and on
                    // cancel.
                    SelectUsersForm form = new SelectUsersForm(_session);
                    SelectUsersPresenter presenter = new SelectUsersPresenter(_session);
                    presenter.View = form;
                    form.Presenter = presenter;

                    // ShowDialog blocks until the dialog closes, so the handler is attached again
                    // only after the insertion is finished.
                    form.ShowDialog();
                }
                catch (Exception ex)
                {
                    // On failure, the raw exception message is shown first, and
                    // InsertTeamMemberIncompleteMessage is shown once the user acknowledges it.
                    string caption = Properties.Resources.ErrorCaption;
                    caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);

                    DialogResult result = MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);

                    if (result == DialogResult.OK)
                    {
                        string message = Properties.Resources.InsertTeamMemberIncompleteMessage;
                        MessageBox.Show(message, caption, MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    //Set event handler for cell changes
                    ((_EProjectApp2_Event)(this.Application))
                        .ProjectBeforeTaskChange += this._event_ChangeTaskEvent;
                }
            }
            else
            {
                string caption = Properties.Resources.ErrorCaption;
                caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
                string message = Properties.Resources.CurrentlyEditing;

                MessageBox.Show(message, caption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }

        private void ToolsRefreshDataFromServer_Click(CommandBarButton button, ref Boolean cancelDefault)
        {
            // Forwards to the ribbon handler, so both entry points share one body.
            ToolsRefreshDataFromServer_RibbonClick(null, new EventArgs());
        }

        private void ToolsRefreshDataFromServer_RibbonClick(Object sender, EventArgs e)
        {
            // A refresh from the server is refused while an edit is in progress, using the same
            // IsEditing gate as the other commands.
            if (!RefreshHelper.IsEditing())
            {
                try
                {
                    //Remove event handler for cell change events, will reinsert it after the data is refreshed
                    ((_EProjectApp2_Event)(this.Application))
                        .ProjectBeforeTaskChange -= this._event_ChangeTaskEvent;

                    // TaskData writes server data into the plan. The cell-change handler is
                    // detached first so that those writes are not checked by the status and owner
                    // rules; the finally block attaches it again.
                    TaskData dataHelper = new TaskData(_session);
                    dataHelper.Refresh();
                }
                catch (Exception ex)
                {
                    // The message defaults to the exception text and is replaced only in the
                    // document-owner case below.
                    string message = ex.Message;

                    //If this is a bad owner exception, ask for a refresh, they may resever ownwership
                    if (ex.GetType() == typeof(ProxyException))
                    {
                        // The test compares exact runtime types with GetType, so a class derived
                        // from ProxyException does not take this branch.
                        ProxyException pex = (ProxyException)(object)ex;
                        if (pex.Code == ProxyExceptionCode.NotDocumentOwner)
                        {
                            // This branch reads the activity ID through CustomPropertyHelper
                            // rather than _session.CustomProperties. A positive activity ID
                            // switches the noun in the message from the Deliverable entity name to
                            // the Activity entity name.
                            int activityId = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
                            string deliverableNamePlural = _session.EntityNames.Values["Deliverable"];

                            if (activityId > 0)
                            {
                                deliverableNamePlural = _session.EntityNames.Values["Activity"];
                            }

                            // RefreshInvalidOwner takes the main entity name as {0} and the
                            // deliverable or activity name as {1}.
                            message = string.Format(Properties.Resources.RefreshInvalidOwner,
                                _session.EntityNames.Values["Welvator"],
                                deliverableNamePlural);
                        }
                    }

                    string caption = Properties.Resources.ErrorCaption;
                    caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);

                    DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);

                    if (result == DialogResult.OK)
                    {
                        // RefreshIncompleteMessage is formatted with a newline as {0} and the
                        // entity name as {1}, and it is shown only after the first box is
                        // acknowledged with OK.
                        string msg = Properties.Resources.RefreshIncompleteMessage;
                        msg = string.Format(msg, Environment.NewLine, _session.EntityNames.Values["Welvator"]);

                        MessageBox.Show(msg, caption, MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Reinsert event handler for cell changes
                    ((_EProjectApp2_Event)(this.Application))
                        .ProjectBeforeTaskChange += this._event_ChangeTaskEvent;
                }
            }
            else
            {
                string caption = Properties.Resources.ErrorCaption;
                caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
                string message = Properties.Resources.CurrentlyEditing;

                MessageBox.Show(message, caption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }


        private void AboutWelvatorForMSProject_Click(CommandBarButton button, ref bool cancelDefault)
        {
            AboutWelvatorForMSProject_RibbonClick(null, new EventArgs());
        }

        private void AboutWelvatorForMSProject_RibbonClick(object sender, EventArgs e)
        {
            try
            {
                // The About and Help commands skip the IsEditing gate and run even when no project
                // is bound; any error opens the modeless exception form.
                AboutForm aboutForm = new AboutForm();
                aboutForm.ShowDialog();
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm error = new UnhandledExceptionForm(ex);
                error.Show();
            }
        }

        private void WelvatorForMSProjectHelp_Click(CommandBarButton button, ref bool cancelDefault)
        {
            WelvatorForMSProjectHelp_RibbonClick(null, new EventArgs());
        }

        private void WelvatorForMSProjectHelp_RibbonClick(Object sender, EventArgs e)
        {
            try
            {
                String helpFileName = "WelvatorMSProjectAddin.chm";
                // A bare file name with no directory is passed, and null means there is no parent
                // control for the help window.
                Help.ShowHelp(null, helpFileName);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm error = new UnhandledExceptionForm(ex);
                error.Show();
            }
        }
        #endregion

        public void SetMenuState()
        {
            // At version 14 or later, the ribbon buttons in SscButtonContainer are updated; below
            // that, the command-bar controls are used. Both paths create the session and read the
            // same binding properties.
            if (ApplicationVersion >= 14)
            {
                InitializeRibbon();
            }
            else
            {
                InitializeMenuItems();
            }

        }

        public void ActivateProjectEvent(Window window)
        {
            // SetMenuState must run first: it creates the session and sets its current project,
            // and CheckStartupOptions then reads that project's custom properties.
            SetMenuState();

            //Check MSP custom properties for various options
            CheckStartupOptions();
        }

        public void DeactivateProjectEvent(Window window)
        {
            // Deactivation applies the same rules as activation. If the last window has already
            // gone, the controls are disabled.
            SetMenuState();
        }

        public void CloseProjectEvent(Project target)
        {
            // One is subtracted from the window count, so 0 means the project being closed is the
            // only window left. For example, two open windows give 1, and nothing is disabled.
            int numOpenProjects = Globals.ThisAddIn.Application.Windows2.Count - 1;

            if(numOpenProjects == 0)
            {
                if(ApplicationVersion >= 14 )
                {
                    // On the ribbon path, all six buttons are disabled at once; the else branch
                    // disables the same six controls one at a time on the command bars.
                    SetRibbonControlsEnabledState(false);
                }
                else
                {
                    // Each control is looked up by Tag and disabled only if it is currently
                    // enabled. A Tag that is not found returns null, and the Enabled check then
                    // throws.
                    CommandBarControl c =  Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "SaveAsProjectPlan", false);
                    if(c.Enabled == true)
                    {
                        c.Enabled = false;
                    }

                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "InsertWelvatorModel", false);
                    if (c.Enabled == true)
                    {
                        c.Enabled = false;
                    }
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "InsertWelvatorTeamMember", false);
                    if (c.Enabled == true)
                    {
                        c.Enabled = false;
                    }
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "ToolsRefreshDataFromServer", false);
                    if (c.Enabled == true)
                    {
                        c.Enabled = false;
                    }
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "WelvatorForMSProjectHelp", false);
                    if (c.Enabled == true)
                    {
                        c.Enabled = false;
                    }
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "AboutWelvatorForMSProject", false);
                    if (c.Enabled == true)
                    {
                        c.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// The body matches CloseProjectEvent except for the cancel parameter, which is never set,
        /// so the close always goes ahead.
        /// </summary>
        public void ProjectCloseEvent(Project target, ref Boolean cancel)
        {
            // The window count minus one again treats the closing project as still counted, so 0
            // means no project remains after this one closes.
            int numOpenProjects = Globals.ThisAddIn.Application.Windows2.Count - 1;
            if(numOpenProjects == 0)
            {
                if(ApplicationVersion >= 14 )
                {
                    SetRibbonControlsEnabledState(false);
                }
                else
                {
                    CommandBarControl c =  Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "SaveAsProjectPlan", false);
                    if(c.Enabled == true)
                    {
                        c.Enabled = false;
                    }

                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "InsertWelvatorModel", false);
                    if (c.Enabled == true)
                    {
                        c.Enabled = false;
                    }
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "InsertWelvatorTeamMember", false);
                    if (c.Enabled == true)
                    {
                        c.Enabled = false;
                    }
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "ToolsRefreshDataFromServer", false);
                    if (c.Enabled == true)
                    {
                        c.Enabled = false;
                    }
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "WelvatorForMSProjectHelp", false);
                    if (c.Enabled == true)
                    {
                        c.Enabled = false;
                    }
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "AboutWelvatorForMSProject", false);
                    if (c.Enabled == true)
                    {
                        c.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs before Project commits a cell edit. Setting cancel to true rejects the edit. The
        /// method validates status and owner changes against the task's kind and the workflow flags
        /// stored in its misc data, keeps that misc data and the percent complete in step, and
        /// re-keys new or copied rows that are not bound to the server. Apart from the
        /// DisableBeforeTaskChangeEvent early return, all of this work runs with the handler
        /// detached.
        /// </summary>
        public void BeforeTaskChangeEvent(Microsoft.Office.Interop.MSProject.Task tsk, PjField fld, Object newValue, ref Boolean cancel)
        {
            // some task edit events don't need to be handled, like outline level and other things which do not 
            // correspond to custom fields.  We only need to continue if the task is being edited
            if (_session.DisableBeforeTaskChangeEvent)
            {
                // Do not handle this event
                return;
            }
            // The task kind is worked out from substrings of the task's USI. For example, a USI
            // containing "PMDeliverable" sets isDeliverable and clears isHost, one containing
            // "ProjectActivity" sets isActivity and clears isHost, and a USI with none of the
            // listed markers leaves isHost true.
            bool isDeliverable = false;
            bool isActivity = false;
            bool isHost = true;
            bool isSummaryTask = false;
            bool isGate = false;
            // usi is later compared with string.Empty and InsertedProjectGUID, so an empty USI
            // marks a row that is not yet known to the server.
            string usi = CustomFieldHelper.GetTaskUsi(_session, tsk);
            // row holds the task's index as returned by GetField. The new-row sweep below runs
            // only when this value is 0.
            int row = Convert.ToInt32(tsk.GetField(PjField.pjTaskIndex));

            // Determine what kind of task was changed.
            // Note: Activities can exist under deliverables and projects (within stages).
            if (usi.Contains("PMGate"))
            {
                isGate = true;
            }
            if (usi.Contains("PMActivity") || usi.Contains("ProjectActivity"))
            {
                isActivity = true;
            }
            // PMStage and PMGate also clear isHost. A stage is not flagged as a deliverable or
            // activity, so it is subject only to the non-host summary and gate checks.
            if (usi.Contains("PMDeliverable") || usi.Contains("PMStage") ||
                usi.Contains("PMGate") ||
                usi.Contains("PMActivity") || usi.Contains("ProjectActivity"))
            {
                isHost = false;
            }

            if (usi.Contains("PMDeliverable"))
            {
                isDeliverable = true;
            }

            // RefreshHelper decides summary status from the USI alone, not from Project's own
            // summary flag.
            isSummaryTask = RefreshHelper.IsSummaryTask(usi);

            // Temporarily remove event handler for cell change events, will reinsert it after all needed cutom fields are updated
            ((_EProjectApp2_Event)(this.Application))
                .ProjectBeforeTaskChange -= this._event_ChangeTaskEvent;
            // The try starts after the handler has been detached, so the finally block attaches it
            // again even if a helper call or a field write throws.
            try
            {
            // Status and owner rules apply only when the plan is bound to a server project,
            // meaning ELVABEX_SYS_ProjectID is positive.
            if (_session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID") > 0)
            {


                // Update the status and corresponding % complete column. Also update the statuscode and %complete properties in MiscData
                if (fld.ToString() == "pjTask" + _session.CustomFields.SystemMspStatus &&
                    CustomFieldHelper.GetTaskStatus(_session, tsk) != newValue.ToString())
                {
                    // Builds the PjField enum name from the configured custom field. For example,
                    // a SystemMspStatus of "Text5" matches pjTaskText5. The branch runs only when
                    // the status value actually changes.
                    bool bStatusCodeInvalid = false;
                    //Check if this is a task that we want to allow to change to On Host status
                    if (isHost == false)
                    {
                        // A change to the status of a non-host summary task or gate is always
                        // cancelled, without a message. Only ordinary non-host tasks reach the
                        // rule chain below.
                        if (isSummaryTask == false)
                        {
                            if (isGate == false)
                            {
                                //Check if it is enroute, if it is, reset status. only server can allow gate to be sent back
                                if (CustomFieldHelper.GetEnRouteFromMiscData(_session, tsk) == true)
                                {
                                    // A task marked en route in its misc data cannot change status
                                    // at all, whatever the new value.
                                    string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                                    MessageBox.Show(newValue.ToString() + Properties.Resources.InvalidTaskStatusMessage, caption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    bStatusCodeInvalid = true;
                                    cancel = true;
                                }
                                else if (CustomFieldHelper.GetWorkflowActiveFromMiscData(_session, tsk) == true)
                                {
                                    // The same refusal applies when the misc data reports an
                                    // active workflow.
                                    string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                                    MessageBox.Show(newValue.ToString() + Properties.Resources.InvalidTaskStatusMessage, caption,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    bStatusCodeInvalid = true;
                                    cancel = true;
                                }
                                else
                                {
                                    // if the status was Routed For Approval, and the status is not Routed For Approval, then reset the status
                                    if ((isDeliverable == true || isActivity == true) &&
                                        RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == 6) 
                                    //was routed for approval, and trying to change to another status
                                    {
                                        // The rules form an else-if chain, so only the first
                                        // matching rule shows a message and cancels. Here, a
                                        // deliverable or activity cannot be set to the Routed For
                                        // Approval status code 6 from the desktop.
                                        string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                                        MessageBox.Show(newValue.ToString() + Properties.Resources.InvalidTaskStatusMessage, caption,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bStatusCodeInvalid = true;
                                        cancel = true;
                                    }

                                    // if the status was Pending Review, and the status is not Pending Review, then reset the status
                                    else if ((isDeliverable == true || isActivity == true) &&
                                        RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == 7)
                                    //was routed for review, and trying to change to another status
                                    {
                                        // The same applies to status code 7, Routed For Review,
                                        // for deliverables and activities.
                                        string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                                        MessageBox.Show(newValue.ToString() + Properties.Resources.InvalidTaskStatusMessage, caption,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bStatusCodeInvalid = true;
                                        cancel = true;
                                    }

                                    //Deliverable is validating against a selected process flow's path, don't allow to change the status in MSP
                                    else if ((CustomFieldHelper.GetRoutingEnabledFromMiscData(_session, tsk) == true) &&
                                        (RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == 1)) //Completed
                                    {
                                        // When routing is enabled in the misc data, setting
                                        // Completed (code 1) is refused. The message names the
                                        // Completed entity rather than echoing the typed value.
                                        string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                                        MessageBox.Show(_session.EntityNames.Values["Completed"] + Properties.Resources.InvalidTaskStatusMessage, caption,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bStatusCodeInvalid = true;
                                        cancel = true;
                                    }
                                    //This assignment has an active workflow and the user is trying to change it to Completed, disallow it
                                    else if ((CustomFieldHelper.GetHasWorkflowFromMiscData(_session, tsk) == true) &&
                                        (RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == 1) ) //Completed
                                    {
                                        // A task whose misc data says it has a workflow also
                                        // cannot be set to Completed.
                                        string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                                        MessageBox.Show(_session.EntityNames.Values["Completed"] + Properties.Resources.InvalidTaskStatusMessage, caption,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bStatusCodeInvalid = true;
                                        cancel = true;
                                    }
                                    //This deliverable is Not Required and Not Required is not enabled, disallow it
                                    else if ((CustomFieldHelper.GetNotRequiredEnabledFromMiscData(_session, tsk) != true) &&
                                        (RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == 5) && // Not Required
                                        (isDeliverable != false))
                                    {
                                        // Not Required (code 5) is refused for a deliverable
                                        // unless its misc data enables Not Required. A misc-data
                                        // reading that is not true also counts as not enabled
                                        // here.
                                        string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                                        MessageBox.Show(_session.EntityNames.Values["Not Required"] + Properties.Resources.InvalidTaskStatusMessage, caption,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bStatusCodeInvalid = true;
                                        cancel = true;
                                    }

                                    //This security action is changing the status of an activity whose workflow is enabled and requires all activities complete
                                    else if ((isActivity == true) &&
                                        (CustomFieldHelper.GetWorkflowActiveFromMiscData(_session, tsk.OutlineParent.OutlineChildren[1]) == true) && //workflow enabled
                                        (CustomFieldHelper.GetWorkflowRequireActivitiesComplete(_session, tsk.OutlineParent.OutlineChildren[1]) == true)) //require all activities complete
                                    {
                                        // The workflow flags for this rule are read from the
                                        // parent's first outline child, not from tsk, so an
                                        // activity is blocked whenever that sibling shows an
                                        // active workflow that requires all activities to be
                                        // complete.
                                        string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                                        MessageBox.Show(newValue.ToString() + Properties.Resources.InvalidTaskStatusMessage, caption,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bStatusCodeInvalid = true;
                                        cancel = true;
                                    }

                                }

                                // Misc data and percent complete are updated only if no rule
                                // rejected the change, so a cancelled edit leaves the stored
                                // status code untouched.
                                if (bStatusCodeInvalid == false)
                                {
                                    // Update miscData properties if the status got updated
                                    if (CustomFieldHelper.GetTaskStatus(_session, tsk) != newValue.ToString())
                                    {
                                        // Position 4 of the misc data receives the server code
                                        // that the new status name maps to, so later checks read
                                        // the new status.
                                        SetMiscDataStatusCode(RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session), tsk);
                                    }
                                    // Update the pjTaskPercentComplete property as per the new status.
                                    AssignmentStatus assignmentStatus = _session.StatusCodes.Values.FirstOrDefault(
                                        (status) => { return status.appName == newValue.ToString(); });
                                    // The status is looked up by display name. A name with no
                                    // match, or a match without a percentComplete value, leaves
                                    // the percent complete as it was. For example, a status whose
                                    // percentComplete is 50 writes "50".
                                    if (assignmentStatus != null && assignmentStatus.percentComplete != null)
                                    {
                                        // The percentage is written as text through SetField; this
                                        // write does not re-enter this method, because the handler
                                        // is detached.
                                        tsk.SetField(PjField.pjTaskPercentComplete, assignmentStatus.percentComplete.ToString());
                                    }
                                }
                            }
                            else
                            {
                                //Gates can't have status changed
                                cancel = true;
                            }
                        }
                        else
                        {
                            // A summary task can't have status changed
                            cancel = true;
                        }
                    }
                    else
                    {
                        //Check for deliverable, for activities that are on the host, or for summary tasks of either with special hosted statuses on those to deal with
                        if (RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == 5)//Not Required
                        {
                            // Host tasks cannot take the server-driven statuses Not Required,
                            // Routed For Approval or Routed For Review. Each name maps to a single
                            // code, so at most one of these three checks fires.
                            string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                            MessageBox.Show(_session.EntityNames.Values["Not Required"] + Properties.Resources.InvalidTaskStatusMessage, caption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bStatusCodeInvalid = true;
                            cancel = true;
                        }
                        if (RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == 6)//RFA
                        {
                            string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                            MessageBox.Show(_session.EntityNames.Values["Routed For Approval"] + Properties.Resources.InvalidTaskStatusMessage, caption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bStatusCodeInvalid = true;
                            cancel = true;
                        }
                        if (RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session) == 7)//Routed For Review
                        {
                            string caption = string.Format(Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                            MessageBox.Show(newValue.ToString() + Properties.Resources.InvalidTaskStatusMessage, caption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bStatusCodeInvalid = true;
                            cancel = true;
                        }

                        // As on the non-host path, the stored status code and percent complete
                        // follow a change only when none of the host checks rejected it.
                        if (bStatusCodeInvalid == false)
                        {
                            // Update miscData properties if the status got updated
                            if (CustomFieldHelper.GetTaskStatus(_session, tsk) != newValue.ToString())
                            {
                                SetMiscDataStatusCode(RefreshHelper.GetWelvatorStatusCodeFromStatusName(newValue.ToString(), _session), tsk);
                            }
                            // Update the pjTaskPercentComplete property as per the new status.
                            AssignmentStatus assignmentStatus = _session.StatusCodes.Values.FirstOrDefault(
                                    (status) => { return status.appName == newValue.ToString(); }
                                );

                            // Update deliverables percent complete, and for hosted activities and summary tasks of deliverables with activities on the host
                            if (assignmentStatus != null && assignmentStatus.percentComplete != null)
                            {
                                tsk.SetField(PjField.pjTaskPercentComplete, assignmentStatus.percentComplete.ToString());
                            }
                         
                        }
                    }
                }

                // A null value is treated as an empty owner, which the user ID lookup turns into
                // -1.
                string newOwnerEmail = string.Empty;
                // Owner entry is empty.
                if (newValue == null)
                {
                    newOwnerEmail = string.Empty;
                }
                // Owner has been changed to some other email
                else
                {
                    newOwnerEmail = newValue.ToString();
                }

                // The owner block runs for every changed field but acts only when the field is the
                // configured owner field and the value really differs from the current owner.
                string currentOwner = CustomFieldHelper.GetTaskOwner(_session, tsk);
                // Update the owner email property of the system if changed
                if (fld.ToString() == "pjTask" + _session.CustomFields.SystemMspOwner && currentOwner != newOwnerEmail)
                {

                    // Non-host summary tasks and gates cannot change owner. Host tasks skip those
                    // checks and follow the same update path as ordinary non-host tasks.
                    if (isHost == false)
                    {
                        if (isSummaryTask == false)
                        {
                            if (isGate == false)
                            {
                                //Update userID in MiscProp
                                int userID = GetWelvatorUserIDFromUserName(newOwnerEmail);
                                // Position 3 of the misc data receives the resolved user ID: 0 for
                                // "[NONE]", -1 for an empty value, and otherwise the ID of the
                                // matching resource, or 0 when none is found.
                                SetMiscDataUserID(userID, tsk);

                                // The owner is copied into Resource Names only when the task has
                                // no resources yet and the owner is not "[NONE]"; existing
                                // assignments are never replaced.
                                if (tsk.ResourceNames == string.Empty && newOwnerEmail != "[NONE]")
                                {
                                    // The comparison is with the exact string "12.0". For that
                                    // version, the percent complete is read before the resource
                                    // write and written back afterwards, so the assignment leaves
                                    // it unchanged.
                                    if (string.Compare(Globals.ThisAddIn.Application.Version, "12.0") == 0)
                                    {
                                        string prevPercent = tsk.GetField(PjField.pjTaskPercentComplete);
                                        tsk.SetField(PjField.pjTaskResourceNames, newOwnerEmail);
                                        tsk.SetField(PjField.pjTaskPercentComplete, prevPercent);

                                    }
                                    else
                                    {
                                        // For every other version string, the resource name is
                                        // written directly, without restoring the percent
                                        // complete.
                                        tsk.SetField(PjField.pjTaskResourceNames, newOwnerEmail);
                                    }
                                }
                            }
                            else
                            {
                                //Gates can't have owner changed
                                cancel = true;

                            }
                        }
                        else
                        {
                            // A summary task can't have owner changed
                            cancel = true;

                        }


                    }
                    else
                    {
                        //Update userID in MiscProp
                        int userID = GetWelvatorUserIDFromUserName(newOwnerEmail);
                        // Host tasks store the user ID and fill Resource Names exactly as ordinary
                        // non-host tasks do, with no gate or summary check.
                        SetMiscDataUserID(userID, tsk);

                        if (tsk.ResourceNames == string.Empty && newOwnerEmail != "[NONE]")
                        {
                            if (string.Compare(Globals.ThisAddIn.Application.Version, "12.0") == 0)
                            {
                                string prevPercent = tsk.GetField(PjField.pjTaskPercentComplete);
                                tsk.SetField(PjField.pjTaskResourceNames, newOwnerEmail);
                                tsk.SetField(PjField.pjTaskPercentComplete, prevPercent);
                            }
                            else
                            {
                                tsk.SetField(PjField.pjTaskResourceNames, newOwnerEmail);
                            }

                        }

                    }
                }
            }


            // Row tracking for tasks without a USI runs only when ELVABEX_SYS_PMSystemName is
            // non-empty. It runs whether or not a project ID is bound.
            if (_session.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_PMSystemName").Length > 0)
            {
                // check new rows also because .NET Add Tasks with new guid would add a task to server and also here for new rows
                bool isInsertedRow = false;
                // Inserted-row detection swallows any exception, so flags already set before a
                // failing check are kept and the later checks are skipped.
                try
                {

                    // A change to SubprojectReadOnly stamps the task with the inserted-project
                    // marker. The marker makes the task count as inserted on later changes,
                    // because its USI then equals InsertedProjectGUID.
                    if (fld.ToString() == PjField.pjTaskSubprojectReadOnly.ToString())
                    {
                        tsk.SetField(PjField.pjTaskText30, InsertedProjectGUID);
                        isInsertedRow = true;

                    }
                    // A change to the Subproject field also counts as an inserted row, but no
                    // marker is written.
                    if (fld.ToString() == PjField.pjTaskSubproject.ToString())
                    {
                        isInsertedRow = true;
                    }
                    if (usi == InsertedProjectGUID)
                    {
                        isInsertedRow = true;
                    }
                    // A task whose Project value differs from the session's current project is
                    // treated as part of an inserted project and is not re-keyed.
                    if (tsk.Project != _session.CurrentProject.Project.ToString())
                    {
                        isInsertedRow = true;
                    }
                }
                catch (Exception)
                {
                 
                }

               // A task in this project with no USI gets a fresh non-server USI. Passing
               // string.Empty as the old USI means there is nothing to replace.
               if (usi == string.Empty && isInsertedRow == false)
                {
                    CustomFieldHelper.CreateNewNonWelvatorTask(_session, tsk, string.Empty);

                }
                else
                {
                    // The sweep needs rows recorded by BeforeTaskNewEvent and runs only while the
                    // task index reads 0; otherwise the recorded rows are kept for a later change.
                    if (_newRowIDs != null && _newRowIDs.Count > 0 && row == 0)
                    {
                        // The USIs of existing non-server tasks are read once and then compared
                        // with each recorded row to find rows that were copied from an existing
                        // task.
                        Dictionary<string, Int32> nonWelvatorUsis = CustomFieldHelper.GetNonWelvatorTasksUsi(_session);
                        foreach (int r in _newRowIDs)
                        {
                            //See if this new row was copied from an existing Welvator row
                            string oldUsi = string.Empty;
                            // Indexes past the end of the task collection, and entries that come
                            // back null, are skipped rather than dereferenced.
                            if (r <= _session.CurrentProject.Tasks.Count && _session.CurrentProject.Tasks[r] != null)
                            {
                                // IsDuplicateTaskUsi reports the copied USI through oldUsi, and
                                // CreateNewNonWelvatorTask then replaces it, so two rows never
                                // keep the same key.
                                if (CustomFieldHelper.IsDuplicateTaskUsi(nonWelvatorUsis, _session, _session.CurrentProject.Tasks[r], ref oldUsi) == true)
                                {
                                    //This is a duplicate new task, change its usi to something new
                                    CustomFieldHelper.CreateNewNonWelvatorTask(_session, _session.CurrentProject.Tasks[r], oldUsi);
                                }
                            }
                           
                        }

                        // The list is emptied after one pass whether or not duplicates were found,
                        // so each batch of new rows is checked only once.
                        _newRowIDs.Clear();
                    }
                }
            }
            }
            finally
            {
            // Reinsert event handler for cell changes after all needed custom fields are updated
            ((_EProjectApp2_Event)(this.Application))
                .ProjectBeforeTaskChange += this._event_ChangeTaskEvent;
            }
        }

        public void BeforeTaskNewEvent(Microsoft.Office.Interop.MSProject.Project pj, ref Boolean Cancel)
        {
            // Each new-task event replaces the pending list instead of adding to it, so only the
            // rows found at the latest insertion are swept.
            _newRowIDs = CustomFieldHelper.GetMissingTaskRowIDs(_session);
        }

        #region Private Methods

        /// <summary>
        /// Misc data is a pipe-separated string. Position 3 holds the user ID, and the other
        /// positions are carried through unchanged.
        /// </summary>
        private void SetMiscDataUserID(int userID, Microsoft.Office.Interop.MSProject.Task task)
        {
            // Simply retrieving existing miscData
            // Gets current miscdata. contains UserID 
            String miscData = CustomFieldHelper.GetTaskMiscData(_session, task);
            // Splitting on "|" needs at least eight parts; fewer raise IndexOutOfRangeException
            // when the string is rebuilt. Only the first eight parts are written back.
            String[] splitMiscData = miscData.Split("|".ToCharArray());

            // Update Miscdata UserID
            splitMiscData[3] = userID.ToString();

            // The string is rebuilt in the fixed order 0 to 7. For example, "1|0|2|5|3|0|0|1" with
            // user ID 9 becomes "1|0|2|9|3|0|0|1".
            StringBuilder newMiscData = new StringBuilder();
            newMiscData.Append(splitMiscData[0]);       //show active
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[1]);       //enroutetostatus
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[2]);       //dynamic task count
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[3]);       //userID
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[4]);       //status code
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[5]);       //has workflow
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[6]);       //workflow enabled
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[7]);       //non required enabled
            // The rebuilt string goes back through CustomFieldHelper, so the new value is what
            // later GetTaskMiscData calls return.
            CustomFieldHelper.SetTaskMiscData(_session, task, newMiscData.ToString());
        }

        /// <summary>
        /// Same layout as SetMiscDataUserID, but it replaces position 4, the status code.
        /// </summary>
        private void SetMiscDataStatusCode(int statusCode, Microsoft.Office.Interop.MSProject.Task task)
        {
            // Simply retrieving existing miscData
            // Gets current miscdata. contains UserID 
            String miscData = CustomFieldHelper.GetTaskMiscData(_session, task);
            String[] splitMiscData = miscData.Split("|".ToCharArray());
            // For example, "1|0|2|5|3|0|0|1" with status code 6 becomes "1|0|2|5|6|0|0|1".
            splitMiscData[4] = statusCode.ToString();

            StringBuilder newMiscData = new StringBuilder();
            newMiscData.Append(splitMiscData[0]);       //show active
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[1]);       //enroutetostatus
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[2]);       //dynamic task count
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[3]);       //userID
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[4]);       //status code
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[5]);       //has workflow
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[6]);       //workflow enabled
            newMiscData.Append("|");
            newMiscData.Append(splitMiscData[7]);       //non required enabled
            CustomFieldHelper.SetTaskMiscData(_session, task, newMiscData.ToString());
        }

        private int GetWelvatorUserIDFromUserName(string userName)
        {
            // Searches the resources of the session's current project, not of any inserted
            // subproject.
            Microsoft.Office.Interop.MSProject.Resources pjResources = _session.CurrentProject.Resources;

            // Default to not bound resource
            int userID = 0;

            // if the name is empty, we don't have a valid pen name
            if (userName == "[NONE]")
            {
                // "[NONE]" means no owner and returns 0, the same value as an unmatched name.
                return 0;
            }
            else if (userName == string.Empty)
            {
                // An empty name returns -1, which BeforeTaskChangeEvent then stores in the misc
                // data.
                return -1;
            }

            // default to a forever improbable number
            int resourceUserID = -1;
            // Every resource is scanned without stopping early, so if several resources share the
            // name, the last one with a positive ID wins.
            foreach (Resource pjResource in pjResources)
            {
                // Only assign if user has a valid pen name
                if (pjResource != null && pjResource.Name == userName)
                {
                    // TryParse writes 0 when the stored ID is not a number, which the positive
                    // check below then ignores. For example, "42" gives 42, while "" or "x" leaves
                    // userID at 0.
                    int.TryParse(CustomFieldHelper.GetResourceUserID(_session, pjResource), out resourceUserID);
                    if (resourceUserID > 0)
                    {
                        //user found
                        userID = resourceUserID;
                    }
                }
            }

            // Returns 0 when no matching resource has a positive ID, so an unbound resource and
            // "[NONE]" both yield 0.
            return userID;
        }

        /// <summary>
        /// Sets all six ribbon buttons to the same state. It is used when no project is open, to
        /// disable the whole group at once.
        /// </summary>
        private void SetRibbonControlsEnabledState(bool enabledState)
        {
            SscButtonContainer.GetButton("SaveAsProjectPlan").Enabled = enabledState;
            SscButtonContainer.GetButton("ToolsRefreshDataFromServer").Enabled = enabledState;
            SscButtonContainer.GetButton("InsertWelvatorTeamMember").Enabled = enabledState;
            SscButtonContainer.GetButton("InsertWelvatorModel").Enabled = enabledState;
            SscButtonContainer.GetButton("WelvatorForMSProjectHelp").Enabled = enabledState;
            SscButtonContainer.GetButton("AboutWelvatorForMSProject").Enabled = enabledState;

        }

        /// <summary>
        /// Ribbon counterpart of InitializeMenuItems: the same binding rules are applied to the
        /// SscButtonContainer buttons instead of command-bar controls.
        /// </summary>
        private void InitializeRibbon()
        {
            
            // With no project window open, there is no project to read, so everything is disabled
            // and the session is left as it is.
            if (Globals.ThisAddIn.Application.Windows2.Count == 0)
            {
                SetRibbonControlsEnabledState(false);
            }
            else
            {

                // The session is created only once and then reused, with its CurrentProject
                // repointed at each activation.
                if (object.Equals(_session, null))
                {
                    _session = new MSProjectSession();
                }

                // Subscribe to the ProjectBeforeClose events
                ((_EProjectDoc_Event)(this.Application.ActiveProject)).BeforeClose
                                    += _event_CloseProjectEvent;

                //Set the current values
                _session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;

                // All four properties are read after CurrentProject has been set, so they come
                // from the project that is now active.
                int projectId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
                int deliverableId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
                int activityId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
                // A project counts as bound only with a positive project ID and a non-empty server
                // name. Either one alone leaves Save, Refresh and Team disabled.
                string serverName = _session.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_Server");


                // if nothing is bound 
                if (projectId <= 0 || serverName.Length <= 0)
                {
                    // Unbound: Insert Model, Help and About stay enabled, so a model can still be
                    // inserted into a plan that is not linked to the server.
                    SscButtonContainer.GetButton("SaveAsProjectPlan").Enabled = false;
                    SscButtonContainer.GetButton("ToolsRefreshDataFromServer").Enabled = false;
                    SscButtonContainer.GetButton("InsertWelvatorTeamMember").Enabled = false;
                    SscButtonContainer.GetButton("InsertWelvatorModel").Enabled = true;
                    SscButtonContainer.GetButton("WelvatorForMSProjectHelp").Enabled = true;
                    SscButtonContainer.GetButton("AboutWelvatorForMSProject").Enabled = true;
                }
                else
                {
                    // Save Project plan is always turned  on if anything at all is bound
                    SscButtonContainer.GetButton("SaveAsProjectPlan").Enabled = true;
                    SscButtonContainer.GetButton("ToolsRefreshDataFromServer").Enabled = true;
                    SscButtonContainer.GetButton("InsertWelvatorTeamMember").Enabled = true;
                    SscButtonContainer.GetButton("InsertWelvatorModel").Enabled = true;
                    SscButtonContainer.GetButton("WelvatorForMSProjectHelp").Enabled = true;
                    SscButtonContainer.GetButton("AboutWelvatorForMSProject").Enabled = true;

                }
                // refresh team is only on with a deliverable or activity binding
                if (projectId <= 0 ||
                    (deliverableId <= 0 && activityId <= 0))
                {
                    // This check runs after the enable step, so it overrides it. For example,
                    // project 5 on a named server with deliverable 0 and activity 0 enables Save,
                    // Model, Help and About but disables Refresh and Team.
                    SscButtonContainer.GetButton("ToolsRefreshDataFromServer").Enabled = false;
                    SscButtonContainer.GetButton("InsertWelvatorTeamMember").Enabled = false;
                }

            }


        }

        /// <summary>
        /// Command-bar path used when ApplicationVersion is below 14. It applies the same rules as
        /// InitializeRibbon, control by control, through FindControl lookups by Tag.
        /// </summary>
        private void InitializeMenuItems()
        {

            // With no window open, each control is disabled only if it is currently enabled. A Tag
            // that is not found returns null and makes the Enabled check throw, which stops the
            // remaining steps.
            if (Globals.ThisAddIn.Application.Windows2.Count == 0)
            {
                // Finds the SaveToWelvator control as a button here. UpdateMenus looks it up as a
                // popup, so this lookup depends on the actual control type.
                CommandBarControl c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "SaveToWelvator", false);
                // SaveToWelvator is disabled here as well, although the bound branch below never
                // enables it again.
                if (c.Enabled == true)
                {
                    c.Enabled = false;
                }
                c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "SaveAsProjectPlan", false);
                if (c.Enabled == true)
                {
                    c.Enabled = false;
                }

                c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "InsertWelvatorModel", false);
                if (c.Enabled == true)
                {
                    c.Enabled = false;
                }
                c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "InsertWelvatorTeamMember", false);
                if (c.Enabled == true)
                {
                    c.Enabled = false;
                }
                c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "ToolsRefreshDataFromServer", false);
                if (c.Enabled == true)
                {
                    c.Enabled = false;
                }
                c =  Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "WelvatorForMSProjectHelp", false);
                if(c.Enabled == true )
                {
                    c.Enabled = false;
                }
                c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "AboutWelvatorForMSProject", false);
                if(c.Enabled == true)
                {
                    c.Enabled = false;
                }
            }
            else
            {

                // The session is created lazily, exactly as in InitializeRibbon.
                if (object.Equals(_session, null))
                {
                    _session = new MSProjectSession();
                }

                // Subscribe to the ProjectBeforeClose events
                ((_EProjectDoc_Event)(this.Application.ActiveProject)).BeforeClose
                                    += _event_CloseProjectEvent;

                //Set the current values
                _session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;

                // The binding is read from the newly activated project, as in InitializeRibbon.
                int projectId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
                int deliverableId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
                int activityId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
                string serverName = _session.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_Server");


                // Help and About are always enabled
                CommandBarControl c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "WelvatorForMSProjectHelp", false);
                // Help and About are enabled before the binding checks, and the unbound branch
                // enables them again, so they end up enabled on both paths.
                c.Enabled = true;
                c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                    Type.Missing, "AboutWelvatorForMSProject", false);
                c.Enabled = true;

                // if nothing is bound 
                if (projectId <= 0 || serverName.Length <= 0)
                {
                    // Unbound: Save, Refresh and Team are disabled, while Insert Model stays
                    // available.
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "SaveAsProjectPlan", false);
                    c.Enabled = false;
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "ToolsRefreshDataFromServer", false);
                    c.Enabled = false;
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "InsertWelvatorTeamMember", false);
                    c.Enabled = false;
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "InsertWelvatorModel", false);
                    c.Enabled = true;
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "WelvatorForMSProjectHelp", false);
                    c.Enabled = true;
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "AboutWelvatorForMSProject", false);
                    c.Enabled = true;
                }
                else
                {
                    // Save Project plan is alaways turned  on if anything at all is bound
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "SaveAsProjectPlan", false);
                    // Bound: Save, Refresh and Team are enabled. The check below can disable
                    // Refresh and Team again, and Insert Model keeps whatever state it already
                    // had.
                    c.Enabled = true;
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "ToolsRefreshDataFromServer", false);
                    c.Enabled = true;
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "InsertWelvatorTeamMember", false);
                    c.Enabled = true;
                }
                // refresh team is only on with a deliverable or activity binding
                if (projectId <= 0 ||
                    (deliverableId <= 0 && activityId <= 0))
                {
                    // The same override as on the ribbon: Refresh and Team need a project plus a
                    // deliverable or activity binding.
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "ToolsRefreshDataFromServer", false);
                    c.Enabled = false;
                    c = Application.CommandBars.FindControl(MsoControlType.msoControlButton,
                        Type.Missing, "InsertWelvatorTeamMember", false);
                    c.Enabled = false;
                }

            }
        }

        #region Check for Startup Options
        /// <summary>
        /// Handles the check for elvabex startup options
        /// </summary>
        private void CheckStartupOptions()
        {
            try
            {
                // The binding is read again here, because the refresh-on-open option depends on
                // it.
                int projectId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
                int deliverableId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");
                int activityId = _session.CustomProperties.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");

                // Unless a deliverable or activity is bound under a project, the option is forced
                // to NEVER, so a project-only or unbound plan is never refreshed on open.
                if (projectId <= 0 ||
                    (deliverableId <= 0 && activityId <= 0))
                {
                    // always set option to never for gproject and activity
                    CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen", "NEVER");
                }

                // Check for refresh checkbox being on
                if (!String.IsNullOrEmpty(_session.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen")))
                {
                    // INITIALDOWNLOAD refreshes once without asking and then sets the option to
                    // NEVER, so later activations skip the refresh. If Refresh throws, the option
                    // is not reset, and the catch block shows the error.
                    if (CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen") == "INITIALDOWNLOAD")
                    {
                        // The cell-change handler is detached only for the duration of Refresh, so
                        // server writes bypass the status and owner rules; the catch block
                        // attaches it again if Refresh throws.
                        TaskData dataHelper = new TaskData(_session);
                        //Remove event handler for cell change events, will reinsert it after the data is refreshed
                        ((_EProjectApp2_Event)(this.Application))
                            .ProjectBeforeTaskChange -= this._event_ChangeTaskEvent;

                        dataHelper.Refresh();

                        // Reinsert event handler for cell changes 
                        ((_EProjectApp2_Event)(this.Application))
                            .ProjectBeforeTaskChange += this._event_ChangeTaskEvent;
                        _session.CustomProperties.SetCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen", "NEVER");
                    }
                    else if (CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen") == "ASK")
                    {
                        // The option is set to NEVER before the prompt, so the question is asked
                        // at most once per project, even when the user cancels.
                        CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_RefreshPlanOnOpen", "NEVER");

                        // RefreshMessage is passed as the box text and the formatted
                        // RefreshCaption as its title, because MessageBox.Show takes the text
                        // first.
                        string caption = Properties.Resources.RefreshMessage;
                        string message = string.Format(Properties.Resources.RefreshCaption, _session.EntityNames.Values["Welvator"]);
                        MessageBoxButtons buttons = MessageBoxButtons.OKCancel;

                        DialogResult result = MessageBox.Show(caption, message, buttons);
                        // Only OK starts the refresh. Cancel leaves the plan unchanged, and the
                        // option has already been set to NEVER.
                        if (result == DialogResult.OK)
                        {
                            //Remove event handler for cell change events, will reinsert it after the data is refreshed
                            ((_EProjectApp2_Event)(this.Application))
                                .ProjectBeforeTaskChange -= this._event_ChangeTaskEvent;

                            TaskData dataHelper = new TaskData(_session);
                            dataHelper.Refresh();

                            // Reinsert event handler for cell changes 
                            ((_EProjectApp2_Event)(this.Application))
                                .ProjectBeforeTaskChange += this._event_ChangeTaskEvent;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Keep exactly one cell-change handler attached after a failed refresh
                ((_EProjectApp2_Event)(this.Application))
                    .ProjectBeforeTaskChange -= this._event_ChangeTaskEvent;
                ((_EProjectApp2_Event)(this.Application))
                    .ProjectBeforeTaskChange += this._event_ChangeTaskEvent;

                // The raw error is shown first, then RefreshIncompleteMessage, formatted with a
                // newline and the entity name, once the user answers OK.
                string caption = Properties.Resources.ErrorCaption;
                caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);

                DialogResult result = MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);

                if (result == DialogResult.OK)
                {
                    string message = Properties.Resources.RefreshIncompleteMessage;
                    message = string.Format(message, Environment.NewLine, _session.EntityNames.Values["Welvator"]);

                    MessageBox.Show(message, caption, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #endregion

    }

}
