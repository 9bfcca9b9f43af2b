/*
 * Static helpers used while refreshing a Microsoft Project plan from Welvator data. A task's usi
 * string is looked up in the Stages, Gates, Deliverables, Activities and NonWelvatorTasks maps of
 * ProjectTaskData to classify it, and that class decides how its parent is found: stage by
 * PhaseID, deliverable summary by a "Summary" prefix, or deliverable by ID. Tasks in the open plan
 * are matched by reading each task's usi through CustomFieldHelper and scanning the Tasks
 * collection linearly. Other members translate status codes and names through the session's
 * StatusCodes and EntityNames, clean names, and walk outline children.
 */
namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Office.Interop.MSProject;
    using Brametix.Welvator.Models.Domain.Entities.Assignments;
    using Brametix.Elvabex.Contracts;

    internal static class RefreshHelper
    {
        /// <summary>
        /// Checks the maps in a fixed order and returns the first that holds the key, so a usi
        /// present in two maps is classed by the earlier check. "SummaryPM" is first turned into
        /// "PM", so "SummaryPMDeliverable12" is looked up as "PMDeliverable12" and a summary row is
        /// classed like the deliverable it groups. NonWelvatorTasks is the only map searched with
        /// an upper-cased key. If no map holds the key, the result is NonDeterminable.
        /// </summary>
        internal static WelvatorEntityType GetEntityType(string usi, ProjectTaskData welvatorData, MSProjectSession session)
        {
            usi = usi.Replace("SummaryPM", "PM");

            WelvatorEntityType returnValue;

            if (welvatorData.Stages.ContainsKey(usi))
            {
                returnValue = WelvatorEntityType.Stage;
            }
            else if (welvatorData.Gates.ContainsKey(usi))
            {
                returnValue = WelvatorEntityType.Gate;
            }
            else if (welvatorData.Deliverables.ContainsKey(usi))
            {
                returnValue = WelvatorEntityType.Deliverable;
            }
            else if (welvatorData.Activities.ContainsKey(usi))
            {
                returnValue = WelvatorEntityType.Activity;
            }
            else if (welvatorData.NonWelvatorTasks.ContainsKey(usi.ToUpper()))
            {
                returnValue = WelvatorEntityType.NonWelvatorTask;
            }
            else
            {
                returnValue = WelvatorEntityType.NonDeterminable;
            }

            return returnValue;
        }

        /// <summary>
        /// A statuscode matching an entry in session.StatusCodes overrides statusString with the
        /// EntityNames value whose Key equals that status's systemName. Single throws if no such
        /// entry exists or if several do. If no code matches, which includes the default 0 when no
        /// status uses it, the caller's statusString is written unchanged.
        /// </summary>
        internal static void SetTaskStatus(MSProjectSession session, Task task, string statusString, int statuscode = 0)
        {
            foreach (AssignmentStatus status in session.StatusCodes.Values)
            {
                if (status.statusCode == statuscode)
                {
                    statusString = session.EntityNames.Values.Single(s => s.Key == status.systemName).Value;
                    break;
                }
            }

            CustomFieldHelper.SetTaskStatus(session, task, statusString);
        }

        /// <summary>
        /// A case-sensitive substring test: true if usi contains any of "SummaryPMDeliverable",
        /// "PMStage" or "PLN". All three checks run, so the order of the ifs does not change the
        /// result.
        /// </summary>
        internal static bool IsSummaryTask(string usi)
        {
            bool returnValue = false;

            if (usi.Contains("SummaryPMDeliverable"))
            {
                returnValue = true;
            }

            if (usi.Contains("PMStage"))
            {
                returnValue = true;
            }

            if (usi.Contains("PLN"))
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes each listed punctuation character and leaves everything else, including spaces,
        /// letters, digits, dots, underscores, backslashes, "#" and "@". For example, "A/B (v2)"
        /// becomes "AB v2". An empty input returns empty.
        /// </summary>
        internal static string RemoveSpecialCharacters(string name)
        {
            name = name.Replace("/", string.Empty);
            name = name.Replace("\"", string.Empty);
            name = name.Replace(";", string.Empty);
            name = name.Replace(":", string.Empty);
            name = name.Replace("<", string.Empty);
            name = name.Replace(">", string.Empty);
            name = name.Replace("|", string.Empty);
            name = name.Replace("[", string.Empty);
            name = name.Replace("]", string.Empty);
            name = name.Replace(",", string.Empty);
            name = name.Replace("'", string.Empty);
            name = name.Replace("?", string.Empty);
            name = name.Replace("~", string.Empty);
            name = name.Replace("`", string.Empty);
            name = name.Replace("!", string.Empty);
            name = name.Replace("$", string.Empty);
            name = name.Replace("%", string.Empty);
            name = name.Replace("^", string.Empty);
            name = name.Replace("&", string.Empty);
            name = name.Replace("*", string.Empty);
            name = name.Replace("(", string.Empty);
            name = name.Replace(")", string.Empty);
            name = name.Replace("-", string.Empty);
            name = name.Replace("+", string.Empty);
            name = name.Replace("=", string.Empty);
            name = name.Replace("{", string.Empty);
            name = name.Replace("}", string.Empty);
            return name;
        }

        /// <summary>
        /// Reads the active cell's value and writes it back through SetActiveCell. Any exception
        /// during that read and write is reported as true. Failing to reach the active cell at all,
        /// or having no task under it, gives false.
        /// </summary>
        internal static bool IsEditing()
        {
            Task task = null;
            try
            {
                task = Globals.Application.ActiveCell.Task;
            }
            catch
            {
                return false;
            }

            string val = null;
            try
            {
                if (task != null)
                {
                    val = task.GetField(Globals.Application.ActiveCell.FieldID);
                    Globals.Application.SetActiveCell(val, false);
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return true;
            }
        }

        // Method to Determine if a team member exists in a collection.
        internal static bool IsValidTeamMember(int userid, Dictionary<int, UserData> teamMembers)
        {
            return teamMembers.ContainsKey(userid);
        }

        /// <summary>
        /// Linear scan that skips null entries and tasks with no usi, then compares the rest
        /// exactly and case-sensitively. The cost is proportional to the task count on every call,
        /// and the parent lookups below call it once per candidate.
        /// </summary>
        internal static bool TaskExistsInProjectPlan(string usi, Tasks taskList, MSProjectSession session)
        {
            bool taskExists = false;

            foreach (Task task in taskList)
            {
                if (task != null)
                {
                    string taskUsi = CustomFieldHelper.GetTaskUsi(session, task);
                    if (!string.IsNullOrEmpty(taskUsi))
                    {
                        if (taskUsi == usi)
                        {
                            return true;
                        }
                    }
                }
            }

            return taskExists;
        }

        /// <summary>
        /// Same scan as TaskExistsInProjectPlan, but it returns the first task whose usi equals the
        /// argument, or null when none does.
        /// </summary>
        internal static Task RetrieveTaskFromProject(string usi, Tasks taskList, MSProjectSession session)
        {
            foreach (Task task in taskList)
            {
                if (task != null)
                {
                    string taskUsi = CustomFieldHelper.GetTaskUsi(session, task);
                    if (!string.IsNullOrEmpty(taskUsi))
                    {
                        if (taskUsi == usi)
                        {
                            return task;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Parent rules: a summary deliverable's parent is any stage whose PhaseID equals the
        /// deliverable's ParentID. A plain deliverable's parent is the task with usi "Summary" plus
        /// its SystemName. An activity's parent is a deliverable whose ID equals the activity's
        /// ParentID. Each candidate must also already exist in the plan. Stages, gates and
        /// non-Welvator tasks always give false.
        /// </summary>
        internal static bool ParentTaskExistsInProjectPlan(string usi, ProjectTaskData welvatorData, Tasks taskList, MSProjectSession session)
        {
            WelvatorEntityType entityType = GetEntityType(usi, welvatorData, session);
            bool isSummaryTask = IsSummaryTask(usi);

            if (entityType == WelvatorEntityType.Deliverable && isSummaryTask != false)
            {
                // Summary Deliverable
                usi = usi.Replace("SummaryPM", "PM");
                if (welvatorData.Deliverables.ContainsKey(usi))
                {
                    DeliverableTaskData deliverableData = welvatorData.Deliverables[usi];

                    // find Parent by traversing Stages
                    int phaseIDInt = deliverableData.ParentID;
                    foreach (string sn in welvatorData.Stages.Keys)
                    {
                        StageTaskData stageData = welvatorData.Stages[sn];
                        if (stageData.PhaseID == phaseIDInt && TaskExistsInProjectPlan(stageData.SystemName, taskList, session))
                        {
                            return true;
                        }
                    }
                }
            }
            else if (entityType == WelvatorEntityType.Deliverable && isSummaryTask == false)
            {
                if (welvatorData.Deliverables.ContainsKey(usi))
                {
                    DeliverableTaskData deliverableData = welvatorData.Deliverables[usi];
                    if (TaskExistsInProjectPlan("Summary" + deliverableData.SystemName, taskList, session))
                    {
                        return true;
                    }
                }
            }
            else if (entityType == WelvatorEntityType.Activity)
            {
                if (welvatorData.Activities.ContainsKey(usi))
                {
                    ActivityTaskData activityData = welvatorData.Activities[usi];
                    int parentIDInt = activityData.ParentID;
                    foreach (string dn in welvatorData.Deliverables.Keys)
                    {
                        DeliverableTaskData deliverableData = welvatorData.Deliverables[dn];
                        if (deliverableData.ID == parentIDInt && TaskExistsInProjectPlan(deliverableData.SystemName, taskList, session))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same parent rules as ParentTaskExistsInProjectPlan but returns the task, or
        /// null. The loops do not stop on a match, so if two stages share PhaseID 3, the one
        /// enumerated last wins. For gates, the parent is a stage with the same PhaseID. That
        /// lookup uses the Gates indexer directly and relies on the usi being present as given.
        /// </summary>
        internal static Task RetrieveParentTaskByUsi(string usi, ProjectTaskData welvatorData, Tasks taskList, MSProjectSession session)
        {
            WelvatorEntityType entityType = GetEntityType(usi, welvatorData, session);
            bool isSummaryTask = IsSummaryTask(usi);
            Task returnData = null;

            if (entityType == WelvatorEntityType.Deliverable && isSummaryTask != false)
            {
                // Summary Deliverable
                usi = usi.Replace("SummaryPM", "PM");
                if (welvatorData.Deliverables.ContainsKey(usi))
                {
                    DeliverableTaskData deliverableData = welvatorData.Deliverables[usi];

                    // find Parent by traversing Stages
                    int phaseIDInt = deliverableData.ParentID;
                    foreach (string sn in welvatorData.Stages.Keys)
                    {
                        StageTaskData stageData = welvatorData.Stages[sn];
                        if (stageData.PhaseID == phaseIDInt && TaskExistsInProjectPlan(stageData.SystemName, taskList, session))
                        {
                            returnData = RetrieveTaskFromProject(stageData.SystemName, taskList, session);
                        }
                    }
                }
            }
            else if (entityType == WelvatorEntityType.Deliverable && isSummaryTask == false)
            {
                if (welvatorData.Deliverables.ContainsKey(usi))
                {
                    DeliverableTaskData deliverableData = welvatorData.Deliverables[usi];
                    if (TaskExistsInProjectPlan("Summary" + deliverableData.SystemName, taskList, session))
                    {
                        returnData = RetrieveTaskFromProject("Summary" + deliverableData.SystemName, taskList, session);
                    }
                }
            }
            else if (entityType == WelvatorEntityType.Activity)
            {
                if (welvatorData.Activities.ContainsKey(usi))
                {
                    ActivityTaskData activityData = welvatorData.Activities[usi];
                    int parentIDInt = activityData.ParentID;
                    foreach (string dn in welvatorData.Deliverables.Keys)
                    {
                        DeliverableTaskData deliverableData = welvatorData.Deliverables[dn];
                        if (deliverableData.ID == parentIDInt && TaskExistsInProjectPlan(deliverableData.SystemName, taskList, session))
                        {
                            returnData = RetrieveTaskFromProject(deliverableData.SystemName, taskList, session);
                        }
                    }
                }
            }
            else if (entityType == WelvatorEntityType.Gate)
            {
                GateTaskData gateData = welvatorData.Gates[usi];
                foreach (string sn in welvatorData.Stages.Keys)
                {
                    StageTaskData stageData = welvatorData.Stages[sn];
                    if (gateData.PhaseID == stageData.PhaseID)
                    {
                        returnData = RetrieveTaskFromProject(stageData.SystemName, taskList, session);
                    }
                }
            }

            return returnData;
        }

        /// <summary>
        /// Office collections are 1-based, so OutlineChildren[Count] is the last direct child. Null
        /// is returned for a null task or one without children.
        /// </summary>
        internal static Task FindLastChildTask(Task parentTask)
        {
            Task lastChildTask;

            if (parentTask == null || parentTask.OutlineChildren == null || parentTask.OutlineChildren.Count <= 0)
            {
                return null;
            }
            else
            {
                int lastChildIndex = parentTask.OutlineChildren.Count;
                lastChildTask = parentTask.OutlineChildren[lastChildIndex];
            }

            return lastChildTask;
        }

        /// <summary>
        /// Repeatedly takes the last child until a task has none, yielding the deepest last
        /// descendant. For example, with stage S containing D1 and D2, and D2 containing A1 and A2,
        /// the result is A2. A task without children returns itself, and a null argument returns
        /// null.
        /// </summary>
        internal static Task GetLastChildTask(Task parentTask)
        {
            Task currentTask = parentTask;
            Task currentChild = parentTask;
            while (currentChild != null)
            {
                currentChild = FindLastChildTask(currentChild);
                if (currentChild != null)
                {
                    currentTask = currentChild;
                }
            }

            return currentTask;
        }

        /// <summary>
        /// Besides testing membership by UserID, this copies searchUser's Login and Name onto every
        /// matching element of the array. It keeps scanning after the first match, so duplicates
        /// are all updated.
        /// </summary>
        internal static bool Contains(UserData searchUser, UserData[] collectionToBeSearched)
        {
            bool returnValue = false;
            foreach (UserData user in collectionToBeSearched)
            {
                if (searchUser.UserID == user.UserID)
                {
                    user.Login = searchUser.Login;
                    user.Name = searchUser.Name;
                    returnValue = true;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Only the first key yielded by Gates.Keys is examined. The inner flag becomes true if any
        /// stage shares that gate's PhaseID, and the method returns its negation. So the result is
        /// true when the first gate's PhaseID matches no stage, when there are no stages, or when
        /// there are no gates.
        /// </summary>
        internal static bool IsGateFirstProject(ProjectTaskData welvatorData)
        {
            bool returnValue = false;

            int counter = 0;
            foreach (string gateUSI in welvatorData.Gates.Keys)
            {
                if (counter == 0)
                {
                    GateTaskData gateData = welvatorData.Gates[gateUSI];
                    foreach (string stageUSI in welvatorData.Stages.Keys)
                    {
                        StageTaskData stageData = welvatorData.Stages[stageUSI];
                        if (counter == 0 && gateData.PhaseID == stageData.PhaseID)
                        {
                            returnValue = true;
                        }
                    }
                }

                counter++;
            }

            return !returnValue;
        }

        /// <summary>
        /// Looks only at the first gate. It returns that gate's SystemName as soon as any stage has
        /// a different PhaseID. With no gates, no stages, or every stage sharing that PhaseID, it
        /// returns an empty string.
        /// </summary>
        internal static string GetGateFirstGateUsi(ProjectTaskData welvatorData)
        {
            int counter = 0;
            foreach (string gateUSI in welvatorData.Gates.Keys)
            {
                if (counter == 0)
                {
                    GateTaskData gateData = welvatorData.Gates[gateUSI];
                    foreach (string stageUSI in welvatorData.Stages.Keys)
                    {
                        StageTaskData stageData = welvatorData.Stages[stageUSI];
                        if (counter == 0 && gateData.PhaseID != stageData.PhaseID)
                        {
                            return gateData.SystemName;
                        }
                    }
                }

                counter++;
            }

            return string.Empty;
        }

        /// <summary>
        /// Matches status names exactly against appName, taking the first match. An unknown name
        /// yields 0.
        /// </summary>
        internal static int GetWelvatorStatusCodeFromStatusName(string statusName, MSProjectSession session)
        {
            AssignmentStatus foundStatus = session.StatusCodes.Values.FirstOrDefault(status => status.appName == statusName);

            if (foundStatus != null)
            {
                return foundStatus.statusCode;
            }

            return 0;
        }

        /// <summary>
        /// Reverse of the name-to-code lookup: the first status with this code gives its appName,
        /// and an unknown code gives an empty string.
        /// </summary>
        internal static string GetWelvatorStatusNameFromStatusCode(int statusCode, MSProjectSession session)
        {
            AssignmentStatus foundStatus = session.StatusCodes.Values.FirstOrDefault(status => status.statusCode == statusCode);

            if (foundStatus != null)
            {
                return foundStatus.appName;
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
