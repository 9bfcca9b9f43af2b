// Stand-in for a Microsoft Project plan (the interop Project, Task, Resource and table objects of
// Microsoft.Office.Interop.MSProject) as the stand-in MS Project keeps it: tasks in outline order, resources,
// custom document properties, the task and resource tables, custom field value lists; kept in a plan file
// (XML) that the program opens and saves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.MSProject;
using StandIn.Office;

namespace StandIn.MSProject
{
	public sealed class Plan : Project
	{
		private readonly List<PlanTask> _tasks = new List<PlanTask>();
		private readonly List<PlanResource> _resources = new List<PlanResource>();
		private readonly DocumentPropertyCollection _properties = new DocumentPropertyCollection();

		public Plan(ProjectApplication application, string name)
		{
			Application = application;
			Name = name;
			SummaryTask = new PlanTask(this) { Name = name };
			TaskTable = new PlanTable(this, new[] { PjField.pjTaskID, PjField.pjTaskName, PjField.pjTaskDuration, PjField.pjTaskStart, PjField.pjTaskFinish, PjField.pjTaskPredecessors, PjField.pjTaskResourceNames });
			// The resource table starts with no columns in this stub, unlike Project, whose
			// resource tables come with their own columns.
			ResourceTable = new PlanTable(this, new PjField[0]);
			ValueLists = new Dictionary<PjCustomField, List<string>>();
			Saved = true;
		}

		public event _EProjectDoc_BeforeCloseEventHandler BeforeClose;

		public Application Application { get; private set; }

		public string Name { get; private set; }

		/// <summary>The project name its tasks give as Task.Project (the add-in reads it by reflection).</summary>
		public string Project { get { return Name; } }

		/// <summary>The folder of the plan file, empty while the plan has never been saved.</summary>
		public string Path { get { return FullName == null ? string.Empty : System.IO.Path.GetDirectoryName(FullName); } }

		public string FullName { get; private set; }

		public bool Saved { get; set; }

		public bool DisplayProjectSummaryTask { get; set; }

		public PlanTask SummaryTask { get; private set; }

		public Task ProjectSummaryTask { get { return SummaryTask; } }

		public IList<PlanTask> TaskList { get { return _tasks; } }

		public IList<PlanResource> ResourceList { get { return _resources; } }

		public Tasks Tasks { get { return new PlanTasks(this, null); } }

		public Resources Resources { get { return new PlanResources(this); } }

		public Subprojects Subprojects { get { return new PlanSubprojects(); } }

		public object CustomDocumentProperties { get { return _properties; } }

		public PlanTable TaskTable { get; private set; }

		public PlanTable ResourceTable { get; private set; }

		/// <summary>
		/// This stub lists only one task table and one resource table, unlike Project, which lists
		/// its built-in tables such as Entry, Cost and Schedule.
		/// </summary>
		public List TaskTables { get { return new PlanList(new object[] { TaskTable }); } }

		public List ResourceTables { get { return new PlanList(new object[] { ResourceTable }); } }

		/// <summary>
		/// Both view lists are fixed in this stub, unlike Project, which also lists other built-in
		/// views such as Calendar and Network Diagram.
		/// </summary>
		public List TaskViewList { get { return new PlanList(new object[] { "Gantt Chart", "Task Sheet" }); } }

		public List ResourceViewList { get { return new PlanList(new object[] { "Resource Sheet" }); } }

		/// <summary>Value lists of the custom fields set to use one (CustomFieldProperties), in list order.</summary>
		public Dictionary<PjCustomField, List<string>> ValueLists { get; private set; }

		/// <summary>Raised after any change of tasks, resources or columns, so a window can redraw.</summary>
		public event EventHandler Changed;

		internal void OnChanged()
		{
			Saved = false;
			Changed?.Invoke(this, EventArgs.Empty);
		}

		internal void RaiseBeforeClose()
		{
			BeforeClose?.Invoke(this);
		}

		/// <summary>Inserts a task at a 1-based position (appends when the position is missing or past the end).</summary>
		internal PlanTask AddTask(string name, int before)
		{
			PlanTask task = new PlanTask(this) { Name = name };
			int index = (before >= 1 && before <= _tasks.Count) ? before - 1 : _tasks.Count;
			task.Level = index > 0 ? _tasks[index - 1].Level : 1;
			_tasks.Insert(index, task);
			OnChanged();
			return task;
		}

