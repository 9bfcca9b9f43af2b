using System;
using Brametix.Elvabex.Contracts;

namespace Brametix.Elvabex.AddIns.MSProject
{
    /// <summary>
    /// A class to hold methods to convert MS Project data to Welvator data.
    /// </summary>
    internal static class TaskConverter
    {
        #region Internal Methods

        /// <summary>
        /// Converts the MS Project data tasks into the data contract.
        /// </summary>
        /// <param name="session">The MS Project session.</param>
        /// <param name="projectTaskData">The project task data data contract.</param>
        /// <returns>The project task data contract.</returns>
        internal static ProjectTaskData ConvertToDataContract(MSProjectSession session, ProjectTaskData projectTaskData)
        {
            // Cache additional field values.
            int nonWelvatorActivityID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
            int nonWelvatorDeliverableID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");

            // Every task in the current project is visited, including null entries for blank rows.
            Microsoft.Office.Interop.MSProject.Tasks projectTasks = session.CurrentProject.Tasks;

            // Iterate through each project task.
            foreach (Microsoft.Office.Interop.MSProject.Task task in projectTasks)
            {
                // Ensure that the task is not null. This will occur when a task has been deleted from the project.
                if (task != null && task.Application != null && task.Project == session.CurrentProject.Project.ToString())
                {
                    string taskName = CustomFieldHelper.GetTaskUsi(session, task);

                    // Tasks without a system name are not tracked and are left out of every
                    // collection.
                    if (!String.IsNullOrEmpty(taskName))
                    {
                        WelvatorEntityType entityType = CustomFieldHelper.GetEntityTypeFromMiscData(session, task);

                        switch (entityType)
                        {
                            case WelvatorEntityType.Gate:
                                // Summary tasks may not be gates; the whole conversion stops with
                                // an exception naming the task ID instead of skipping the task.
                                if (task.Summary)
                                {
                                    throw new ProxyException(ProxyExceptionCode.InvalidSummaryTask, task.ID, session.EntityNames.Values["Welvator"]);
                                }

                                GateTaskData gateTaskData = ConvertToGateTaskData(task, taskName, session);

                                // Dictionary.Add throws on a duplicate key, so two tasks with the
                                // same system name stop the whole conversion.
                                projectTaskData.Gates.Add(taskName, gateTaskData);

                                // The project-level warning is only ever set, never cleared, so a
                                // single invalid date on any task keeps it raised.
                                if (gateTaskData.ShowInvalidDateWarning)
                                {
                                    projectTaskData.ShowInvalidDateWarning = true;
                                }
                                break;

                            case WelvatorEntityType.Deliverable:
                                // Summary tasks may not be deliverables; the conversion stops with
                                // an exception naming the task ID.
                                if (task.Summary)
                                {
                                    throw new ProxyException(ProxyExceptionCode.InvalidSummaryTask, task.ID, session.EntityNames.Values["Welvator"]);
                                }

                                DeliverableTaskData deliverableTaskData = ConvertToDeliverableTaskData(task, taskName, session);

                                projectTaskData.Deliverables.Add(taskName, deliverableTaskData);

                                if (deliverableTaskData.ShowInvalidDateWarning)
                                {
                                    projectTaskData.ShowInvalidDateWarning = true;
                                }
                                break;

                            case WelvatorEntityType.Activity:
                                // Summary tasks may not be activities; the conversion stops with
                                // an exception naming the task ID.
                                if (task.Summary)
                                {
                                    throw new ProxyException(ProxyExceptionCode.InvalidSummaryTask, task.ID, session.EntityNames.Values["Welvator"]);
                                }

                                ActivityTaskData activityTaskData = ConvertToActivityTaskData(task, taskName, session);

                                projectTaskData.Activities.Add(taskName, activityTaskData);

                                if (activityTaskData.ShowInvalidDateWarning)
                                {
                                    projectTaskData.ShowInvalidDateWarning = true;
                                }
                                break;

                            // Summary tasks are allowed here, unlike the three cases above.
                            case WelvatorEntityType.NonWelvatorTask:
                                // The activity and deliverable IDs are read once before the loop
                                // and given to every non-Welvator task, so all of them share the
                                // same parents.
                                NonWelvatorTaskData nonWelvatorActivityTaskData = ConvertToNonWelvatorTaskData(task, taskName, session, nonWelvatorActivityID, nonWelvatorDeliverableID);

                                projectTaskData.NonWelvatorTasks.Add(taskName, nonWelvatorActivityTaskData);

                                if (nonWelvatorActivityTaskData.ShowInvalidDateWarning)
                                {
                                    projectTaskData.ShowInvalidDateWarning = true;
                                }
                                break;
                        }
                    }
                }
            }

            return projectTaskData;
        }
        #endregion Internal Methods

