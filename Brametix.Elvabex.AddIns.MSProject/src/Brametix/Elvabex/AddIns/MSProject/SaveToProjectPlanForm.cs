using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Brametix.Elvabex.Contracts;
using System.IO;
using Brametix.Shared.AddIns;
using Props = Brametix.Elvabex.AddIns.MSProject.Properties;

namespace Brametix.Elvabex.AddIns.MSProject
{
    /// <summary>
    /// This form displays when the user clicks on Save To Welvator Project Plan  menu item under 
    /// Brametix - Welvator menu or on Save To Welvator Project Plan command button under Brametix - Welvator toolbar
    /// </summary>
    public partial class SaveToProjectPlanForm : Form
    {
        private MostRecentlyUsedServerUrls _mru;
        private IList<Uri> _mrus;
        private MSProjectSession _session;
        private SaveToProjectPlanPresenter _presenter;

        /// <summary>
        /// The parameterless constructor for the form.
        /// </summary>
        internal SaveToProjectPlanForm()
        {
            InitializeComponent();
        }

        internal SaveToProjectPlanForm(MSProjectSession session)
        {
            // The project is captured when the dialog is built, so later saves act on the project
            // that was active when it opened. Load and the click handlers read _session, which
            // only this overload sets.
            session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;
            InitializeComponent();
            _session = session;
        }

        /// <summary>
        /// Gets or sets the form Presenter.
        /// </summary>
        internal SaveToProjectPlanPresenter Presenter 
        {
            get { return _presenter; }
            set { _presenter = value; }
        }

        /// <summary>
        /// Disables the form OK button.
        /// </summary>
        internal void DisableOK()
        {
            OKButton.Enabled = false;
        }