		/// <summary>Deletes a task with its outline children, as Project does for a summary task.</summary>
		internal void DeleteTask(PlanTask task)
		{
			int index = _tasks.IndexOf(task);
			if (index < 0)
			{
				return;
			}

			int count = 1;
			while (index + count < _tasks.Count && _tasks[index + count].Level > task.Level)
			{
				count++;
			}

			_tasks.RemoveRange(index, count);
			OnChanged();
		}

		public static Plan Open(ProjectApplication application, string fileName)
		{
			Plan plan = new Plan(application, System.IO.Path.GetFileNameWithoutExtension(fileName));
			plan.FullName = System.IO.Path.GetFullPath(fileName);
			XElement root = XElement.Load(fileName);
			foreach (XElement element in root.Elements("property"))
			{
				MsoDocProperties type = (MsoDocProperties)Enum.Parse(typeof(MsoDocProperties), (string)element.Attribute("type"));
				object value = element.Value;
				switch (type)
				{
					case MsoDocProperties.msoPropertyTypeNumber: value = int.Parse(element.Value, CultureInfo.InvariantCulture); break;
					case MsoDocProperties.msoPropertyTypeFloat: value = double.Parse(element.Value, CultureInfo.InvariantCulture); break;
					case MsoDocProperties.msoPropertyTypeBoolean: value = bool.Parse(element.Value); break;
					case MsoDocProperties.msoPropertyTypeDate: value = DateTime.Parse(element.Value, CultureInfo.InvariantCulture); break;
				}

				plan._properties.Add((string)element.Attribute("name"), false, type, value, null);
			}

			plan.DisplayProjectSummaryTask = (bool?)root.Attribute("showSummary") ?? false;
			plan.SummaryTask.ReadFields(root.Element("summary"));
			foreach (XElement element in root.Elements("task"))
			{
				PlanTask task = new PlanTask(plan);
				task.ReadFields(element);
				plan._tasks.Add(task);
			}

			foreach (XElement element in root.Elements("resource"))
			{
				PlanResource resource = new PlanResource(plan);
				resource.ReadFields(element);
				plan._resources.Add(resource);
			}

			plan.TaskTable.Read(root.Element("taskTable"));
			plan.ResourceTable.Read(root.Element("resourceTable"));
			foreach (XElement element in root.Elements("valueList"))
			{
				plan.ValueLists[(PjCustomField)Enum.Parse(typeof(PjCustomField), (string)element.Attribute("field"))] =
					element.Elements("value").Select(v => v.Value).ToList();
			}

			plan.Saved = true;
			return plan;
		}

		/// <summary>Writes the plan file (XML) and makes it the plan's file.</summary>
		public void SaveAs(string fileName)
		{
			XElement root = new XElement("plan",
				new XAttribute("showSummary", DisplayProjectSummaryTask),
				_properties.Cast<DocumentProperty>().Select(p => new XElement("property",
					new XAttribute("name", p.Name),
					new XAttribute("type", TypeOf(p.Value)),
					Convert.ToString(p.Value, CultureInfo.InvariantCulture))),
				SummaryTask.WriteFields(new XElement("summary")),
				_tasks.Select(t => t.WriteFields(new XElement("task"))),
				_resources.Select(r => r.WriteFields(new XElement("resource"))),
				TaskTable.Write(new XElement("taskTable")),
				ResourceTable.Write(new XElement("resourceTable")),
				ValueLists.Select(v => new XElement("valueList", new XAttribute("field", v.Key), v.Value.Select(s => new XElement("value", s)))));

			string fullName = System.IO.Path.GetFullPath(fileName);
			root.Save(fullName);
			FullName = fullName;
			Name = System.IO.Path.GetFileNameWithoutExtension(fullName);
			Saved = true;
		}

		private static MsoDocProperties TypeOf(object value)
		{
			if (value is int || value is short || value is long)
			{
				return MsoDocProperties.msoPropertyTypeNumber;
			}

			if (value is double || value is float || value is decimal)
			{
				return MsoDocProperties.msoPropertyTypeFloat;
			}

			if (value is bool)
			{
				return MsoDocProperties.msoPropertyTypeBoolean;
			}

			return value is DateTime ? MsoDocProperties.msoPropertyTypeDate : MsoDocProperties.msoPropertyTypeString;
		}
	}

	/// <summary>A task: its fields are kept as text by field, as GetField and SetField show them.</summary>
	public sealed class PlanTask : Task
	{
		private readonly Dictionary<PjField, string> _fields = new Dictionary<PjField, string>();

		public PlanTask(Plan plan)
		{
			Plan = plan;
		}

		public Plan Plan { get; private set; }

		internal int Level { get; set; }

