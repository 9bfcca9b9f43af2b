// Stand-in for the Microsoft Project main window: the File menu (open, save, save as, close), the Window menu (the
// open plans), the add-in's ribbon tab (version 14 and later, from the add-in's GetCustomUI) or its menus (earlier
// versions, from the command bars), the task sheet of the active plan with the columns of its first task table, and
// the plan's resources. Editing a cell raises ProjectBeforeTaskChange, typing into the blank last row raises
// ProjectBeforeTaskNew.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.MSProject;
using Application = System.Windows.Forms.Application;
using StandIn.Office;

namespace StandIn.MSProject
{
	public sealed class MainForm : Form, ITaskSheet
	{
		private readonly ProjectApplication _application;
		private readonly MenuStrip _menu = new MenuStrip();
		private readonly ToolStrip _ribbonBar = new ToolStrip();
		private readonly DataGridView _grid = new DataGridView();
		private readonly ListBox _resources = new ListBox();
		private readonly StatusStrip _status = new StatusStrip();
		private readonly ToolStripStatusLabel _statusLabel = new ToolStripStatusLabel();
		private readonly List<ToolStripItem> _addInMenus = new List<ToolStripItem>();
		private Plan _shown;
		private bool _filling;
		private bool _refreshPending;

		public MainForm(ProjectApplication application)
		{
			_application = application;
			_application.Sheet = this;
			Text = application.Name;
			Size = new Size(application.Width, application.Height);

			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			file.DropDownItems.Add("&Open...", null, (s, e) => OpenWithDialog());
			file.DropDownItems.Add("&Save", null, (s, e) => Save());
			file.DropDownItems.Add("Save &As...", null, (s, e) => SaveAsWithDialog());
			file.DropDownItems.Add("&Close", null, (s, e) => ClosePlan());
			file.DropDownItems.Add("E&xit", null, (s, e) => Close());
			_menu.Items.Add(file);

			// One item per open plan; choosing one activates its window.
			ToolStripMenuItem window = new ToolStripMenuItem("&Window");
			window.DropDownItems.Add("-");
			window.DropDownOpening += (s, e) =>
			{
				window.DropDownItems.Clear();
				foreach (Plan plan in _application.Plans)
				{
					Plan target = plan;
					ToolStripMenuItem item = new ToolStripMenuItem(plan.Name, null, (s2, e2) => Run(() => _application.Activate(target)));
					item.Checked = plan == _application.ActivePlan;
					window.DropDownItems.Add(item);
				}
			};
			_menu.Items.Add(window);

			_grid.Dock = DockStyle.Fill;
			_grid.AllowUserToAddRows = false;
			_grid.AllowUserToDeleteRows = false;
			_grid.RowHeadersVisible = false;
			_grid.CellValidating += OnCellValidating;
			_grid.CellEndEdit += (s, e) => ScheduleRefresh();

			_resources.Dock = DockStyle.Right;
			_resources.Width = 220;
			_status.Items.Add(_statusLabel);

			Controls.Add(_grid);
			Controls.Add(_resources);
			Controls.Add(_ribbonBar);
			Controls.Add(_menu);
			Controls.Add(_status);
			MainMenuStrip = _menu;

			Activated += (s, e) => RefreshView();
		}

		/// <summary>The ribbon built from the add-in's customUI, or null (no add-in ribbon).</summary>
		public RibbonHost Ribbon { get; private set; }

		public DataGridView Grid { get { return _grid; } }

		public ToolStrip RibbonBar { get { return _ribbonBar; } }

		public MenuStrip Menu { get { return _menu; } }

		public Cell ActiveCell
		{
			get
			{
				DataGridViewCell cell = _grid.CurrentCell;
				if (cell == null)
				{
					return new ActiveTaskCell(null, PjField.pjTaskName);
				}

				return new ActiveTaskCell(_grid.Rows[cell.RowIndex].Tag as PlanTask, (PjField)_grid.Columns[cell.ColumnIndex].Tag);
			}
		}

		public bool IsEditing { get { return _grid.IsCurrentCellInEditMode; } }

