// Stand-in for the Microsoft Project application object (Microsoft.Office.Interop.MSProject.Application): the
// open plans and the active one, the active cell of the task sheet, custom field value lists, views, macros, file
// save, command bars and the application events (ProjectBeforeTaskChange, ProjectBeforeTaskNew, ProjectBeforeClose,
// WindowActivate, WindowDeactivate), raised by the stand-in's window as the user works.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.MSProject;
using Application = Microsoft.Office.Interop.MSProject.Application;
using StandIn.Office;

namespace StandIn.MSProject
{
	public sealed class ProjectApplication : Application
	{
		private readonly List<Plan> _plans = new List<Plan>();
		private readonly CommandBarsStandIn _commandBars = new CommandBarsStandIn("Menu Bar", "Standard");

		public ProjectApplication(string version)
		{
			Name = "Microsoft Project";
			Version = version;
			Caption = Name;
			DisplayAlerts = true;
			Calculation = PjCalculation.pjAutomatic;
			Macros = new List<string>();
			Width = 1000;
			Height = 700;
		}

		public event _EProjectApp2_ProjectBeforeTaskChangeEventHandler ProjectBeforeTaskChange;

		public event _EProjectApp2_ProjectBeforeTaskNewEventHandler ProjectBeforeTaskNew;

		public event _EProjectApp2_ProjectBeforeCloseEventHandler ProjectBeforeClose;

		public event _EProjectApp2_WindowActivateEventHandler WindowActivate;

		public event _EProjectApp2_WindowDeactivateEventHandler WindowDeactivate;

		/// <summary>The plans open in a window, in the order they were opened.</summary>
		public IList<Plan> Plans { get { return _plans; } }

		public Plan ActivePlan { get; private set; }

		/// <summary>The task sheet that supplies the active cell; null while no window shows one.</summary>
		public ITaskSheet Sheet { get; set; }

		/// <summary>The names passed to Macro, in call order.</summary>
		public List<string> Macros { get; private set; }

		public Project ActiveProject
		{
			get { return ActivePlan; }
			set { Activate((Plan)value); }
		}

		public Cell ActiveCell
		{
			get { return Sheet == null ? new ActiveTaskCell(null, PjField.pjTaskName) : Sheet.ActiveCell; }
			set { }
		}

		public string Caption { get; set; }

		public string Name { get; set; }

		public string Version { get; set; }

		public int Left { get; set; }

		public int Top { get; set; }

		public int Width { get; set; }

		public int Height { get; set; }

		public bool DisplayAlerts { get; set; }

		public PjCalculation Calculation { get; set; }

		public object StatusBar { get; set; }

		public CommandBars CommandBars { get { return _commandBars; } }

		public Windows2 Windows2 { get { return new PlanWindows(_plans.Select(p => (Window)new PlanWindow(p)).ToList()); } }

		public object DateFormat(object Date, object Format)
		{
			return Convert.ToDateTime(Date, CultureInfo.CurrentCulture).ToShortDateString();
		}

