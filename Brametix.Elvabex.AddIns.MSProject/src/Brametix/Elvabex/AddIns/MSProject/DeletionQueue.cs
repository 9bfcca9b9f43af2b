/*
 * Collects Project tasks to delete and deletes them together. The constructor points the given
 * session at the application's active project and keeps it, and Process uses that session for each
 * task. AdjustedTask pairs a task with an indent level.
 */
using System;
using System.Collections.Generic;

using Microsoft.Office.Tools.Ribbon;

using Ms = Microsoft.Office.Core;
using MSProj = Microsoft.Office.Interop.MSProject;

namespace Brametix.Elvabex.AddIns.MSProject
{
	/// <summary>
	/// DeletionQueue class.
	/// </summary>
	internal class DeletionQueue
	{
		#region Private Members

		private List<MSProj.Task> _taskQueue;
		private MSProjectSession _currentSession;
	
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets TaskQueue.
		/// </summary>
		internal List<MSProj.Task> TaskQueue
		{
			get { return _taskQueue; }
			set { _taskQueue = value; }
		}

		internal MSProjectSession CurrentSession
		{
			get { return this._currentSession; }
			set { this._currentSession = value; }			
		}		
		
		#endregion

		#region Public Methods

		internal DeletionQueue(MSProjectSession session)
		{
			// This changes the caller's session as well, because the same session object is kept
			// and later passed on by Process.
			session.CurrentProject = Globals.ThisAddIn.Application.ActiveProject;
			this._taskQueue = new List<MSProj.Task>();
			this._currentSession = session;
		}

		internal void Process()
		{			
			// List.Reverse works in place, so the last task added is deleted first, and the list
			// stays reversed, so a second Process call would walk the original order.
			TaskQueue.Reverse();
			foreach (MSProj.Task task in TaskQueue)
			{
				// The helper gets the task while it still exists, just before Delete removes it.
				CustomFieldHelper.GetTaskUsi(CurrentSession, task);
				task.Delete();
			}
		}

		#endregion

		#region Internal Classes

		internal class AdjustedTask
		{
			private MSProj.Task _adjustedTask;
			private short _originalIndent;

			internal AdjustedTask(MSProj.Task inTask, short indentLevel)
			{
				this._adjustedTask = inTask;
				this._originalIndent = indentLevel;
			}

			internal MSProj.Task TheAdjustedTask
			{
				get { return this._adjustedTask; }
				set { this._adjustedTask = value; }
			}
			internal short OriginalIndent
			{
				get { return this._originalIndent; }
				set { this._originalIndent = value; }
			}
		}

		#endregion
	}
}