		public string Name { get { return Get(PjField.pjTaskName); } set { SetField(PjField.pjTaskName, value); } }

		public string Notes { get; set; } = string.Empty;

		public int ID { get { return this == Plan.SummaryTask ? 0 : Plan.TaskList.IndexOf(this) + 1; } }

		public object Milestone { get { return Get(PjField.pjTaskMilestone) == "Yes"; } set { SetField(PjField.pjTaskMilestone, Convert.ToString(value, CultureInfo.InvariantCulture)); } }

		/// <summary>
		/// Duration gives the stored text in this stub, unlike Project, which gives the duration in
		/// minutes as a number.
		/// </summary>
		public object Duration { get { return Get(PjField.pjTaskDuration); } set { SetField(PjField.pjTaskDuration, Convert.ToString(value, CultureInfo.CurrentCulture)); } }

		/// <summary>
		/// Start and Finish keep whatever is set and are never rescheduled in this stub, unlike
		/// Project, which derives Finish from Start and Duration.
		/// </summary>
		public object Start { get { return DateOrNA(PjField.pjTaskStart); } set { SetField(PjField.pjTaskStart, Convert.ToString(value, CultureInfo.CurrentCulture)); } }

		public object Finish { get { return DateOrNA(PjField.pjTaskFinish); } set { SetField(PjField.pjTaskFinish, Convert.ToString(value, CultureInfo.CurrentCulture)); } }

		public object Deadline { get { return DateOrNA(PjField.pjTaskDeadline); } set { SetField(PjField.pjTaskDeadline, Convert.ToString(value, CultureInfo.CurrentCulture)); } }

		string Task.Project { get { return Plan.Name; } }

		public short OutlineLevel { get { return (short)Level; } set { SetField(PjField.pjTaskOutlineLevel, value.ToString(CultureInfo.InvariantCulture)); } }

		/// <summary>True when the next row sits deeper in the outline.</summary>
		public dynamic Summary
		{
			get
			{
				int index = Plan.TaskList.IndexOf(this);
				return this == Plan.SummaryTask ? Plan.TaskList.Count > 0 : index >= 0 && index + 1 < Plan.TaskList.Count && Plan.TaskList[index + 1].Level > Level;
			}
		}

		public Tasks OutlineChildren { get { return new PlanTasks(Plan, this); } }

		public Task OutlineParent
		{
			get
			{
				int index = Plan.TaskList.IndexOf(this);
				for (int i = index - 1; i >= 0; i--)
				{
					if (Plan.TaskList[i].Level < Level)
					{
						return Plan.TaskList[i];
					}
				}

				return index < 0 ? null : Plan.SummaryTask;
			}
		}

		public string Predecessors { get { return Get(PjField.pjTaskPredecessors); } set { SetField(PjField.pjTaskPredecessors, value); } }

		public string ResourceNames { get { return Get(PjField.pjTaskResourceNames); } set { SetField(PjField.pjTaskResourceNames, value); } }

		public Application Application { get { return Plan.Application; } }

		public string GetField(PjField FieldID)
		{
			switch (FieldID)
			{
				case PjField.pjTaskID:
				case PjField.pjTaskIndex:
					return ID.ToString(CultureInfo.InvariantCulture);
				case PjField.pjTaskOutlineLevel:
					return Level.ToString(CultureInfo.InvariantCulture);
				case PjField.pjTaskPercentComplete:
					return (Get(FieldID) == string.Empty ? "0" : Get(FieldID)) + "%";
				case PjField.pjTaskMilestone:
					return Get(FieldID) == string.Empty ? "No" : Get(FieldID);
				case PjField.pjTaskDeadline:
					return Get(FieldID) == string.Empty ? "NA" : Get(FieldID);
				default:
					return Get(FieldID);
			}
		}

