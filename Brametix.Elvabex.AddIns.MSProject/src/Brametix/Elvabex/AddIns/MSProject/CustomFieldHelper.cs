/*
 * Reads and writes the add-in's task and resource values in Microsoft Project custom fields,
 * choosing each field at run time from suffixes held in the session's CustomFields settings. Each
 * accessor builds an enum member name, such as "pjTask" plus the configured suffix, and reads that
 * member of PjField (or PjCustomField) by reflection; a suffix with no matching member makes the
 * lookup return null and the following GetValue call throw. The Build...MiscData methods encode a
 * task's flags, user ID, status code and entity type as one pipe-separated string stored in the
 * misc-data field. The Get...FromMiscData methods split that string and read fields by position,
 * so writers and readers must keep the same field order. The USI field identifies tasks:
 * CreateNewNonWelvatorTask assigns a fresh GUID, GetNonWelvatorTasksUsi and IsDuplicateTaskUsi
 * together find copies that share one USI, and GetMissingTaskRowIDs lists row IDs that need
 * renumbering after a blank row.
 */
namespace Brametix.Elvabex.AddIns.MSProject
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;

    using Microsoft.Office.Interop.MSProject;

    using Brametix.Elvabex.AddIns.MSProject.Components.Api;
    using Brametix.Elvabex.Contracts;

    #endregion

    /// <summary>
    /// Contains helper methods for querying and setting field values
    /// </summary>
    internal static class CustomFieldHelper
    {
        /// <summary>
        /// Resolves the member named "pjResource" plus the configured user-ID suffix to its PjField
        /// value and returns that field's text for the resource. Every other getter and setter here
        /// repeats this lookup with a different prefix or suffix.
        /// </summary>
        internal static string GetResourceUserID(MSProjectSession sessionMap, Resource resource)
        {
            string theString = String.Empty;
            resource.GetType();
            Type type = typeof(PjField);
            // The member is found by exact, case-sensitive name, so a suffix of "Text5" gives
            // "pjResourceText5". The object passed to GetValue is ignored because enum members are
            // static fields.
            FieldInfo info = type.GetField("pjResource" + sessionMap.CustomFields.SystemMspUserID);
            theString = resource.GetField((PjField)info.GetValue(type));
            return theString;
        }

        /// <summary>
        /// Uses the same login suffix as SetResourceLogin and BuildWelvatorLoginColumn, so all
        /// three always address one field.
        /// </summary>
        internal static string GetResourceLogin(MSProjectSession sessionMap, Resource resource)
        {
            string theString = String.Empty;
            resource.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjResource" + sessionMap.CustomFields.SystemMspUserLogin);
            theString = resource.GetField((PjField)info.GetValue(type));
            return theString;
        }

        /// <summary>
        /// The USI read here is the key that GetNonWelvatorTasksUsi and IsDuplicateTaskUsi compare
        /// across tasks, and that CreateNewNonWelvatorTask fills with a new GUID.
        /// </summary>
        internal static string GetTaskUsi(MSProjectSession sessionMap, Task task)
        {
            string theString = String.Empty;
            task.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspUsi);
            theString = task.GetField((PjField)info.GetValue(type));
            return theString;
        }

        /// <summary>
        /// BuildWelvatorOwnerColumn and BuildWelvatorOwnerDropDown resolve the same owner suffix,
        /// so changing the configured suffix moves all three together.
        /// </summary>
        internal static string GetTaskOwner(MSProjectSession sessionMap, Task task)
        {
            string theString = String.Empty;
            task.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspOwner);
            theString = task.GetField((PjField)info.GetValue(type));
            return theString;
        }

        /// <summary>
        /// Shares its status suffix with SetTaskStatus, BuildWelvatorStatusColumn and
        /// BuildWelvatorStatusDropDown.
        /// </summary>
        internal static string GetTaskStatus(MSProjectSession sessionMap, Task task)
        {
            string theString = String.Empty;
            task.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatus);
            theString = task.GetField((PjField)info.GetValue(type));
            return theString;
        }

        internal static string GetTaskStatusNotes(MSProjectSession sessionMap, Task task)
        {
            string theString = String.Empty;
            task.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatusNotes);
            theString = task.GetField((PjField)info.GetValue(type));
            return theString;
        }

        /// <summary>
        /// Returns the raw pipe-separated misc-data text that every Get...FromMiscData method
        /// splits. Its layout therefore has to match what the Build...MiscData methods write.
        /// </summary>
        internal static string GetTaskMiscData(MSProjectSession sessionMap, Task task)
        {
            string theString = String.Empty;
            task.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspMiscData);
            theString = task.GetField((PjField)info.GetValue(type));
            return theString;
        }

        /// <summary>
        /// Writes the value unchanged. Unlike SetTaskStatusNotes there is no retry, so any
        /// exception raised by Project reaches the caller.
        /// </summary>
        internal static void SetResourceLogin(MSProjectSession sessionMap, Resource resource, string value)
        {
            resource.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjResource" + sessionMap.CustomFields.SystemMspUserLogin);
            resource.SetField((PjField)info.GetValue(type), value);
        }

        internal static void SetResourceUserID(MSProjectSession sessionMap, Resource resource, string value)
        {
            resource.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjResource" + sessionMap.CustomFields.SystemMspUserID);
            resource.SetField((PjField)info.GetValue(type), value);
        }

        internal static void SetTaskUsi(MSProjectSession sessionMap, Task task, string value)
        {
            task.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspUsi);
            task.SetField((PjField)info.GetValue(type), value);
        }

        internal static void SetTaskOwner(MSProjectSession sessionMap, Task task, string value)
        {
            task.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspOwner);
            task.SetField((PjField)info.GetValue(type), value);
        }

        internal static void SetTaskStatus(MSProjectSession sessionMap, Task task, string value)
        {
            task.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatus);
            task.SetField((PjField)info.GetValue(type), value);
        }

        /// <summary>
        /// Tries the notes exactly as given first, so valid text keeps its punctuation. CleanString
        /// is applied only when Project rejects the first write.
        /// </summary>
        internal static void SetTaskStatusNotes(MSProjectSession sessionMap, Task task, string value)
        {
            task.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatusNotes);

            // Every exception type is caught here, not only a rejection caused by characters. If
            // the retry with cleaned text also throws, that exception propagates to the caller.
            try
            {
                task.SetField((PjField)info.GetValue(type), value);
            }
            catch
            {
                // MSProject refuses to SetField() if characters outside of its valid range are 
                // in the string...
                task.SetField((PjField)info.GetValue(type), CleanString(value));
            }
        }

        /// <summary>
        /// CreateNewNonWelvatorTask calls this only after it has set the USI.
        /// </summary>
        internal static void SetTaskMiscData(MSProjectSession sessionMap, Task task, string value)
        {
            task.GetType();
            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspMiscData);
            task.SetField((PjField)info.GetValue(type), value);
        }

        /// <summary>
        /// Replaces each character that is not a word character, dot, at sign or hyphen with one
        /// space, so the length is kept: "a/b: c" becomes "a b  c". In .NET, \w also matches
        /// Unicode letters, digits and underscore, so accented letters survive, while pipes and
        /// line breaks become spaces. A null input makes Regex.Replace throw ArgumentNullException,
        /// which the catch turns into an empty string.
        /// </summary>
        internal static string CleanString(string input)
        {
            try
            {
                return Regex.Replace(input, @"[^\w\.@-]", " ", RegexOptions.None);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the task status field's PjField, resolved from the same suffix that
        /// GetTaskStatus and SetTaskStatus use.
        /// </summary>
        internal static PjField BuildWelvatorStatusColumn(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            PjField anyType;

            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatus);
            anyType = (PjField)info.GetValue(type);

            return anyType;
        }

        /// <summary>
        /// Resolves the status suffix against PjCustomField with the "pjCustomTask" prefix. The
        /// result is the PjCustomField member paired with the PjField that
        /// BuildWelvatorStatusColumn returns; the two enums name their members with different
        /// prefixes.
        /// </summary>
        internal static PjCustomField BuildWelvatorStatusDropDown(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            PjCustomField anyType;

            Type type = typeof(PjCustomField);
            FieldInfo info = type.GetField("pjCustomTask" + sessionMap.CustomFields.SystemMspStatus);
            anyType = (PjCustomField)info.GetValue(type);

            return anyType;
        }

        /// <summary>
        /// Returns the PjField for the status-notes suffix, the same field SetTaskStatusNotes
        /// writes.
        /// </summary>
        internal static PjField BuildWelvatorStatusNotesColumn(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            PjField anyType;

            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspStatusNotes);
            anyType = (PjField)info.GetValue(type);

            return anyType;
        }

        /// <summary>
        /// Returns the PjField for the owner suffix, the same field GetTaskOwner reads.
        /// </summary>
        internal static PjField BuildWelvatorOwnerColumn(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            PjField anyType;

            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + sessionMap.CustomFields.SystemMspOwner);
            anyType = (PjField)info.GetValue(type);

            return anyType;
        }

        /// <summary>
        /// Owner counterpart of BuildWelvatorStatusDropDown: the same suffix resolved in
        /// PjCustomField with the "pjCustomTask" prefix.
        /// </summary>
        internal static PjCustomField BuildWelvatorOwnerDropDown(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            PjCustomField anyType;

            Type type = typeof(PjCustomField);
            FieldInfo info = type.GetField("pjCustomTask" + sessionMap.CustomFields.SystemMspOwner);
            anyType = (PjCustomField)info.GetValue(type);

            return anyType;
        }

        /// <summary>
        /// Uses the "pjResource" prefix, so the returned PjField is a resource field. The other
        /// Build...Column methods all return task fields.
        /// </summary>
        internal static PjField BuildWelvatorLoginColumn(MSProjectSession sessionMap)
        {
            sessionMap.CurrentProject.TaskTables[1].TableFields.GetType();
            PjField anyType;

            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjResource" + sessionMap.CustomFields.SystemMspUserLogin);
            anyType = (PjField)info.GetValue(type);

            return anyType;
        }

        /// <summary>
        /// Writes nine pipe-separated fields in this order: routing enabled, en route, not
        /// required, user ID, status code, entity type, has workflow, frozen, required activities
        /// complete. Flags are "1" or "0". Example: routing on, en route off, not required off,
        /// user 42, status 7, workflow on, require-complete off gives "1|0|0|42|7|n|1|1|0", where n
        /// is the integer value of Deliverable.
        /// </summary>
        internal static string BuildDeliverableMiscData(DeliverableTaskData deliverable)
        {
            string notRequiredEnabled = "0";
            string enRoute = "0";
            string routingEnabled = "0";
            string hasWkflow = "0";
            string isFrozen = "0";
            string requiredActivitiesComplete = "0";

            if (deliverable.NotRequiredEnabled)
            {
                notRequiredEnabled = "1";
            }

            if (deliverable.RoutingEnabled)
            {
                routingEnabled = "1";
            }

            if (deliverable.EnRoute)
            {
                enRoute = "1";
            }

            if (deliverable.HasWorkflow)
            {
                hasWkflow = "1";
            }

            // Status code 7 is the only value that sets the frozen flag; BuildActivityMiscData
            // applies the same test.
            if (deliverable.StatusCode == 7)
            {
                isFrozen = "1";
            }

            if (deliverable.WorkflowRequireActivitiesComplete)
            {
                requiredActivitiesComplete = "1";
            }

            StringBuilder miscData = new StringBuilder();
            miscData.Append(routingEnabled);
            miscData.Append("|");
            miscData.Append(enRoute);
            miscData.Append("|");
            miscData.Append(notRequiredEnabled);
            miscData.Append("|");

            // Falls back to "0" only when the text form of UserID is null or empty. This keeps the
            // fourth field non-empty for GetUserIDFromMiscData.
            if (!string.IsNullOrEmpty(deliverable.UserID.ToString()))
            {
                miscData.Append(deliverable.UserID.ToString());
            }
            else
            {
                miscData.Append("0");
            }

            miscData.Append("|");
            miscData.Append(deliverable.StatusCode.ToString());
            miscData.Append("|");
            // Converts Deliverable to its name and back to the member, then casts it, so taskType
            // is that member's underlying integer. GetEntityTypeFromMiscData parses this number
            // back from the sixth field.
            int taskType = (int)Enum.Parse(typeof(WelvatorEntityType), Enum.GetName(typeof(WelvatorEntityType), WelvatorEntityType.Deliverable));
            miscData.Append(taskType.ToString());
            miscData.Append("|");
            miscData.Append(hasWkflow);
            miscData.Append("|");
            miscData.Append(isFrozen);
            miscData.Append("|");
            miscData.Append(requiredActivitiesComplete);

            return miscData.ToString();
        }

        /// <summary>
        /// Writes eight fields, with routing and en route fixed at "0" and no ninth
        /// required-activities field, so GetWorkflowRequireActivitiesComplete returns false for
        /// activities. Example: not required, user 5, status 3, no workflow gives
        /// "0|0|1|5|3|n|0|0", where n is the Activity value.
        /// </summary>
        internal static string BuildActivityMiscData(ActivityTaskData activity)
        {
            string hasWkflow = "0";
            string isFrozen = "0";

            if (activity.HasWorkflow)
            {
                hasWkflow = "1";
            }

            if (activity.StatusCode == 7)
            {
                isFrozen = "1";
            }

            string notRequiredEnabled = "0";
            if (activity.NotRequired)
            {
                notRequiredEnabled = "1";
            }

            StringBuilder miscData = new StringBuilder();
            // The first two fields are a literal, so GetRoutingEnabledFromMiscData and
            // GetEnRouteFromMiscData always return false for activity records.
            miscData.Append("0|0|");
            miscData.Append(notRequiredEnabled);
            miscData.Append("|");

            if (!string.IsNullOrEmpty(activity.UserID.ToString()))
            {
                miscData.Append(activity.UserID.ToString());
            }
            else
            {
                miscData.Append("0");
            }

            miscData.Append("|");
            miscData.Append(activity.StatusCode.ToString());
            miscData.Append("|");
            int taskType = (int)Enum.Parse(typeof(WelvatorEntityType), Enum.GetName(typeof(WelvatorEntityType), WelvatorEntityType.Activity));
            miscData.Append(taskType.ToString());
            miscData.Append("|");
            miscData.Append(hasWkflow);
            miscData.Append("|");
            miscData.Append(isFrozen);

            return miscData.ToString();
        }

        /// <summary>
        /// Every field is "0" except the sixth, which holds the DeliverableSummary value, giving
        /// "0|0|0|0|0|n|0|0" in the same eight-field layout.
        /// </summary>
        internal static string BuildDeliverableSummaryMiscData()
        {
            string notRequiredEnabled = "0";

            StringBuilder miscData = new StringBuilder();
            miscData.Append("0|0|");
            miscData.Append(notRequiredEnabled);
            miscData.Append("|");
            miscData.Append("0");
            miscData.Append("|");
            miscData.Append("0|");
            int taskType = (int)Enum.Parse(typeof(WelvatorEntityType), Enum.GetName(typeof(WelvatorEntityType), WelvatorEntityType.DeliverableSummary));
            miscData.Append(taskType.ToString());
            miscData.Append("|0|0");

            return miscData.ToString();
        }

        /// <summary>
        /// Uses the same eight-field layout but copies UserID and StatusCode without the "0"
        /// fallback that the deliverable and activity builders use. An empty text form therefore
        /// leaves an empty field, which the readers parse as 0.
        /// </summary>
        internal static string BuildNonWelvatorTaskMiscData(NonWelvatorTaskData task)
        {
            string notRequiredEnabled = "0";

            StringBuilder miscData = new StringBuilder();
            miscData.Append("0|0|");
            miscData.Append(notRequiredEnabled);
            miscData.Append("|");
            miscData.Append(task.UserID.ToString());
            miscData.Append("|");
            miscData.Append(task.StatusCode);
            miscData.Append("|");
            int taskType = (int)Enum.Parse(typeof(WelvatorEntityType), Enum.GetName(typeof(WelvatorEntityType), WelvatorEntityType.NonWelvatorTask));
            miscData.Append(taskType.ToString());
            miscData.Append("|0|0");

            return miscData.ToString();
        }

        /// <summary>
        /// CreateNewNonWelvatorTask uses this record when it gets no misc data. The output equals
        /// BuildNonWelvatorTaskMiscData's when both values print as "0".
        /// </summary>
        internal static string BuildDefaultNonWelvatorTaskMiscData()
        {
            string notRequiredEnabled = "0";

            StringBuilder miscData = new StringBuilder();
            miscData.Append("0|0|");
            miscData.Append(notRequiredEnabled);
            miscData.Append("|");
            miscData.Append("0");
            miscData.Append("|");
            miscData.Append("0");
            miscData.Append("|");
            int taskType = (int)Enum.Parse(typeof(WelvatorEntityType), Enum.GetName(typeof(WelvatorEntityType), WelvatorEntityType.NonWelvatorTask));
            miscData.Append(taskType.ToString());
            miscData.Append("|0|0");

            return miscData.ToString();
        }

        /// <summary>
        /// Differs from the deliverable summary record only in the sixth field, which holds the
        /// Stage value.
        /// </summary>
        internal static string BuildStageMiscData()
        {
            string notRequiredEnabled = "0";

            StringBuilder miscData = new StringBuilder();
            miscData.Append("0|0|");
            miscData.Append(notRequiredEnabled);
            miscData.Append("|");
            miscData.Append("0");
            miscData.Append("|");
            miscData.Append("0|");
            int taskType = (int)Enum.Parse(typeof(WelvatorEntityType), Enum.GetName(typeof(WelvatorEntityType), WelvatorEntityType.Stage));
            miscData.Append(taskType.ToString());
            miscData.Append("|0|0");

            return miscData.ToString();
        }

        /// <summary>
        /// Differs from the stage record only in the sixth field, which holds the Gate value.
        /// </summary>
        internal static string BuildGateMiscData()
        {
            string notRequiredEnabled = "0";

            StringBuilder miscData = new StringBuilder();
            miscData.Append("0|0|");
            miscData.Append(notRequiredEnabled);
            miscData.Append("|");
            miscData.Append("0");
            miscData.Append("|");
            miscData.Append("0|");
            int taskType = (int)Enum.Parse(typeof(WelvatorEntityType), Enum.GetName(typeof(WelvatorEntityType), WelvatorEntityType.Gate));
            miscData.Append(taskType.ToString());
            miscData.Append("|0|0");

            return miscData.ToString();
        }

        /// <summary>
        /// Reads the fourth field as the user ID. An empty string splits into one element, so it
        /// returns 0, as it does for fewer than four fields or a non-numeric value, because
        /// TryParse leaves 0 on failure.
        /// </summary>
        internal static int GetUserIDFromMiscData(MSProjectSession session, Microsoft.Office.Interop.MSProject.Task task)
        {
            string miscDataRaw = GetTaskMiscData(session, task);
            string[] miscData = miscDataRaw.Split("|".ToCharArray());
            int userID = 0;

            if (miscData.Length >= 4)
            {
                int.TryParse(miscData[3], out userID);
            }

            return userID;
        }

        /// <summary>
        /// Reads the fifth field, so "1|0|0|42|7|..." yields 7. Empty text, fewer than five fields
        /// or non-numeric text yields 0.
        /// </summary>
        internal static int GetWelvatorStatusCodeFromMiscData(MSProjectSession session, Microsoft.Office.Interop.MSProject.Task task)
        {
            string miscDataRaw = GetTaskMiscData(session, task);
            int welvatorStatusCode = 0;

            if (!string.IsNullOrEmpty(miscDataRaw))
            {
                string[] miscData = miscDataRaw.Split("|".ToCharArray());

                if (miscData.Length >= 5)
                {
                    int.TryParse(miscData[4], out welvatorStatusCode);
                }
            }

            return welvatorStatusCode;
        }

        /// <summary>
        /// Only an exact "1" in the first field counts as true; "true" or " 1" reads as false.
        /// After Split there is always at least one element, so the empty-string check is what
        /// guards this case.
        /// </summary>
        internal static bool GetRoutingEnabledFromMiscData(MSProjectSession session, Microsoft.Office.Interop.MSProject.Task task)
        {
            string miscDataRaw = GetTaskMiscData(session, task);
            bool routingEnabled = false;

            if (!string.IsNullOrEmpty(miscDataRaw))
            {
                string[] miscData = miscDataRaw.Split("|".ToCharArray());

                if (miscData.Length >= 1)
                {
                    if (miscData[0] == "1")
                    {
                        routingEnabled = true;
                    }
                }
            }

            return routingEnabled;
        }

        /// <summary>
        /// Reads the seventh field. All builders write it, but only deliverable and activity
        /// records can set it to "1".
        /// </summary>
        internal static bool GetHasWorkflowFromMiscData(MSProjectSession session, Microsoft.Office.Interop.MSProject.Task task)
        {
            string miscDataRaw = GetTaskMiscData(session, task);
            bool hasWorkflowEnabled = false;

            if (!string.IsNullOrEmpty(miscDataRaw))
            {
                string[] miscData = miscDataRaw.Split("|".ToCharArray());

                if (miscData.Length >= 7)
                {
                    if (miscData[6] == "1")
                    {
                        hasWorkflowEnabled = true;
                    }
                }
            }

            return hasWorkflowEnabled;
        }

        /// <summary>
        /// Reads the eighth field, which the deliverable and activity builders set to "1" only when
        /// the status code is 7. Records with fewer than eight fields give false.
        /// </summary>
        internal static bool GetWorkflowActiveFromMiscData(MSProjectSession session, Microsoft.Office.Interop.MSProject.Task task)
        {
            string miscDataRaw = GetTaskMiscData(session, task);
            bool workflowActiveEnabled = false;

            if (!string.IsNullOrEmpty(miscDataRaw))
            {
                string[] miscData = miscDataRaw.Split("|".ToCharArray());

                if (miscData.Length >= 8)
                {
                    if (miscData[7] == "1")
                    {
                        workflowActiveEnabled = true;
                    }
                }
            }

            return workflowActiveEnabled;
        }

        /// <summary>
        /// Reads the ninth field, which only BuildDeliverableMiscData writes, so it returns false
        /// for every other kind of record.
        /// </summary>
        internal static bool GetWorkflowRequireActivitiesComplete(MSProjectSession session, Microsoft.Office.Interop.MSProject.Task task)
        {
            string miscDataRaw = GetTaskMiscData(session, task);
            bool wfRequireActivitiesComplete = false;

            if (!string.IsNullOrEmpty(miscDataRaw))
            {
                string[] miscData = miscDataRaw.Split("|".ToCharArray());

                if (miscData.Length >= 9)
                {
                    if (miscData[8] == "1")
                    {
                        wfRequireActivitiesComplete = true;
                    }
                }
            }

            return wfRequireActivitiesComplete;
        }

        /// <summary>
        /// Reads the second field, which only deliverable records can set to "1".
        /// </summary>
        internal static bool GetEnRouteFromMiscData(MSProjectSession session, Microsoft.Office.Interop.MSProject.Task task)
        {
            string miscDataRaw = GetTaskMiscData(session, task);
            bool enRouteEnabled = false;

            if (!string.IsNullOrEmpty(miscDataRaw))
            {
                string[] miscData = miscDataRaw.Split("|".ToCharArray());

                if (miscData.Length >= 2)
                {
                    if (miscData[1] == "1")
                    {
                        enRouteEnabled = true;
                    }
                }
            }

            return enRouteEnabled;
        }

        /// <summary>
        /// Reads the third field, which the deliverable and activity builders set from their
        /// not-required flags.
        /// </summary>
        internal static bool GetNotRequiredEnabledFromMiscData(MSProjectSession session, Microsoft.Office.Interop.MSProject.Task task)
        {
            string miscDataRaw = GetTaskMiscData(session, task);
            bool notRequiredEnabled = false;

            if (!string.IsNullOrEmpty(miscDataRaw))
            {
                string[] miscData = miscDataRaw.Split("|".ToCharArray());

                if (miscData.Length >= 3)
                {
                    if (miscData[2] == "1")
                    {
                        notRequiredEnabled = true;
                    }
                }
            }

            return notRequiredEnabled;
        }

        /// <summary>
        /// The entity type is the sixth pipe-separated field. Returns NonDeterminable when the
        /// record is empty or has fewer than six fields,
        /// and a non-numeric, unknown-name value throws from Enum.Parse.
        /// </summary>
        internal static WelvatorEntityType GetEntityTypeFromMiscData(MSProjectSession session, Task task)
        {
            WelvatorEntityType taskType = WelvatorEntityType.NonDeterminable;
            string miscDataRaw = GetTaskMiscData(session, task);

            if (!string.IsNullOrEmpty(miscDataRaw))
            {
                string[] miscData = miscDataRaw.Split("|".ToCharArray());

                taskType = WelvatorEntityType.NonDeterminable;
                if (miscData.Length >= 6)
                {
                    // Enum.Parse also accepts numeric text. A number that matches no named member
                    // parses without error to an unnamed value, not to NonDeterminable.
                    taskType = (WelvatorEntityType)Enum.Parse(typeof(WelvatorEntityType), miscData[5].ToString());
                }
            }

            return taskType;
        }

        internal static void CreateNewNonWelvatorTask(MSProjectSession session, Task task, string miscData)
        {
            // A fresh GUID replaces any USI the task already carries, such as one copied along
            // with a pasted row, before the misc data is written.
            Guid usi = Guid.NewGuid();
            CustomFieldHelper.SetTaskUsi(session, task, usi.ToString());

            // Null or empty misc data is replaced by the default non-Welvator record; any other
            // string is stored as given.
            if (string.IsNullOrEmpty(miscData))
            {
                miscData = CustomFieldHelper.BuildDefaultNonWelvatorTaskMiscData();
            }

            CustomFieldHelper.SetTaskMiscData(session, task, miscData);
        }

        /// <summary>
        /// Maps each USI to the lowest pjTaskIndex among non-Welvator tasks that carry it, so a
        /// copied task shares a key with its source. Example: tasks at indices 8 and 3 with the
        /// same USI give that USI → 3, whatever order they are visited in. Null entries, which
        /// Project returns for blank rows, are skipped, and so are empty USIs. IsDuplicateTaskUsi
        /// takes this map as input.
        /// </summary>
        internal static Dictionary<string, int> GetNonWelvatorTasksUsi(MSProjectSession session)
        {
            Dictionary<string, int> tasksUsi = new Dictionary<string, int>();
            Tasks tasks = session.CurrentProject.Tasks;

            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + session.CustomFields.SystemMspUsi);

            foreach (Task task in tasks)
            {
                if (task != null)
                {
                    // The entity type is parsed for every non-null task, so one task whose sixth
                    // field is non-numeric and not a member name makes the whole scan throw.
                    WelvatorEntityType entityType = CustomFieldHelper.GetEntityTypeFromMiscData(session, task);
                    if (entityType == WelvatorEntityType.NonWelvatorTask)
                    {
                        string usi = task.GetField((PjField)info.GetValue(type));
                        int index = Convert.ToInt32(task.GetField(PjField.pjTaskIndex));

                        if (!string.IsNullOrEmpty(usi))
                        {
                            if (!tasksUsi.ContainsKey(usi))
                            {
                                tasksUsi.Add(usi, index);
                            }
                            else
                            {
                                // Keeps the smaller index, so the earliest task in the collection
                                // owns the USI and later tasks count as copies.
                                if (tasksUsi[usi] > index)
                                {
                                    tasksUsi[usi] = index;
                                }
                            }
                        }
                    }
                }
            }

            return tasksUsi;
        }

        /// <summary>
        /// Returns the row IDs to renumber after the first blank row, or an empty list when the
        /// session turns the check off. Tasks are walked in collection order against expectedRowID,
        /// starting at 1. Before any null, a task whose pjTaskID exceeds the expected value stops
        /// the scan with the list still empty. Once a null is met, its expected ID and every later
        /// one are added. Example: five entries, ID 1, null, then three tasks, give [2, 3, 4, 5].
        /// </summary>
        internal static List<int> GetMissingTaskRowIDs(MSProjectSession session)
        {
            List<int> rowIds = new List<int>();

            if (session.DisableMissingTaskRowIdCheck)
            {
                return rowIds;
            }

            bool missingRowID = false;

            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + session.CustomFields.SystemMspUsi);

            int expectedRowID = 1;
            int numRows = session.CurrentProject.Tasks.Count;

            foreach (Task task in session.CurrentProject.Tasks)
            {
                // After the first null this branch no longer reads tasks, so later nulls and IDs
                // have no effect on the list.
                if (missingRowID)
                {
                    // Add all subsequent rowIDs to the re-numbered list
                    rowIds.Add(expectedRowID);
                }
                else
                {
                    if (task != null)
                    {
                        int rowID = Convert.ToInt32(task.GetField(PjField.pjTaskID));

                        // Only an ID larger than expected stops the scan; an equal or smaller ID
                        // just moves on.
                        if (rowID > expectedRowID)
                        {
                            // Found the first missing row ID value
                            break;
                        }
                    }
                    else
                    {
                        // The task was null, hence the indices are off and therefore
                        // the remaining rows need to be re-numbered.
                        missingRowID = true;
                        rowIds.Add(expectedRowID);
                    }
                }

                // Increment the expected value of rowID
                if (expectedRowID < numRows)
                {
                    // The cap keeps expectedRowID at or below numRows, so no ID above the task
                    // count is reported.
                    ++expectedRowID;
                }
            }

            return rowIds;
        }

        /// <summary>
        /// Returns true when the task's USI is in the map with a lower index than the task's own,
        /// meaning the task is a later copy; it then sets miscData to the task's misc-data text. A
        /// USI missing from the map, or an index equal to or below the stored one, returns false
        /// and leaves miscData unchanged. Example: with the map holding that USI → 3, a task at
        /// index 8 with the same USI returns true.
        /// </summary>
        internal static bool IsDuplicateTaskUsi(
            Dictionary<string, int> tasksUsi, 
            MSProjectSession session, 
            Task task,
            ref string miscData)
        {
            bool multipleUsi = false;

            Type type = typeof(PjField);
            FieldInfo info = type.GetField("pjTask" + session.CustomFields.SystemMspUsi);

            // Get the usi from the task
            string usi = task.GetField((PjField)info.GetValue(type));
            int index = Convert.ToInt32(task.GetField(PjField.pjTaskIndex));

            if (tasksUsi.ContainsKey(usi))
            {
                if (index > tasksUsi[usi])
                {
                    multipleUsi = true;
                    // Reuses the reflection lookup with the misc-data suffix, the same field that
                    // GetTaskMiscData reads.
                    info = type.GetField("pjTask" + session.CustomFields.SystemMspMiscData);
                    miscData = task.GetField((PjField)info.GetValue(type));
                }
            }

            return multipleUsi;
        }
    }
}
