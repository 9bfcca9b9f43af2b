using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties;
using Brametix.Elvabex.Contracts;
using Brametix.Shared.AddIns;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
	/// <summary>
	/// The Form for selecting a Process Model and inserting it into a Project.
	/// </summary>
	public class SelectModelForm : Form
	{
		/// <summary>
		/// Stores the MostRecentlyUsedServerUrls object.
		/// </summary>
		MostRecentlyUsedServerUrls _mru;

		/// <summary>
		/// The list of MRUs.
		/// </summary>
		IList<Uri> _mrus;

		/// <summary>
		/// The Form's presenter object.
		/// </summary>
		SelectModelPresenter _presenter;

		/// <summary>
		/// Stores the MSProjectSession object.
		/// </summary>
		MSProjectSession _session;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label AdvisoryLabel;
		private System.Windows.Forms.ComboBox ServerUrlComboBox;
		private System.Windows.Forms.Button GoButton;
		private System.Windows.Forms.CheckBox ShowInactiveCheckBox;
		private System.Windows.Forms.GroupBox SearchForModelGroupBox;
		private System.Windows.Forms.Button SearchButton;
		private System.Windows.Forms.TextBox SearchTextBox;
		private System.Windows.Forms.GroupBox SelectModelGroupBox;
		private System.Windows.Forms.Button CancelXButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Label ServerUrlLabel;
		private System.Windows.Forms.StatusStrip InsertModelStatusStrip;
		private System.Windows.Forms.ListBox SelectModelListBox;
		private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel;
		private System.Windows.Forms.Button HelpXButton;
		private System.Windows.Forms.ListBox UnfilteredModelListBox;

		#region Constructors
		/// <summary>
		/// SelectModelForm constructor.
		/// </summary>
		internal SelectModelForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// SelectModelForm constructor.
		/// </summary>
		/// <param name="session">The MSProjectSession object.</param>
		internal SelectModelForm(MSProjectSession session)
		{
			// Binds the session to the project that is active when the dialog opens; cleanup and
			// insert act on that project.
			session.CurrentProject = Globals.Application.ActiveProject;
			_session = session;

			InitializeComponent();

			// Starts with the active-only list, matching the unchecked Show Inactive box.
			SelectModelListBox.Visible = true;
			UnfilteredModelListBox.Visible = false;
		} 
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Form's Presenter object.
		/// </summary>
		internal SelectModelPresenter Presenter
		{
			get { return _presenter; }
			set { _presenter = value; }
		}
		#endregion

		#region Form Event Handlers

		/// <summary>
		/// Initializes the Form's controls.
		/// </summary>
		private void SelectModel_Load(object sender, EventArgs e)
		{
			ServerUrlLabel.Text = string.Format(Properties.Resources.WelvatorURL, _session.EntityNames.Values["Welvator"]);
			InitializeMrus();
			// OK stays disabled until a model is selected.
			if (SelectModelListBox.SelectedItem == null)
			{
				OKButton.Enabled = false;
			}
		}


		private void GoButton_Click(object sender, EventArgs e)
		{
			EnableButtons(false);
			ToolStripStatusLabel.Text = Resources.StatusBarContactingServer;
			Cursor = Cursors.WaitCursor;
			Refresh();

			// Whitespace-only input trims to empty and gets the invalid-URL message.
			ServerUrlComboBox.Text = ServerUrlComboBox.Text.Trim();
			if (!String.IsNullOrEmpty(ServerUrlComboBox.Text))
			{
				try
				{
					var url = new Uri(ServerUrlComboBox.Text);
					// The Uri constructor above rejects malformed text before any server call.
					// SearchButton_Click handles its own exceptions, so the address is added to
					// the list even when the search fails.
					SearchButton_Click(this, e);
					_mru.Add(url);
				}
				catch (UriFormatException)
				{
					MessageBox.Show(Properties.Resources.InvalidURL);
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
			EnableButtons(true);
			OKButton.Enabled = (SelectModelListBox.Visible ? SelectModelListBox.SelectedItem : UnfilteredModelListBox.SelectedItem) != null;
			ToolStripStatusLabel.Text = Resources.StatusBarReady;
			Cursor = Cursors.Default;
			Refresh();
		}

		/// <summary>
		/// Searches for models and fills the models list.
		/// </summary>
		private void SearchButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				OKButton.Enabled = true;
				Refresh();
				_presenter.SearchForModels(SearchTextBox.Text, ServerUrlComboBox.Text.Trim());
				ProcessModelData selectedItem = null;

				// Only the visible list counts; OK stays disabled while that list has no
				// selection.
				if (SelectModelListBox.Visible)
				{
					selectedItem = (ProcessModelData) SelectModelListBox.SelectedItem;
				}
				else
				{
					selectedItem = (ProcessModelData)UnfilteredModelListBox.SelectedItem;
				}

				if (selectedItem == null)
				{
					OKButton.Enabled = false;
				}
				// The search text is cleared only after a successful search; on failure it is
				// kept.
				SearchTextBox.Text = "";
				Cursor = Cursors.Default;
				Refresh();
			}
			catch (Exception ex)
			{
				// On a failed search, both lists are emptied so models from an earlier server
				// can't be inserted against this address.
				ClearModelsList();
				EnableButtons(true);
				OKButton.Enabled = false;
				Cursor = Cursors.Default;
			    ToolStripStatusLabel.Text = Resources.StatusBarReady;
			    string errorCaption = Resources.ErrorCaption;
			    errorCaption = string.Format(errorCaption, this._session.EntityNames.Values["Welvator"]);
			    MessageBox.Show(ex.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Inserts a Model into the Project.
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			bool proceed = true;

			if ((SelectModelListBox.Visible ? SelectModelListBox.SelectedItem : UnfilteredModelListBox.SelectedItem) == null)
			{
				return;
			}

			// Existing tasks are removed only after the user confirms; Cancel skips the insert
			// entirely.
			if (this._session.CurrentProject.Tasks.Count > 0)
			{
				// An error occured adding a model to a plan that already has a model.
		        string errorCaption = Resources.ErrorCaption;
		        errorCaption = string.Format(errorCaption, this._session.EntityNames.Values["Welvator"]);
			    string msg = String.Format(Resources.ModelAlreadyExistsMessage, Environment.NewLine);
				MessageBoxButtons btn = MessageBoxButtons.OKCancel;
				var result = MessageBox.Show(msg, errorCaption, btn);
				if (result == DialogResult.OK)
				{
					// Clean the plan.
					SetNewTasksCreatedAsAuto();
					EnableButtons(false);
					Cursor = Cursors.WaitCursor;
					_presenter.CleanProjectPlan();
					// Sleep to prevent bug in MS Project. If you try to insert a model too quickly
					// after deleting the existing tasks, the publish of saving will fail.
					Thread.Sleep(500);
				}
				else
				{
					proceed = false;
				}
			}

			ProcessModelData selectedItem = null;

			// Depending on the Show Inactive checkbox either SelectModelListBox or UnfilteredModelListBox
			// is visible. Only one will have a selected item, and we need to know which one to ask
			// for the true selected item from - SelectModelListBox or UnfilteredModelListBox.

			if (SelectModelListBox.Visible)
			{
				selectedItem = (ProcessModelData) SelectModelListBox.SelectedItem;
			}
			else
			{
				selectedItem = (ProcessModelData)UnfilteredModelListBox.SelectedItem;
			}


			// Nothing is inserted without a selection in the visible list, and the dialog stays
			// open in that case.
			if (proceed && selectedItem != null)
			{
				try
				{
					SetNewTasksCreatedAsAuto();
					EnableButtons(false);
					ToolStripStatusLabel.Text = Resources.StatusBarContactingServer;
					Cursor = Cursors.WaitCursor;
					Refresh();

					if (SelectModelListBox.Visible)
					{
						// SelectedValue is the model's ID, because ValueMember is set to "ID" in
						// PopulateModelsList.
						_presenter.InsertProcessModel((int) SelectModelListBox.SelectedValue, ServerUrlComboBox.Text.Trim());
					}
					else
					{
						_presenter.InsertProcessModel((int) UnfilteredModelListBox.SelectedValue, ServerUrlComboBox.Text.Trim());
					}

					ToolStripStatusLabel.Text = Resources.StatusBarReady;
					Cursor = Cursors.Default;
					Refresh();

					// Don't show the Project Summary Task
					this._session.CurrentProject.DisplayProjectSummaryTask = false;

					//Build the columns the first time the document is generated.
					var buildColumns = false;
					if (this._session.CustomProperties.Exists("ELVABEX_SYS_ColumnBuilt"))
					{
						// The stored flag reads "false" until the columns are built, so the result
						// is inverted: "false" means build now and "true" means skip.
						// Boolean.Parse throws on any other text, which lands in the catch below
						// and reports the insert as incomplete.
						buildColumns = !Boolean.Parse(this._session.CustomProperties.GetStringCustomProperty("ELVABEX_SYS_ColumnBuilt"));
					}
					else
					{
						// The flag is written as "false" before building, so if BuildColumns
						// throws, the next insert still sees "false" and builds again.
						this._session.CustomProperties.SetCustomProperty("ELVABEX_SYS_ColumnBuilt", "false");
						buildColumns = true;
					}

					if (buildColumns)
					{
						var builder = new ColumnBuilder(this._session);
						builder.BuildColumns();
						// The flag becomes "true" only after BuildColumns returns without
						// throwing.
						this._session.CustomProperties.SetCustomProperty("ELVABEX_SYS_ColumnBuilt", "true");
					}

					Thread.Sleep(1000);
					Close();
					this._session.RefreshWindow();
				}
				catch (Exception ex)
				{
					Cursor = Cursors.Default;

			        string errorCaption = Resources.ErrorCaption;
			        errorCaption = string.Format(errorCaption, this._session.EntityNames.Values["Welvator"]);
					var result = MessageBox.Show(ex.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					if (result == DialogResult.OK)
					{
					    string msg = Resources.InsertModelIncompleteMessage;
						MessageBox.Show(msg, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Runs on success and on failure, so the menu state is refreshed and the
					// dialog closes either way.
					Globals._addin.SetMenuState();
					Close();
				}
			}
		}

		/// <summary>
		/// Sets the NewTasksCreatedAsManual MSProject property to false so that all new
		/// tasks will be inserted into MSProject as "Auto Scheduled".
		/// </summary>
		private void SetNewTasksCreatedAsAuto()
		{
			// Only works in Office 2010 and above.
			if (String.Compare(this._session.CurrentProject.Application.Version, "14.0") > -1)
			{
				// Any failure here is swallowed, so the insert continues with the project's
				// current task-mode setting.
				try
				{
					// Force the Office 2010 interop dll to be loaded. Necessary as the Office 2013 interop is referenced in the add-in.
					var asm = System.Reflection.Assembly.Load("Microsoft.Office.Interop.MSProject, Version=14.0.0.0, Culture=neutral, PublicKeyToken=71e9bce111e9429c");
					// Late binding by name lets the property be set through the loaded assembly's
					// type.
					Type msProjectType = asm.GetType("Microsoft.Office.Interop.MSProject.Project");
			                
					// Set the value to false, the property setter seems to return a false negative (therefore "catch" code is used).
					msProjectType.InvokeMember("NewTasksCreatedAsManual", System.Reflection.BindingFlags.SetProperty, null, this._session.CurrentProject, new object[] { false });
				}
				catch{}
			}
		}

		/// <summary>
		/// Saves the most recently used Urls on Close.
		/// </summary>
		private void SelectModel_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The recent addresses are saved on every close, including Cancel and after errors.
			_mru.Save();
		}

		/// <summary>
		/// Opens the Url when the drop down selection is changed.
		/// </summary>
		private void ServerUrlComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ServerUrlComboBox.Refresh();
			// Choosing a saved address connects at once, through the same path as the Go button.
			GoButton_Click(this, e);
		}

		/// <summary>
		/// Opens the Url on "Enter" in the ComboBox textfield.
		/// </summary>
		private void ServerUrlComboBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// '\r' is the Enter key.
			if (e.KeyChar == '\r')
			{
				GoButton_Click(this, e);
			}
		}

		/// <summary>
		/// Activates searching the database for models matching SearchTextBox.Text.
		/// </summary>
		private void SearchTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SearchButton_Click(this, e);
			}
		}

		/// <summary>
		/// Allows the OKButton to be invoked with "Enter" when focus is in one of the list boxes.
		/// </summary>
		private void SelectModel_Enter(object sender, EventArgs e)
		{
			// Makes Enter trigger OK while a model list has focus.
			AcceptButton = OKButton;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Initializes the most recently used urls.
		/// </summary>
		private void InitializeMrus()
		{
			_mru = new MostRecentlyUsedServerUrls();
			_mrus = _mru.GetUrls();
			for (var i = 0; i <= _mrus.Count - 1; i++)
			{
				// Blank saved entries are skipped.
				if (_mrus[i].ToString().Trim().Length > 0)
				{
					ServerUrlComboBox.Items.Add(_mrus[i].ToString());
				}
			}

			if (ServerUrlComboBox.Items.Count > 0)
			{
				// Setting SelectedIndex raises SelectedIndexChanged, so the first saved address is
				// contacted and searched while the form loads. _mru must already exist here
				// because that path calls _mru.Add.
				ServerUrlComboBox.SelectedIndex = 0;
			}
			else
			{
				// Set the initial url to "http://"
				ServerUrlComboBox.Text = Uri.UriSchemeHttp + Uri.SchemeDelimiter;
			}
		}

		internal void ClearModelsList()
		{
			SelectModelListBox.DataSource = null;
			UnfilteredModelListBox.DataSource = null;
		}

		/// <summary>
		/// Populates the models list with model names and id's.
		/// </summary>
		/// <param name="models">Model's with names and id's of all models retrieved from the selected database.</param>
		/// <param name="displayMember">The name of the member to be used to diplay the values in the list.</param>
		/// <param name="valueMember">The name of the member to be used to determine the value of each item.</param>
		internal void PopulateModelsList(ProcessModelData[] models, string displayMember, string valueMember)
		{
			// Names are changed in place on the passed objects, so passing the same objects again
			// appends the inactive suffix a second time.
			foreach (var model in models)
			{
				if (!model.IsActive)
				{
					model.Name = model.Name + Resources.Inactive;
				}
			}

			// The default list holds active models only; the unfiltered list below binds every
			// model, inactive ones included.
			var activeModelsArray = 
				(from model in models where model.IsActive select model).ToArray();

			var activeModelsBindingList = new BindingSource();
			activeModelsBindingList.DataSource = activeModelsArray;
			SelectModelListBox.DataSource = activeModelsBindingList;
			SelectModelListBox.DisplayMember = "Name";
			SelectModelListBox.ValueMember = "ID";

			var unfilteredModelsBindingList = new BindingSource();
			unfilteredModelsBindingList.DataSource = models;
			UnfilteredModelListBox.DataSource = unfilteredModelsBindingList;
			UnfilteredModelListBox.DisplayMember = "Name";
			UnfilteredModelListBox.ValueMember = "ID";
		}

		/// <summary>
		/// Enables or Disables all buttons on the Form.
		/// </summary>
		private void EnableButtons(bool enable)
		{
			GoButton.Enabled = enable;
			SearchButton.Enabled = enable;
			OKButton.Enabled = enable;
			CancelXButton.Enabled = enable;
			HelpXButton.Enabled = enable;
		}
		#endregion

		#region Windows Form Designer generated code

		private void HelpXButton_Click(object sender, EventArgs e)
		{
			var topicId = "4";
			Help.ShowHelp(HelpXButton, "WelvatorMSProjectAddin.chm", HelpNavigator.TopicId, topicId);
		}

		/// <summary>
		/// Used to show or hide inactive models.
		/// </summary>
		private void ShowInactiveCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// The handler swaps whichever list is visible instead of reading Checked, so the two
			// lists must always be in opposite states.
			if (SelectModelListBox.Visible)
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectModelForm));
			this.AdvisoryLabel = new System.Windows.Forms.Label();
			this.ServerUrlComboBox = new System.Windows.Forms.ComboBox();
			this.GoButton = new System.Windows.Forms.Button();
			this.ShowInactiveCheckBox = new System.Windows.Forms.CheckBox();
			this.SearchForModelGroupBox = new System.Windows.Forms.GroupBox();
			this.SearchButton = new System.Windows.Forms.Button();
			this.SearchTextBox = new System.Windows.Forms.TextBox();
			this.SelectModelGroupBox = new System.Windows.Forms.GroupBox();
			this.UnfilteredModelListBox = new System.Windows.Forms.ListBox();
			this.SelectModelListBox = new System.Windows.Forms.ListBox();
			this.CancelXButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.ServerUrlLabel = new System.Windows.Forms.Label();
			this.InsertModelStatusStrip = new System.Windows.Forms.StatusStrip();
			this.ToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.HelpXButton = new System.Windows.Forms.Button();
			this.SearchForModelGroupBox.SuspendLayout();
			this.SelectModelGroupBox.SuspendLayout();
			this.InsertModelStatusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// AdvisoryLabel
			// 
			resources.ApplyResources(this.AdvisoryLabel, "AdvisoryLabel");
			this.AdvisoryLabel.Name = "AdvisoryLabel";
			// 
			// ServerUrlComboBox
			// 
			this.ServerUrlComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.ServerUrlComboBox, "ServerUrlComboBox");
			this.ServerUrlComboBox.Name = "ServerUrlComboBox";
			this.ServerUrlComboBox.SelectedIndexChanged += new System.EventHandler(this.ServerUrlComboBox_SelectedIndexChanged);
			this.ServerUrlComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ServerUrlComboBox_KeyPress);
			// 
			// GoButton
			// 
			resources.ApplyResources(this.GoButton, "GoButton");
			this.GoButton.Name = "GoButton";
			this.GoButton.UseVisualStyleBackColor = true;
			this.GoButton.Click += new System.EventHandler(this.GoButton_Click);
			// 
			// ShowInactiveCheckBox
			// 
			resources.ApplyResources(this.ShowInactiveCheckBox, "ShowInactiveCheckBox");
			this.ShowInactiveCheckBox.Name = "ShowInactiveCheckBox";
			this.ShowInactiveCheckBox.UseVisualStyleBackColor = true;
			this.ShowInactiveCheckBox.CheckedChanged += new System.EventHandler(this.ShowInactiveCheckBox_CheckedChanged);
			// 
			// SearchForModelGroupBox
			// 
			this.SearchForModelGroupBox.Controls.Add(this.SearchButton);
			this.SearchForModelGroupBox.Controls.Add(this.SearchTextBox);
			resources.ApplyResources(this.SearchForModelGroupBox, "SearchForModelGroupBox");
			this.SearchForModelGroupBox.Name = "SearchForModelGroupBox";
			this.SearchForModelGroupBox.TabStop = false;
			// 
			// SearchButton
			// 
			resources.ApplyResources(this.SearchButton, "SearchButton");
			this.SearchButton.Name = "SearchButton";
			this.SearchButton.UseVisualStyleBackColor = true;
			this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
			// 
			// SearchTextBox
			// 
			resources.ApplyResources(this.SearchTextBox, "SearchTextBox");
			this.SearchTextBox.Name = "SearchTextBox";
			this.SearchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchTextBox_KeyPress);
			// 
			// SelectModelGroupBox
			// 
			this.SelectModelGroupBox.Controls.Add(this.UnfilteredModelListBox);
			this.SelectModelGroupBox.Controls.Add(this.SelectModelListBox);
			this.SelectModelGroupBox.Controls.Add(this.ShowInactiveCheckBox);
			resources.ApplyResources(this.SelectModelGroupBox, "SelectModelGroupBox");
			this.SelectModelGroupBox.Name = "SelectModelGroupBox";
			this.SelectModelGroupBox.TabStop = false;
			// 
			// UnfilteredModelListBox
			// 
			this.UnfilteredModelListBox.FormattingEnabled = true;
			resources.ApplyResources(this.UnfilteredModelListBox, "UnfilteredModelListBox");
			this.UnfilteredModelListBox.Name = "UnfilteredModelListBox";
			this.UnfilteredModelListBox.DoubleClick += new System.EventHandler(this.OKButton_Click);
			this.UnfilteredModelListBox.Enter += new System.EventHandler(this.SelectModel_Enter);
			// 
			// SelectModelListBox
			// 
			this.SelectModelListBox.FormattingEnabled = true;
			resources.ApplyResources(this.SelectModelListBox, "SelectModelListBox");
			this.SelectModelListBox.Name = "SelectModelListBox";
			this.SelectModelListBox.DoubleClick += new System.EventHandler(this.OKButton_Click);
			this.SelectModelListBox.Enter += new System.EventHandler(this.SelectModel_Enter);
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
			// ServerUrlLabel
			// 
			resources.ApplyResources(this.ServerUrlLabel, "ServerUrlLabel");
			this.ServerUrlLabel.Name = "ServerUrlLabel";
			// 
			// InsertModelStatusStrip
			// 
			this.InsertModelStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripStatusLabel});
			resources.ApplyResources(this.InsertModelStatusStrip, "InsertModelStatusStrip");
			this.InsertModelStatusStrip.Name = "InsertModelStatusStrip";
			this.InsertModelStatusStrip.SizingGrip = false;
			// 
			// ToolStripStatusLabel
			// 
			this.ToolStripStatusLabel.Name = "ToolStripStatusLabel";
			resources.ApplyResources(this.ToolStripStatusLabel, "ToolStripStatusLabel");
			// 
			// HelpXButton
			// 
			resources.ApplyResources(this.HelpXButton, "HelpXButton");
			this.HelpXButton.Name = "HelpXButton";
			this.HelpXButton.UseVisualStyleBackColor = true;
			this.HelpXButton.Click += new System.EventHandler(this.HelpXButton_Click);
			// 
			// SelectModelForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelXButton;
			this.Controls.Add(this.HelpXButton);
			this.Controls.Add(this.InsertModelStatusStrip);
			this.Controls.Add(this.ServerUrlLabel);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelXButton);
			this.Controls.Add(this.SelectModelGroupBox);
			this.Controls.Add(this.SearchForModelGroupBox);
			this.Controls.Add(this.GoButton);
			this.Controls.Add(this.ServerUrlComboBox);
			this.Controls.Add(this.AdvisoryLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectModelForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectModel_FormClosing);
			this.Load += new System.EventHandler(this.SelectModel_Load);
			this.SearchForModelGroupBox.ResumeLayout(false);
			this.SearchForModelGroupBox.PerformLayout();
			this.SelectModelGroupBox.ResumeLayout(false);
			this.SelectModelGroupBox.PerformLayout();
			this.InsertModelStatusStrip.ResumeLayout(false);
			this.InsertModelStatusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
