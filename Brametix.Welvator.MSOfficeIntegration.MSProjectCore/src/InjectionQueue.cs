/*
 * Turns a queue of Welvator gates, deliverables (with their summary rows) and activities into new
 * tasks in an MS Project task list. Each task goes directly below the plan row it belongs under,
 * and the code sets its dates, owner, status, custom fields and outline level. Process walks the
 * queue in order and records each insert in _insertedItems by USI and summary flag, so a repeated
 * item is skipped. Line numbers come from the IDs of rows already in the plan, such as a
 * deliverable's summary row or an activity's deliverable, so a parent has to be inserted before
 * its children. For gate-first projects the first gate is inserted before the loop runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using MSProject = Microsoft.Office.Interop.MSProject;
using Brametix.Elvabex.Contracts;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Contains a list of items that will be injected into MS Project when committing a work portfolio
    /// </summary>
    internal sealed class InjectionQueue
    {
        #region Private Variables
        /// <summary>
        /// Items in the order Process injects them; the order matters because later items look up
        /// rows added by earlier ones.
        /// </summary>
        private List<InjectionItem> _taskQueue;
        /// <summary>
        /// Record of every task this queue has added, used by AlreadyInsertedItem to skip repeats
        /// within one Process run.
        /// </summary>
        private List<InjectedItem> _insertedItems;
        private MSProjectSession _currentSession;
        /// <summary>
        /// Team members keyed by user ID; an item's owner is written only if
        /// RefreshHelper.IsValidTeamMember finds its UserID here.
        /// </summary>
        private Dictionary<int, UserData> _teamMembers;
        #endregion // Private Variables

        /// <summary>
        /// List of Injection Items to Inject to an MS Project task list
        /// </summary>
        internal List<InjectionItem> TaskQueue
        {
            get { return _taskQueue; }
            set { _taskQueue = value; }
        }

        /// <summary>
        /// The current MS Project session
        /// </summary>
        internal MSProjectSession CurrentSession
        {
            get { return _currentSession; }
            set { _currentSession = value; }
        }

        /// <summary>
        /// List of team members from Welvator Portfolio Team
        /// </summary>
        internal Dictionary<int, UserData> TeamMembers
        {
            get { return _teamMembers; }
            set { _teamMembers = value; }
        }



        #region Constructors
        /// <summary>
        /// Queue containing item data that should be injected into MS Project
        /// </summary>
        internal InjectionQueue(MSProjectSession session, Dictionary<int, UserData> teamList)
        {
            // Binds the session to the project active at construction time; the gate-first path in
            // Process later inserts into CurrentSession.CurrentProject.Tasks.
            session.CurrentProject = Globals.Application.ActiveProject;
            _taskQueue = new List<InjectionItem>();
            _insertedItems = new List<InjectedItem>();
            _currentSession = session;
            _teamMembers = teamList;
        }
        #endregion // Constructors
        
        #region Internal Methods
        /// <summary>
        /// Process the injection queue, adding Tasks and Milestones into Microsoft Project
        /// </summary>
        /// <param name="welvatorData">Welvator Model data for a single project</param>
        /// <param name="taskList">Microsoft Project Tasks List</param>
        internal void Process(ProjectTaskData welvatorData, MSProject.Tasks taskList)
        {
            try
            {
                // In a gate-first project whose queue starts with a gate, that gate is placed
                // before anything else if it is the project's first gate. When the loop below
                // reaches it, AlreadyInsertedItem finds its USI and skips it.
                if (RefreshHelper.IsGateFirstProject(welvatorData) && TaskQueue.Count > 0 && TaskQueue[0].ItemType == WelvatorEntityType.Gate)
                {
                    GateTaskData firstGate = (GateTaskData)TaskQueue[0].DataItem;
                    string firstGateUsi = RefreshHelper.GetGateFirstGateUsi(welvatorData);
                    if (firstGateUsi == firstGate.SystemName)
                    {
                        // Passing true fixes the outline level at 1 instead of deriving it from a
                        // parent task.
                        AddGateToProject(TaskQueue[0], firstGate, welvatorData, CurrentSession.CurrentProject.Tasks, true);
                    }
                }

                // Each item is dispatched by type and summary flag. A deliverable's summary item
                // and its plain item are separate queue entries and become two rows.
                foreach (InjectionItem injectItem in TaskQueue)
                {
                    // Only Add item if it is not the same as an Item that was already inserted 
                    if (!AlreadyInsertedItem(injectItem.ItemType, injectItem))
                    {
                        if (injectItem.ItemType == WelvatorEntityType.Deliverable && injectItem.IsSummaryItem)
                        {
                            DeliverableTaskData del = (DeliverableTaskData)injectItem.DataItem;
                            AddDeliverableSummaryToProject(injectItem, del, welvatorData, taskList);
                        }

                        if (injectItem.ItemType == WelvatorEntityType.Deliverable && !injectItem.IsSummaryItem)
                        {
                            DeliverableTaskData del = (DeliverableTaskData)injectItem.DataItem;
                            AddDeliverableToProject(injectItem, del, welvatorData, taskList);
                        }

                        if (injectItem.ItemType == WelvatorEntityType.Activity)
                        {
                            ActivityTaskData activity = (ActivityTaskData)injectItem.DataItem;
                            AddActivityToProject(injectItem, activity, welvatorData, taskList);
                        }

                        if (injectItem.ItemType == WelvatorEntityType.Gate)
                        {
                            GateTaskData gate = (GateTaskData)injectItem.DataItem;
                            AddGateToProject(injectItem, gate, welvatorData, taskList, false);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        #region Add To Project
        /// <summary>
        /// Adds a Gate in the appropriate position within the MS Project schedule
        /// </summary>
        private void AddGateToProject(InjectionItem item, GateTaskData gate, ProjectTaskData welvatorData, MSProject.Tasks taskList, bool isGateFirstGate)
        {
            int itemPosition = 0;
            int itemIndent = 0;
            // For gates the position comes from GetItemPosition, not GetItemLineNumber, which
            // returns 0 for gates.
            itemPosition = GetItemPosition(item, welvatorData, taskList);
            GateTaskData usiGate = (GateTaskData)item.DataItem;
            // The parent found by USI also serves as the gate's predecessor; with no parent,
            // predecessorId stays 0 and no link is written.
            MSProject.Task parentTask = RefreshHelper.RetrieveParentTaskByUsi(usiGate.SystemName, welvatorData, taskList, CurrentSession);
            int predecessorId = 0;
            if (parentTask != null)
            {
                predecessorId = parentTask.ID;
            }
            // GateFirst Gates are always the first task in the Stage, so we can assume a default value of 1
            if (isGateFirstGate)
            {
                itemIndent = 1;
            }
            else
            {
                itemIndent = GetItemIndent(usiGate.SystemName, false, welvatorData, taskList);
            }

            // Tasks.Add puts the new task at itemPosition, so the positions computed above place
            // it directly below the chosen row.
            MSProject.Task insertedTask = taskList.Add(gate.Name, itemPosition);

            // Dates are written as short date strings, and only when present. Start and finish go
            // to the fields the session names, not fixed ones.
            if (gate.Deadline != null)
            {
                insertedTask.SetField(MSProject.PjField.pjTaskDeadline, gate.Deadline.Value.ToShortDateString());
            }
            if (gate.StartDate != null)
            {
                insertedTask.SetField(_currentSession.StartField, gate.StartDate.Value.ToShortDateString());
            }
            if (gate.FinishDate != null)
            {
                insertedTask.SetField(_currentSession.FinishField, gate.FinishDate.Value.ToShortDateString());
            }

            CustomFieldHelper.SetTaskUsi(CurrentSession, insertedTask, gate.SystemName);
            // Gates carry no resources, status, notes or owner, so these fields are written blank.
            insertedTask.SetField(MSProject.PjField.pjTaskResourceNames, string.Empty);
            CustomFieldHelper.SetTaskStatus(CurrentSession, insertedTask, string.Empty);
            CustomFieldHelper.SetTaskStatusNotes(CurrentSession, insertedTask, string.Empty);
            CustomFieldHelper.SetTaskOwner(CurrentSession, insertedTask, string.Empty);
            // "1" marks the task as a milestone, as a gate is shown.
            insertedTask.SetField(MSProject.PjField.pjTaskMilestone, "1");
            // The outline level is set after Add, so the task is first created at the insertion
            // point and then indented.
            insertedTask.SetField(MSProject.PjField.pjTaskOutlineLevel, itemIndent.ToString());
            CustomFieldHelper.SetTaskMiscData(CurrentSession, insertedTask, CustomFieldHelper.BuildGateMiscData());
            // Example: a parent row with ID 12 gives a predecessor of "12".
            if (predecessorId > 0)
            {
                insertedTask.SetField(MSProject.PjField.pjTaskPredecessors, predecessorId.ToString());
            }

            // Gates are recorded as non-summary items, which is what makes the loop in Process
            // skip a first gate already inserted.
            _insertedItems.Add(new InjectedItem(gate.SystemName, itemPosition, itemIndent, false));
        }

        /// <summary>
        /// Reports whether an item with the same USI and the same summary flag was already
        /// injected. A deliverable and its summary share a USI but differ in the flag, so both are
        /// allowed.
        /// </summary>
        private bool AlreadyInsertedItem(WelvatorEntityType type, InjectionItem itemToCheck)
        {
            string itemUsi = "";
            switch (type)
            {
                case WelvatorEntityType.Deliverable:
                    itemUsi = ((DeliverableTaskData)itemToCheck.DataItem).SystemName;
                    break;
                case WelvatorEntityType.Activity:
                    itemUsi = ((ActivityTaskData)itemToCheck.DataItem).SystemName;
                    break;
                case WelvatorEntityType.Gate:
                    itemUsi = ((GateTaskData)itemToCheck.DataItem).SystemName;
                    break;
            }

            // This is a linear search over all inserted items, so each check costs time in
            // proportion to how many have been added so far.
            foreach (InjectedItem item in _insertedItems)
            {
                if (item.usi == itemUsi && item.isSummary == itemToCheck.IsSummaryItem)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a Deliverable in the appropriate position within the MS Project schedule
        /// </summary>
        private void AddDeliverableToProject(InjectionItem item, DeliverableTaskData deliverable, ProjectTaskData welvatorData, MSProject.Tasks taskList)
        {
            int itemIndent = 0;
            int itemPosition = 0;
            string deliverableUsi = deliverable.SystemName;

            // The line number is 0 when the deliverable's parent is not in the plan; nothing is
            // added then.
            itemPosition = GetItemLineNumber(item, deliverableUsi, false, welvatorData, taskList);
            if (itemPosition == 0)
            {
                return;
            }
            // The indent comes from the parent's outline level; see GetItemIndent.
            itemIndent = GetItemIndent(deliverableUsi, false, welvatorData, taskList);

            MSProject.Task insertedTask = taskList.Add(deliverable.Name, itemPosition);

            if (deliverable.Deadline != null)
            {
                insertedTask.SetField(MSProject.PjField.pjTaskDeadline, deliverable.Deadline.Value.ToShortDateString());
            }
            if (deliverable.StartDate != null)
            {
                insertedTask.SetField(_currentSession.StartField, deliverable.StartDate.Value.ToShortDateString());
            }
            if (deliverable.FinishDate != null)
            {
                insertedTask.SetField(_currentSession.FinishField, deliverable.FinishDate.Value.ToShortDateString());
            }
            
            CustomFieldHelper.SetTaskUsi(CurrentSession, insertedTask, deliverable.SystemName);
            // Line breaks in the notes become spaces so the note is written to the task field as
            // one line. The data object itself is also changed.
            deliverable.StatusNotes = deliverable.StatusNotes.Replace("\r\n", " ");
            CustomFieldHelper.SetTaskStatusNotes(CurrentSession, insertedTask, deliverable.StatusNotes);

            string deliverableOwner;
            // There are three owner cases. A user on the team has the cleaned name written as
            // owner. A named user who is not on the team has the name cleared. An item with no
            // user gets "[NONE]". The first case writes the owner to the task only; the other two
            // also rewrite UserID and UserName on the data object.
            if (RefreshHelper.IsValidTeamMember(deliverable.UserID, TeamMembers))
            {
                deliverableOwner = RefreshHelper.RemoveSpecialCharacters(deliverable.UserName);
                CustomFieldHelper.SetTaskOwner(CurrentSession, insertedTask, deliverableOwner);
                // The resource names are filled from the owner only when the new task has none, so
                // existing resource names are not overwritten.
                if (string.IsNullOrEmpty(insertedTask.ResourceNames))
                {
                    insertedTask.SetField(MSProject.PjField.pjTaskResourceNames, deliverableOwner);
                }
            }
            else if (!string.IsNullOrEmpty(deliverable.UserName))
            {
                // UserID -1 with an empty name marks an owner that is not on the team; the owner
                // field is cleared.
                deliverable.UserID = -1;
                deliverable.UserName = string.Empty;
                CustomFieldHelper.SetTaskOwner(CurrentSession, insertedTask, string.Empty);
            }
            else
            {
                // UserID 0 with "[NONE]" marks an item that had no user at all.
                deliverable.UserID = 0;
                deliverable.UserName = "[NONE]";
                CustomFieldHelper.SetTaskOwner(CurrentSession, insertedTask, "[NONE]");
            }

            // Deliverables pass their own status code; activities pass 0.
            RefreshHelper.SetTaskStatus(CurrentSession, insertedTask, deliverable.StatusName, deliverable.StatusCode);

            // A status name equal to the session's "Completed" entity name also marks the task
            // 100% complete.
            if (deliverable.StatusName == CurrentSession.EntityNames.Values["Completed"])
            {
                insertedTask.SetField(MSProject.PjField.pjTaskPercentComplete, "100");
            }
            // The misc data is built from the deliverable after the owner fields above may have
            // been rewritten.
            CustomFieldHelper.SetTaskMiscData(CurrentSession, insertedTask, CustomFieldHelper.BuildDeliverableMiscData(deliverable));
            insertedTask.SetField(MSProject.PjField.pjTaskOutlineLevel, itemIndent.ToString());

            // The record stores the plain USI with the summary flag false, which keeps it apart
            // from the same deliverable's summary record.
            _insertedItems.Add(new InjectedItem(deliverable.SystemName, itemPosition, itemIndent, false));
        }

        /// <summary>
        /// Adds a Deliverable Summary in the appropriate position position within the MS Project schedule
        /// </summary>
        private void AddDeliverableSummaryToProject(InjectionItem itemToInject, DeliverableTaskData deliverable, ProjectTaskData welvatorData, MSProject.Tasks taskList)
        {
            int itemIndent = 0;
            int itemPosition = 0;

            // The indent is computed even when the position turns out to be 0; nothing is inserted
            // in that case.
            itemPosition = GetItemLineNumber(itemToInject, deliverable.SystemName, true, welvatorData, taskList);
            itemIndent = GetItemIndent(deliverable.SystemName, true, welvatorData, taskList);

            if (itemPosition != 0)
            {
                MSProject.Task insertedTask = taskList.Add(deliverable.Name, itemPosition);
                // The summary row's USI is the deliverable's USI with a "Summary" prefix.
                // GetItemLineNumber finds this row by that name when placing the deliverable.
                CustomFieldHelper.SetTaskUsi(CurrentSession, insertedTask, "Summary" + deliverable.SystemName);
                CustomFieldHelper.SetTaskMiscData(CurrentSession, insertedTask, CustomFieldHelper.BuildDeliverableSummaryMiscData());
                insertedTask.SetField(MSProject.PjField.pjTaskOutlineLevel, itemIndent.ToString());

                // The record uses the unprefixed USI with isSummary true, which matches how
                // AlreadyInsertedItem compares.
                _insertedItems.Add(new InjectedItem(deliverable.SystemName, itemPosition, itemIndent, true));
            }
        }
        
        /// <summary>
        /// Return the line that an injection item must be inserted after (to preserve show to do order)
        /// </summary>
        private int GetItemLineNumber(InjectionItem item, string usi, bool isSummary, ProjectTaskData welvatorData, MSProject.Tasks taskList)
        {
            // Returns the position just below the row the item belongs under, or 0 when that row's
            // parent is not in the plan. A summary goes below its stage row, a deliverable below
            // its own summary row, and an activity below its parent deliverable. Example: a
            // summary row with ID 7 puts the deliverable at 8.
            int lineNumber = 0;
            switch (item.ItemType)
            {
                case WelvatorEntityType.Deliverable:
                    DeliverableTaskData deliverable;
                    if (isSummary)
                    {
                        deliverable = (DeliverableTaskData)item.DataItem;
                        // The stage is matched by comparing the stage's PhaseID with the
                        // deliverable's ParentID.
                        if (RefreshHelper.ParentTaskExistsInProjectPlan("Summary" + deliverable.SystemName, welvatorData, taskList, CurrentSession))
                        {
                            foreach (string key in welvatorData.Stages.Keys)
                            {
                                StageTaskData stage = welvatorData.Stages[key];
                                // The loop does not stop at a match, so when several stages share
                                // the PhaseID the last one in key order sets the line.
                                if (stage.PhaseID == deliverable.ParentID)
                                {
                                    MSProject.Task task = RefreshHelper.RetrieveTaskFromProject(stage.SystemName, taskList, CurrentSession);
                                    lineNumber = task.ID + 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        deliverable = (DeliverableTaskData)item.DataItem;
                        if (RefreshHelper.ParentTaskExistsInProjectPlan(deliverable.SystemName, welvatorData, taskList, CurrentSession))
                        {
                            // This depends on the summary row ("Summary" + USI) already being in
                            // the plan, which happens when it is processed earlier in the queue.
                            MSProject.Task task = RefreshHelper.RetrieveTaskFromProject("Summary" + deliverable.SystemName, taskList, CurrentSession);
                            lineNumber = task.ID + 1;
                        }
                    }
                    break;

                case WelvatorEntityType.Activity:
                    ActivityTaskData activity = (ActivityTaskData)item.DataItem;
                    if (RefreshHelper.ParentTaskExistsInProjectPlan(activity.SystemName, welvatorData, taskList, CurrentSession))
                    {
                        // The parent deliverable is matched by its ID against the activity's
                        // ParentID. As with stages, the last match wins.
                        foreach (string key in welvatorData.Deliverables.Keys)
                        {
                            DeliverableTaskData parentDeliverable = welvatorData.Deliverables[key];
                            if (parentDeliverable.ID == activity.ParentID)
                            {
                                MSProject.Task task = RefreshHelper.RetrieveTaskFromProject(parentDeliverable.SystemName, taskList, CurrentSession);
                                lineNumber = task.ID + 1;
                            }
                        }
                    }
                    break;

                // Gates get no line here; they are positioned by GetItemPosition.
                case WelvatorEntityType.Gate:

                    break;
            }
            return lineNumber;
        }

        /// <summary>
        /// Adds a Activity in the appropriate position within the WBS
        /// </summary>
        private void AddActivityToProject(InjectionItem item, ActivityTaskData activity, ProjectTaskData welvatorData, MSProject.Tasks taskList)
        {
            int itemIndent = 0;
            int itemPosition = 0;

            string activityUsi = activity.SystemName;

            // A position of 0 means the parent deliverable is not in the plan, and the activity is
            // skipped.
            itemPosition = GetItemLineNumber(item, activityUsi, false, welvatorData, taskList);
            if (itemPosition == 0)
            {
                return;
            }
            itemIndent = GetItemIndent(activity.SystemName, false, welvatorData, taskList);

            // Activities follow the same insert, dates, owner, status and outline-level sequence
            // as deliverables.
            MSProject.Task insertedTask = taskList.Add(activity.Name, itemPosition);

            if (activity.Deadline != null)
            {
                insertedTask.SetField(MSProject.PjField.pjTaskDeadline, activity.Deadline.Value.ToShortDateString());
            }
            if (activity.StartDate != null)
            {
                insertedTask.SetField(_currentSession.StartField, activity.StartDate.Value.ToShortDateString());
            }
            if (activity.FinishDate != null)
            {
                insertedTask.SetField(_currentSession.FinishField, activity.FinishDate.Value.ToShortDateString());
            }
            
            CustomFieldHelper.SetTaskUsi(CurrentSession, insertedTask, activity.SystemName);

            string activityOwner;
            // The owner rules are the same three cases as for deliverables, and they also rewrite
            // UserID and UserName on the activity data.
            if (RefreshHelper.IsValidTeamMember(activity.UserID, TeamMembers))
            {
                activityOwner = RefreshHelper.RemoveSpecialCharacters(activity.UserName);
                CustomFieldHelper.SetTaskOwner(CurrentSession, insertedTask, activityOwner);
                if (string.IsNullOrEmpty(insertedTask.ResourceNames))
                {
                    insertedTask.SetField(MSProject.PjField.pjTaskResourceNames, activityOwner);
                }
            }
            else if (!string.IsNullOrEmpty(activity.UserName))
            {
                activity.UserID = -1;
                activity.UserName = string.Empty;
                CustomFieldHelper.SetTaskOwner(CurrentSession, insertedTask, string.Empty);
            }
            else
            {
                activity.UserID = 0;
                activity.UserName = "[NONE]";
                CustomFieldHelper.SetTaskOwner(CurrentSession, insertedTask, "[NONE]");
            }

            // Activities pass a status code of 0; only the status name is taken from the data.
            RefreshHelper.SetTaskStatus(CurrentSession, insertedTask, activity.StatusName, 0);

            if (activity.StatusName == CurrentSession.EntityNames.Values["Completed"])
            {
                insertedTask.SetField(MSProject.PjField.pjTaskPercentComplete, "100");
            }

            // Notes are flattened here after the status is set. Deliverables do this before the
            // owner is set, but the result is the same.
            activity.StatusNotes = activity.StatusNotes.Replace("\r\n", " ");
            CustomFieldHelper.SetTaskStatusNotes(CurrentSession, insertedTask, activity.StatusNotes);
            CustomFieldHelper.SetTaskMiscData(CurrentSession, insertedTask, CustomFieldHelper.BuildActivityMiscData(activity));
            insertedTask.SetField(MSProject.PjField.pjTaskOutlineLevel, itemIndent.ToString());

            _insertedItems.Add(new InjectedItem(activity.SystemName, itemPosition, itemIndent, false));
        }
        #endregion // Add To Project

        /// <summary>
        /// Return an indent depth for an injection item
        /// </summary>
        private int GetItemIndent(string usi, bool isSummary, ProjectTaskData welvatorData, MSProject.Tasks taskList)
        {
            // Summary rows are looked up by their prefixed USI, so the entity type and parent are
            // resolved for the summary row, not the deliverable.
            if (isSummary)
            {
                usi = "Summary" + usi;
            }

            WelvatorEntityType type = RefreshHelper.GetEntityType(usi, welvatorData, CurrentSession);
            MSProject.Task parentTask = RefreshHelper.RetrieveParentTaskByUsi(usi, welvatorData, taskList, CurrentSession);

            // Deliverable-type items sit one level below their parent, and other items at the
            // parent's level; both return 0 without a parent. Example: a parent at outline level 2
            // gives a deliverable level 3, while an activity or other item under that parent gets
            // level 2.
            if (type == WelvatorEntityType.Deliverable)
            {
                if (parentTask != null)
                {
                    return parentTask.OutlineLevel + 1;
                }
                else
                {
                    return 0;
                }
            }
            else if (RefreshHelper.GetEntityType(usi, welvatorData, CurrentSession) == WelvatorEntityType.Activity)
            {
                // An activity takes its parent's outline level unchanged.
                return parentTask != null ? parentTask.OutlineLevel : 0;
            }
            else
            {
                // Gates and any other type also take the parent's level.
                if (parentTask != null)
                {
                    return parentTask.OutlineLevel;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns the insertion position for an item, or 0 if nothing suitable is found. For a
        /// gate this is the row after the last child of the stage with the gate's PhaseID, or 1 for
        /// the first gate of a gate-first project.
        /// </summary>
        private int GetItemPosition(InjectionItem item, ProjectTaskData welvatorData, MSProject.Tasks taskList)
        {
            int position = 0;
            switch (item.ItemType)
            {
                case WelvatorEntityType.Gate:
                    GateTaskData gate = (GateTaskData)item.DataItem;
                    int phaseId = gate.PhaseID;
                    // For gates that are not first in a gate-first project, both branches run the
                    // same stage search.
                    if (!RefreshHelper.IsGateFirstProject(welvatorData))
                    {
                        foreach (string key in welvatorData.Stages.Keys)
                        {
                            StageTaskData stage = welvatorData.Stages[key];
                            if (stage.PhaseID == phaseId)
                            {
                                if (RefreshHelper.TaskExistsInProjectPlan(stage.SystemName, taskList, CurrentSession))
                                {
                                    MSProject.Task stageTask = RefreshHelper.RetrieveTaskFromProject(stage.SystemName, taskList, CurrentSession);
                                    // Example: a stage whose last child has ID 20 places its end
                                    // gate at 21. If the stage has no children, the position stays
                                    // 0.
                                    MSProject.Task endOfStageTask = RefreshHelper.GetLastChildTask(stageTask);
                                    if (endOfStageTask != null)
                                    {
                                        position = endOfStageTask.ID + 1; //the round end gate will be the last element in the stage.
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        string firstGateUsi = RefreshHelper.GetGateFirstGateUsi(welvatorData);
                        if (gate.SystemName == firstGateUsi)
                        {
                            // The first gate of a gate-first project goes at the top of the plan,
                            // before every other task.
                            position = 1;
                        }
                        else
                        {
                            foreach (string key in welvatorData.Stages.Keys)
                            {
                                StageTaskData stage = welvatorData.Stages[key];
                                if (stage.PhaseID == phaseId)
                                {
                                    if (RefreshHelper.TaskExistsInProjectPlan(stage.SystemName, taskList, CurrentSession))
                                    {
                                        MSProject.Task stageTask = RefreshHelper.RetrieveTaskFromProject(stage.SystemName, taskList, CurrentSession);
                                        MSProject.Task endOfStageTask = RefreshHelper.GetLastChildTask(stageTask);
                                        if (endOfStageTask != null)
                                        {
                                            position = endOfStageTask.ID + 1; //the round end gate will be the last element in the stage.
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case WelvatorEntityType.Deliverable:
                    DeliverableTaskData deliverable = (DeliverableTaskData)item.DataItem;
                    // A summary deliverable goes directly below its stage row, matched by PhaseID
                    // against ParentID, and only if the parent exists in the plan.
                    if (item.IsSummaryItem)
                    {
                        if (RefreshHelper.ParentTaskExistsInProjectPlan(deliverable.SystemName, welvatorData, taskList, CurrentSession))
                        {
                            foreach (string key in welvatorData.Stages.Keys)
                            {
                                StageTaskData stage = welvatorData.Stages[key];
                                if (stage.PhaseID == deliverable.ParentID)
                                {
                                    MSProject.Task task = RefreshHelper.RetrieveTaskFromProject(stage.SystemName, taskList, CurrentSession);
                                    position = task.ID + 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A plain deliverable goes directly below the row found by its own USI,
                        // with no existence check before task.ID is read.
                        MSProject.Task task = RefreshHelper.RetrieveTaskFromProject(deliverable.SystemName, taskList, CurrentSession);
                        position = task.ID + 1;
                    }
                    break;
                case WelvatorEntityType.Activity:
                    ActivityTaskData activity = (ActivityTaskData)item.DataItem;
                    if (RefreshHelper.ParentTaskExistsInProjectPlan(activity.SystemName, welvatorData, taskList, CurrentSession))
                    {
                        foreach (string key in welvatorData.Deliverables.Keys)
                        {
                            DeliverableTaskData deliv = welvatorData.Deliverables[key];
                            if (deliv.ID == activity.ParentID)
                            {
                                MSProject.Task task = RefreshHelper.RetrieveTaskFromProject(deliv.SystemName, taskList, CurrentSession);
                                position = task.ID + 1;
                            }
                        }
                    }
                    break;
            }
            return position;
        }
        #endregion // Internal Methods

        #region Inner Classes
        /// <summary>
        /// Entry in the inserted-items record: the USI (unprefixed for summaries), the position and
        /// indent used, and whether it was a summary row. AlreadyInsertedItem compares only usi and
        /// isSummary.
        /// </summary>
        private sealed class InjectedItem
        {
            public string usi;
            public int lineNumber;
            public int indentLevel;
            public bool isSummary;

            public InjectedItem(string inUsi, int line, int indent, bool summary)
            {
                usi = inUsi;
                lineNumber = line;
                indentLevel = indent;
                isSummary = summary;
            }
        }
        #endregion // Inner Classes
    }
}
