/*
 * Carries a list of a user's assignments and their total count for display. Each UserAssignment
 * flattens the assignment's status, dates, type and workflow state together with the owning
 * project's name, code, type and flags. The static using imports the members nested in Assignment,
 * so AssignmentType resolves without qualification.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static Brametix.Welvator.Models.Domain.Entities.Projects.Assignment;

namespace Brametix.Welvator.Models.Domain.ViewModels
{
	[Serializable, DataContract]
	public class UserAssignmentsViewModel
	{
		/// <summary>
		/// Count is stored apart from Assignments and is not computed from it, so it can hold a
		/// total beyond the current list; it defaults to zero.
		/// </summary>
		private int _count = 0;
		private List<UserAssignment> _assignments;

		[DataMember]
		public List<UserAssignment> Assignments
		{
			get { return _assignments; }
			set { _assignments = value; }
		}

		[DataMember]
		public int Count
		{
			get { return _count; }
			set { _count = value; }
		}

		public class UserAssignment
		{
			private string _Name;
			public string Name { get { return _Name; } set { _Name = value; } }

			private int _ID;
			public int ID { get { return _ID; } set { _ID = value; } }

			/// <summary>
			/// Status text and StatusCode are stored separately, and nothing here keeps the two in
			/// step, so whoever fills them must set both.
			/// </summary>
			private string _Status;
			public string Status { get { return _Status; } set { _Status = value; } }

			private int _StatusCode;
			public int StatusCode { get { return _StatusCode; } set { _StatusCode = value; } }

			private string _StatusNotes;
			public string StatusNotes { get { return _StatusNotes; } set { _StatusNotes = value; } }

			/// <summary>
			/// The three dates are nullable, so an assignment that has not started, has no deadline
			/// or is unfinished keeps null.
			/// </summary>
			private DateTime? _StartDate;
			public DateTime? StartDate { get { return _StartDate; } set { _StartDate = value; } }

			private DateTime? _Deadline;
			public DateTime? Deadline { get { return _Deadline; } set { _Deadline = value; } }

			private DateTime? _FinishDate;
			public DateTime? FinishDate { get { return _FinishDate; } set { _FinishDate = value; } }

			/// <summary>
			/// The type resolves through the static using of Assignment.
			/// </summary>
			private AssignmentType _Type;
			public AssignmentType Type { get { return _Type; } set { _Type = value; } }

			private int _WorkflowStepState;
			public int WorkflowStepState { get { return _WorkflowStepState; } set { _WorkflowStepState = value; } }

			private string _ProjectName;
			public string ProjectName { get { return _ProjectName; } set { _ProjectName = value; } }
			
			private int _ProjectID;
			public int ProjectID { get { return _ProjectID; } set { _ProjectID = value; } }

			private string _ProjectCode;
			public string ProjectCode { get { return _ProjectCode; } set { _ProjectCode = value; } }

			private int _ProjectTypeID;
			public int ProjectTypeID { get { return _ProjectTypeID; } set { _ProjectTypeID = value; } }

			private string _ProjectIconSet;
			public string ProjectIconSet { get { return _ProjectIconSet; } set { _ProjectIconSet = value; } }

			private bool _ProjectInTrouble;
			public bool ProjectInTrouble { get { return _ProjectInTrouble; } set { _ProjectInTrouble = value; } }

			/// <summary>
			/// Stored as a plain flag rather than derived from Deadline and FinishDate, so its
			/// value reflects whatever the producer computed when it filled these fields.
			/// </summary>
			private bool _DueDatePrecedesFinishDate;
			public bool DueDatePrecedesFinishDate { get { return _DueDatePrecedesFinishDate; } set { _DueDatePrecedesFinishDate = value; } }
		}
	}
}