        /// <summary>
        /// This event fires before the form becomes visible.  It initializes the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveToProjectPlanForm_Load(object sender, EventArgs e)
        {
            // The title format receives the display names for the deliverable and activity
            // entities, in that order.
            this.Text = string.Format(Props.Resources.SaveToProjectPlan, _session.EntityNames.Values["Deliverable"], _session.EntityNames.Values["Activity"]);
            ServerUrlLabel.Text = string.Format(Props.Resources.WelvatorURL, _session.EntityNames.Values["Welvator"]);
            InitializeMrus();
            // This is the server stored in the document. It replaces the combo box text chosen
            // from the MRU list and is moved into that list.
            string val = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SERVER").Trim();
            if (!string.IsNullOrEmpty(val))
            {
                try
                {
                    Uri url = new Uri(val);
                    bool listed = ServerUrlComboBox.Items.Contains(url.ToString());
                    ServerUrlComboBox.Text = url.ToString();
                    _mru.Add(url);
                    _mru.Save();
                    if (!listed)
                    {
                        GoButton_Click(this, e);
                    }
                }
                catch (UriFormatException)
                {
                    MessageBox.Show(string.Format(Props.Resources.InvalidURL, val));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SERVER").Length > 0)
            {
                // A stored server of blanks shows the invalid URL message.
                MessageBox.Show(string.Format(Props.Resources.InvalidURL, val));
            }
        }

        /// <summary>
        /// This event fires when the form is closing.  It saves the MRU.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveToProjectPlanForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _mru.Save();
        }

        /// <summary>
        /// Clicking on this button's event allows the user to execute the SOAP call using the URL indicated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first means a failed or skipped lookup leaves an empty tree rather than
                // one from the previous server.
                ProjectPlansTreeView.Nodes.Clear();
                this.toolStripStatusLabel.Text = Props.Resources.StatusBarContactingServer;
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();
                ServerUrlComboBox.Text = ServerUrlComboBox.Text.Trim();
                
                //save the url to the mru
                Uri url = null;
                if (!string.IsNullOrEmpty(ServerUrlComboBox.Text))
                {
                    try
                    {
                        // Text that does not parse as a URI is kept out of the MRU list. The
                        // non-empty check below still lets it reach the presenter.
                        url = new Uri(ServerUrlComboBox.Text);
                        _mru.Add(url);
                        _mru.Save();
                    }
                    catch (UriFormatException)
                    {
                        MessageBox.Show(Props.Resources.InvalidURL);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    MessageBox.Show(Props.Resources.InvalidURL);
                }

                //call GetProjectData
                int projectID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
                // A document without a positive project ID never contacts the server. The tree
                // stays empty and no message is shown.
                if (projectID > 0 && !string.IsNullOrEmpty(ServerUrlComboBox.Text))
                {
                    // A proxy failure arrives here as a plain Exception and is shown by the catch
                    // below. OK has already been disabled by then.
                    AssignmentData data = this.Presenter.GetProjectAssignments(ServerUrlComboBox.Text.Trim(), projectID);
                    //populate the treeview
                    if (data != null)
                    {
                        // Icons must be loaded before the tree, because the nodes refer to image
                        // indices 0 to 3.
                        LoadTreeViewIcons(data);
                        LoadTreeView(data);
                    }
                }

                this.toolStripStatusLabel.Text = Props.Resources.StatusBarReady;
                this.Cursor = Cursors.Default;
                this.Refresh();
            }
            catch (Exception ex)
            {
                //Get the resource based on currentculture
                CultureInfo currentCulture = CultureInfo.CurrentCulture;
                string caption = Props.Resources.ResourceManager.GetString("ErrorCaption", currentCulture);

                caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
                DialogResult result = MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // This puts back the status text and cursor set at the start, because the reset at
                // the end of the try block was skipped.
                if (result == DialogResult.OK)
                {
                    this.toolStripStatusLabel.Text = Props.Resources.StatusBarReady;
                    this.Cursor = Cursors.Default;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Event that fires when the OK button is clicked.  It dismisses the form and does the work of either launching the save as activity or 
        /// save as deliverable form, based on the user input.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            try
            {
                //insert the values into the custom property
                if (ProjectPlansTreeView.SelectedNode != null)
                {
                    // Only deliverable and activity nodes carry a Tag. Project, stage and "no
                    // assignments" nodes give null and reach the selection error below.
                    AssignmentItemData itemData = (AssignmentItemData)ProjectPlansTreeView.SelectedNode.Tag;
                    if (itemData != null)
                    {
                        // Only items whose template type is Outcomes can be saved to.
                        if (itemData.TemplateType != (int)TemplateType.Outcomes)
                        {
                            string caption = string.Format(Props.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                            MessageBox.Show(Props.Resources.InvalidTemplateTypeMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (itemData.IsDeliverable)
                        {
                            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_Server", ServerUrlComboBox.Text.Trim());
                            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_DeliverableID", itemData.ID);
                            // Activity ID 0 records that the save targets the deliverable itself
                            // and clears any earlier activity choice.
                            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_ActivityID", 0);

                            SaveAsDeliverableForm form = new SaveAsDeliverableForm(_session);
                            SaveAsDeliverablePresenter presenter = new SaveAsDeliverablePresenter(_session);
                            presenter.View = (SaveAsDeliverableForm) form;
                            form.Presenter = presenter;
                            // This dialog stays hidden while the save dialog it owns is shown
                            // modally. It then closes whatever that dialog returns.
                            this.Hide();
                            form.ShowDialog(this);
                            Close();
                        }
                        else
                        {
                            // A tagged node that is not a deliverable is an activity. Its parent
                            // is always a deliverable node with its own data in Tag.
                            AssignmentItemData parentData = (AssignmentItemData)ProjectPlansTreeView.SelectedNode.Parent.Tag;
                            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_Server", ServerUrlComboBox.Text.Trim());
                            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_DeliverableID", parentData.ID);
                            CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_ActivityID", itemData.ID);

                            SaveAsActivityForm form = new SaveAsActivityForm(_session);
                            SaveAsActivityPresenter presenter = new SaveAsActivityPresenter(_session);
                            presenter.View = (SaveAsActivityForm) form;
                            form.Presenter = presenter;
                            this.Hide();
                            form.ShowDialog(this);
                            Close();
                        }
                    }
                    else
                    {
                        string caption = string.Format(Props.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                        MessageBox.Show(Props.Resources.InvalidSaveToSelection, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                //Get the resource based on currentculture
                CultureInfo currentCulture = CultureInfo.CurrentCulture;
                string caption = Props.Resources.ResourceManager.GetString("ErrorCaption", currentCulture);
                caption = string.Format(caption, _session.EntityNames.Values["Welvator"]);
                DialogResult result = MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (result == DialogResult.OK)
                {
                    this.toolStripStatusLabel.Text = Props.Resources.StatusBarReady;
                    this.Cursor = Cursors.Default;
                    this.Refresh();
                }
            }
        }

        #region Helpers.

        /// <summary>
        /// Loads the form's TreeView icons for project, deliverable, and activity lists.
        /// </summary>
        /// <param name="projectData">The project data to add icons for.</param>
        private void LoadTreeViewIcons(AssignmentData projectData)
        {
            if (projectData != null)
            {
                // A plan with no phases gets no image list, because LoadTreeView then shows only
                // the "no assignments" node.
                if (projectData.Phases.Count > 0)
                {
                    // The order of the Add calls below sets the indices: project 0, stage 1,
                    // deliverable 2, activity 3. If the server sends no project or stage image,
                    // the later icons move to lower indices.
                    this.ProjectPlansTreeView.ImageList = new ImageList();

                    //project icon
                    if (projectData.ProjectImage != null)
                    {
                        using (MemoryStream ms = new MemoryStream(projectData.ProjectImage))
                        {
                            Image projectIcon = new Bitmap(ms);
                            this.ProjectPlansTreeView.ImageList.Images.Add(projectIcon);
                            ms.Close();
                        }
                    }

                    //stage icon
                    if (projectData.StageImage != null)
                    {
                        using (MemoryStream ms = new MemoryStream(projectData.StageImage))
                        {
                            Image stageIcon = new Bitmap(ms);
                            this.ProjectPlansTreeView.ImageList.Images.Add(stageIcon);
                            ms.Close();
                        }
                    }

                    //deliverable icon
                    System.Drawing.Image deliverableIcon = Props.Resources.Deliverable;
                    this.ProjectPlansTreeView.ImageList.Images.Add(deliverableIcon);

                    //activity icon
                    System.Drawing.Image Activity = Props.Resources.Activity;
                    this.ProjectPlansTreeView.ImageList.Images.Add(Activity);
                }
            }
        }

        /// <summary>
        /// Loads the treeview with the project plan.
        /// </summary>
        /// <param name="projectData">The project data.</param>
        private void LoadTreeView(AssignmentData projectData)
        {
            this.ProjectPlansTreeView.Nodes.Clear();
            this.ProjectPlansTreeView.Enabled = true;
            // The project node is added only after all stages, deliverables and activities are
            // attached beneath it.
            if (projectData != null && projectData.Phases.Count > 0)
            {
                //Add the project node
                this.OKButton.Enabled = true;
                TreeNode projectPlanNode = new TreeNode(projectData.ProjectName, 0, 0);

                //Add the stage node
                foreach (AssigmentPhaseData phaseData in projectData.Phases)
                {
                    TreeNode stageNode = new TreeNode(phaseData.StageName, 1, 1);

                    //Add the deliverable node
                    foreach (AssignmentItemData deliverableData in phaseData.Deliverables)
                    {
                        TreeNode deliverableNode = new TreeNode(deliverableData.Name, 2, 2);
                        // Tags are the data the OK handler reads, so only selectable levels get
                        // one.
                        deliverableNode.Tag = deliverableData;

                        //Add the activity node
                        foreach (AssignmentItemData activityData in deliverableData.Children)
                        {
                            TreeNode activityNode = new TreeNode(activityData.Name, 3, 3);
                            activityNode.Tag = activityData;
                            deliverableNode.Nodes.Add(activityNode);
                        }
                        stageNode.Nodes.Add(deliverableNode);
                    }
                    projectPlanNode.Nodes.Add(stageNode);
                }
                this.ProjectPlansTreeView.Nodes.Add(projectPlanNode);
                this.ProjectPlansTreeView.ExpandAll();
            }
            else
            {
                // An empty plan disables both OK and the tree. The message names the server that
                // was queried.
                DisableOK();

                this.ProjectPlansTreeView.Enabled = false;
                string noAssignments = Props.Resources.NoAssignments;
                TreeNode noAssignmentNode = new TreeNode(noAssignments);

                this.ProjectPlansTreeView.Nodes.Add(noAssignmentNode);
                string caption = string.Format(Props.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
                string noEligibleAssignmentsMessage = string.Format(Props.Resources.NoEligibleAssignmentsMessage, this.ServerUrlComboBox.Text.Trim());
                MessageBox.Show(noEligibleAssignmentsMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Trigger button click.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Any arguments that pertain to the event.</param>
        private void ServerUrlComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServerUrlComboBox.Refresh();
            // Choosing an MRU entry loads its plan at once, without pressing Go.
            GoButton_Click(this, e);
        }
        
        /// <summary>
        /// Trigger button click on enter hit.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Any arguments that pertain to the event.</param>
        private void ServerUrlComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // Enter in the combo box runs the lookup.
                GoButton_Click(this, e);
            }
        }

        /// <summary>
        /// Fires when activity list receives focus to set the OK button as the default button of the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectPlansTreeView_Enter(object sender, EventArgs e)
        {
            // Until the tree has had focus the form has no accept button.
            this.AcceptButton = this.OKButton;
        }

        #endregion

        /// <summary>
        /// This method loads the urls in the MRU and adds them to the form's ServerUrlComboBox.
        /// </summary>
        private void InitializeMrus()
        {
            _mru = new MostRecentlyUsedServerUrls();
            _mrus = _mru.GetUrls();

            for (int i = 0; i < _mrus.Count; ++i)
            {
                // Entries whose text is blank are not offered.
                if (_mrus[i].ToString().Trim().Length > 0)
                {
                    ServerUrlComboBox.Items.Add(_mrus[i].ToString());
                }
            }

            //select the first one if it exists
            if (ServerUrlComboBox.Items.Count > 0)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which runs GoButton_Click.
                // The first MRU server is therefore queried while the form is loading.
                ServerUrlComboBox.SelectedIndex = 0;
            }
        }

        #region ElementEvents.

        /// <summary>
        /// This event fires when the help button is pushed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpXButton_Click(object sender, EventArgs e)
        {
            //launch the help
            Help.ShowHelp(this.HelpXButton, "WelvatorMSProjectAddin.chm", HelpNavigator.TopicId, "3");
        }

        #endregion
    }
}