        #region Private Methods
        
        /// <summary>
        /// Converts the MS Project data tasks into the data contract for ELVABEX gates.
        /// </summary>
        /// <param name="projectTask">The project task.</param>
        /// <param name="systemName">The task system name.</param>
        /// <param name="session">The MS Project session.</param>
        /// <returns>The gate task contract.</returns>
        private static GateTaskData ConvertToGateTaskData(Microsoft.Office.Interop.MSProject.Task projectTask, string systemName, MSProjectSession session)
        {
            GateTaskData gateTaskData = new GateTaskData();

            gateTaskData.SystemName = systemName;

            // Start date
            // Validate the data and convert the input before adding it to the collection.
            DateTime startDate;
    
            // Only the exact text "YES" in any letter case turns this on. When on, the finish date
            // overwrites the deadline and the task's own deadline is ignored further down.
            bool saveFinishToDeadline = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SaveFinishToDeadlineOnSave").ToUpper() == "YES";

            if (DateTime.TryParse(projectTask.Start.ToString(), out startDate))
            {
                string dateTime = projectTask.GetField(session.StartField);
                // The date is accepted only when the application's own formatting of the parsed
                // value matches the text shown in the start field; any mismatch clears the date
                // and raises the warning rather than sending a value that differs from what the
                // plan displays.
                if (projectTask.Application.DateFormat(startDate).ToString() == dateTime)
                {
                    gateTaskData.StartDate = startDate;
                }
                else
                {
                    gateTaskData.StartDate = null;
                    gateTaskData.ShowInvalidDateWarning = true;
                }
            }

            // Finish date
            // Validate the data and convert the input before adding it to the collection.
            DateTime finishDate;

            // When the finish date fails validation, the deadline is left unset even with
            // finish-to-deadline saving on.
            if (DateTime.TryParse(projectTask.Finish.ToString(), out finishDate))
            {
                string dateTime = projectTask.GetField(session.FinishField);
                if (projectTask.Application.DateFormat(finishDate).ToString() == dateTime)
                {
                    gateTaskData.FinishDate = finishDate;
                    if (saveFinishToDeadline)
                    {
                        gateTaskData.Deadline = finishDate;
                    }
                }
                else
                {
                    gateTaskData.FinishDate = null;
                    gateTaskData.ShowInvalidDateWarning = true;
                }
            }

            // Deadline
            // Validate the data and convert the input before adding it to the collection.
            DateTime deadline;            

            if (DateTime.TryParse(projectTask.Deadline.ToString(), out deadline))
            {
                // With finish-to-deadline saving on, the deadline was already set from the finish
                // date above, or left unset if the finish failed validation, so the task's
                // deadline must not replace it here.
                if (!saveFinishToDeadline)
                {
                    gateTaskData.Deadline = deadline;
                }
            }
            
            return gateTaskData;
        }

