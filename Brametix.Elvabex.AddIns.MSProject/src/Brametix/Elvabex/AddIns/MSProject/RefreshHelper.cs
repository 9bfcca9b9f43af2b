/*
 * Helpers used when refreshing a Microsoft Project plan against Welvator project data. They
 * classify a task's USI string as stage, gate, deliverable, activity or other task by looking it
 * up in the ProjectTaskData dictionaries, and they find plan tasks by reading each task's USI
 * through CustomFieldHelper. The parent lookups chain these two steps: they map a deliverable to
 * its summary row or stage, or an activity to its deliverable, and then scan the plan's Tasks
 * collection for that parent. Other members strip punctuation from names, walk outline children,
 * probe whether the active cell is being edited and translate status names and codes held in the
 * session.
 */
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Linq;
using Microsoft.Office.Interop.MSProject;
using Brametix.Welvator.Models.Domain.Entities.Assignments;
using Brametix.Welvator.Service.Types;
using Brametix.Elvabex.AddIns.MSProject.Services.GlobalOptions;
using Brametix.Elvabex.AddIns.MSProject.Services.PortalProject;
using Brametix.Elvabex.Contracts;
using AccessLevel = Brametix.Elvabex.Contracts.AccessLevel;

namespace Brametix.Elvabex.AddIns.MSProject
{
    static class RefreshHelper
    {
        internal static WelvatorEntityType GetEntityType(string usi, ProjectTaskData welvatorData, MSProjectSession session)
        {
            // The "SummaryPM" prefix is rewritten to "PM" first, so a summary row resolves to the
            // same entity as its detail row; for example "SummaryPMX" is looked up as "PMX".
            usi = usi.Replace("SummaryPM", "PM");
            WelvatorEntityType foundEntityType;
            // Dictionaries are tried in the order stages, gates, deliverables, activities, so a
            // key present in more than one takes the earlier type. Non-Welvator tasks are looked
            // up by the upper-cased USI, and a USI found nowhere gives NonDeterminable.
            if (welvatorData.Stages.ContainsKey(usi))
                foundEntityType = WelvatorEntityType.Stage;
            else if (welvatorData.Gates.ContainsKey(usi))
                foundEntityType = WelvatorEntityType.Gate;
            else if (welvatorData.Deliverables.ContainsKey(usi))
                foundEntityType = WelvatorEntityType.Deliverable;
            else if (welvatorData.Activities.ContainsKey(usi))
                foundEntityType = WelvatorEntityType.Activity;
            else if (welvatorData.NonWelvatorTasks.ContainsKey(usi.ToUpper()))
                foundEntityType = WelvatorEntityType.NonWelvatorTask;
            else
                foundEntityType = WelvatorEntityType.NonDeterminable;
            return foundEntityType;
        }

        /// <summary>
        /// Scans the session's EntityNames pairs for the one whose Value equals statusString and
        /// passes that Value to CustomFieldHelper. If no pair matches, the loop ends on the last
        /// pair and that pair's Value is passed instead. With no pairs at all, an empty string is
        /// passed.
        /// </summary>
        internal static void SetTaskStatus(MSProjectSession session, Task task, string statusString)
        {
            string statusResourceName = string.Empty;
            string colName = string.Empty;
            foreach (var pair in session.EntityNames.Values)
            {
                statusResourceName = pair.Value;
                colName = pair.Key;
                if (statusResourceName == statusString)
                    break;
            }

            CustomFieldHelper.SetTaskStatus(session, task, statusResourceName);
        }

        /// <summary>
        /// Returns true when the USI contains "SummaryPMDeliverable" or "PMStage", so both summary
        /// deliverable rows and stage rows count. "PMDeliverable7" on its own gives false.
        /// </summary>
        internal static bool IsSummaryTask(string usi)
        {
            bool isInSummaryTask = false;

            if (usi.Contains("SummaryPMDeliverable"))
                isInSummaryTask = true;
            if (usi.Contains("PMStage"))
                isInSummaryTask = true;
            return isInSummaryTask;
        }