		/// <summary>Shows the add-in's ribbon tab: one button per ribbon button, enabled as the add-in says.</summary>
		public void LoadRibbon(IRibbonExtensibility ribbon)
		{
			Ribbon = new RibbonHost(ribbon, "Microsoft.Project.Project");
			Ribbon.Invalidated += id => UpdateRibbon();
			_ribbonBar.Items.Clear();
			foreach (string id in Ribbon.ButtonIds)
			{
				string buttonId = id;
				ToolStripButton button = new ToolStripButton(Ribbon.GetLabel(id)) { Name = id, Image = Ribbon.GetImage(id) as Image };
				button.Click += (s, e) => Run(() => Ribbon.Click(buttonId));
				_ribbonBar.Items.Add(button);
			}

			UpdateRibbon();
		}

		/// <summary>Shows the add-in's menus of the "Menu Bar" command bar in the window's menu.</summary>
		public void LoadMenus()
		{
			foreach (ToolStripItem item in _addInMenus)
			{
				_menu.Items.Remove(item);
			}

			_addInMenus.Clear();
			foreach (CommandBarControl control in _application.CommandBars["Menu Bar"].Controls)
			{
				ToolStripMenuItem item = MenuItemOf(control);
				_addInMenus.Add(item);
				_menu.Items.Add(item);
			}
		}

		/// <summary>Commits a user's edit of one cell, as typing into it and leaving it does.</summary>
		public void EditCell(int row, PjField field, string value)
		{
			DataGridViewColumn column = _grid.Columns.Cast<DataGridViewColumn>().First(c => (PjField)c.Tag == field);
			_grid.CurrentCell = _grid[column.Index, row];
			_grid.BeginEdit(true);
			_grid.EditingControl.Text = value;
			_grid.EndEdit();
			Application.DoEvents();
		}

		/// <summary>The row of a task in the sheet, or -1.</summary>
		public int RowOf(Task task)
		{
			return _grid.Rows.Cast<DataGridViewRow>().Where(r => r.Tag == task).Select(r => r.Index).DefaultIfEmpty(-1).First();
		}

		public void Open(string fileName)
		{
			_application.Open(fileName);
			RefreshView();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			while (_application.Plans.Count > 0)
			{
				if (!_application.Close(_application.Plans[_application.Plans.Count - 1]))
				{
					e.Cancel = true;
					return;
				}
			}

			base.OnFormClosing(e);
		}