        /// <summary>
        /// Converts the MS Project data tasks into the data contract for ELVABEX deliverables.
        /// </summary>
        /// <param name="projectTask">The project task.</param>
        /// <param name="systemName">The task system name.</param>
        /// <param name="session">The MS Project session.</param>
        /// <returns>The deliverable task contract.</returns>
        private static DeliverableTaskData ConvertToDeliverableTaskData(Microsoft.Office.Interop.MSProject.Task projectTask, string systemName, MSProjectSession session)
        {
            DeliverableTaskData deliverableTaskData = new DeliverableTaskData();

            deliverableTaskData.SystemName = systemName;

            // Start date
            // Validate the data and convert the input before adding it to the collection.
            DateTime startDate;
            bool saveFinishToDeadline = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SaveFinishToDeadlineOnSave").ToUpper() == "YES";

            if (DateTime.TryParse(projectTask.Start.ToString(), out startDate))
            {
                string dateTime = projectTask.GetField(session.StartField);
                if (projectTask.Application.DateFormat(startDate).ToString() == dateTime)
                {
                    deliverableTaskData.StartDate = startDate;
                }
                else
                {
                    deliverableTaskData.StartDate = null;
                    deliverableTaskData.ShowInvalidDateWarning = true;
                }
            }
            
            // Finish date
            // Validate the data and convert the input before adding it to the collection.
            DateTime finishDate;
            if (DateTime.TryParse(projectTask.Finish.ToString(), out finishDate))
            {
                string dateTime = projectTask.GetField(session.FinishField);
                if (projectTask.Application.DateFormat(finishDate).ToString() == dateTime)
                {
                    deliverableTaskData.FinishDate = finishDate;
                    if (saveFinishToDeadline)
                    {
                        deliverableTaskData.Deadline = finishDate;
                    }
                }
                else
                {
                    deliverableTaskData.FinishDate = null;
                    deliverableTaskData.ShowInvalidDateWarning = true;
                }
            }

            // Deadline
            // Validate the data and convert the input before adding it to the collection.
            DateTime deadline;
            if (DateTime.TryParse(projectTask.Deadline.ToString(), out deadline))
            {
                if (!saveFinishToDeadline)
                {
                    deliverableTaskData.Deadline = deadline;
                }
            }

            // Status Code
            if (!String.IsNullOrEmpty(CustomFieldHelper.GetTaskStatus(session, projectTask)))
            {
                deliverableTaskData.StatusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(session, projectTask);
            }

            deliverableTaskData.UserID = CustomFieldHelper.GetUserIDFromMiscData(session, projectTask);

            return deliverableTaskData;
        }

        /// <summary>
        /// Converts the MS Project data tasks into the data contract for ELVABEX activities.
        /// </summary>
        /// <param name="projectTask">The project task.</param>
        /// <param name="systemName">The task system name.</param>
        /// <param name="session">The MS Project session.</param>
        /// <returns>The activity task contract.</returns>
        private static ActivityTaskData ConvertToActivityTaskData(Microsoft.Office.Interop.MSProject.Task projectTask, string systemName, MSProjectSession session)
        {
            ActivityTaskData activityTaskData = new ActivityTaskData();

            activityTaskData.SystemName = systemName;

            // Start date
            // Validate the data and convert the input before adding it to the collection.
            DateTime startDate;
            bool saveFinishToDeadline = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SaveFinishToDeadlineOnSave").ToUpper() == "YES";

            if (DateTime.TryParse(projectTask.Start.ToString(), out startDate))
            {
                string dateTime = projectTask.GetField(session.StartField);
                if (projectTask.Application.DateFormat(startDate).ToString() == dateTime)
                {
                    activityTaskData.StartDate = startDate;
                }
                else
                {
                    activityTaskData.StartDate = null;
                    activityTaskData.ShowInvalidDateWarning = true;
                }
            }

            // Finish date
            // Validate the data and convert the input before adding it to the collection.
            DateTime finishDate;
            if (DateTime.TryParse(projectTask.Finish.ToString(), out finishDate))
            {
                string dateTime = projectTask.GetField(session.FinishField);
                if (projectTask.Application.DateFormat(finishDate).ToString() == dateTime)
                {
                    activityTaskData.FinishDate = finishDate;
                    if (saveFinishToDeadline)
                    {
                        activityTaskData.Deadline = finishDate;
                    }
                }
                else
                {
                    activityTaskData.FinishDate = null;
                    activityTaskData.ShowInvalidDateWarning = true;
                }
            }

            // Deadline
            // Validate the data and convert the input before adding it to the collection.
            DateTime deadline;
            if (DateTime.TryParse(projectTask.Deadline.ToString(), out deadline))
            {
                if (!saveFinishToDeadline)
                {
                    activityTaskData.Deadline = deadline;
                }
            }

            // Status Code
            if (!String.IsNullOrEmpty(CustomFieldHelper.GetTaskStatus(session, projectTask)))
            {
                activityTaskData.StatusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(session, projectTask);
            }

            activityTaskData.UserID = CustomFieldHelper.GetUserIDFromMiscData(session, projectTask);

            return activityTaskData;
        }