		/// <summary>Asks to save the active plan when it has unsaved changes; true when it is saved afterwards.</summary>
		public bool SaveProjectIfDirty(string AlertText)
		{
			if (ActivePlan == null || ActivePlan.Saved)
			{
				return true;
			}

			if (MessageBox.Show(AlertText, Name, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				FileSave();
			}

			return ActivePlan.Saved;
		}

		public bool FileSave()
		{
			if (ActivePlan == null || ActivePlan.FullName == null)
			{
				return false;
			}

			ActivePlan.SaveAs(ActivePlan.FullName);
			return true;
		}

		public bool FileSaveAs(object Name, PjFileFormat Format, object Backup, object ReadOnly, object TaskInformation, object Filtered, object Table, object UserID, object DatabasePassWord, object FormatID, object Map, object Password, object WriteResPassword, object ClearBaseline, object ClearActuals, object ClearResourceRates, object ClearFixedCosts, object XMLName, object ClearConfirmed)
		{
			if (ActivePlan == null || IsMissing(Name))
			{
				return false;
			}

			ActivePlan.SaveAs((string)Name);
			return true;
		}

		/// <summary>The stand-in shows one sheet, so there is no other view to switch to.</summary>
		public bool ViewApply(object Name, object SinglePane, object Toggle)
		{
			return true;
		}

		/// <summary>Records the call; the stand-in has no macros of its own to run.</summary>
		public bool Macro(object Name)
		{
			Macros.Add(Convert.ToString(Name, CultureInfo.InvariantCulture));
			return true;
		}

		public bool CalculateProject()
		{
			return true;
		}

		/// <summary>Puts a value into the active cell; as in Project, this fails while the cell is being edited.</summary>
		public bool SetActiveCell(string Value, object Create)
		{
			if (Sheet != null && Sheet.IsEditing)
			{
				throw new InvalidOperationException("The method is not available in this situation.");
			}

			Cell cell = ActiveCell;
			if (cell.Task != null && cell.Task.GetField(cell.FieldID) != Value)
			{
				cell.Task.SetField(cell.FieldID, Value);
			}

			return true;
		}

		public bool CustomFieldProperties(PjCustomField FieldID, PjCustomFieldAttribute Attribute, PjSummaryCalc SummaryCalc, object GraphicalIndicators, object Required)
		{
			if (Attribute == PjCustomFieldAttribute.pjFieldAttributeValueList && !ActivePlan.ValueLists.ContainsKey(FieldID))
			{
				ActivePlan.ValueLists[FieldID] = new List<string>();
			}

			return true;
		}

		/// <summary>Inserts a value at the 1-based Index (appends when missing or past the end).</summary>
		public bool CustomFieldValueListAdd(PjCustomField FieldID, object Value, object Description, object Phonetic, object Index, object FieldDefault)
		{
			List<string> list;
			if (!ActivePlan.ValueLists.TryGetValue(FieldID, out list))
			{
				ActivePlan.ValueLists[FieldID] = list = new List<string>();
			}

			int index = IsMissing(Index) ? list.Count + 1 : Convert.ToInt32(Index, CultureInfo.InvariantCulture);
			list.Insert(Math.Max(0, Math.Min(index - 1, list.Count)), Convert.ToString(Value, CultureInfo.CurrentCulture));
			ActivePlan.OnChanged();
			return true;
		}

		/// <summary>Removes the value at the 1-based Index; an index outside the list throws, as in Project.</summary>
		public bool CustomFieldValueListDelete(PjCustomField FieldID, short Index)
		{
			List<string> list;
			if (!ActivePlan.ValueLists.TryGetValue(FieldID, out list) || Index < 1 || Index > list.Count)
			{
				throw new ArgumentException("The argument value is not valid.");
			}

			list.RemoveAt(Index - 1);
			ActivePlan.OnChanged();
			return true;
		}

		/// <summary>Opens a plan in a new window and activates it.</summary>
		public Plan Open(string fileName)
		{
			Plan plan = Plan.Open(this, fileName);
			_plans.Add(plan);
			Activate(plan);
			return plan;
		}

		public Plan New()
		{
			Plan plan = new Plan(this, "Project" + (_plans.Count + 1));
			_plans.Add(plan);
			Activate(plan);
			return plan;
		}

		/// <summary>Makes a plan's window the active one: the old one is deactivated first.</summary>
		public void Activate(Plan plan)
		{
			if (plan == ActivePlan)
			{
				return;
			}

			if (ActivePlan != null)
			{
				WindowDeactivate?.Invoke(new PlanWindow(ActivePlan));
			}

			ActivePlan = plan;
			if (plan != null)
			{
				WindowActivate?.Invoke(new PlanWindow(plan));
			}
		}

		/// <summary>Closes a plan's window unless a ProjectBeforeClose handler cancels; true when closed.</summary>
		public bool Close(Plan plan)
		{
			bool cancel = false;
			ProjectBeforeClose?.Invoke(plan, ref cancel);
			if (cancel)
			{
				return false;
			}

			plan.RaiseBeforeClose();
			_plans.Remove(plan);
			if (plan == ActivePlan)
			{
				// The window is gone when it is deactivated; the next one (if any) becomes the active one.
				ActivePlan = _plans.LastOrDefault();
				WindowDeactivate?.Invoke(new PlanWindow(plan));
				if (ActivePlan != null)
				{
					WindowActivate?.Invoke(new PlanWindow(ActivePlan));
				}
			}

			return true;
		}

		/// <summary>A user's edit of a task field: handlers of ProjectBeforeTaskChange may cancel it; true when made.</summary>
		public bool ChangeTaskField(PlanTask task, PjField field, string value)
		{
			bool cancel = false;
			ProjectBeforeTaskChange?.Invoke(task, field, value, ref cancel);
			if (cancel)
			{
				return false;
			}

			task.SetField(field, value);
			return true;
		}

		/// <summary>A user's new row: handlers of ProjectBeforeTaskNew may cancel it; null when cancelled.</summary>
		public PlanTask NewTaskRow(Plan plan)
		{
			bool cancel = false;
			ProjectBeforeTaskNew?.Invoke(plan, ref cancel);
			return cancel ? null : plan.AddTask(string.Empty, 0);
		}

		internal static bool IsMissing(object value)
		{
			return value == null || value is System.Reflection.Missing;
		}

		private sealed class PlanWindows : Windows2
		{
			private readonly List<Window> _windows;

			public PlanWindows(List<Window> windows)
			{
				_windows = windows;
			}

			public int Count { get { return _windows.Count; } }

			public IEnumerator GetEnumerator()
			{
				return _windows.GetEnumerator();
			}
		}
	}

	/// <summary>The window of a plan.</summary>
	public sealed class PlanWindow : Window
	{
		public PlanWindow(Plan plan)
		{
			Plan = plan;
		}

		public Plan Plan { get; private set; }
	}

	/// <summary>A cell of the task sheet: a task (null on a blank row) and the field of its column.</summary>
	public sealed class ActiveTaskCell : Cell
	{
		public ActiveTaskCell(Task task, PjField field)
		{
			Task = task;
			FieldID = field;
		}

		public Task Task { get; private set; }

		public PjField FieldID { get; private set; }
	}

	/// <summary>What the application asks of the window that shows the task sheet.</summary>
	public interface ITaskSheet
	{
		Cell ActiveCell { get; }

		bool IsEditing { get; }
	}
}
