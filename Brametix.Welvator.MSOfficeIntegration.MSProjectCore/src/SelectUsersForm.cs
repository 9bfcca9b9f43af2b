/*
 * Shows a dialog for choosing the team of the plan's deliverable or activity. The constructor
 * points the session at the active MS Project plan. On Load, the presenter fetches the current
 * team and then runs a search with the search box's text. The presenter fills both lists back
 * through PopulateLeftList and PopulateRightList. Add and Remove hand the selected users and the
 * bound arrays to the presenter, which rebuilds both lists. OK sends the team list to the
 * presenter and closes with DialogResult.OK only if that succeeds. Any failure shows a message box
 * instead.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brametix.Elvabex.Contracts;
using Resources = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
	/// <summary>
	/// The Form for choosing the team of the plan's deliverable or activity: the users found by a
	/// search on the left, the current team on the right.
	/// </summary>
	public class SelectUsersForm : Form
	{
		/// <summary>
		/// The Form's presenter object.
		/// </summary>
		SelectUsersPresenter _presenter;

		/// <summary>
		/// Stores the MSProjectSession object.
		/// </summary>
		MSProjectSession _session;

		private System.Windows.Forms.GroupBox SearchGroupBox;
		private System.Windows.Forms.TextBox SearchTextBox;
		private System.Windows.Forms.Button SearchButton;
		private System.Windows.Forms.Label AvailableUsersLabel;
		private System.Windows.Forms.ListBox AvailableUsersListBox;
		private System.Windows.Forms.Label TeamMembersLabel;
		private System.Windows.Forms.ListBox TeamMembersListBox;
		private System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.Button RemoveButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelXButton;

		#region Constructors
		/// <summary>
		/// SelectUsersForm constructor.
		/// </summary>
		/// <param name="session">The MSProjectSession object.</param>
		internal SelectUsersForm(MSProjectSession session)
		{
			// The current project is set before anything else, so every later presenter and
			// session call works on the plan that is open now.
			session.CurrentProject = Globals.Application.ActiveProject;
			_session = session;

			// The controls exist only after this call, so the resource texts must be set after it.
			InitializeComponent();

			Text = Resources.MenuItemInsertTeamMember;
			AddButton.Text = Resources.AddTeamMembers;
			OKButton.Text = Resources.Button_OK;
			CancelXButton.Text = Resources.Button_Cancel;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Form's Presenter object.
		/// </summary>
		internal SelectUsersPresenter Presenter
		{
			get { return _presenter; }
			// Must be assigned before the form is shown, because Load calls the presenter first.
			set { _presenter = value; }
		}
		#endregion

		#region Form Event Handlers

		/// <summary>
		/// Fills the team and the users available to it.
		/// </summary>
		private void SelectUsers_Load(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// The team is loaded before the first search; that search uses the box's initial
				// text.
				_presenter.GetCurrentTeamMembers();
				_presenter.SearchForTeamMembers(SearchTextBox.Text);
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				ShowError(ex);
				// A failed load closes the form, because the lists it needs could not be filled.
				Close();
			}
		}

		private void SearchButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				_presenter.SearchForTeamMembers(SearchTextBox.Text);
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				ShowError(ex);
			}
		}

		private void SearchTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Pressing Enter in the search box runs the same search as the Search button.
			if (e.KeyChar == '\r')
			{
				SearchButton_Click(this, e);
			}
		}

		/// <summary>
		/// Moves the selected available users to the team.
		/// </summary>
		private void AddButton_Click(object sender, EventArgs e)
		{
			// The selection is copied first, because rebinding a list clears its selection.
			UserData[] selectedUsers = AvailableUsersListBox.SelectedItems.Cast<UserData>().ToArray();
			// The available array is read before the team changes, so the removal works on the
			// list as it was shown.
			UserData[] availableUsers = GetAvailableList();
			_presenter.AddSelectedUsersToTeam(selectedUsers, GetCurrentTeamList());
			_presenter.RemoveSelectedUsersFromAvailable(selectedUsers, availableUsers);
		}

		/// <summary>
		/// Moves the selected team members back to the available users.
		/// </summary>
		private void RemoveButton_Click(object sender, EventArgs e)
		{
			UserData[] selectedUsers = TeamMembersListBox.SelectedItems.Cast<UserData>().ToArray();
			UserData[] teamMembers = GetCurrentTeamList();
			_presenter.RemoveSelectedUsersFromTeam(selectedUsers, teamMembers);
			// The available list is read after the team update, the reverse of the Add order.
			_presenter.AddSelectedUsersToAvailable(selectedUsers, GetAvailableList());
		}

		/// <summary>
		/// Sends the team to the server.
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				_presenter.UpdateTeamMembers(GetCurrentTeamList());
				Cursor = Cursors.Default;
				// DialogResult is set only after the update succeeds; on failure the dialog stays
				// open with its lists unchanged.
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				ShowError(ex);
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// The users in the team list.
		/// </summary>
		internal UserData[] GetCurrentTeamList()
		{
			// Before the team list has been bound, this gives an empty array, so the presenter
			// never gets null.
			return (TeamMembersListBox.DataSource as UserData[]) ?? new UserData[] { };
		}

		/// <summary>
		/// Fills the available users list.
		/// </summary>
		internal void PopulateLeftList(UserData[] users, string displayMember, string valueMember)
		{
			PopulateList(AvailableUsersListBox, users, displayMember, valueMember);
		}

		/// <summary>
		/// Fills the team list.
		/// </summary>
		internal void PopulateRightList(UserData[] users, string displayMember, string valueMember)
		{
			PopulateList(TeamMembersListBox, users, displayMember, valueMember);
		}

		private UserData[] GetAvailableList()
		{
			return (AvailableUsersListBox.DataSource as UserData[]) ?? new UserData[] { };
		}

		private static void PopulateList(ListBox listBox, UserData[] users, string displayMember, string valueMember)
		{
			// Clearing DataSource first makes the ListBox rebind even when it is given the same
			// array instance again.
			listBox.DataSource = null;
			listBox.DataSource = users;
			listBox.DisplayMember = displayMember;
			listBox.ValueMember = valueMember;
			// Binding selects the first item, so the selection is cleared to leave nothing chosen.
			listBox.ClearSelected();
		}

		private void ShowError(Exception ex)
		{
			// The caption is the ErrorCaption resource filled with the session's "Welvator" entity
			// name.
			string errorCaption = string.Format(Resources.ErrorCaption, _session.EntityNames.Values["Welvator"]);
			MessageBox.Show(ex.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SearchGroupBox = new System.Windows.Forms.GroupBox();
			this.SearchTextBox = new System.Windows.Forms.TextBox();
			this.SearchButton = new System.Windows.Forms.Button();
			this.AvailableUsersLabel = new System.Windows.Forms.Label();
			this.AvailableUsersListBox = new System.Windows.Forms.ListBox();
			this.TeamMembersLabel = new System.Windows.Forms.Label();
			this.TeamMembersListBox = new System.Windows.Forms.ListBox();
			this.AddButton = new System.Windows.Forms.Button();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelXButton = new System.Windows.Forms.Button();
			this.SearchGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// SearchGroupBox
			// 
			this.SearchGroupBox.Controls.Add(this.SearchButton);
			this.SearchGroupBox.Controls.Add(this.SearchTextBox);
			this.SearchGroupBox.Location = new System.Drawing.Point(12, 9);
			this.SearchGroupBox.Name = "SearchGroupBox";
			this.SearchGroupBox.Size = new System.Drawing.Size(556, 55);
			this.SearchGroupBox.TabIndex = 0;
			this.SearchGroupBox.TabStop = false;
			this.SearchGroupBox.Text = "Search";
			// 
			// SearchTextBox
			// 
			this.SearchTextBox.Location = new System.Drawing.Point(10, 22);
			this.SearchTextBox.Name = "SearchTextBox";
			this.SearchTextBox.Size = new System.Drawing.Size(455, 20);
			this.SearchTextBox.TabIndex = 0;
			this.SearchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchTextBox_KeyPress);
			// 
			// SearchButton
			// 
			this.SearchButton.Location = new System.Drawing.Point(471, 20);
			this.SearchButton.Name = "SearchButton";
			this.SearchButton.Size = new System.Drawing.Size(75, 23);
			this.SearchButton.TabIndex = 1;
			this.SearchButton.Text = "&Search";
			this.SearchButton.UseVisualStyleBackColor = true;
			this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
			// 
			// AvailableUsersLabel
			// 
			this.AvailableUsersLabel.Location = new System.Drawing.Point(12, 72);
			this.AvailableUsersLabel.Name = "AvailableUsersLabel";
			this.AvailableUsersLabel.Size = new System.Drawing.Size(220, 18);
			this.AvailableUsersLabel.TabIndex = 1;
			this.AvailableUsersLabel.Text = "Available Users";
			// 
			// AvailableUsersListBox
			// 
			this.AvailableUsersListBox.Location = new System.Drawing.Point(12, 93);
			this.AvailableUsersListBox.Name = "AvailableUsersListBox";
			this.AvailableUsersListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.AvailableUsersListBox.Size = new System.Drawing.Size(220, 238);
			this.AvailableUsersListBox.TabIndex = 2;
			this.AvailableUsersListBox.DoubleClick += new System.EventHandler(this.AddButton_Click);
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point(240, 160);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(100, 36);
			this.AddButton.TabIndex = 3;
			this.AddButton.UseVisualStyleBackColor = true;
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// RemoveButton
			// 
			this.RemoveButton.Location = new System.Drawing.Point(240, 204);
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Size = new System.Drawing.Size(100, 23);
			this.RemoveButton.TabIndex = 4;
			this.RemoveButton.Text = "&Remove";
			this.RemoveButton.UseVisualStyleBackColor = true;
			this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
			// 
			// TeamMembersLabel
			// 
			this.TeamMembersLabel.Location = new System.Drawing.Point(348, 72);
			this.TeamMembersLabel.Name = "TeamMembersLabel";
			this.TeamMembersLabel.Size = new System.Drawing.Size(220, 18);
			this.TeamMembersLabel.TabIndex = 5;
			this.TeamMembersLabel.Text = "Team Members";
			// 
			// TeamMembersListBox
			// 
			this.TeamMembersListBox.Location = new System.Drawing.Point(348, 93);
			this.TeamMembersListBox.Name = "TeamMembersListBox";
			this.TeamMembersListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.TeamMembersListBox.Size = new System.Drawing.Size(220, 238);
			this.TeamMembersListBox.TabIndex = 6;
			this.TeamMembersListBox.DoubleClick += new System.EventHandler(this.RemoveButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(412, 343);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 7;
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelXButton
			// 
			this.CancelXButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelXButton.Location = new System.Drawing.Point(493, 343);
			this.CancelXButton.Name = "CancelXButton";
			this.CancelXButton.Size = new System.Drawing.Size(75, 23);
			this.CancelXButton.TabIndex = 8;
			this.CancelXButton.UseVisualStyleBackColor = true;
			// 
			// SelectUsersForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelXButton;
			this.ClientSize = new System.Drawing.Size(580, 378);
			this.Controls.Add(this.CancelXButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.TeamMembersListBox);
			this.Controls.Add(this.TeamMembersLabel);
			this.Controls.Add(this.RemoveButton);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.AvailableUsersListBox);
			this.Controls.Add(this.AvailableUsersLabel);
			this.Controls.Add(this.SearchGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectUsersForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.SelectUsers_Load);
			this.SearchGroupBox.ResumeLayout(false);
			this.SearchGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
