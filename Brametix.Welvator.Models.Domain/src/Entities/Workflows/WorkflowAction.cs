/*
 * Represents one action of a workflow. It holds step details, owner, function, dates, rank,
 * permissions and state codes as plain properties. ActionFlag and ActionState store the int values
 * of the nested Flags and StateFlags enums. Three computed properties derive from these values:
 * whether the owner can act now, whether the owner holds the "DR" role, and whether updates are
 * blocked.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Enums;
using System.Threading;

namespace Brametix.Welvator.Models.Domain.Entities.Workflows
{
	public class WorkflowAction : EntityBase
	{
		#region Class members

		#region Consts, Statics, Enums
		public enum Flags
		{
            NoAction = 1,
			AddWorkflowAction = 2,
			UpdateWorkflowAction = 3,
			DeleteWorkflowAction = 4
		}

		public enum StateFlags
		{
			NotStarted = 1,
			InReview = 2,
			Decline = 3,
			Approved = 4,
			Rejected = 5,
			DidNotReview = 6,
			Skipped = 7,
			Reassigned = 8,
            AutoCompleted = 9
		}

	    /// <summary>
	    /// DueDateType stores one of these values as an int; nothing here checks it.
	    /// </summary>
	    public enum DueDateTypes
	    {
	        FixedDate = 1,
	        LeadTime = 4
	    }
		#endregion

		#region Properties
		public int ID { get; set; }
		public int WorkflowID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string StepName { get; set; }
		public string StepSystemName { get; set; }
		public string StepNameForGrouping { get; set; }
		public Function Function { get; set; }
		public User WorkflowActionOwner { get; set; }
		public Nullable<double> LeadTime { get; set; }
		public int StepRank { get; set; }
		public bool CanSkip { get; set; }
		public bool CanEdit { get; set; }
		public bool CanPublish { get; set; }
		public bool ReauthenticationRequired { get; set; }
		public int ActionFlag { get; set; }
		public int ActionState { get; set; }
		public Nullable<DateTime> DueDate { get; set; }
		public bool HasComments { get; set; }
		public int HistoryID { get; set; }
		public bool ProceedAfterOneDecision { get; set; }
		public int RunningID { get; set; }
		public int ObjectID { get; set; }
		public int ObjectTypeID { get; set; }
		public int StepID { get; set; }
		public int StepState { get; set; }
		public DateTime StartedOn { get; set; }
		public int DateTypeID { get; set; }
		public bool IsActiveOwner
		{
			get
			{
				// Only an InReview action can have an active owner. The owner must then equal
				// RequestorID or appear as a key in Delegators.
				if (ActionState == (int) StateFlags.InReview)
				{
					return (WorkflowActionOwner.ID.Equals(RequestorID) || Delegators.ContainsKey(WorkflowActionOwner.ID.ID));
				}
				else
				{
					return false;
				}
			}
		}
		public bool OwnerHasDrRole
		{
			get
			{
				// When the owner's raw ID matches the requestor's, the role is checked on the
				// current thread's principal. Otherwise, if the owner is a key in Delegators, that
				// entry is searched for "DR".
				if (WorkflowActionOwner.ID.ID == RequestorID.ID && Thread.CurrentPrincipal.IsInRole("DR"))
				{
					return true;
				}
				else if (Delegators.ContainsKey(WorkflowActionOwner.ID.ID))
				{
					// Copies the entry into a List only to call Contains, so the entry must be a
					// sequence of strings.
					return new List<string>(Delegators[WorkflowActionOwner.ID.ID]).Contains("DR");
				}

				return false;
			}
		}

		public bool ActiveWorkflowDisableUpdates
		{
			// True in every state except NotStarted and InReview; for example Approved (4) gives
			// true and NotStarted (1) gives false.
			get { return !(ActionState == (int)StateFlags.InReview || ActionState==(int)StateFlags.NotStarted); }
		}

	    public int DueDateType { get; set; }

        public bool IsAutomated { get; set; }

		/// <summary>
		/// Identifies an action that is not performed by a specific user, but is performed by the workflow engine itself.
		/// </summary>
        public WorkflowAutomatedActionType AutomatedActionType { get; set; }
		#endregion

		#endregion

		#region Constructor
		/// <summary>
		/// The argument is stored in ID, and StepID stays 0. The owner starts as a new User rather
		/// than null, and ActionFlag starts as NoAction.
		/// </summary>
		public WorkflowAction(int workflowStepID)
		{
			ID = workflowStepID;
			StepRank = 0;
			ActionFlag = (int)Flags.NoAction;
			WorkflowActionOwner = new User();
		}
		/// <summary>
		/// Chains to the int constructor with 0, then adds an empty Function, which the int
		/// constructor alone leaves null.
		/// </summary>
		public WorkflowAction() : this(0)
		{
			Function = new Function();
		}
		#endregion

	}
}
