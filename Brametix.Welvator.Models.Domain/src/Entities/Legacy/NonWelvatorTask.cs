using System;
using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	[Serializable]
	public class NonWelvatorTask : Task
	{
		private readonly Task _parentTask;
		private int _rowID;
		private string _notes;

		/// <summary>
		/// Parent task is null here, so ParentDeliverableID returns an empty ID.
		/// </summary>
		public NonWelvatorTask(ElvabexID id) : this(id, null, null) { }

		public NonWelvatorTask(ElvabexID id, Task parentTask, Project ownerProject) : base(id, ownerProject) 
		{
			_parentTask = parentTask;
		}

		public Task ParentTask
		{
			get { return _parentTask; }
		}

		public ElvabexID ParentDeliverableID
		{
			get
			{
				// A non-activity parent is taken to be the deliverable itself; an activity parent
				// reports its own deliverable instead.
				ActivityTask parentActivity = _parentTask as ActivityTask;
				ElvabexID parentID = ElvabexID.Empty;
				if (_parentTask == null)
					return parentID;
				if (parentActivity == null)
					parentID = _parentTask.ID;
				else
					parentID = parentActivity.ParentDeliverable.ID;
				return parentID;
			}
		}
		
		public ElvabexID ParentActivityID
		{
			get
			{
				ActivityTask parentActivity = _parentTask as ActivityTask;
				if (parentActivity != null)
					return parentActivity.ID;
				return ElvabexID.Empty;
			}
		}

		public string Notes
		{
			get { return _notes; }
			set { _notes = value; }
		}

		public int RowID
		{
			get { return _rowID; }
			set { _rowID = value; }
		}

		/// <summary>
		/// Create a NonWelvatorTask object for any tasks
		/// </summary>
		/// <param name="id">Task ID (GA.TAID)</param>
		/// <param name="projectID">Parent project (GA.PYID)</param>
		/// <param name="deliverableID">Parent deliverable</param>
		/// <param name="activityID">Parent activity (can be NewOrEmpty)</param>
		/// <returns>A NonWelvatorTask object for that task</returns>
		public static NonWelvatorTask CreateNonWelvatorTask(ElvabexID id, ElvabexID projectID, ElvabexID deliverableID, ElvabexID activityID)
		{
			Project ownerProject = new Project(projectID);
			Task parentTask = null;
			// An empty activity ID makes the deliverable the direct parent, otherwise an activity
			// under that deliverable is built.
			if (ElvabexID.Empty == activityID)
			{
				parentTask = new DeliverableTask(deliverableID, ownerProject);
			}
			else
			{
				DeliverableTask parentDeliverable = new DeliverableTask(deliverableID, ownerProject);
				parentTask = new ActivityTask(activityID, ownerProject, parentDeliverable);
			}
			return new NonWelvatorTask(id, parentTask, ownerProject);
		}
	}
}
