/*
 * Collects MS Project tasks and deletes them in one pass. The constructor binds the session to the
 * active project; callers then fill TaskQueue, and Process deletes the queued tasks in reverse
 * order, passing each one to CustomFieldHelper.GetTaskUsi before deleting it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.MSProject;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    internal class DeletionQueue
    {
        #region private members
        private List<Task> _taskQueue;

        private MSProjectSession _currentSession;
        #endregion

        /// <summary>
        /// Pairs a task with an Int16 indent level given at construction; both can be replaced
        /// later through the properties.
        /// </summary>
        internal class AdjustedTask
        {
            private Task _adjustedTask;
            private Int16 _originalIndent;

            internal AdjustedTask(Task inTask, Int16 indentLevel)
            {
                _adjustedTask = inTask;
                _originalIndent = indentLevel;
            }
            internal Task TheAdjustedTask
            {
                get { return _adjustedTask;}
                set { _adjustedTask = value;}
            }
            internal Int16 OriginalIndent
            {
                get {return _originalIndent;}
                set { _originalIndent = value;}
            }
        }

        internal List<Task> TaskQueue
        {
            get { return _taskQueue; }
            set { _taskQueue = value; }
        }

        internal MSProjectSession CurrentSession
        {
            get { return _currentSession; }
            set { _currentSession = value; }
        }

        internal DeletionQueue(MSProjectSession session)
        {
            // As a side effect, creating a queue overwrites the passed session's CurrentProject
            // with the active project.
            session.CurrentProject = Globals.Application.ActiveProject;
            _taskQueue = new List<Task>();
            _currentSession = session;
        }

        internal void Process()
        {
            // List.Reverse reorders TaskQueue in place, so the last task queued is deleted first,
            // and the list stays reversed after Process returns.
            TaskQueue.Reverse();
            foreach (Task t in TaskQueue)
            {
                // GetTaskUsi runs with the session before Delete, while the task still exists.
                CustomFieldHelper.GetTaskUsi(CurrentSession, t);
                t.Delete();
            }
        }     
    }
}