		private void OpenWithDialog()
		{
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Project plans (*.mpp)|*.mpp|All files|*.*" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					Run(() => Open(dialog.FileName));
				}
			}
		}

		private void Save()
		{
			if (_application.ActivePlan != null && !_application.FileSave())
			{
				SaveAsWithDialog();
			}
		}

		private void SaveAsWithDialog()
		{
			if (_application.ActivePlan == null)
			{
				return;
			}

			using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Project plans (*.mpp)|*.mpp", FileName = _application.ActivePlan.Name + ".mpp" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					Run(() => _application.ActivePlan.SaveAs(dialog.FileName));
				}
			}
		}

		private void ClosePlan()
		{
			if (_application.ActivePlan != null)
			{
				Run(() => _application.Close(_application.ActivePlan));
				RefreshView();
			}
		}

		private void Run(Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, _application.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			RefreshView();
		}

		private void UpdateRibbon()
		{
			foreach (ToolStripItem item in _ribbonBar.Items)
			{
				item.Enabled = Ribbon.IsEnabled(item.Name);
			}
		}

		private ToolStripMenuItem MenuItemOf(CommandBarControl control)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(control.Caption) { Tag = control.Tag, Enabled = control.Enabled, Visible = control.Visible };
			CommandBarPopup popup = control as CommandBarPopup;
			if (popup != null)
			{
				foreach (CommandBarControl child in popup.Controls)
				{
					item.DropDownItems.Add(MenuItemOf(child));
				}

				// Captions and states are read again each time the menu opens, as the add-in changes them.
				item.DropDownOpening += (s, e) =>
				{
					item.DropDownItems.Clear();
					foreach (CommandBarControl child in popup.Controls)
					{
						item.DropDownItems.Add(MenuItemOf(child));
					}
				};
			}
			else
			{
				item.Click += (s, e) => Run(((IExecutable)control).Execute);
			}

			return item;
		}

		private void OnPlanChanged(object sender, EventArgs e)
		{
			ScheduleRefresh();
		}

		private void ScheduleRefresh()
		{
			if (!_refreshPending && IsHandleCreated)
			{
				_refreshPending = true;
				BeginInvoke((Action)RefreshView);
			}
		}

		/// <summary>Redraws the sheet from the active plan: columns of its first task table, one row a task, one blank row.</summary>
		public void RefreshView()
		{
			_refreshPending = false;
			if (_grid.IsCurrentCellInEditMode)
			{
				return;
			}

			Plan plan = _application.ActivePlan;
			if (_shown != plan)
			{
				if (_shown != null)
				{
					_shown.Changed -= OnPlanChanged;
				}

				_shown = plan;
				if (plan != null)
				{
					plan.Changed += OnPlanChanged;
				}
			}

			Text = plan == null ? _application.Name : _application.Name + " - " + plan.Name;
			_statusLabel.Text = Convert.ToString(_application.StatusBar);
			if (Ribbon != null)
			{
				UpdateRibbon();
			}

			_filling = true;
			try
			{
				Point current = _grid.CurrentCellAddress;
				_grid.Rows.Clear();
				_grid.Columns.Clear();
				_resources.Items.Clear();
				if (plan == null)
				{
					return;
				}

				foreach (PlanTableField field in plan.TaskTable.Columns)
				{
					DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn
					{
						Name = field.Field.ToString(),
						HeaderText = field.Title.Length > 0 ? field.Title : field.Field.ToString().Replace("pjTask", string.Empty),
						Tag = field.Field,
						ReadOnly = field.Field == PjField.pjTaskID,
						SortMode = DataGridViewColumnSortMode.NotSortable,
					};
					_grid.Columns.Add(column);
				}

				foreach (PlanTask task in plan.TaskList)
				{
					DataGridViewRow row = new DataGridViewRow { Tag = task };
					row.CreateCells(_grid, plan.TaskTable.Columns.Select(c => (object)(c.Field == PjField.pjTaskName ? new string(' ', 2 * (task.Level - 1)) + task.Name : task.GetField(c.Field))).ToArray());
					_grid.Rows.Add(row);
				}

				_grid.Rows.Add(new DataGridViewRow());
				if (current.Y >= 0 && current.Y < _grid.Rows.Count && current.X >= 0 && current.X < _grid.Columns.Count)
				{
					_grid.CurrentCell = _grid[current.X, current.Y];
				}

				foreach (PlanResource resource in plan.ResourceList)
				{
					_resources.Items.Add(resource.Name);
				}
			}
			finally
			{
				_filling = false;
			}
		}

		private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (_filling || !_grid.IsCurrentCellInEditMode)
			{
				return;
			}

			PjField field = (PjField)_grid.Columns[e.ColumnIndex].Tag;
			PlanTask task = _grid.Rows[e.RowIndex].Tag as PlanTask;
			string value = Convert.ToString(e.FormattedValue);
			if (field == PjField.pjTaskName)
			{
				value = value.Trim();
			}

			if (task == null ? value.Length == 0 : task.GetField(field) == value)
			{
				return;
			}

			try
			{
				if (task == null)
				{
					// Typing into the blank row makes a new task first.
					task = _application.NewTaskRow(_application.ActivePlan);
					if (task == null)
					{
						_grid.CancelEdit();
						return;
					}
				}

				// A handler that cancels the change leaves the task as it was: the sheet shows the old value again.
				if (!_application.ChangeTaskField(task, field, value))
				{
					_grid.CancelEdit();
				}
			}
			catch (Exception ex)
			{
				_grid.CancelEdit();
				MessageBox.Show(this, ex.Message, _application.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