        /// <summary>
        /// Converts the MS Project data tasks into the data contract for non-welvator activities.
        /// </summary>
        /// <param name="projectTask">The project task.</param>
        /// <param name="systemName">The task system name.</param>
        /// <param name="session">The MS Project session.</param>
        /// <param name="activityID">The parent activity ID.</param>
        /// <param name="deliverableID">The parent deliverable ID.</param>
        /// <returns>The non-welvator task contract.</returns>
        private static NonWelvatorTaskData ConvertToNonWelvatorTaskData(Microsoft.Office.Interop.MSProject.Task projectTask, string systemName,
            MSProjectSession session, int activityID, int deliverableID)
        {
            NonWelvatorTaskData nonWelvatorTaskData = new NonWelvatorTaskData();

            nonWelvatorTaskData.SystemName = systemName;

            // Name
            nonWelvatorTaskData.Name = projectTask.GetField(Microsoft.Office.Interop.MSProject.PjField.pjTaskName);

            nonWelvatorTaskData.ParentActivityID = activityID;
            nonWelvatorTaskData.ParentDeliverableID = deliverableID;
            // The row ID is the task's ID as displayed in the plan, converted from its text form.
            nonWelvatorTaskData.RowID = Convert.ToInt32(projectTask.GetField(Microsoft.Office.Interop.MSProject.PjField.pjTaskID));

            bool saveFinishToDeadline = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SaveFinishToDeadlineOnSave").ToUpper() == "YES";

            // Notes
            string notes = projectTask.Notes.Trim();
            // Notes longer than 1000 characters are cut to the first 1000 and "..." is appended,
            // so the stored value is at most 1003 characters long.
            if (notes.Length > 1000)
            {
                notes = notes.Substring(0, 1000) + "...";
            }

            nonWelvatorTaskData.Notes = notes;

            // UserID
            nonWelvatorTaskData.UserID = CustomFieldHelper.GetUserIDFromMiscData(session, projectTask);

            // Start date
            // Validate the data and convert the input before adding it to the collection.
            DateTime startDate;
            if (DateTime.TryParse(projectTask.Start.ToString(), out startDate))
            {
                string dateTime = projectTask.GetField(session.StartField);
                if (projectTask.Application.DateFormat(startDate).ToString() == dateTime)
                {
                    nonWelvatorTaskData.StartDate = startDate;
                }
                else
                {
                    nonWelvatorTaskData.StartDate = null;
                    // Unlike gates, deliverables and activities, a non-Welvator task with no
                    // assigned user (UserID of zero or less) drops the bad date silently without
                    // raising the warning.
                    if (nonWelvatorTaskData.UserID > 0)
                    {
                        nonWelvatorTaskData.ShowInvalidDateWarning = true;
                    }
                }
            }

            // Finish date
            // Validate the data and convert the input before adding it to the collection.
            DateTime finishDate;
            if (DateTime.TryParse(projectTask.Finish.ToString(), out finishDate))
            {
                string dateTime = projectTask.GetField(session.FinishField);
                if (projectTask.Application.DateFormat(finishDate).ToString() == dateTime)
                {
                    nonWelvatorTaskData.FinishDate = finishDate;
                    if (saveFinishToDeadline)
                    {
                        nonWelvatorTaskData.Deadline = finishDate;
                    }
                }
                else
                {
                    nonWelvatorTaskData.FinishDate = null;
                    if (nonWelvatorTaskData.UserID > 0)
                    {
                        nonWelvatorTaskData.ShowInvalidDateWarning = true;
                    }
                }
            }

            // Deadline
            // Validate the data and convert the input before adding it to the collection.
            DateTime deadline;
            if (DateTime.TryParse(projectTask.Deadline.ToString(), out deadline))
            {
                if (!saveFinishToDeadline)
                {
                    nonWelvatorTaskData.Deadline = deadline;
                }
            }

            nonWelvatorTaskData.StatusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(session, projectTask);

            // Status code of non-welvator activities must be 'InProgress' or 'Completed'
            // Need to handle if data is not set already in MSProject
            if (nonWelvatorTaskData.StatusCode == 0)
            {
                nonWelvatorTaskData.StatusCode = (int)Statuses.InProgress;
            }

            return nonWelvatorTaskData;
        }
        #endregion Private Methods
    }
}