        /// <summary>
        /// Removes a fixed set of punctuation one character at a time. Letters, digits, spaces,
        /// periods, underscores, backslashes, "#" and "@" are kept. For example, "Plan/A (v2)"
        /// becomes "PlanA v2".
        /// </summary>
        internal static string RemoveSpecialCharacters(string name)
        {
            name = name.Replace("/", ""); // forward slash
            name = name.Replace("\"", ""); // quotes
            name = name.Replace(";", ""); // semi colon
            name = name.Replace(":", ""); // colon
            name = name.Replace("<", ""); // less than
            name = name.Replace(">", ""); // greater than
            name = name.Replace("|", ""); // pipe
            name = name.Replace("[", ""); // open square bracket
            name = name.Replace("]", ""); // close square bracket
            name = name.Replace(",", ""); // comma
            name = name.Replace("'", ""); // apostrophe
            name = name.Replace("?", ""); // question mark
            name = name.Replace("~", ""); // tilde
            name = name.Replace("`", ""); // backtick
            name = name.Replace("!", ""); // exclamation
            name = name.Replace("$", ""); // dollar sign
            name = name.Replace("%", ""); // percent
            name = name.Replace("^", ""); // caret
            name = name.Replace("&", ""); // ampersand
            name = name.Replace("*", ""); // asterisk
            name = name.Replace("(", ""); // open parenthesis
            name = name.Replace(")", ""); // close parenthesis
            name = name.Replace("-", ""); // hyphen
            name = name.Replace("+", ""); // plus
            name = name.Replace("=", ""); // equal sign
            name = name.Replace("{", ""); // open brace
            name = name.Replace("}", ""); // close brace
            return name;
        }

