/*
 * Inserts queued gates, deliverables, deliverable summaries and activities into the active
 * Microsoft Project plan as tasks, each placed and indented relative to a parent task that is
 * already in the plan. Process walks TaskQueue and sends each item to a per-type Add method,
 * skipping any item already recorded in _insertedItems. The Add methods get a row from
 * GetItemLineNumber (or GetItemPosition for gates) and an outline level from GetItemIndent, then
 * write dates, custom fields, owner and status onto the new task. Each successful insert is
 * recorded in _insertedItems, and that list is shared state for the rest of the run.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.MSProject;
using Brametix.Welvator.Models.Domain;
using Brametix.Global.Utilities;
using Brametix.Elvabex.Contracts;

namespace Brametix.Elvabex.AddIns.MSProject
{
	/// <summary>
	/// Holds the work queue, the session and the team roster for one injection run, and tracks
	/// which items it has already added.
	/// </summary>
	internal sealed class InjectionQueue
	{
		private List<InjectionItem> _taskQueue;
		/// <summary>
		/// Log of tasks added by this instance, keyed by USI plus summary flag. Process uses it to
		/// avoid adding the same item twice.
		/// </summary>
		private List<InjectedItem> _insertedItems;
		private MSProjectSession _currentSession;
		private Dictionary<int, UserData> _teamMembers;

		internal List<InjectionItem> TaskQueue
		{
			get { return _taskQueue; }
			set { _taskQueue = value; }
		}

		internal MSProjectSession CurrentSession
		{
			get { return _currentSession; }
			set { _currentSession = value; }
		}

		internal Dictionary<int, UserData> TeamMembers
		{
			get { return _teamMembers; }
			set { _teamMembers = value; }
		}

		/// <summary>
		/// Changes the caller's session by pointing its CurrentProject at the project now active in
		/// the host application, so later lookups through CurrentSession see that plan.
		/// </summary>
		internal InjectionQueue(MSProjectSession session, Dictionary<int, UserData> teamList)
		{
			session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;

			this._taskQueue = new List<InjectionItem>();
			this._insertedItems = new List<InjectedItem>();

			_currentSession = session;
			_teamMembers = teamList;
		}

		/// <summary>
		/// Stage and NA items in the queue are never inserted, because only Deliverable, Activity
		/// and Gate have a branch.
		/// </summary>
		internal void Process(ProjectTaskData welvatorData, Tasks taskList)
		{
			try
			{
				// In a gate-first project the opening gate is added before the loop, at row 1 with
				// outline level 1, so later items can be placed relative to it. This step uses
				// CurrentSession.CurrentProject.Tasks, not the taskList argument.
				if (RefreshHelper.IsGateFirstProject(welvatorData) && TaskQueue.Count > 0 && TaskQueue[0].ItemType == WelvatorEntityType.Gate)
				{
					var firstGate = (GateTaskData)TaskQueue[0].DataItem;
					var gateUsi = RefreshHelper.GetGateFirstGateUsi(welvatorData);
					// Only a queue whose first entry is the project's designated first gate gets
					// this treatment. Any other leading gate is handled by the normal loop.
					if (gateUsi == firstGate.SystemName)
						AddGateToProject(TaskQueue[0], firstGate, welvatorData, CurrentSession.CurrentProject.Tasks, true);
				}

				foreach (var itemToInject in TaskQueue)
				{
					// The first gate added above is already in _insertedItems, so the loop skips
					// it here.
					if (!AlreadyInsertedItem(itemToInject.ItemType, itemToInject))
					{
						// A deliverable can be queued twice, once as a summary row and once as a
						// detail row. The dedup check keys on IsSummaryItem, so both rows can be
						// inserted.
						if (itemToInject.ItemType == WelvatorEntityType.Deliverable && itemToInject.IsSummaryItem)
						{
							DeliverableTaskData deliverable = (DeliverableTaskData)itemToInject.DataItem;
							AddDeliverableSummaryToProject(itemToInject, deliverable, welvatorData, taskList);
						}

						if (itemToInject.ItemType == WelvatorEntityType.Deliverable && !itemToInject.IsSummaryItem)
						{
							DeliverableTaskData deliverable = (DeliverableTaskData)itemToInject.DataItem;
							AddDeliverableToProject(itemToInject, deliverable, welvatorData, taskList);
						}

						if (itemToInject.ItemType == WelvatorEntityType.Activity)
						{
							ActivityTaskData aTaskItem = (ActivityTaskData)itemToInject.DataItem;
							AddActivityToProject(itemToInject, aTaskItem, welvatorData, taskList);
						}

						if (itemToInject.ItemType == WelvatorEntityType.Gate)
						{
							GateTaskData gTaskItem = (GateTaskData)itemToInject.DataItem;
							AddGateToProject(itemToInject, gTaskItem, welvatorData, taskList, false);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure ends the whole run. Items inserted before it stay in the plan.
				throw (ex);
			}
		}

		/// <summary>
		/// Gates go in as milestone rows directly after the last child of the stage with the same
		/// PhaseID. They get a dependency on their parent task when one is found.
		/// </summary>
		private void AddGateToProject(InjectionItem item, GateTaskData gate, ProjectTaskData welvatorData, Tasks taskList, bool isGateFirstGate)
		{
			int posToAdd = 0;
			int indentLevel = 0;			

			posToAdd = GetItemPosition(item, welvatorData, taskList);
			var gTaskItem = (GateTaskData)item.DataItem;
			var parent = RefreshHelper.RetrieveParentTaskByUsi(gTaskItem.SystemName, welvatorData, taskList, CurrentSession);

			int parentId = 0;
			if (parent != null)
				parentId = parent.ID;

			// The first gate of a gate-first project is pinned to level 1. Other gates take their
			// level from GetItemIndent.
			if (isGateFirstGate)
				indentLevel = 1;
			else
				indentLevel = GetItemIndent(gTaskItem.SystemName, false, welvatorData, taskList);
			
			Task addedTask = taskList.Add(gate.Name, posToAdd);

			// Dates are written as short-date strings. Start and finish go into whichever fields
			// the session names, so they may not be the built-in Start and Finish.
			if (gate.Deadline != null)
				addedTask.SetField(PjField.pjTaskDeadline, gate.Deadline.Value.ToShortDateString());

			if (gate.StartDate != null)
				addedTask.SetField(_currentSession.StartField, gate.StartDate.Value.ToShortDateString());

			if (gate.FinishDate != null)
				addedTask.SetField(_currentSession.FinishField, gate.FinishDate.Value.ToShortDateString());

			CustomFieldHelper.SetTaskUsi(CurrentSession, addedTask, gate.SystemName);
			// Gates carry no resource, status, notes or owner, so these fields are cleared.
			addedTask.SetField(PjField.pjTaskResourceNames, string.Empty);
			CustomFieldHelper.SetTaskStatus(CurrentSession, addedTask, string.Empty);
			CustomFieldHelper.SetTaskStatusNotes(CurrentSession, addedTask, string.Empty);
			CustomFieldHelper.SetTaskOwner(CurrentSession, addedTask, string.Empty);
			addedTask.SetField(PjField.pjTaskMilestone, "1");
			addedTask.SetField(PjField.pjTaskOutlineLevel, indentLevel.ToString());
			CustomFieldHelper.SetTaskMiscData(CurrentSession, addedTask, CustomFieldHelper.BuildGateMiscData());
			// A parent ID of 0 means no parent task was found. In that case no predecessor link is
			// written.
			if (parentId > 0)
				addedTask.SetField(PjField.pjTaskPredecessors, parentId.ToString());

			// The row recorded is the requested insert position. For a gate in an ordinary project
			// this is 0 when no matching stage task with children exists.
			this._insertedItems.Add(new InjectedItem(gate.SystemName, posToAdd, indentLevel, false));
		}

		/// <summary>
		/// Matches on the entity's SystemName and on the summary flag. Summary rows are logged
		/// under the plain SystemName, not the "Summary"-prefixed USI written to the plan.
		/// </summary>
		private bool AlreadyInsertedItem(WelvatorEntityType type, InjectionItem itemToCheck)
		{
			string usi = "";

			switch (type)
			{
				// NA and Stage items keep an empty usi, so they match only an inserted item whose
				// usi is also empty.
				case WelvatorEntityType.NA:
					break;
				case WelvatorEntityType.Gate:
					GateTaskData gTaskItem = (GateTaskData)itemToCheck.DataItem;
					usi = gTaskItem.SystemName;
					break;
				case WelvatorEntityType.Stage:
					break;
				case WelvatorEntityType.Deliverable:
					DeliverableTaskData dTaskItem = (DeliverableTaskData)itemToCheck.DataItem;
					usi = dTaskItem.SystemName;
					break;
				case WelvatorEntityType.Activity:
					ActivityTaskData aTaskItem = (ActivityTaskData)itemToCheck.DataItem;
					usi = aTaskItem.SystemName;
					break;
			}

			foreach (InjectedItem injItem in this._insertedItems)
			{
				if (injItem.usi == usi && injItem.isSummary == itemToCheck.IsSummaryItem)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Adds a detail deliverable row directly under its summary row. It also normalises the
		/// owner fields on the source deliverable object itself.
		/// </summary>
		private void AddDeliverableToProject(InjectionItem item, DeliverableTaskData deliverable, ProjectTaskData welvatorData, Tasks taskList)
		{
			int indentLevel = 0;
			int lineNumber = 0;

			string deliverableUsi = deliverable.SystemName;
			lineNumber = GetItemLineNumber(item, deliverableUsi, false, welvatorData, taskList);
			// A line number of 0 means the parent summary could not be found. The item is then
			// skipped without being logged, so a later pass can still insert it.
			if (lineNumber == 0)
				return;
			indentLevel = GetItemIndent(deliverableUsi, false, welvatorData, taskList);

			Task addedTask = taskList.Add(deliverable.Name, lineNumber);

			if (deliverable.Deadline != null)
				addedTask.SetField(PjField.pjTaskDeadline, deliverable.Deadline.Value.ToShortDateString());

			if (deliverable.StartDate != null)
				addedTask.SetField(_currentSession.StartField, deliverable.StartDate.Value.ToShortDateString());

			if (deliverable.FinishDate != null)
				addedTask.SetField(_currentSession.FinishField, deliverable.FinishDate.Value.ToShortDateString());

			CustomFieldHelper.SetTaskUsi(CurrentSession, addedTask, deliverable.SystemName);
			// Line breaks become spaces so the notes fit in a single-line custom field. The
			// cleaned text is also written back to the deliverable.
			deliverable.StatusNotes = deliverable.StatusNotes.Replace("\r\n", " ");
			CustomFieldHelper.SetTaskStatusNotes(CurrentSession, addedTask, deliverable.StatusNotes);

			// For a recognised team member, the cleaned user name becomes the owner. It also
			// becomes the resource, but only if the task has no resource yet.
			if (RefreshHelper.IsValidTeamMember(deliverable.UserID, TeamMembers))
			{
				var userName = RefreshHelper.RemoveSpecialCharacters(deliverable.UserName);
				CustomFieldHelper.SetTaskOwner(CurrentSession, addedTask, userName);

				if (string.IsNullOrEmpty(addedTask.ResourceNames))
					addedTask.SetField(PjField.pjTaskResourceNames, userName);
			}
			else if (!string.IsNullOrEmpty(deliverable.UserName))
			{
				// When a name is given but the user is not on the team, the assignment is dropped
				// and UserID is set to -1, which sets this case apart from "no owner" (0).
				deliverable.UserID = -1;
				deliverable.UserName = string.Empty;
				CustomFieldHelper.SetTaskOwner(CurrentSession, addedTask, string.Empty);
			}
			else
			{
				// With no user name at all, the owner is shown as "[NONE]" and UserID is set to 0.
				deliverable.UserID = 0;
				deliverable.UserName = "[NONE]";
				CustomFieldHelper.SetTaskOwner(CurrentSession, addedTask, "[NONE]");
			}

			RefreshHelper.SetTaskStatus(CurrentSession, addedTask, deliverable.StatusName);
			// Completion is detected by comparing against the session's localised "Completed"
			// status name. A match forces 100% complete.
			if (deliverable.StatusName == CurrentSession.EntityNames.Values["Completed"])
				addedTask.SetField(PjField.pjTaskPercentComplete, "100");

			CustomFieldHelper.SetTaskMiscData(CurrentSession, addedTask, CustomFieldHelper.BuildDeliverableMiscData(deliverable));
			addedTask.SetField(PjField.pjTaskOutlineLevel, indentLevel.ToString());
			this._insertedItems.Add(new InjectedItem(deliverable.SystemName, lineNumber, indentLevel, false));
		}

		/// <summary>
		/// Adds the summary row that groups a deliverable's detail rows. It goes directly under the
		/// stage whose PhaseID matches the deliverable's ParentID.
		/// </summary>
		private void AddDeliverableSummaryToProject(InjectionItem itemToInject, DeliverableTaskData deliverable, ProjectTaskData welvatorData, Tasks taskList)
		{
			int indentLevel = 0;
			int lineNumber = 0;		
	
			lineNumber = GetItemLineNumber(itemToInject, deliverable.SystemName, true, welvatorData, taskList);
			indentLevel = GetItemIndent(deliverable.SystemName, true, welvatorData, taskList);

			// Nothing is added or logged when no place was found, so the detail deliverable will
			// also find no parent.
			if(lineNumber != 0)
			{
				Task addedTask = taskList.Add(deliverable.Name, lineNumber);				
				// The "Summary" prefix keeps this row's USI distinct from the detail row, which
				// carries the plain SystemName. GetItemLineNumber looks up the prefixed value to
				// place the detail row.
				CustomFieldHelper.SetTaskUsi(CurrentSession, addedTask, "Summary" + deliverable.SystemName);				
				CustomFieldHelper.SetTaskMiscData(CurrentSession, addedTask, CustomFieldHelper.BuildDeliverableSummaryMiscData());
				addedTask.SetField(PjField.pjTaskOutlineLevel, indentLevel.ToString());

				this._insertedItems.Add(new InjectedItem(deliverable.SystemName, lineNumber, indentLevel, true));
			}
		}

		/// <summary>
		/// Returns the row just below the parent task, or 0 if no parent was found. Example: with a
		/// stage at ID 5, a summary goes in at 6, its detail deliverable at 7, and an activity
		/// under that at 8. Each child is inserted directly under its parent, so siblings end up in
		/// reverse of queue order.
		/// </summary>
		private int GetItemLineNumber(InjectionItem item, String usi, Boolean isSummary, ProjectTaskData welvatorData, Tasks taskList)
		{
			int lineNumber = 0;

			switch (item.ItemType)
			{
				case WelvatorEntityType.Deliverable:
					var deliv = (DeliverableTaskData)item.DataItem;
					if (isSummary)
					{
						// If more than one stage matches the ParentID, the last match wins.
						if (RefreshHelper.ParentTaskExistsInProjectPlan("Summary" + deliv.SystemName, welvatorData, taskList, CurrentSession))
						{
							foreach (var stgUsi in welvatorData.Stages.Keys)
							{
								var currentStg = welvatorData.Stages[stgUsi];
								if (currentStg.PhaseID == deliv.ParentID)
								{
									var parent = RefreshHelper.RetrieveTaskFromProject(currentStg.SystemName, taskList, CurrentSession);
									lineNumber = parent.ID + 1;
								}
							}
						}
					}
					else
					{
						if (RefreshHelper.ParentTaskExistsInProjectPlan(deliv.SystemName, welvatorData, taskList, CurrentSession))
						{
							// A detail deliverable is placed under its own summary row, which is
							// found by the prefixed USI.
							var parent = RefreshHelper.RetrieveTaskFromProject("Summary" + deliv.SystemName, taskList, CurrentSession);
							lineNumber = parent.ID + 1;
						}
					}
					break;
				case WelvatorEntityType.Activity:
					var act = (ActivityTaskData)item.DataItem;
					if (RefreshHelper.ParentTaskExistsInProjectPlan(act.SystemName, welvatorData, taskList, CurrentSession))
					{
						foreach (var delivUsi in welvatorData.Deliverables.Keys)
						{
							var currentDeliv = welvatorData.Deliverables[delivUsi];
							// An activity's ParentID is matched against deliverable IDs, so it
							// lands directly under its detail deliverable row.
							if (currentDeliv.ID == act.ParentID)
							{
								var parent = RefreshHelper.RetrieveTaskFromProject(currentDeliv.SystemName, taskList, CurrentSession);
								lineNumber = parent.ID + 1;
							}
						}
					}
					break;
				default:
					break;
			}

			return lineNumber;
		}

		/// <summary>
		/// Works like AddDeliverableToProject, but the parent is the activity's deliverable. Owner
		/// and status rules are the same, and they also change the activity object.
		/// </summary>
		private void AddActivityToProject(InjectionItem item, ActivityTaskData activity, ProjectTaskData welvatorData, Tasks taskList)
		{
			int indentLevel = 0;
			int lineNumber = 0;

			string activityUsi = activity.SystemName;

			lineNumber = GetItemLineNumber(item, activityUsi, false, welvatorData, taskList);
			// Skipped and not logged when no parent deliverable row exists.
			if (lineNumber == 0)
				return;
			indentLevel = GetItemIndent(activity.SystemName, false, welvatorData, taskList);

			Task addedTask = taskList.Add(activity.Name, lineNumber);

			if (activity.Deadline != null)
				addedTask.SetField(PjField.pjTaskDeadline, activity.Deadline.Value.ToShortDateString());

			if (activity.StartDate != null)
				addedTask.SetField(_currentSession.StartField, activity.StartDate.Value.ToShortDateString());

			if (activity.FinishDate != null)
				addedTask.SetField(_currentSession.FinishField, activity.FinishDate.Value.ToShortDateString());

			CustomFieldHelper.SetTaskUsi(CurrentSession, addedTask, activity.SystemName);

			if (RefreshHelper.IsValidTeamMember(activity.UserID, TeamMembers))
			{
				var userName = RefreshHelper.RemoveSpecialCharacters(activity.UserName);
				CustomFieldHelper.SetTaskOwner(CurrentSession, addedTask, userName);

				if (string.IsNullOrEmpty(addedTask.ResourceNames))
					addedTask.SetField(PjField.pjTaskResourceNames, userName);
			}
			else if (!string.IsNullOrEmpty(activity.UserName))
			{
				activity.UserID = -1;
				activity.UserName = string.Empty;
				CustomFieldHelper.SetTaskOwner(CurrentSession, addedTask, String.Empty);
			}
			else
			{
				activity.UserID = 0;
				activity.UserName = "[NONE]";
				CustomFieldHelper.SetTaskOwner(CurrentSession, addedTask, "[NONE]");
			}

			RefreshHelper.SetTaskStatus(CurrentSession, addedTask, activity.StatusName);
			if (activity.StatusName == CurrentSession.EntityNames.Values["Completed"])
				addedTask.SetField(PjField.pjTaskPercentComplete, "100");

			// Notes are cleaned and written after the status here, whereas the deliverable path
			// writes them before.
			activity.StatusNotes = activity.StatusNotes.Replace("\r\n", " ");
			CustomFieldHelper.SetTaskStatusNotes(CurrentSession, addedTask, activity.StatusNotes);
			CustomFieldHelper.SetTaskMiscData(CurrentSession, addedTask, CustomFieldHelper.BuildActivityMiscData(activity));
			addedTask.SetField(PjField.pjTaskOutlineLevel, indentLevel.ToString());

			this._insertedItems.Add(new InjectedItem(activity.SystemName, lineNumber, indentLevel, false));
		}

		/// <summary>
		/// Summary rows are looked up with the "Summary" prefix. A deliverable sits one level below
		/// its parent. Example: parent at level 2 gives level 3. Activities and all other types
		/// take the parent's level. Every type gets 0 when no parent task is found.
		/// </summary>
		private int GetItemIndent(string usi, bool isSummary, ProjectTaskData welvatorData, Tasks taskList)
		{
			if (isSummary)
				usi = "Summary" + usi;

			var type = RefreshHelper.GetEntityType(usi, welvatorData, CurrentSession);
			var parent = RefreshHelper.RetrieveParentTaskByUsi(usi, welvatorData, taskList, CurrentSession);
			
			if (type == WelvatorEntityType.Deliverable)
			{
				if (parent != null)
					return parent.OutlineLevel + 1;
				else
					return 0;
			}
			else if (RefreshHelper.GetEntityType(usi, welvatorData, CurrentSession) == WelvatorEntityType.Activity)
				return parent != null ? parent.OutlineLevel : 0;
			else
			{
				if (parent != null)
					return parent.OutlineLevel;

				return 0;
			}
				
		}

		/// <summary>
		/// Used here for gates. It finds the row after the last child of the stage that shares the
		/// gate's PhaseID, and returns 0 if no such stage task or child exists.
		/// </summary>
		private int GetItemPosition(InjectionItem item, ProjectTaskData welvatorData, Tasks taskList)
		{
			int posToAdd = 0;

			switch (item.ItemType)
			{
				case WelvatorEntityType.NA:
					break;
				case WelvatorEntityType.Gate:
					var gItem = (GateTaskData)item.DataItem;
					var phaseId = gItem.PhaseID;

					// Both branches do the same stage search. The gate-first branch first sends
					// the designated first gate straight to row 1.
					if (!RefreshHelper.IsGateFirstProject(welvatorData))
					{
						foreach (string stageUsi in welvatorData.Stages.Keys)
						{
							var currentStage = welvatorData.Stages[stageUsi];
							if (currentStage.PhaseID == phaseId)
							{
								if (RefreshHelper.TaskExistsInProjectPlan(currentStage.SystemName, taskList, CurrentSession))
								{
									var stgItem = RefreshHelper.RetrieveTaskFromProject(currentStage.SystemName, taskList, CurrentSession);
									var lastTask = RefreshHelper.GetLastChildTask(stgItem);
									// A stage task with no children leaves the position at 0.
									if (lastTask != null)
										posToAdd = lastTask.ID + 1;
								}
							}
						}

					}
					else
					{
						var gateUsi = RefreshHelper.GetGateFirstGateUsi(welvatorData);
						if (gItem.SystemName == gateUsi)
							posToAdd = 1;
						else
						{
							foreach (string stageUsi in welvatorData.Stages.Keys)
							{
								var currentStage = welvatorData.Stages[stageUsi];
								if (currentStage.PhaseID == phaseId)
								{
									if (RefreshHelper.TaskExistsInProjectPlan(currentStage.SystemName, taskList, CurrentSession))
									{
										var stgItem = RefreshHelper.RetrieveTaskFromProject(currentStage.SystemName, taskList, CurrentSession);
										var lastTask = RefreshHelper.GetLastChildTask(stgItem);
										if (lastTask != null)
											posToAdd = lastTask.ID + 1;
									}
								}
							}
						}
					}
					break;
				case WelvatorEntityType.Stage:
					break;
				// Deliverable and activity positions mirror GetItemLineNumber: the summary goes
				// under its stage, and the activity goes under its deliverable.
				case WelvatorEntityType.Deliverable:
					var dItem = (DeliverableTaskData)item.DataItem;
					if (item.IsSummaryItem)
					{
						if (RefreshHelper.ParentTaskExistsInProjectPlan(dItem.SystemName, welvatorData, taskList, CurrentSession))
						{
							foreach (var stgUsi in welvatorData.Stages.Keys)
							{
								var currentStage = welvatorData.Stages[stgUsi];
								if (currentStage.PhaseID == dItem.ParentID)
								{
									var parent = RefreshHelper.RetrieveTaskFromProject(currentStage.SystemName, taskList, CurrentSession);
									posToAdd = parent.ID + 1;
								}
							}
						}
					}
					else
					{
						// A detail deliverable's position is taken from the task that carries its
						// own SystemName, with no check that such a task exists.
						var parentTask = RefreshHelper.RetrieveTaskFromProject(dItem.SystemName, taskList, CurrentSession);

						posToAdd = parentTask.ID + 1;
					}
							
					break;
				case WelvatorEntityType.Activity:
					var aItem = (ActivityTaskData)item.DataItem;
					if (RefreshHelper.ParentTaskExistsInProjectPlan(aItem.SystemName, welvatorData, taskList, CurrentSession))
					{
						foreach (var delivUsi in welvatorData.Deliverables.Keys)
						{
							var currentDeliv = welvatorData.Deliverables[delivUsi];
							if (currentDeliv.ID == aItem.ParentID)
							{
								var parent = RefreshHelper.RetrieveTaskFromProject(currentDeliv.SystemName, taskList, CurrentSession);
								posToAdd = parent.ID + 1;
							}
						}
					}
					break;
			}

			return posToAdd;
		}		

		/// <summary>
		/// Record of one inserted task. AlreadyInsertedItem compares only usi and isSummary.
		/// lineNumber and indentLevel hold the values used at insert time.
		/// </summary>
		private sealed class InjectedItem
		{
			public string usi;
			public int lineNumber;
			public int indentLevel;
			public bool isSummary;

			public InjectedItem(string inUsi, int line, int indent, bool summary)
			{
				this.usi = inUsi;
				this.lineNumber = line;
				this.indentLevel = indent;
				this.isSummary = summary;
			}

		}
	}
}
