/*
 * Walks every task of the session's current project, keeps those with a non-empty unique system
 * id, and files each into the gate, deliverable, activity or non-Welvator collection of the
 * caller-supplied ProjectTaskData, keyed by that id. The per-type converters copy start, finish
 * and deadline, accepting a date only when the text shown in the session's start or finish field
 * equals the application's DateFormat of that date. A mismatch blanks the date and sets a per-task
 * warning, which the main loop lifts into the aggregate flag. A document custom property decides
 * whether the deadline is taken from the finish date or from the task's own deadline.
 */
using System;
using System.Linq;

using Msp = Microsoft.Office.Interop.MSProject;

using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Elvabex.Contracts;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
  /// <summary>
  /// Helper class for dealing with the Project Tasks Collection.
  /// </summary>
  internal static class TaskConverter
  {
    #region Methods (5) 

    #region Internal Methods (1) 

    /// <summary>
    /// Converts the Microsoft Project object model into an
    /// easily consumable object hierarchy.
    /// </summary>
    /// <param name="session">The session object.</param>
    internal static ProjectTaskData ConvertToDataContract(MSProjectSession session, ProjectTaskData projectTaskData)
    {
      // Both IDs are read once, before the loop, so every non-Welvator task in this pass receives
      // the same parent activity and deliverable IDs.
      int activityID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_ActivityID");
      int deliverableID = CustomPropertyHelper.GetIntegerCustomProperty("ELVABEX_SYS_DeliverableID");

      // get the tasks of the current project
      Msp.Tasks projectTasks = session.CurrentProject.Tasks;

      // go through each task on the plan and assign its appropriate
      // data structure to its corresponding collection in the
      // project task data object
      foreach (Msp.Task projectTask in projectTasks)
      {
        // The project name is fetched by reflection on a property called "Project" and compared
        // with each task's Project value below, so tasks whose Project value differs are skipped.
        string projectName = session.CurrentProject.GetType().GetProperty("Project").GetValue(session.CurrentProject, null).ToString();
       
        // Null entries in the task collection are skipped before any member is touched.
        if (projectTask != null && projectTask.Application != null && projectTask.Project == projectName && projectTask != null)
        {
          // get the unique system id assigned to the task
          string systemName = CustomFieldHelper.GetTaskUsi(session, projectTask);

          // check to see if the task is an add-in item
          // - We want to check to see if the USI field is populated
          // - If it is, we should process the custom properties for the data
          //   elements we need
          if (!String.IsNullOrEmpty(systemName))
          {
            // first, we need to get the task type
            WelvatorEntityType entityType = CustomFieldHelper.GetEntityTypeFromMiscData(session, projectTask);

            // add the task data object to the project task data collections
            switch (entityType)
            {
              // For gates, deliverables and activities a summary task throws, so the conversion
              // stops part-way and the collections keep whatever was already added.
              case WelvatorEntityType.Gate:
                // we do not want to deal with sumamry tasks
                if (projectTask.Summary)
                  throw new BrametixException("Invalid summary task");

                var gateTaskData = ConvertToGateTaskData(projectTask, systemName, session);
                // Each collection is keyed by the system name, so the same id decides both the
                // bucket and the key.
                projectTaskData.Gates.Add(systemName, gateTaskData);
                // The aggregate flag is only ever set to true here, never reset, so a true value
                // passed in by the caller survives the call.
                if (gateTaskData.ShowInvalidDateWarning)
                {
                  projectTaskData.ShowInvalidDateWarning = true;
                }
                break;

              case WelvatorEntityType.Deliverable:
                // we do not want to deal with sumamry tasks
                if (projectTask.Summary)
                  throw new BrametixException("Invalid summary task");

                var deliverableTaskData = ConvertToDeliverableTaskData(projectTask, systemName, session);
                projectTaskData.Deliverables.Add(systemName, deliverableTaskData);
                if (deliverableTaskData.ShowInvalidDateWarning)
                {
                  projectTaskData.ShowInvalidDateWarning = true;
                }
                break;

              case WelvatorEntityType.Activity:
                // we do not want to deal with sumamry tasks
                if (projectTask.Summary)
                  throw new BrametixException("Invalid summary task");

                var activityTaskData = ConvertToActivityTaskData(projectTask, systemName, session);
                projectTaskData.Activities.Add(systemName, activityTaskData);
                if (activityTaskData.ShowInvalidDateWarning)
                {
                  projectTaskData.ShowInvalidDateWarning = true;
                }
                break;

              // Non-Welvator tasks have no summary check, so summary rows of this type are
              // converted like any other.
              case WelvatorEntityType.NonWelvatorTask:
                var nonWelvatorTaskData = ConvertToNonWelvatorTaskData(projectTask, systemName, session, activityID, deliverableID);
                projectTaskData.NonWelvatorTasks.Add(systemName, nonWelvatorTaskData);
                if (nonWelvatorTaskData.ShowInvalidDateWarning)
                {
                  projectTaskData.ShowInvalidDateWarning = true;
                }
                // Entity types not listed in the switch add nothing and raise no error.
                break;
            }
          }
        }
      }

      // The same instance that was passed in is returned, now filled.
      return projectTaskData;
    }
    #endregion Internal Methods 

    #region Private Methods (4) 

    /// <summary>
    /// Gate dates are stored as DateTime values, unlike deliverables and activities, which store
    /// formatted strings.
    /// </summary>
    private static GateTaskData ConvertToGateTaskData(Microsoft.Office.Interop.MSProject.Task projectTask, string systemName, MSProjectSession session)
    {
      GateTaskData task = new GateTaskData();
      task.SystemName = systemName;
      // ToUpper makes the comparison case-insensitive, so "yes" and "Yes" both turn on
      // deadline-from-finish.
      bool setFinishToDeadline = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SaveFinishToDeadlineOnSave").ToUpper() == "YES";
      DateTime startDate;
      DateTime finishDate;
      DateTime deadline;

      //Validate Dates
      if (DateTime.TryParse(projectTask.Start.ToString(), out startDate))
      {
        // Start is only considered if its string form parses as a date; if it doesn't, StartDate
        // is left unset and no warning is raised. The text of the session's start field must equal
        // DateFormat of the parsed start, otherwise the date is treated as invalid.
        var projectedStartDateString = projectTask.GetField(session.StartField);
        if (projectedStartDateString == projectTask.Application.DateFormat(startDate).ToString())
          task.StartDate = startDate;
        else
        {
          task.StartDate = null;
          task.ShowInvalidDateWarning = true;
        }
      }

      // When deadline-from-finish is on, Deadline is set only from a valid finish; if the finish
      // mismatches, Deadline stays unset because the block below ignores the real deadline in that
      // mode.
      if (DateTime.TryParse(projectTask.Finish.ToString(), out finishDate))
      {
        var projectedFinishDateString = projectTask.GetField(session.FinishField);
        if (projectedFinishDateString == projectTask.Application.DateFormat(finishDate).ToString())
        {
          task.FinishDate = finishDate;
          if (setFinishToDeadline)
          {
            task.Deadline = finishDate;
          }
        }
        else
        {
          task.FinishDate = null;
          task.ShowInvalidDateWarning = true;
        }
      }

      // An unparsable deadline, or any deadline while deadline-from-finish is on, leaves Deadline
      // at its default.
      if (DateTime.TryParse(projectTask.Deadline.ToString(), out deadline))
      {
        if (!setFinishToDeadline)
        {
          task.Deadline = deadline;
        }
      }

      return task;
    }

    /// <summary>
    /// Same validation as gates, but valid dates are written as strings with two-digit day,
    /// two-digit month and four-digit year separated by spaces.
    /// </summary>
    private static DeliverableTaskData ConvertToDeliverableTaskData(Msp.Task projectTask, string systemName, MSProjectSession session)
    {
      DeliverableTaskData task = new DeliverableTaskData();
      task.SystemName = systemName;
      DateTime startDate;
      DateTime finishDate;
      DateTime deadline;

      // The custom property is re-read on every call, so it is fetched once per converted task.
      bool setFinishToDeadline = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SaveFinishToDeadlineOnSave").ToUpper() == "YES";

      // Validate the dates
      if (DateTime.TryParse(projectTask.Start.ToString(), out startDate))
      {
        var projectedStartDateString = projectTask.GetField(session.StartField);
        if (projectedStartDateString == projectTask.Application.DateFormat(startDate).ToString())
          task.StartDateString = startDate.ToString("dd MM yyyy");
        else
        {
          // On a mismatch the DateTime property is cleared while the string property is left
          // unwritten, and the warning flag is set.
          task.StartDate = null;
          task.ShowInvalidDateWarning = true;
        }
      }

      if (DateTime.TryParse(projectTask.Finish.ToString(), out finishDate))
      {
        var projectedFinishDateString = projectTask.GetField(session.FinishField);
        if (projectedFinishDateString == projectTask.Application.DateFormat(finishDate).ToString())
        {
          task.FinishDateString = finishDate.ToString("dd MM yyyy"); 

          if (setFinishToDeadline)
          {
            // With deadline-from-finish on, the deadline string mirrors the finish string exactly.
            task.DeadlineString = finishDate.ToString("dd MM yyyy"); 
          }
        }
        else
        {
          task.FinishDate = null;
          task.ShowInvalidDateWarning = true;
        }
      }

      if (DateTime.TryParse(projectTask.Deadline.ToString(), out deadline))
      {
        if (!setFinishToDeadline)
        {
          task.DeadlineString = deadline.ToString("dd MM yyyy"); 
        }
      }

      // StatusCode is filled only when the task's status text is non-empty; otherwise it keeps its
      // default.
      if (!string.IsNullOrEmpty(CustomFieldHelper.GetTaskStatus(session, projectTask)))
      {
        task.StatusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(session, projectTask);
      }

      // UserID is read for every deliverable, whatever the date results were.
      task.UserID = CustomFieldHelper.GetUserIDFromMiscData(session, projectTask);

      return task;
    }

    /// <summary>
    /// Mirrors the deliverable converter step for step, producing an ActivityTaskData with the same
    /// string-formatted dates, status rule and user id.
    /// </summary>
    private static ActivityTaskData ConvertToActivityTaskData(Msp.Task projectTask, string systemName, MSProjectSession session)
    {
      ActivityTaskData task = new ActivityTaskData();
      task.SystemName = systemName;
      DateTime startDate;
      DateTime finishDate;
      DateTime deadline;
      bool setFinishToDeadline = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SaveFinishToDeadlineOnSave").ToUpper() == "YES";

      // Validate the dates
      if (DateTime.TryParse(projectTask.Start.ToString(), out startDate))
      {
        var projectedStartDateString = projectTask.GetField(session.StartField);
        if (projectedStartDateString == projectTask.Application.DateFormat(startDate).ToString())
          task.StartDateString = startDate.ToString("dd MM yyyy");
        else
        {
          task.StartDate = null;
          task.ShowInvalidDateWarning = true;
        }
      }

      if (DateTime.TryParse(projectTask.Finish.ToString(), out finishDate))
      {
        var projectedFinishDateString = projectTask.GetField(session.FinishField);
        if (projectedFinishDateString == projectTask.Application.DateFormat(finishDate).ToString())
        {
          task.FinishDateString = finishDate.ToString("dd MM yyyy");

          if (setFinishToDeadline)
          {
            task.DeadlineString = finishDate.ToString("dd MM yyyy"); 
          }
        }
        else
        {
          task.FinishDate = null;
          task.ShowInvalidDateWarning = true;
        }
      }

      if (DateTime.TryParse(projectTask.Deadline.ToString(), out deadline))
      {
        if (!setFinishToDeadline)
        {
          task.DeadlineString = deadline.ToString("dd MM yyyy"); 
        }
      }

      if (!string.IsNullOrEmpty(CustomFieldHelper.GetTaskStatus(session, projectTask)))
      {
        task.StatusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(session, projectTask);
      }

      task.UserID = CustomFieldHelper.GetUserIDFromMiscData(session, projectTask);

      return task;
    }

    /// <summary>
    /// Non-Welvator tasks carry their name, row ID, notes and the parent IDs read by the caller, in
    /// addition to dates, status and user.
    /// </summary>
    private static NonWelvatorTaskData ConvertToNonWelvatorTaskData(Msp.Task projectTask, string systemName, MSProjectSession session, int activityID, int deliverableID)
    {
      NonWelvatorTaskData task = new NonWelvatorTaskData();
      task.SystemName = systemName;
      task.Name = projectTask.GetField(Microsoft.Office.Interop.MSProject.PjField.pjTaskName);
      task.ParentActivityID = activityID;
      task.ParentDeliverableID = deliverableID;
      // The task's ID field is converted to an int to become the row ID.
      task.RowID = Convert.ToInt32(projectTask.GetField(Microsoft.Office.Interop.MSProject.PjField.pjTaskID));
      bool setFinishToDeadline = CustomPropertyHelper.GetStringCustomProperty("ELVABEX_SYS_SaveFinishToDeadlineOnSave").ToUpper() == "YES";
      // Notes are trimmed and then capped, e.g. 1200 characters become the first 1000 plus "...",
      // giving 1003 characters.
      string notes = projectTask.Notes.Trim();
      if (notes.Length > 1000)
      {
        notes = notes.Substring(0, 1000) + "...";
      }
      task.Notes = notes;
      // UserID is read before the dates because the warning below depends on it: a date mismatch
      // on a task with no assigned user (UserID 0 or less) only blanks the date.
      task.UserID = CustomFieldHelper.GetUserIDFromMiscData(session, projectTask);
      DateTime startDate;
      DateTime finishDate;
      DateTime deadline;
      //Validate Dates
      if (DateTime.TryParse(projectTask.Start.ToString(), out startDate))
      {
        // Same field-text comparison as the other converters, but dates are kept as DateTime
        // values.
        var projectedStartDateString = projectTask.GetField(session.StartField);
        if (projectedStartDateString == projectTask.Application.DateFormat(startDate).ToString())
          task.StartDate = startDate;
        else
        {
          task.StartDate = null;
          if (task.UserID > 0)    // User assigned to this activity so we need to warn them
          {
            task.ShowInvalidDateWarning = true;
          }
        }
      }

      if (DateTime.TryParse(projectTask.Finish.ToString(), out finishDate))
      {
        var projectedFinishDateString = projectTask.GetField(session.FinishField);
        if (projectedFinishDateString == projectTask.Application.DateFormat(finishDate).ToString())
        {
          // A valid finish also becomes the deadline when deadline-from-finish is on; a mismatched
          // finish leaves Deadline unset in that mode.
          task.FinishDate = finishDate;
          if (setFinishToDeadline)
          {
            task.Deadline = finishDate;
          }
        }
        else
        {
          task.FinishDate = null;
          if (task.UserID > 0)    // User assigned to this activity so we need to warn them
          {
            task.ShowInvalidDateWarning = true;
          }
        }
      }

      // The task's own deadline is used only when deadline-from-finish is off.
      if (DateTime.TryParse(projectTask.Deadline.ToString(), out deadline))
      {
        if (!setFinishToDeadline)
        {
          task.Deadline = deadline;
        }
      }

      // The status code is always read here, with no check on the status text. A result of 0 is
      // replaced with 3; any other value is kept as read.
      task.StatusCode = CustomFieldHelper.GetWelvatorStatusCodeFromMiscData(session, projectTask);

      // We don't want to update missing status' from non-Welvator tasks so set not started explicitly
      if (task.StatusCode == 0)
      {
        task.StatusCode = 3;
      }

      return task;
    }
    #endregion Private Methods 

    #endregion Methods 
  }
}