        internal static bool IsEditing()
        {
            Task activityTask;
            // Accessing the active cell throws when there is none
            try
            {
                activityTask = Globals.ThisAddIn.Application.ActiveCell.Task;
            }
            catch
            {
                return false;
            }
            string sName;
            try
            {
                // Reads the active cell's current value and enters that same value back with
                // SetActiveCell, leaving the content unchanged. A failure in either call returns
                // true, meaning the cell is taken to be in edit mode. A successful round trip, or
                // a cell with no task, returns false.
                if (activityTask != null)
                {
                    sName = activityTask.GetField(Globals.ThisAddIn.Application.ActiveCell.FieldID);
                    Globals.ThisAddIn.Application.SetActiveCell(sName, false);
                    return false;
                }
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }

        internal static bool IsValidTeamMember(int userid,
            Dictionary<int, UserData> teamMembers)
        {
            if (teamMembers.ContainsKey(userid))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Makes a linear scan over every task in the plan, comparing the USI read through
        /// CustomFieldHelper. Null entries in the Tasks collection are skipped, and a null or empty
        /// USI never matches. Each call costs one custom field read per task, and the parent
        /// lookups below repeat this scan inside their loops.
        /// </summary>
        internal static bool TaskExistsInProjectPlan(string usi, Tasks taskList, MSProjectSession session)
        {
            const bool exists = false;

            foreach (Task task in taskList)
            {
                if (task != null)
                {
                    string uniqueIdentifier = CustomFieldHelper.GetTaskUsi(session, task);
                    if (!string.IsNullOrEmpty(uniqueIdentifier) && uniqueIdentifier == usi)
                    {
                        return true;
                    }
                }
            }
            return exists;
        }

        /// <summary>
        /// Uses the same scan as TaskExistsInProjectPlan but returns the first task whose USI
        /// matches, or null when none does.
        /// </summary>
        internal static Task RetrieveTaskFromProject(string usi, Tasks taskList, MSProjectSession session)
        {
            foreach (Task task in taskList)
            {
                if (task != null)
                {
                    string uniqueIdentifier = CustomFieldHelper.GetTaskUsi(session, task);
                    if (!string.IsNullOrEmpty(uniqueIdentifier) && uniqueIdentifier == usi)
                    {
                        return task;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the outline hierarchy of stage, summary deliverable, deliverable and activity. A
        /// summary deliverable's parent is the stage whose PhaseID equals the deliverable's
        /// ParentID. A plain deliverable's parent is the row named "Summary" plus its SystemName,
        /// and an activity's parent is the deliverable whose ID equals its ParentID. Stages, gates
        /// and other entities return false.
        /// </summary>
        internal static bool ParentTaskExistsInProjectPlan(string usi, ProjectTaskData welvatorData, Tasks taskList, MSProjectSession session)
        {
            WelvatorEntityType typeOfEntity = RefreshHelper.GetEntityType(usi, welvatorData, session);
            bool isSummaryTask = RefreshHelper.IsSummaryTask(usi);

            if (typeOfEntity == WelvatorEntityType.Deliverable && isSummaryTask != false)
            {
                // GetEntityType maps a "SummaryPM" USI to a deliverable only after rewriting it,
                // so the same rewrite is needed here before indexing Deliverables.
                usi = usi.Replace("SummaryPM", "PM");
                if (welvatorData.Deliverables.ContainsKey(usi))
                {
                    DeliverableTaskData deliverable = welvatorData.Deliverables[usi];
                    int stageID = deliverable.ParentID;
                    foreach (string stageUsi in welvatorData.Stages.Keys)
                    {
                        StageTaskData stage = welvatorData.Stages[stageUsi];
                        if (stage.PhaseID == stageID && TaskExistsInProjectPlan(stage.SystemName, taskList, session))
                        {
                            return true;
                        }
                    }
                }
            }
            else if (typeOfEntity == WelvatorEntityType.Deliverable && isSummaryTask == false)
            {
                if (welvatorData.Deliverables.ContainsKey(usi))
                {
                    DeliverableTaskData deliverable = welvatorData.Deliverables[usi];
                    // For a deliverable whose SystemName is "PMD1", the parent row checked is
                    // "SummaryPMD1".
                    if (TaskExistsInProjectPlan("Summary" + deliverable.SystemName, taskList, session))
                    {
                        return true;
                    }
                }
            }
            else if (typeOfEntity == WelvatorEntityType.Activity&&
                    welvatorData.Activities.ContainsKey(usi))
            {
                ActivityTaskData activity = welvatorData.Activities[usi];
                    int parentID = activity.ParentID;
                    foreach (string deliverableUsi in welvatorData.Deliverables.Keys)
                    {
                        DeliverableTaskData deliv = welvatorData.Deliverables[deliverableUsi];
                        if (deliv.ID == parentID && TaskExistsInProjectPlan(deliv.SystemName, taskList, session))
                        {
                            return true;
                        }
                    }
            }
            return false;
        }

        /// <summary>
        /// Mirrors ParentTaskExistsInProjectPlan and also handles gates, whose parent is the stage
        /// sharing their PhaseID. The loops do not stop at a match, so when several stages or
        /// deliverables qualify, the last one in enumeration order wins. Null is returned when
        /// nothing qualifies.
        /// </summary>
        internal static Task RetrieveParentTaskByUsi(string usi, ProjectTaskData welvatorData, Tasks taskList, MSProjectSession session)
        {
            WelvatorEntityType typeOfEntity = RefreshHelper.GetEntityType(usi, welvatorData, session);
            bool isSummaryTask = RefreshHelper.IsSummaryTask(usi);
            Task parentTask = null;

            if (typeOfEntity == WelvatorEntityType.Deliverable && isSummaryTask != false)
            {
                usi = usi.Replace("SummaryPM", "PM");
                if (welvatorData.Deliverables.ContainsKey(usi))
                {
                    DeliverableTaskData deliverable = welvatorData.Deliverables[usi];
                    int stageID = deliverable.ParentID;
                    foreach (string stageUsi in welvatorData.Stages.Keys)
                    {
                        StageTaskData stage = welvatorData.Stages[stageUsi];
                        if (stage.PhaseID == stageID && TaskExistsInProjectPlan(stage.SystemName, taskList, session))
                        {
                            parentTask = RefreshHelper.RetrieveTaskFromProject(stage.SystemName, taskList, session);
                        }
                    }
                }
            }
            else if (typeOfEntity == WelvatorEntityType.Deliverable && isSummaryTask == false)
            {
                if (welvatorData.Deliverables.ContainsKey(usi))
                {
                    DeliverableTaskData deliverable = welvatorData.Deliverables[usi];
                    if (TaskExistsInProjectPlan("Summary" + deliverable.SystemName, taskList, session))
                    {
                        parentTask = RefreshHelper.RetrieveTaskFromProject("Summary" + deliverable.SystemName, taskList, session);
                    }
                }
            }
            else if (typeOfEntity == WelvatorEntityType.Activity)
            {
                if (welvatorData.Activities.ContainsKey(usi))
                {
                    ActivityTaskData activity = welvatorData.Activities[usi];
                    int parentID = activity.ParentID;
                    foreach (string deliverableUsi in welvatorData.Deliverables.Keys)
                    {
                        DeliverableTaskData deliv = welvatorData.Deliverables[deliverableUsi];
                        if (deliv.ID == parentID && TaskExistsInProjectPlan(deliv.SystemName, taskList, session))
                        {
                            parentTask = RefreshHelper.RetrieveTaskFromProject(deliv.SystemName, taskList, session);
                        }
                    }
                }
            }
            else if (typeOfEntity == WelvatorEntityType.Gate)
            {
                GateTaskData gate = welvatorData.Gates[usi];
                foreach (string stageUsi in welvatorData.Stages.Keys)
                {
                    StageTaskData stage = welvatorData.Stages[stageUsi];
                    if (gate.PhaseID == stage.PhaseID)
                    {
                        parentTask = RetrieveTaskFromProject(stage.SystemName, taskList, session);
                    }
                }
            }

            return parentTask;
        }

        /// <summary>
        /// OutlineChildren is a one-based COM collection, so index Count is the last child; with
        /// three children this reads OutlineChildren[3]. Null is returned for a null task or a task
        /// without children.
        /// </summary>
        internal static Task FindLastChildTask(Task parentTask)
        {
            if (parentTask == null || parentTask.OutlineChildren == null ||
                parentTask.OutlineChildren.Count <= 0) return null;
            Task childTask;
            int iChildTask = parentTask.OutlineChildren.Count;
            childTask = parentTask.OutlineChildren[iChildTask];
            return childTask;
        }


        /// <summary>
        /// Steps down repeatedly to the last child of the last child, giving the deepest final row
        /// under parentTask. A task without children returns itself, and a null task returns null.
        /// </summary>
        internal static Task GetLastChildTask(Task parentTask)
        {
            Task lastChildTask = parentTask;
            Task childTask = parentTask;

            while (childTask != null)
            {
                childTask = FindLastChildTask(childTask);
                if (childTask != null)
                {
                    lastChildTask = childTask;
                }
            }

            return lastChildTask;
        }

        /// <summary>
        /// Matches on UserID only. As a side effect, it copies Login and Name from searchUser onto
        /// every matching entry in the array, and the scan continues after a match so all
        /// duplicates are updated.
        /// </summary>
        internal static bool Contains(UserData searchUser, UserData[] collectionToBeSearched)
        {
            bool contains = false;
            foreach (var user in collectionToBeSearched)
            {
                if (searchUser.UserID == user.UserID)
                {
                    user.Login = searchUser.Login;
                    user.Name = searchUser.Name;
                    contains = true;
                }
            }
            return contains;
        }

        /// <summary>
        /// Only the first gate in the Gates enumeration is examined. The result is false when some
        /// stage shares that gate's PhaseID and true otherwise, including when there are no gates
        /// at all.
        /// </summary>
        internal static bool IsGateFirstProject(ProjectTaskData welvatorData)
        {
            bool gateFirstProject = false;
            int iGate = 0;
            foreach (string usiGate in welvatorData.Gates.Keys)
            {
                if (iGate == 0)
                {
                    GateTaskData gate = welvatorData.Gates[usiGate];
                    foreach (string usiStage in welvatorData.Stages.Keys)
                    {
                        StageTaskData stage = welvatorData.Stages[usiStage];
                        if (iGate == 0 && gate.PhaseID == stage.PhaseID)
                        {
                            gateFirstProject = true;
                        }
                    }
                }
                iGate++;
            }
            return !gateFirstProject;
        }

        /// <summary>
        /// Returns the first gate's SystemName when no stage shares its PhaseID. Returns empty when
        /// there are no gates or some stage shares that gate's PhaseID.
        /// </summary>
        internal static string GetGateFirstGateUsi(ProjectTaskData welvatorData)
        {
            int iGate = 0;
            foreach (string usiGate in welvatorData.Gates.Keys)
            {
                if (iGate == 0)
                {
                    GateTaskData gate = welvatorData.Gates[usiGate];
                    foreach (string usiStage in welvatorData.Stages.Keys)
                    {
                        StageTaskData stage = welvatorData.Stages[usiStage];
                        if (iGate == 0 && gate.PhaseID == stage.PhaseID)
                        {
                            return string.Empty;
                        }
                    }
                    return gate.SystemName;
                }
                iGate++;
            }
            return string.Empty;
        }

        internal static int GetWelvatorStatusCodeFromStatusName(string statusName, MSProjectSession session)
        {
            // Takes the first status in StatusCodes enumeration order whose appName equals
            // statusName and returns 0 when none matches.
            AssignmentStatus foundStatus = (AssignmentStatus)session.StatusCodes.Values.Where(status => status.appName == statusName).FirstOrDefault();
            if (foundStatus != null)
            {
                return foundStatus.statusCode;
            }
            return 0;
        }

        internal static string GetWelvatorStatusNameFromStatusCode(int statusCode, MSProjectSession session)
        {
            // Does the reverse of the lookup above: the first entry with this code gives its
            // appName, and an unknown code gives an empty string.
            AssignmentStatus foundStatus = (AssignmentStatus)session.StatusCodes.Values.Where(status => status.statusCode == statusCode).FirstOrDefault();
            if (foundStatus != null)
            {
                return foundStatus.appName;
            }
            return string.Empty;
        }
    }
}
