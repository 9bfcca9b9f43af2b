/*
 * Lets the user pick a server URL, load process models from it through the presenter, choose one
 * and insert it into the active project. The URL history is read into the combo box on Load and
 * written back on FormClosing. The session carries the current project, entity names and custom
 * properties used by every handler. Two list boxes hold the same models: one with active models
 * only, one with all of them. Exactly one is visible at a time, and every handler reads the
 * selection from whichever one is visible. The Presenter property must be set before any button is
 * used, since the handlers call it without a null check.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Brametix.Global.Utilities;
using Brametix.Elvabex.Contracts;
using Brametix.Elvabex.Contracts.AddIns;

using Res = Brametix.Elvabex.AddIns.MSProject.Properties.Resources;
using Brametix.Shared.AddIns;
using Brametix.Welvator.Models.Domain;
#endregion

namespace Brametix.Elvabex.AddIns.MSProject
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "I disagree with the proposal, but let's keep the warning enabled.")]
    public partial class SelectModelForm : Form
    {
        /// <summary>
        /// The history store is created in InitializeMrus during Load and saved in
        /// SelectModel_FormClosing; _mrus is the list of URLs read from it at load time.
        /// </summary>
        private MostRecentlyUsedServerUrls _mru;
        private IList<Uri> _mrus;

        private Brametix.Elvabex.AddIns.MSProject.MSProjectSession _session;
        private SelectModelPresenter _presenter;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "I disagree with the proposal, but let's keep the warning enabled.")]
        internal SelectModelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the active project in the session before the controls are built, then starts with
        /// the active-only list shown.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "I disagree with the proposal, but let's keep the warning enabled.")]
        internal SelectModelForm(MSProjectSession session)
        {
            //The Project object is still not Thread safe, we can referece this object in session.
            session.CurrentProject = Elvabex.AddIns.MSProject.Globals.ThisAddIn.Application.ActiveProject;
            _session = session;
            InitializeComponent();

            // The handlers decide which list's selection counts by checking
            // SelectModelListBox.Visible, so the two lists must never be visible together.
            SelectModelListBox.Visible = true;
            UnfilteredModelListBox.Visible = false;

        }

        /// <summary>
        /// Set from outside before the form is shown; GoButton_Click, SearchButton_Click and
        /// OKButton_Click all call through it.
        /// </summary>
        internal SelectModelPresenter Presenter
        {
            get
            {
                return _presenter;
            }

            set
            {
                _presenter = value;
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "en-US", Justification = "I disagree with the proposal, but let's keep the warning enabled.")]
        private void SelectModel_Load(object sender, EventArgs e)
        {
            // The label's format resource is filled with the entity name stored under "Welvator"
            // in the session.
            ServerUrlLabel.Text = string.Format(Properties.Resources.WelvatorURL, _session.EntityNames.Values["Welvator"]);
            // If there is history, InitializeMrus selects the first URL, which raises
            // SelectedIndexChanged and so runs GoButton_Click while the form is still loading.
            InitializeMrus();

            if (SelectModelListBox.SelectedItem == null)
            {
                OKButton.Enabled = false;
            }
        }

        private void GoButton_Click(object sender, EventArgs e)
        {
            // Buttons are disabled and Refresh repaints the status text and cursor before the
            // blocking server call.
            EnableButtons(false);
            ToolStripStatusLabel.Text = Res.StatusBarContactingServer;
            this.Cursor = Cursors.WaitCursor;
            Refresh();
            // The trimmed URL is written back so the search, the history and later inserts all see
            // the same text.
            ServerUrlComboBox.Text = ServerUrlComboBox.Text.Trim();

            if (!String.IsNullOrEmpty(ServerUrlComboBox.Text))
            {
                try
                {
                    var tempUri = new Uri(ServerUrlComboBox.Text);
                    // SearchButton_Click catches its own exceptions, so the URL is added to the
                    // history even when the search fails. Only a URL that Uri rejects is kept out.
                    SearchButton_Click(this, e);
                    _mru.Add(tempUri);
                }
                catch (UriFormatException)
                {
                     MessageBox.Show(Brametix.Elvabex.AddIns.MSProject.Properties.Resources.InvalidURL);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.InvalidURL);
            }

            // EnableButtons(true) turns OK on unconditionally, so the next line turns it off again
            // unless the visible list has a selection.
            EnableButtons(true);
            OKButton.Enabled = (SelectModelListBox.Visible ? SelectModelListBox.SelectedItem : UnfilteredModelListBox.SelectedItem) != null;
            ToolStripStatusLabel.Text = Res.StatusBarReady;
            this.Cursor = Cursors.Default;
            Refresh();
        }

        /// <summary>
        /// Runs the presenter's search with the search text and the trimmed URL. OK is enabled
        /// beforehand and disabled afterwards if the visible list has no selection. The search box
        /// is cleared only when the search succeeds.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                OKButton.Enabled = true;
                Refresh();
                
                    _presenter.SearchForModels(SearchTextBox.Text, ServerUrlComboBox.Text.Trim());

                ProcessModelData selectedModel = null;

                if (SelectModelListBox.Visible)
                {
                    selectedModel = (ProcessModelData)SelectModelListBox.SelectedItem;
                }
                else
                {
                    selectedModel = (ProcessModelData)UnfilteredModelListBox.SelectedItem;
                }

                if (selectedModel == null) OKButton.Enabled = false;
                SearchTextBox.Text = "";

                this.Cursor = Cursors.Default;
                Refresh();
            }
            catch (Exception ex)
            {
                // On failure both lists are emptied so no stale model can be inserted, and the
                // controls go back to the ready state before the error box is shown.
                ClearModelsList();
                EnableButtons(true);
                OKButton.Enabled = false;

                this.Cursor = Cursors.Default;
                ToolStripStatusLabel.Text = Brametix.Elvabex.AddIns.MSProject.Properties.Resources.StatusBarReady;

                string caption = Brametix.Elvabex.AddIns.MSProject.Properties.Resources.ErrorCaption;
                caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);

                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The exact type is compared, so only a ProxyException itself with code
                // InvalidUserRoles closes the form; other errors leave it open for another try.
                if (ex.GetType() == typeof(ProxyException))
                {
                    if (((ProxyException)ex).Code == ProxyExceptionCode.InvalidUserRoles)
                    {
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Also runs on a double-click in either list. If the project already has tasks and a model
        /// is selected, the user must confirm that the plan is cleaned before the insert. Cancel
        /// stops the insert.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            bool proceed = true;

            if (_session.CurrentProject.Tasks.Count > 0 && (SelectModelListBox.Visible ? SelectModelListBox.SelectedItem : UnfilteredModelListBox.SelectedItem) != null)
            {
                var caption = string.Format(Brametix.Elvabex.AddIns.MSProject.Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                var message = string.Format(Brametix.Elvabex.AddIns.MSProject.Properties.Resources.ModelAlreadyExistsMessage, Environment.NewLine);
                var buttons = MessageBoxButtons.OKCancel;

                var result = MessageBox.Show(message, caption, buttons);

                if (result == DialogResult.OK)
                {
                    SetNewTasksCreatedAsAuto();
                    EnableButtons(false);
                    this.Cursor = Cursors.WaitCursor;
                    // The existing plan is cleaned before insertion, and the thread sleeps for
                    // half a second before the insert starts.
                    _presenter.CleanProjectPlan();

                    //If the code runs to fast than something is going wrong with the clean up, in case something has to travel in between this two methods.
                    System.Threading.Thread.Sleep(500);
                }
                else
                {
                    proceed = false;
                }
            }

            ProcessModelData selectedModel = null;

            if (SelectModelListBox.Visible)
            {
                selectedModel = (ProcessModelData)SelectModelListBox.SelectedItem;
            }
            else
            {
                selectedModel = (ProcessModelData)UnfilteredModelListBox.SelectedItem;
            }

            // Nothing happens when the user cancelled the confirmation or no model is selected;
            // the form then stays open.
            if (proceed && selectedModel != null)
            {
                try
                {
                    SetNewTasksCreatedAsAuto();
                    EnableButtons(false);
                    ToolStripStatusLabel.Text = Brametix.Elvabex.AddIns.MSProject.Properties.Resources.StatusBarContactingServer;
                    this.Cursor = Cursors.WaitCursor;
                    Refresh();

                    if (SelectModelListBox.Visible)
                    {
                        // SelectedValue is the model ID, because PopulateModelsList sets
                        // ValueMember to "ID".
                        _presenter.InsertProcessModel((int)SelectModelListBox.SelectedValue, ServerUrlComboBox.Text.Trim());
                    }
                    else
                    {
                        _presenter.InsertProcessModel((int)UnfilteredModelListBox.SelectedValue, ServerUrlComboBox.Text.Trim());
                    }

                    ToolStripStatusLabel.Text = Res.StatusBarReady;
                    this.Cursor = Cursors.Default;
                    Refresh();

                    // The project summary task is hidden after every successful insert.
                    _session.CurrentProject.DisplayProjectSummaryTask = false;

                    // Add outline codes columns
                    bool addColumns = false;

                    // The custom property holds "true" or "false" as text, so the columns are
                    // built once per project. On a first insert the property is written as "false"
                    // before building, and set to "true" only after BuildColumns returns. If
                    // building throws, it stays "false" and the next insert tries again. A value
                    // that bool.Parse rejects falls to the catch below.
                    if (_session.CustomProperties.Exists("ELVABEX_SYS_ColumnBuilt"))
                    {
                        addColumns = !bool.Parse(_session.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_ColumnBuilt"));
                    }
                    else
                    {
                        _session.CustomProperties.SetCustomProperty("ELVABEX_SYS_ColumnBuilt", "false");
                        addColumns = true;
                    }

                    if (addColumns)
                    {
                        var columnBuilder = new ColumnBuilder(_session);
                        columnBuilder.BuildColumns();
                        _session.CustomProperties.SetCustomProperty("ELVABEX_SYS_ColumnBuilt", "true");
                    }

                    //Test for Driving Factor Outline Code after addding model, if execution is to fast than it is collapsed and project breaks.
                    System.Threading.Thread.Sleep(1000);

                    // The window refresh runs after the dialog closes; the finally block calls
                    // Close again on this path.
                    Close();
                    _session.RefreshWindow();
                }
                catch (Exception ex)
                {
                    // The first box shows the raw error, and the second says the insert was left
                    // incomplete. Cleanup may already have removed the old tasks by this point.
                    Cursor = Cursors.Default;

                    string caption = Brametix.Elvabex.AddIns.MSProject.Properties.Resources.ErrorCaption;
                    caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);

                    DialogResult result = MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    if (result == DialogResult.OK)
                    {
                        string message = Properties.Resources.InsertModelIncompleteMessage;
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Runs after both success and failure, so the add-in's menu state is refreshed
                    // and the form closes even when the insert failed.
                    Elvabex.AddIns.MSProject.Globals.ThisAddIn.AddIn.SetMenuState();
                    Close();
                }
            }
        }

        /// <summary>
        /// Turns off manual scheduling for new tasks on Project versions whose version string
        /// compares at or above "14.0". For example, "14.0" compares as 0 and "15.0" as 1, so both
        /// pass, while "12.0" compares as -1 and is skipped. The property is set by reflection
        /// through the version 14 interop assembly, loaded by its full name. Any failure is
        /// swallowed and the project's setting is left unchanged.
        /// </summary>
        private void SetNewTasksCreatedAsAuto()
        {

            if (String.Compare(_session.CurrentProject.Application.Version, "14.0") > -1)
            {
                try
                {
                    System.Reflection.Assembly appAssembly = System.Reflection.Assembly.Load(
                        "Microsoft.Office.Interop.MSProject, " +
                        "Version=14.0.0.0, " +
                        "Culture=neutral, " +
                        "PublicKeyToken=71e9bce111e9429c");

                    Type t = appAssembly.GetType("Microsoft.Office.Interop.MSProject.Project");

                    // Set New Tasks Created as Auto using late binding
                    t.InvokeMember("NewTasksCreatedAsManual",
                      BindingFlags.SetProperty,
                      null,
                      _session.CurrentProject,
                      new object[] { false });
                }
                catch
                {
                    // Do nothing leave as is
                }
            }

        }

        /// <summary>
        /// Runs on every close, including Cancel, so URLs added during this session are saved.
        /// </summary>
        private void SelectModel_FormClosing(object sender, FormClosingEventArgs e)
        {
            _mru.Save();
        }

        /// <summary>
        /// Choosing a URL from the dropdown connects at once, as if Go had been clicked.
        /// </summary>
        private void ServerUrlComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServerUrlComboBox.Refresh();
            GoButton_Click(this, e);
        }

        private void ServerUrlComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as a carriage return in KeyPress, and it triggers Go.
            if (e.KeyChar == '\r')
            {
                GoButton_Click(this, e);
            }
        }

        private void SearchTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter in the search box searches the current server without going through Go, so
                // the URL is not added to the history here.
                SearchButton_Click(this, e);
            }
        }

        /// <summary>
        /// Once either list has focus, the Enter key activates OK.
        /// </summary>
        private void SelectModel_Enter(object sender, EventArgs e)
        {
            AcceptButton = OKButton;
        }

        private void InitializeMrus()
        {
            _mru = new MostRecentlyUsedServerUrls();
            _mrus = _mru.GetUrls();
            for (int i = 0; i <= _mrus.Count - 1; i++)
            {
                if (_mrus[i].ToString().Trim().Length > 0)
                {
                    ServerUrlComboBox.Items.Add(_mrus[i].ToString());
                }
            }

            if (ServerUrlComboBox.Items.Count > 0)
            {
                ServerUrlComboBox.SelectedIndex = 0;
            }
            else
            {
                ServerUrlComboBox.Text = "http://";
            }
        }

        /// <summary>
        /// Unbinds both lists, leaving nothing to select and so nothing for OK to insert.
        /// </summary>
        internal void ClearModelsList()
        {
            SelectModelListBox.DataSource = null;
            UnfilteredModelListBox.DataSource = null;
        }

        /// <summary>
        /// Binds both lists to the same model objects. Inactive models first get the inactive
        /// suffix appended to their Name, which changes the objects themselves. Example: with A
        /// active and B inactive, the active-only list shows [A] and the full list shows [A, B plus
        /// suffix]. Both lists always show Name and use ID as the value.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Method is internal.")]
        internal void PopulateModelsList(ProcessModelData[] models, string displayMember, string valueMember)
        {
            // Mark models as inactive
            foreach (var model in models)
            {
                if (!model.IsActive)
                {
                    model.Name = model.Name + Res.Inactive;
                }
            }

            // Remove inactive models from filtered list
            var filteredModels = from model in models
                                 where model.IsActive == true
                                 select model;
            
            ProcessModelData[] displayModels = filteredModels.ToArray<ProcessModelData>();

            // Create binding sources
            var filteredModelsBinding = new BindingSource();
            filteredModelsBinding.DataSource = displayModels;

            var unfilteredModelsBinding = new BindingSource();
            unfilteredModelsBinding.DataSource = models;

            // Asign data sources
            SelectModelListBox.DataSource = filteredModelsBinding;
            SelectModelListBox.DisplayMember = "Name";
            SelectModelListBox.ValueMember = "ID";

            UnfilteredModelListBox.DataSource = unfilteredModelsBinding;
            UnfilteredModelListBox.DisplayMember = "Name";
            UnfilteredModelListBox.ValueMember = "ID";
        }

        /// <summary>
        /// Switches all five buttons together. Callers that pass true then recompute OK from the
        /// visible list's selection.
        /// </summary>
        private void EnableButtons(bool enable)
        {
            GoButton.Enabled = enable;
            SearchButton.Enabled = enable;
            OKButton.Enabled = enable;
            CancelXButton.Enabled = enable;
            HelpXButton.Enabled = enable;
        }

        private void HelpXButton_Click(object sender, EventArgs e)
        {
            // Opens topic id "4" of the add-in's help file, with the help button as the parent
            // control.
            Help.ShowHelp(HelpXButton, "WelvatorMSProjectAddin.chm", HelpNavigator.TopicId, "4");
        }

        /// <summary>
        /// Swaps which list is visible rather than reading Checked, so the shown list always
        /// changes with each click. OK is then enabled only if the newly visible list has a
        /// selection, since each list keeps its own selection.
        /// </summary>
        private void ShowInactiveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (SelectModelListBox.Visible == true)
            {
                SelectModelListBox.Visible = false;
                UnfilteredModelListBox.Visible = true;
                if (UnfilteredModelListBox.SelectedItem != null)
                {
                    OKButton.Enabled = true;
                }
                else
                {
                    OKButton.Enabled = false;
                }
            }
            else
            {
                UnfilteredModelListBox.Visible = false;
                SelectModelListBox.Visible = true;
                if (SelectModelListBox.SelectedItem != null)
                {
                    OKButton.Enabled = true;
                }
                else
                {
                    OKButton.Enabled = false;
                }
            }
        }
    }
}
