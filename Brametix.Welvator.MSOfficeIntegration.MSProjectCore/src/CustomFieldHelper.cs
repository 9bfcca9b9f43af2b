/*
 * Maps the add-in's logical task and resource fields onto MS Project fields and packs per-task
 * metadata into one delimited string. The session's CustomFields settings hold field-name
 * suffixes. Every accessor appends its suffix to "pjTask", "pjResource" or "pjCustomTask" and
 * finds the enum member of that name by reflection. If the name matches no member, fieldInfo is
 * null and the call throws. The Build*MiscData methods write a '|'-separated record whose index 5
 * holds the entity type. The Get*FromMiscData readers split that record and fall back to false, 0
 * or NonDeterminable when a field is missing. GetNonWelvatorTasksUsi, IsDuplicateTaskUsi and
 * CreateNewNonWelvatorTask provide the pieces for finding tasks that share an identifier and for
 * giving a task a new one.
 */
using Microsoft.Office.Interop.MSProject;
using Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Brametix.Elvabex.Contracts;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    static class CustomFieldHelper
    {
        internal enum WelvatorStatusCode { Complete = 1 }

        #region
        internal static String GetResourceUserID(MSProjectSession sessionMap, Resource resource)
        {
            string resourceValue = String.Empty;
            resource.GetType();
            var fieldEnumType = typeof(PjField);
            // Worked example: if SystemMspUserID were "Text5", the lookup name would be
            // "pjResourceText5", and that enum constant picks the field that is read.
            var fieldInfo = fieldEnumType.GetField("pjResource" + sessionMap.CustomFields.SystemMspUserID);
            // Enum members are static fields, so the argument passed to GetValue is ignored and
            // the constant's value is returned; the cast turns it back into a PjField for
            // GetField.
            resourceValue = resource.GetField((PjField)fieldInfo.GetValue(fieldEnumType));
            return resourceValue;
        }
        internal static String GetResourceLogin(MSProjectSession sessionMap, Resource resource)
        {
            string resourceValue = String.Empty;
            resource.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjResource" + sessionMap.CustomFields.SystemMspUserLogin);
            resourceValue = resource.GetField((PjField)fieldInfo.GetValue(fieldEnumType));
            return resourceValue;
        }
        /// <summary>
        /// Task getters follow the resource pattern with the "pjTask" prefix, so a task's USI,
        /// owner, status, notes and metadata each live in whichever task field the session maps
        /// them to.
        /// </summary>
        internal static String GetTaskUsi(MSProjectSession sessionMap, Task task)
        {
            string taskValue = String.Empty;
            task.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspUsi);
            taskValue = task.GetField((PjField)fieldInfo.GetValue(fieldEnumType));
            return taskValue;
        }
        internal static String GetTaskOwner(MSProjectSession sessionMap, Task task)
        {
            string taskValue = String.Empty;
            task.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspOwner);
            taskValue = task.GetField((PjField)fieldInfo.GetValue(fieldEnumType));
            return taskValue;
        }
        /// <summary>
        /// Gets the status of the task.
        /// </summary>
        /// <param name="sessionMap">The session map.</param>
        /// <param name="task">The task.</param>
        /// <returns>Task Status.</returns>
        internal static String GetTaskStatus(MSProjectSession sessionMap, Task task)
        {
            string taskValue = String.Empty;
            task.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatus);
            taskValue = task.GetField((PjField)fieldInfo.GetValue(fieldEnumType));
            return taskValue;
        }
        internal static String GetTaskStatusNotes(MSProjectSession sessionMap, Task task)
        {
            string taskValue = String.Empty;
            task.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatusNotes);
            taskValue = task.GetField((PjField)fieldInfo.GetValue(fieldEnumType));
            return taskValue;
        }
        internal static String GetTaskMiscData(MSProjectSession sessionMap, Task task)
        {
            string taskValue = String.Empty;
            task.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspMiscData);
            taskValue = task.GetField((PjField)fieldInfo.GetValue(fieldEnumType));
            return taskValue;
        }
        /// <summary>
        /// Each setter resolves the field exactly as its matching getter does, so a value written
        /// here is read back by the getter with the same suffix.
        /// </summary>
        internal static void SetResourceLogin(MSProjectSession sessionMap, Resource resource, String value)
        {
            resource.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjResource" + sessionMap.CustomFields.SystemMspUserLogin);
            resource.SetField((PjField)fieldInfo.GetValue(fieldEnumType), value);
        }
        internal static void SetResourceUserID(MSProjectSession sessionMap, Resource resource, String value)
        {
            resource.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjResource" + sessionMap.CustomFields.SystemMspUserID);
            resource.SetField((PjField)fieldInfo.GetValue(fieldEnumType), value);
        }
        internal static void SetTaskUsi(MSProjectSession sessionMap, Task task, String value)
        {
            task.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspUsi);
            task.SetField((PjField)fieldInfo.GetValue(fieldEnumType), value);
        }
        internal static void SetTaskOwner(MSProjectSession sessionMap, Task task, String value)
        {
            task.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspOwner);
            task.SetField((PjField)fieldInfo.GetValue(fieldEnumType), value);
        }
        internal static void SetTaskStatus(MSProjectSession sessionMap, Task task, String value)
        {
            task.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatus);
            task.SetField((PjField)fieldInfo.GetValue(fieldEnumType), value);
        }
        internal static void SetTaskStatusNotes(MSProjectSession sessionMap, Task task, String value)
        {
            task.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatusNotes);
            // If MS Project rejects the raw notes text, the write is retried once with CleanString
            // applied; an exception from that retry is not caught here.
            try
            {
                task.SetField((PjField)fieldInfo.GetValue(fieldEnumType), value);
            }
            catch
            {
                task.SetField((PjField)fieldInfo.GetValue(fieldEnumType), CleanString(value));
            }
        }
        internal static void SetTaskMiscData(MSProjectSession sessionMap, Task task, String value)
        {
            task.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspMiscData);
            task.SetField((PjField)fieldInfo.GetValue(fieldEnumType), value);
        }
        internal static String CleanString(string input)
        {
            try
            {
                // Every character that is not a word character, dot, @ or hyphen becomes a space,
                // so the length stays the same: "a/b#c" becomes "a b c".
                return Regex.Replace(input, "[^\\w\\.@-]", " ");
            }
            catch
            {
                // Regex.Replace throws on a null input, so null comes back as an empty string.
                return String.Empty;
            }
        }
        /// <summary>
        /// The column builders return PjField values, the type TableFields.Add expects in
        /// ColumnBuilder; they resolve the same suffixes as the getters and setters.
        /// </summary>
        internal static PjField BuildWelvatorStatusColumn(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatus);
            var value = (PjField)fieldInfo.GetValue(fieldEnumType);
            return value;
        }
        internal static PjCustomField BuildWelvatorStatusDropDown(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            var fieldEnumType = typeof(PjCustomField);
            // Drop-down builders resolve against PjCustomField with the "pjCustomTask" prefix,
            // because Application.CustomFieldProperties in ColumnBuilder takes that enum and not
            // PjField.
            var fieldInfo = fieldEnumType.GetField("pjCustomTask" + sessionMap.CustomFields.SystemMspStatus);
            var value = (PjCustomField)fieldInfo.GetValue(fieldEnumType);
            return value;
        }
        internal static PjField BuildWelvatorStatusNotesColumn(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatusNotes);
            var value = (PjField)fieldInfo.GetValue(fieldEnumType);
            return value;
        }
        internal static PjField BuildWelvatorOwnerColumn(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();

            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + sessionMap.CustomFields.SystemMspOwner);
            var value = (PjField)fieldInfo.GetValue(fieldEnumType);
            return value;
        }
        internal static PjCustomField BuildWelvatorOwnerDropDown(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            var fieldEnumType = typeof(PjCustomField);
            var fieldInfo = fieldEnumType.GetField("pjCustomTask" + sessionMap.CustomFields.SystemMspOwner);
            var value = (PjCustomField)fieldInfo.GetValue(fieldEnumType);
            return value;
        }
        internal static PjField BuildWelvatorLoginColumn(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            var fieldEnumType = typeof(PjField);
            // The login column is a resource field, hence the "pjResource" prefix;
            // BuildResourceColumns adds it to a resource table.
            var fieldInfo = fieldEnumType.GetField("pjResource" + sessionMap.CustomFields.SystemMspUserLogin);
            var value = (PjField)fieldInfo.GetValue(fieldEnumType);
            return value;
        }
        /// <summary>
        /// The packed layout has nine '|'-separated fields, in this order: routing, enroute,
        /// notRequired, userId, statusCode, entityType, hasWorkflow, workflowActive,
        /// requireActivitiesComplete. The GetXFromMiscData readers depend on these positions.
        /// </summary>
        internal static string BuildDeliverableMiscData(DeliverableTaskData deliverable)
        {
            // Each flag starts as "0" and becomes "1" only when its property is true. Nothing in
            // this method changes deliverableenroute, so index 1 is "0" in every deliverable
            // record.
            string notrequiredEnabled = "0";
            string routingenabled = "0";
            string deliverableenroute = "0";
            string hasworkflow = "0";
            string requireActivitiesComplete = "0";
            string workflowActive = "0";

            if (deliverable.NotRequiredEnabled)
            {
                notrequiredEnabled = "1";
            }
            if (deliverable.RoutingEnabled)
            {
                routingenabled = "1";
            }
            if (deliverable.HasWorkflow)
            {
                hasworkflow = "1";
            }
            // Only a deliverable routed for stage-gate approval sets the workflow-active flag.
            if (deliverable.StatusCode == (int)AssignmentStatusCode.RoutedForStageGateApproval)
            {
                workflowActive = "1";
            }
            if (deliverable.WorkflowRequireActivitiesComplete)
            {
                requireActivitiesComplete = "1";
            }

            StringBuilder returnString = new StringBuilder();
            returnString.Append(routingenabled);
            returnString.Append("|");
            returnString.Append(deliverableenroute);
            returnString.Append("|");
            returnString.Append(notrequiredEnabled);
            returnString.Append("|");
            // When the text of UserID is empty, "0" is written instead, so index 3 still parses as
            // a number in GetUserIDFromMiscData.
            if (!string.IsNullOrEmpty(deliverable.UserID.ToString()))
			{
				returnString.Append(deliverable.UserID.ToString());
			}
			else
			{
				returnString.Append("0");
			}
			returnString.Append("|");
            // Worked example: routing on, not-required off, user 42, status 3 and no workflow
            // gives "1|0|0|42|3|" followed by the Deliverable number and "|0|0|0", nine fields in
            // all.
            returnString.Append(deliverable.StatusCode.ToString());
            returnString.Append("|");
            // The enum's integer value is what GetEntityTypeFromMiscData parses back from index 5.
            returnString.Append(((int)WelvatorEntityType.Deliverable).ToString());
            returnString.Append("|");
            returnString.Append(hasworkflow);
            returnString.Append("|");
            returnString.Append(workflowActive);
            returnString.Append("|");
            returnString.Append(requireActivitiesComplete);
            return returnString.ToString();
        }
        /// <summary>
        /// Activity records have eight fields and no requireActivitiesComplete flag, so
        /// GetWorkflowRequireActivitiesComplete, which needs nine fields, returns false for
        /// activities.
        /// </summary>
        internal static string BuildActivityMiscData(ActivityTaskData activity)
        {
            string hasworkflow = "0";
            string workflowActive = "0";
            if (activity.HasWorkflow)
            {
                hasworkflow = "1";
            }
            if (activity.StatusCode == (int)AssignmentStatusCode.RoutedForStageGateApproval)
            {
                workflowActive = "1";
            }
            string notRequired = "0";
            if (activity.NotRequired)
            {
                notRequired = "1";
            }
            StringBuilder returnString = new StringBuilder();
            // Routing and en-route (indexes 0 and 1) are always "0" for activities.
            returnString.Append("0|0|");
            returnString.Append(notRequired);
            returnString.Append("|");
            if (!string.IsNullOrEmpty(activity.UserID.ToString()))
		    {
				returnString.Append(activity.UserID.ToString());
			}
			else
			{
				returnString.Append("0");
			}
			returnString.Append("|");
            returnString.Append(activity.StatusCode.ToString());
            returnString.Append("|");
            returnString.Append(((int)WelvatorEntityType.Activity).ToString());
            returnString.Append("|");
            returnString.Append(hasworkflow);
            returnString.Append("|");
            returnString.Append(workflowActive);
			return returnString.ToString();
		}
        /// <summary>
        /// Summary records have eight fields with zeros for user ID and status: "0|0|0|0|0|", then
        /// the DeliverableSummary number, then "|0|0".
        /// </summary>
        internal static string BuildDeliverableSummaryMiscData()
        {
            string notRequired = "0";

            StringBuilder returnString = new StringBuilder();
            returnString.Append("0|0|");
            returnString.Append(notRequired);
            returnString.Append("|");
			// These two appends write the user ID "0" at index 3 and the status "0" at index 4.
			returnString.Append("0");
			returnString.Append("|");
			returnString.Append("0|");
			returnString.Append(((int)WelvatorEntityType.DeliverableSummary).ToString());
            returnString.Append("|0|0");
            return returnString.ToString();
        }
        /// <summary>
        /// User ID and status are copied from the task with no empty-text fallback. An empty user
        /// ID leaves index 3 blank, and GetUserIDFromMiscData then yields 0 because TryParse fails.
        /// </summary>
        internal static string BuildNonWelvatorTaskMiscData(NonWelvatorTaskData task)
        {
            string notRequired = "0";
            StringBuilder returnString = new StringBuilder();
            returnString.Append("0|0|");
            returnString.Append(notRequired);
            returnString.Append("|");
            returnString.Append(task.UserID.ToString());
            returnString.Append("|");
            returnString.Append(task.StatusCode);
            returnString.Append("|");
            returnString.Append(((int)WelvatorEntityType.NonWelvatorTask).ToString());
            returnString.Append("|0|0");
            return returnString.ToString();
        }
        /// <summary>
        /// The default non-Welvator, stage and gate records share the same eight-field all-zero
        /// shape and differ only in the entity type at index 5.
        /// </summary>
        internal static string BuildDefaultNonWelvatorTaskMiscData()
        {
            string notRequired = "0";

            StringBuilder returnString = new StringBuilder();
            returnString.Append("0|0|");
            returnString.Append(notRequired);
            returnString.Append("|");
            returnString.Append("0");
            returnString.Append("|0|");
            returnString.Append(((int)WelvatorEntityType.NonWelvatorTask).ToString());
            returnString.Append("|0|0");
            return returnString.ToString();
        }

        internal static string BuildStageMiscData()
        {
            string notRequired = "0";

            StringBuilder returnString = new StringBuilder();
            returnString.Append("0|0|");
            returnString.Append(notRequired);
            returnString.Append("|");
            returnString.Append("0");
            returnString.Append("|0|");
            returnString.Append(((int)WelvatorEntityType.Stage).ToString());
            returnString.Append("|0|0");
            return returnString.ToString();
        }
        internal static string BuildGateMiscData()
        {
            string notRequired = "0";

            StringBuilder returnString = new StringBuilder();
            returnString.Append("0|0|");
            returnString.Append(notRequired);
            returnString.Append("|");
            returnString.Append("0");
            returnString.Append("|0|");
            returnString.Append(((int)WelvatorEntityType.Gate).ToString());
            returnString.Append("|0|0");
            return returnString.ToString();
        }
        internal static int GetUserIDFromMiscData(MSProjectSession session, Task task)
        {
            string miscData = GetTaskMiscData(session, task);
            // An empty string splits into one part, which fails the length check, so the result is
            // 0.
            string[] miscDataParts = miscData.Split("|".ToCharArray());
            int userid = 0;
            if (miscDataParts.Length >= 4)
            {
                // TryParse sets userid to 0 when it fails, so a non-numeric index 3 also gives 0.
                int.TryParse(miscDataParts[3], out userid);
            }
            return userid;
        }
        internal static int GetWelvatorStatusCodeFromMiscData(MSProjectSession session, Task task)
        {
            string miscData = GetTaskMiscData(session, task);
            int status = 0;
            if (!(String.IsNullOrEmpty(miscData)))
            {
                string[] miscDataParts = miscData.Split("|".ToCharArray());
                // The length check ensures index 4 exists; records from every builder here have at
                // least eight fields.
                if (miscDataParts.Length >= 5)
                {
                    int.TryParse(miscDataParts[4], out status);
                }
            }
            return status;
        }
        internal static bool GetRoutingEnabledFromMiscData(MSProjectSession session, Task task)
        {
            string miscData = GetTaskMiscData(session, task);
            bool routingEnabled = false;
            if (!(String.IsNullOrEmpty(miscData)))
            {
                string[] miscDataParts = miscData.Split("|".ToCharArray());
                if (miscDataParts.Length >= 1)
                {
                    // Only the exact text "1" counts as true; "0", "" or any other text reads as
                    // false. The flag readers below follow the same rule.
                    if (miscDataParts[0] == "1")
                        routingEnabled = true;
                }
            }
            return routingEnabled;
        }
        internal static bool GetHasWorkflowFromMiscData(MSProjectSession session, Task task)
        {
            string miscData = GetTaskMiscData(session, task);
            bool hasWorkflow = false;
            if (!(String.IsNullOrEmpty(miscData)))
            {
                string[] miscDataParts = miscData.Split("|".ToCharArray());
                if (miscDataParts.Length >= 7)
                {
                    if (miscDataParts[6] == "1")
                        hasWorkflow = true;
                }
            }
            return hasWorkflow;
        }
        internal static bool GetWorkflowActiveFromMiscData(MSProjectSession session, Task task)
        {
            string miscData = GetTaskMiscData(session, task);
            bool workflowActive = false;
            if (!(String.IsNullOrEmpty(miscData)))
            {
                string[] miscDataParts = miscData.Split("|".ToCharArray());
                if (miscDataParts.Length >= 8)
                {
                    if (miscDataParts[7] == "1")
                        workflowActive = true;
                }
            }
            return workflowActive;
        }
        internal static bool GetWorkflowRequireActivitiesComplete(MSProjectSession session, Task task)
        {
            string miscData = GetTaskMiscData(session, task);
            bool requireActivitiesComplete = false;
            if (!(String.IsNullOrEmpty(miscData)))
            {
                string[] miscDataParts = miscData.Split("|".ToCharArray());
                // Only deliverable records reach nine fields, so every other entity type reads
                // false here.
                if (miscDataParts.Length >= 9)
                {
                    if (miscDataParts[8] == "1")
                        requireActivitiesComplete = true;
                }
            }
            return requireActivitiesComplete;
        }
        internal static bool GetEnRouteFromMiscData(MSProjectSession session, Task task)
        {
            string miscData = GetTaskMiscData(session, task);
            bool enRoute= false;
            if (!(String.IsNullOrEmpty(miscData)))
            {
                string[] miscDataParts = miscData.Split("|".ToCharArray());
                if (miscDataParts.Length >= 2)
                {
                    if (miscDataParts[1] == "1")
                        enRoute = true;
                }
            }
            return enRoute;
        }
        internal static bool GetNotRequiredEnabledFromMiscData(MSProjectSession session, Task task)
        {
            string miscData = GetTaskMiscData(session, task);
            bool notRequiredEnabled = false;
            if (!(String.IsNullOrEmpty(miscData)))
            {
                string[] miscDataParts = miscData.Split("|".ToCharArray());
                if (miscDataParts.Length >= 3)
                {
                    if (miscDataParts[2] == "1")
                        notRequiredEnabled = true;
                }
            }
            return notRequiredEnabled;
        }
        /// <summary>
        /// A string with fewer than six fields gives NonDeterminable. Enum.Parse throws on a value
        /// that is neither a
        /// defined name nor a number.
        /// </summary>
        internal static WelvatorEntityType GetEntityTypeFromMiscData(MSProjectSession session, Task task)
        {
            WelvatorEntityType entityType = WelvatorEntityType.NonDeterminable;
            string miscData = GetTaskMiscData(session, task);
            if (!(String.IsNullOrEmpty(miscData)))
            {

                string[] miscDataArray = miscData.Split("|".ToCharArray());
                // A missing or empty index 5 keeps NonDeterminable. Enum.Parse accepts the numeric
                // text the builders write, and a number the enum does not define is returned as
                // that raw value.
                if(miscDataArray.Length >= 6 && !(String.IsNullOrEmpty(miscDataArray[5])))
                {
                    entityType = (WelvatorEntityType)Enum.Parse(typeof(WelvatorEntityType), miscDataArray[5]);
                }
            }
            return entityType;
        }
        internal static void CreateNewNonWelvatorTask(MSProjectSession session, Task task, string miscData)
        {
            // A new Guid is created on every call, so any USI the task already had is overwritten.
            Guid newUsi = Guid.NewGuid();
            SetTaskUsi(session, task, newUsi.ToString());
            // An empty or null miscData is replaced by the default non-Welvator record. Any other
            // text, such as the record IsDuplicateTaskUsi hands back, is written unchanged.
            if (String.IsNullOrEmpty(miscData))
            {
                miscData = BuildDefaultNonWelvatorTaskMiscData();
            }
            SetTaskMiscData(session, task, miscData);
        }
        /// <summary>
        /// Maps each USI found on a non-Welvator task to the lowest task index carrying it.
        /// Example: USI "A" on tasks with indexes 7 and 3 gives "A" → 3. Tasks of other entity
        /// types and tasks with an empty USI are left out.
        /// </summary>
        internal static Dictionary<string, int> GetNonWelvatorTasksUsi(MSProjectSession session)
        {
            Dictionary<string, int> tasksUsi = new Dictionary<string, int>();
            Tasks tasks = session.CurrentProject.Tasks;
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + session.CustomFields.SystemMspUsi);
            foreach (Task task in tasks)
            {
                // Blank rows in a project appear as null entries in Tasks and are skipped.
                if (task != null)
                {
                    WelvatorEntityType entityType = GetEntityTypeFromMiscData(session, task);
                    switch (entityType)
                    {
                        case WelvatorEntityType.NonWelvatorTask:
                            string taskUsi = task.GetField((PjField)fieldInfo.GetValue(fieldEnumType));
                            int taskIndex = Convert.ToInt32(task.GetField(PjField.pjTaskIndex));
                            if (!string.IsNullOrEmpty(taskUsi))
                            {
                                if (!tasksUsi.ContainsKey(taskUsi))
                                {
                                    tasksUsi.Add(taskUsi, taskIndex);
                                }
                                else
                                {
                                    // Keeping the smaller index means the earliest task keeps
                                    // ownership of a shared USI, which IsDuplicateTaskUsi relies
                                    // on.
                                    if (tasksUsi[taskUsi] > taskIndex)
                                    {
                                        tasksUsi[taskUsi] = taskIndex;
                                    }
                                }
                            }

                            break;
                    }
                }
            }
            return tasksUsi;
        }
        /// <summary>
        /// Returns positions that are blank or come after the first blank row; it returns an empty
        /// list if a task's ID exceeds its position before any blank is reached. Example: task ID
        /// 1, a blank row, then task ID 3 gives [2, 3], because every entry after the first blank
        /// adds its position whether or not it is blank.
        /// </summary>
        internal static List<int> GetMissingTaskRowIDs(MSProjectSession session)
        {
            List<int> missingTaskRowIDs = new List<int>();
            // When the session disables the check, an empty list is returned without scanning any
            // tasks.
            if (session.DisableMissingTaskRowIdCheck)
            {
                return missingTaskRowIDs;
            }

            bool foundBlankTask = false;
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + session.CustomFields.SystemMspUsi);
            int i = 1;
            // The position counter i stops rising once it reaches this count.
            int taskCount = session.CurrentProject.Tasks.Count;
            foreach (Task task in session.CurrentProject.Tasks)
            {
                if (foundBlankTask)
                {
                    missingTaskRowIDs.Add(i);
                }
                else
                {
                    if (task != null)
                    {
                        int taskRowID = Convert.ToInt32(task.GetField(PjField.pjTaskID));
                        // No blank has been seen at this point, so breaking returns the
                        // still-empty list.
                        if (taskRowID > i)
                        {
                            break;
                        }
                    }
                    else
                    {
                        foundBlankTask = true;
                        missingTaskRowIDs.Add(i);
                    }
                }
                if (i < taskCount)
                {
                    i++;
                }
            }
            return missingTaskRowIDs;
        }

        /// <summary>
        /// Returns true only when the task's USI is already in the map from GetNonWelvatorTasksUsi
        /// and this task's index is greater than the lowest index recorded. In that case, miscData
        /// receives this task's own metadata through ref; otherwise miscData is left unchanged.
        /// Example: with "A" → 3, a task at index 7 returns true and a task at index 3 returns
        /// false.
        /// </summary>
        internal static bool IsDuplicateTaskUsi(Dictionary<string, int> tasksUsi, MSProjectSession session, Task task, ref string miscData)
        {
            bool retVal = false;
            var fieldEnumType = typeof(PjField);
            var fieldInfo = fieldEnumType.GetField("pjTask" + session.CustomFields.SystemMspUsi);
            string taskUsi = task.GetField((PjField)fieldInfo.GetValue(fieldEnumType));
            int taskIndex = Convert.ToInt32(task.GetField(PjField.pjTaskIndex));
            // A USI that is not in the map, for example one on a task that is not non-Welvator,
            // never counts as a duplicate.
            if (tasksUsi.ContainsKey(taskUsi))
            {
                if (taskIndex > tasksUsi[taskUsi])
                {
                    retVal = true;
                    //Whoever got here first should keep the MiscData.
                    fieldInfo = fieldEnumType.GetField("pjTask" + session.CustomFields.SystemMspMiscData);
                    miscData = task.GetField((PjField)fieldInfo.GetValue(fieldEnumType));
                }
            }
            return retVal;
        }
        #endregion

    }
}
