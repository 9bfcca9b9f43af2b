/*
 * A dialog inside Microsoft Project that links the active project to a project plan item on a
 * server. On load it fills the server URL combo box from the most-recently-used list and the
 * project's stored server property. Go, Enter in the combo box and a change of selection all call
 * GoButton_Click. That handler asks the presenter for the project's assignments, using the stored
 * ProjectID property, and shows them as a tree of project, stages, deliverables and activities.
 * OK, or a double-click in the tree, writes the server, deliverable and activity IDs into the
 * project's custom properties and then opens the follow-up save dialog in place of this one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.ComponentModel;

using Brametix.Shared.AddIns;
using Brametix.Elvabex.Contracts;
using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
	/// <summary>
	/// Summary description for SaveToProjectPlanForm.
	/// </summary>
	public class SaveToProjectPlanForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the persisted MRU URL list; it is saved each time a URL is added and again when
		/// the form closes.
		/// </summary>
		private MostRecentlyUsedServerUrls _mru = null;
		private IList<Uri> _mrus = null;
		/// <summary>
		/// Every caption reads its entity names from this session, so it must not be null once the
		/// form loads.
		/// </summary>
		private MSProjectSession _session = null;
		/// <summary>
		/// Must be set before the form is shown, because loading the form can already lead to a
		/// GetProjectAssignments call.
		/// </summary>
		private SaveToProjectPlanPresenter _presenter = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label ServerUrlLabel;
		private System.Windows.Forms.Button GoButton;
		private System.Windows.Forms.ComboBox ServerUrlComboBox;
		private System.Windows.Forms.Label ProjectPlansLabel;
		private System.Windows.Forms.TreeView ProjectPlansTreeView;
		private System.Windows.Forms.Button CancelXButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.Button HelpXButton;

		/// <summary>
		/// Builds the controls without storing a session. The Load and error handlers read
		/// _session, so the other constructor must be used when the form is to be shown.
		/// </summary>
		internal SaveToProjectPlanForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		internal SaveToProjectPlanForm(MSProjectSession session)
		{
			// Binds the session to Project's currently active project before the controls are
			// built.
			session.CurrentProject = Globals.Application.ActiveProject;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this._session = session;
		}

		#region Methods...

		#region Properties...
		internal SaveToProjectPlanPresenter Presenter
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
		#endregion Properties...

		#region Public methods...
		/// <summary>
		/// The presenter calls this when a server call fails, so OK cannot act on a stale or empty
		/// tree.
		/// </summary>
		internal void DisableOK()
		{
			this.OKButton.Enabled = false;
		}

		#endregion Public methods...

		#region Control Events...

		/// <summary>
		/// InitializeMrus runs first, so the stored server URL can be checked against the list
		/// already in the combo box.
		/// </summary>
		private void SaveToProjectPlanForm_Load(object sender, EventArgs e)
		{
			this.Text = string.Format(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.SaveToProjectPlan, this._session.EntityNames.Values["Deliverable"], this._session.EntityNames.Values["Activity"]);
			this.ServerUrlLabel.Text = string.Format(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.WelvatorURL, this._session.EntityNames.Values["Welvator"]);
			this.InitializeMrus();
			// If the existing project already has Server URL data, put it in the list
			string url = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SERVER").Trim();
			// Example: a stored value of "  " trims to empty and goes to the else-if below, which
			// shows InvalidURL with an empty URL.
			if (!string.IsNullOrEmpty(url))
			{
				try
				{
					Uri TempUrl = new Uri(url);
					// Compares the normalized Uri string, so a stored URL that differs only in
					// form from a listed one still counts as listed.
					bool listed = this.ServerUrlComboBox.Items.Contains(TempUrl.ToString());
					this.ServerUrlComboBox.Text = TempUrl.ToString();
					_mru.Add(TempUrl);
					_mru.Save();
					// Only an unlisted URL triggers an explicit lookup. Selecting the first MRU
					// entry earlier in InitializeMrus already raised SelectedIndexChanged, which
					// runs GoButton_Click.
					if (!listed)
					{
						GoButton_Click(this, e);
					}
				}
				catch (UriFormatException)
				{
					MessageBox.Show(string.Format(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.InvalidURL, url));
				}
				catch (Exception outerE)
				{
					MessageBox.Show(outerE.Message);
				}
			}
			else if (CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SERVER").Length > 0)
			{
				MessageBox.Show(string.Format(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.InvalidURL, url));
			}
		}
		/// <summary>
		/// Saves the MRU list on every close, whether through OK, Cancel or the window's close
		/// button.
		/// </summary>
		private void SaveToProjectPlanForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this._mru.Save();
		}

		/// <summary>
		/// Shared by the Go button, Enter in the combo box and SelectionChanged. It clears the
		/// tree, records the URL in the MRU list, then loads the assignments for the stored project
		/// ID.
		/// </summary>
		private void GoButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.ProjectPlansTreeView.Nodes.Clear();
				this.toolStripStatusLabel.Text = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.StatusBarContactingServer;
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// Refresh repaints the status text and the wait cursor before the synchronous
				// server call blocks the UI thread.
				this.Refresh();

				// If the url isn't in the list, add it
				this.ServerUrlComboBox.Text = this.ServerUrlComboBox.Text.Trim();
				// An unparsable or empty URL only shows a message here. The lookup below still
				// runs whenever the text is not empty.
				if (!string.IsNullOrEmpty(this.ServerUrlComboBox.Text))
				{
					try
					{
						Uri TempUrl = new Uri(this.ServerUrlComboBox.Text);
						_mru.Add(TempUrl);
						_mru.Save();
					}
					catch (UriFormatException)
					{
						MessageBox.Show(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.InvalidURL);
					}
					catch (Exception outerE)
					{
						MessageBox.Show(outerE.Message);
					}
				}
				else
				{
					MessageBox.Show(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.InvalidURL);
				}

				int projectID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ProjectID");
				// The query needs a ProjectID custom property greater than zero. With 0 or no
				// property the tree stays empty and no message is shown.
				if (projectID > 0 && !string.IsNullOrEmpty(this.ServerUrlComboBox.Text))
				{
					// Exceptions from the server call propagate to the catch below. By then the
					// presenter has already disabled OK.
					AssignmentData projectData = Presenter.GetProjectAssignments(this.ServerUrlComboBox.Text.Trim(), projectID);
					if (projectData != null)
					{
						LoadTreeViewIcons(projectData);
						LoadTreeView(projectData);
					}
				}
				this.toolStripStatusLabel.Text = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.StatusBarReady;
				this.Cursor = System.Windows.Forms.Cursors.Default;
				this.Refresh();
			}
			catch (Exception exception)
			{
				CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
				string errorCaption = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.ResourceManager.GetString("ErrorCaption", culture);
				errorCaption = string.Format(errorCaption, this._session.EntityNames.Values["Welvator"]);
				DialogResult result = MessageBox.Show(exception.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				if (result == DialogResult.OK)
				{
					this.toolStripStatusLabel.Text = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.StatusBarReady;
					this.Cursor = System.Windows.Forms.Cursors.Default;
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// Also wired to the tree's DoubleClick event, so a double-click behaves like OK. With no
		/// node selected, nothing happens.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.ProjectPlansTreeView.SelectedNode != null)
				{
					// Root and stage nodes carry no Tag, so selecting them leads to the
					// InvalidSaveToSelection branch.
					AssignmentItemData selectedItem = (AssignmentItemData)this.ProjectPlansTreeView.SelectedNode.Tag;
					if (selectedItem != null)
					{
						// Only project plan items can be linked. Others get a message and the
						// dialog stays open.
						if (selectedItem.TemplateType != (int)TemplateType.ProjectPlan)
						{
							string errorCaption = string.Format(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
							MessageBox.Show(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.InvalidTemplateTypeMessage, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							// A deliverable is saved with ActivityID 0. An activity takes its
							// deliverable ID from the parent node, because LoadTreeView always
							// nests activity nodes under deliverable nodes.
							if(selectedItem.IsDeliverable)
							{
								CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_Server", this.ServerUrlComboBox.Text.Trim());
								CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_DeliverableID",   selectedItem.ID);
								CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_ActivityID", 0);
								SaveAsDeliverableForm dlg = new SaveAsDeliverableForm(this._session);
								SaveAsDeliverablePresenter deliverablePresenter = new SaveAsDeliverablePresenter(this._session);
								deliverablePresenter.View = dlg;
								dlg.Presenter = deliverablePresenter;
								// This dialog is hidden while the follow-up dialog runs modally
								// over it, and it is closed afterwards whatever that dialog
								// returned.
								this.Hide();
								dlg.ShowDialog(this);
								this.Close();
							}

							else
							{
								AssignmentItemData deliverable = (AssignmentItemData)this.ProjectPlansTreeView.SelectedNode.Parent.Tag;
								CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_Server", this.ServerUrlComboBox.Text.Trim());
								CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_DeliverableID", deliverable.ID);
								CustomPropertyHelper.SetCustomProperty("ELVABEX_SYS_ActivityID", selectedItem.ID);
								SaveAsActivityForm dlg = new SaveAsActivityForm(this._session);
								SaveAsActivityPresenter activityPresenter = new SaveAsActivityPresenter(this._session);
								activityPresenter.View = dlg;
								dlg.Presenter = activityPresenter;
								this.Hide();
								dlg.ShowDialog(this);
								this.Close();
							}
						}
					}
					else
					{
						string errorCaption = string.Format(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
						MessageBox.Show(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.InvalidSaveToSelection, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
			}
			catch (Exception exception)
			{
				CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
				string errorCaption = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.ResourceManager.GetString("ErrorCaption", culture);
				errorCaption = string.Format(errorCaption, _session.EntityNames.Values["Welvator"]);
				DialogResult result = MessageBox.Show(exception.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				if (result == DialogResult.OK)
				{
					this.toolStripStatusLabel.Text = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.StatusBarReady;
					this.Cursor = System.Windows.Forms.Cursors.Default;
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// Adds the images in this order: project, stage, deliverable, activity. This gives indexes
		/// 0 to 3, which LoadTreeView expects when both server images are present.
		/// </summary>
		private void LoadTreeViewIcons(AssignmentData projectData)
		{
			if (projectData != null)
			{
				if (projectData.Phases.Count > 0)
				{
					// A new ImageList replaces the old one each time a load returns phases.
					this.ProjectPlansTreeView.ImageList = new ImageList();

					if (projectData.ProjectImage != null)
					{
						MemoryStream ms = new MemoryStream(projectData.ProjectImage);
						Image projectImage = new Bitmap(ms);
						this.ProjectPlansTreeView.ImageList.Images.Add(projectImage);
						ms.Close();
					}
					if (projectData.StageImage != null)
					{
						MemoryStream ms = new MemoryStream(projectData.StageImage);
						Image stageImage = new Bitmap(ms);
						this.ProjectPlansTreeView.ImageList.Images.Add(stageImage);
						ms.Close();
					}
					Image deliverableImage = Properties.Resources.Deliverable;
					this.ProjectPlansTreeView.ImageList.Images.Add(deliverableImage);
					Image activityImage = Properties.Resources.Activity;
					this.ProjectPlansTreeView.ImageList.Images.Add(activityImage);
				}
			}
		}

		/// <summary>
		/// Builds a project → stage → deliverable → activity tree. Only deliverable and activity
		/// nodes get their AssignmentItemData as Tag, which OKButton_Click reads.
		/// </summary>
		private void LoadTreeView(AssignmentData projectData)
		{
			this.ProjectPlansTreeView.Nodes.Clear();
			this.ProjectPlansTreeView.Enabled = true;
			// With no phases, the tree is disabled and shows a single message node, OK is turned
			// off and the user is told the server has no eligible assignments.
			if (projectData != null && projectData.Phases.Count > 0)
			{
				OKButton.Enabled = true;
				TreeNode root = new TreeNode(projectData.ProjectName, 0, 0);
				foreach (AssigmentPhaseData phase in projectData.Phases)
				{
					TreeNode phaseNode = new TreeNode(phase.StageName, 1, 1);
					foreach (AssignmentItemData deliverable in phase.Deliverables)
					{
						TreeNode deliverableNode = new TreeNode(deliverable.Name, 2, 2);
						deliverableNode.Tag = deliverable;
						foreach (AssignmentItemData activity in deliverable.Children)
						{
							TreeNode activityNode = new TreeNode(activity.Name, 3, 3);
							activityNode.Tag = activity;
							deliverableNode.Nodes.Add(activityNode);
						}
						phaseNode.Nodes.Add(deliverableNode);
					}
					root.Nodes.Add(phaseNode);
				}
				ProjectPlansTreeView.Nodes.Add(root);
				ProjectPlansTreeView.ExpandAll();
			}
			else
			{
				DisableOK();
				ProjectPlansTreeView.Enabled = false;
				string msg = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.NoAssignments;
				TreeNode node = new TreeNode(msg);
				this.ProjectPlansTreeView.Nodes.Add(node);
				string errorCaption = string.Format(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
				string message = string.Format(Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources.NoEligibleAssignmentsMessage, this.ServerUrlComboBox.Text.Trim());
				MessageBox.Show(message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

		}

		private void ServerUrlComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ServerUrlComboBox.Refresh();
			GoButton_Click(this, e);
		}

		private void ServerUrlComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is a carriage return, so pressing Enter in the combo box runs the
			// lookup.
			if (e.KeyChar == 13)
			{
				GoButton_Click(this, e);
			}
		}

		/// <summary>
		/// While the tree has focus, Enter activates OK.
		/// </summary>
		private void ProjectPlansTreeView_Enter(object sender, EventArgs e)
		{
			this.AcceptButton = this.OKButton;
		}

		#endregion Control Events...

		#endregion Methods...

		#region Private methods...

		/// <summary>
		/// Builds a new MRU store, adds each non-blank URL to the combo box in the order GetUrls
		/// returns them, and selects the first one.
		/// </summary>
		private void InitializeMrus()
		{
			// MRU
			_mru = new MostRecentlyUsedServerUrls();
			_mrus = _mru.GetUrls();
			for (int i = 0; i <= _mrus.Count-1; i++)
			{
				if (_mrus[i].ToString().Trim().Length > 0)
				{
					this.ServerUrlComboBox.Items.Add(_mrus[i].ToString());
				}
			}
			if (this.ServerUrlComboBox.Items.Count > 0) 
			{
				this.ServerUrlComboBox.SelectedIndex = 0;
			}
		}

		private void HelpXButton_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(HelpXButton, "WelvatorMSProjectAddin.chm", HelpNavigator.TopicId, "3");
		}
		#endregion Private methods...

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this wires the handlers: Load, Go, OK and tree double-click, combo
		/// selection and key press, tree Enter, and Help. Cancel is the form's CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveToProjectPlanForm));
			this.ServerUrlLabel = new System.Windows.Forms.Label();
			this.GoButton = new System.Windows.Forms.Button();
			this.ServerUrlComboBox = new System.Windows.Forms.ComboBox();
			this.ProjectPlansLabel = new System.Windows.Forms.Label();
			this.ProjectPlansTreeView = new System.Windows.Forms.TreeView();
			this.CancelXButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.HelpXButton = new System.Windows.Forms.Button();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ServerUrlLabel
			// 
			resources.ApplyResources(this.ServerUrlLabel, "ServerUrlLabel");
			this.ServerUrlLabel.Name = "ServerUrlLabel";
			// 
			// GoButton
			// 
			resources.ApplyResources(this.GoButton, "GoButton");
			this.GoButton.Name = "GoButton";
			this.GoButton.UseVisualStyleBackColor = true;
			this.GoButton.Click += new System.EventHandler(this.GoButton_Click);
			// 
			// ServerUrlComboBox
			// 
			this.ServerUrlComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.ServerUrlComboBox, "ServerUrlComboBox");
			this.ServerUrlComboBox.Name = "ServerUrlComboBox";
			this.ServerUrlComboBox.SelectedIndexChanged += new System.EventHandler(this.ServerUrlComboBox_SelectedIndexChanged);
			this.ServerUrlComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ServerUrlComboBox_KeyPress);
			// 
			// ProjectPlansLabel
			// 
			resources.ApplyResources(this.ProjectPlansLabel, "ProjectPlansLabel");
			this.ProjectPlansLabel.Name = "ProjectPlansLabel";
			// 
			// ProjectPlansTreeView
			// 
			resources.ApplyResources(this.ProjectPlansTreeView, "ProjectPlansTreeView");
			this.ProjectPlansTreeView.Name = "ProjectPlansTreeView";
			this.ProjectPlansTreeView.DoubleClick += new System.EventHandler(this.OKButton_Click);
			this.ProjectPlansTreeView.Enter += new System.EventHandler(this.ProjectPlansTreeView_Enter);
			// 
			// CancelXButton
			// 
			this.CancelXButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.CancelXButton, "CancelXButton");
			this.CancelXButton.Name = "CancelXButton";
			this.CancelXButton.UseVisualStyleBackColor = true;
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.SizingGrip = false;
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
			// 
			// HelpXButton
			// 
			resources.ApplyResources(this.HelpXButton, "HelpXButton");
			this.HelpXButton.Name = "HelpXButton";
			this.HelpXButton.UseVisualStyleBackColor = true;
			this.HelpXButton.Click += new System.EventHandler(this.HelpXButton_Click);
			// 
			// SaveToProjectPlanForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelXButton;
			this.Controls.Add(this.HelpXButton);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelXButton);
			this.Controls.Add(this.ProjectPlansTreeView);
			this.Controls.Add(this.ProjectPlansLabel);
			this.Controls.Add(this.ServerUrlComboBox);
			this.Controls.Add(this.GoButton);
			this.Controls.Add(this.ServerUrlLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveToProjectPlanForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SaveToProjectPlanForm_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Windows Form Designer generated code
	}
}