		/// <summary>Sets a field from its text; as in Project, read-only fields and values that don't fit throw.</summary>
		public void SetField(PjField FieldID, string Value)
		{
			Value = Value ?? string.Empty;
			switch (FieldID)
			{
				case PjField.pjTaskID:
				case PjField.pjTaskIndex:
					throw new ArgumentException("This field is read-only: " + FieldID);
				case PjField.pjTaskOutlineLevel:
					// A row can sit at most one level below the row above it, and no higher than level 1.
					int index = Plan.TaskList.IndexOf(this);
					int limit = index > 0 ? Plan.TaskList[index - 1].Level + 1 : 1;
					Level = Math.Max(1, Math.Min(limit, int.Parse(Value, CultureInfo.InvariantCulture)));
					break;
				case PjField.pjTaskPercentComplete:
					int percent = int.Parse(Value.TrimEnd('%').Trim(), CultureInfo.InvariantCulture);
					if (percent < 0 || percent > 100)
					{
						throw new ArgumentException("The value must be between 0% and 100%.");
					}

					_fields[FieldID] = percent.ToString(CultureInfo.InvariantCulture);
					break;
				case PjField.pjTaskMilestone:
					_fields[FieldID] = (Value == "1" || Value.Equals("Yes", StringComparison.OrdinalIgnoreCase) || Value.Equals("True", StringComparison.OrdinalIgnoreCase)) ? "Yes" : "No";
					break;
				case PjField.pjTaskStart:
				case PjField.pjTaskFinish:
				case PjField.pjTaskDeadline:
					DateTime date;
					if (Value.Length > 0 && Value != "NA" && !DateTime.TryParse(Value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
					{
						throw new ArgumentException("The date is not valid: " + Value);
					}

					_fields[FieldID] = Value == "NA" ? string.Empty : Value;
					break;
				// Other fields, Duration among them, are stored as the given text with no check in
				// this stub, unlike Project, which rejects text that doesn't fit the field.
				default:
					_fields[FieldID] = Value;
					break;
			}

			Plan.OnChanged();
		}

		public void Delete()
		{
			Plan.DeleteTask(this);
		}

		private string Get(PjField field)
		{
			string value;
			return _fields.TryGetValue(field, out value) ? value : string.Empty;
		}

		private object DateOrNA(PjField field)
		{
			DateTime date;
			return DateTime.TryParse(Get(field), CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? (object)date : "NA";
		}

		internal XElement WriteFields(XElement element)
		{
			element.Add(new XAttribute("level", Level));
			if (!string.IsNullOrEmpty(Notes))
			{
				element.Add(new XElement("notes", Notes));
			}

			element.Add(_fields.Where(f => f.Value.Length > 0).Select(f => new XElement("field", new XAttribute("name", f.Key), f.Value)));
			return element;
		}

		internal void ReadFields(XElement element)
		{
			if (element == null)
			{
				return;
			}

			Level = (int?)element.Attribute("level") ?? 1;
			Notes = (string)element.Element("notes") ?? string.Empty;
			foreach (XElement field in element.Elements("field"))
			{
				_fields[(PjField)Enum.Parse(typeof(PjField), (string)field.Attribute("name"))] = field.Value;
			}
		}
	}

	/// <summary>The tasks of a plan, or the direct outline children of one task; 1-based.</summary>
	internal sealed class PlanTasks : Tasks
	{
		private readonly Plan _plan;
		private readonly PlanTask _parent;

		public PlanTasks(Plan plan, PlanTask parent)
		{
			_plan = plan;
			_parent = parent;
		}

		private List<PlanTask> Items
		{
			get
			{
				return _parent == null ? _plan.TaskList.ToList() : _plan.TaskList.Where(t => t.OutlineParent == _parent).ToList();
			}
		}

		public int Count { get { return Items.Count; } }

		public Task this[object Index]
		{
			get
			{
				List<PlanTask> items = Items;
				if (Index is string)
				{
					return items.FirstOrDefault(t => t.Name == (string)Index);
				}

				int i = Convert.ToInt32(Index, CultureInfo.InvariantCulture);
				if (i < 1 || i > items.Count)
				{
					throw new ArgumentException("The argument value is not valid: " + Index);
				}

				return items[i - 1];
			}
		}

		public Task Add(object Name, object Before)
		{
			int before = ProjectApplication.IsMissing(Before) ? 0 : Convert.ToInt32(Before, CultureInfo.InvariantCulture);
			return _plan.AddTask(ProjectApplication.IsMissing(Name) ? string.Empty : Convert.ToString(Name, CultureInfo.CurrentCulture), before);
		}

		public IEnumerator GetEnumerator()
		{
			return Items.GetEnumerator();
		}
	}

	/// <summary>A resource: name plus text fields by field.</summary>
	public sealed class PlanResource : Resource
	{
		private readonly Dictionary<PjField, string> _fields = new Dictionary<PjField, string>();

		public PlanResource(Plan plan)
		{
			Plan = plan;
		}

		public Plan Plan { get; private set; }

		public string Name { get; set; }

		public string GetField(PjField FieldID)
		{
			string value;
			return _fields.TryGetValue(FieldID, out value) ? value : string.Empty;
		}

		public void SetField(PjField FieldID, string Value)
		{
			_fields[FieldID] = Value ?? string.Empty;
			Plan.OnChanged();
		}

		public void Delete()
		{
			// Tasks keep the resource's name in ResourceNames in this stub, unlike Project, which
			// also removes the deleted resource's assignments.
			Plan.ResourceList.Remove(this);
			Plan.OnChanged();
		}

		internal XElement WriteFields(XElement element)
		{
			element.Add(new XAttribute("name", Name ?? string.Empty));
			element.Add(_fields.Where(f => f.Value.Length > 0).Select(f => new XElement("field", new XAttribute("name", f.Key), f.Value)));
			return element;
		}

		internal void ReadFields(XElement element)
		{
			Name = (string)element.Attribute("name");
			foreach (XElement field in element.Elements("field"))
			{
				_fields[(PjField)Enum.Parse(typeof(PjField), (string)field.Attribute("name"))] = field.Value;
			}
		}
	}

	internal sealed class PlanResources : Resources
	{
		private readonly Plan _plan;

		public PlanResources(Plan plan)
		{
			_plan = plan;
		}

		public int Count { get { return _plan.ResourceList.Count; } }

		public Resource this[object Index]
		{
			get
			{
				if (Index is string)
				{
					return _plan.ResourceList.FirstOrDefault(r => r.Name == (string)Index);
				}

				return _plan.ResourceList[Convert.ToInt32(Index, CultureInfo.InvariantCulture) - 1];
			}
		}

		public Resource Add(object Name, object Before)
		{
			PlanResource resource = new PlanResource(_plan) { Name = ProjectApplication.IsMissing(Name) ? string.Empty : Convert.ToString(Name, CultureInfo.CurrentCulture) };
			int before = ProjectApplication.IsMissing(Before) ? 0 : Convert.ToInt32(Before, CultureInfo.InvariantCulture);
			_plan.ResourceList.Insert(before >= 1 && before <= _plan.ResourceList.Count ? before - 1 : _plan.ResourceList.Count, resource);
			_plan.OnChanged();
			return resource;
		}

		public IEnumerator GetEnumerator()
		{
			return _plan.ResourceList.ToList().GetEnumerator();
		}
	}

	/// <summary>A table: the columns a sheet view shows, in order.</summary>
	public sealed class PlanTable : Table, TableFields
	{
		private readonly Plan _plan;

		public PlanTable(Plan plan, IEnumerable<PjField> fields)
		{
			_plan = plan;
			Columns = fields.Select(f => new PlanTableField(f, string.Empty)).ToList();
		}

		public List<PlanTableField> Columns { get; private set; }

		public TableFields TableFields { get { return this; } }

		/// <summary>Adds a column before the 1-based position Before (at the end when -1 or past the end).</summary>
		public TableField Add(PjField Field, PjAlignment AlignData, int Width, string Title, PjAlignment AlignTitle, int Before, bool AutoWrap)
		{
			// This stub ignores AlignData, Width, AlignTitle and AutoWrap and keeps only the field
			// and title, unlike Project, which applies them to the new column.
			PlanTableField column = new PlanTableField(Field, Title);
			Columns.Insert(Before >= 1 && Before <= Columns.Count ? Before - 1 : Columns.Count, column);
			_plan.OnChanged();
			return column;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return Columns.GetEnumerator();
		}

		internal XElement Write(XElement element)
		{
			element.Add(Columns.Select(c => new XElement("column", new XAttribute("field", c.Field), new XAttribute("title", c.Title))));
			return element;
		}

		internal void Read(XElement element)
		{
			if (element != null)
			{
				Columns = element.Elements("column").Select(c => new PlanTableField((PjField)Enum.Parse(typeof(PjField), (string)c.Attribute("field")), (string)c.Attribute("title"))).ToList();
			}
		}
	}

	public sealed class PlanTableField : TableField
	{
		public PlanTableField(PjField field, string title)
		{
			Field = field;
			Title = title ?? string.Empty;
		}

		public PjField Field { get; private set; }

		public string Title { get; private set; }
	}

	internal sealed class PlanList : List
	{
		private readonly object[] _items;

		public PlanList(object[] items)
		{
			_items = items;
		}

		public dynamic this[object Index] { get { return _items[Convert.ToInt32(Index, CultureInfo.InvariantCulture) - 1]; } }

		public IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}
	}

	/// <summary>Inserted projects: the stand-in keeps none.</summary>
	internal sealed class PlanSubprojects : Subprojects
	{
		public IEnumerator GetEnumerator()
		{
			return new Subproject[0].GetEnumerator();
		}
	}
}
