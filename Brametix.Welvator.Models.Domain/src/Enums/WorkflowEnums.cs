using System;

namespace Brametix.Welvator.Models.Domain.Enums
{
	public static class WorkflowEnums
	{
		/// <summary>
		/// Enum for workflow object types
		/// </summary>
		public enum WorkflowObjectTypeID
		{
			/// <summary>
			/// Deliverable and Activity match the two workflow object kinds named in the
			/// notifications.
			/// </summary>
			Deliverable = 1,
			Activity = 2
		}

		/// <summary>
		/// Enum for workflow flags
		/// </summary>
		public enum WorkflowFlags
		{
			/// <summary>
			/// WorkflowFlags and WorkflowStates share the same names and values. Changing one
			/// without the other breaks conversion between them by number.
			/// </summary>
			NotStarted = 0,
			Started = 1,
			RejectedStopped = 2,
			Completed = 3,
			OwnerStopped = 4
		}

		/// <summary>
		/// Enum for workflow states
		/// </summary>
		public enum WorkflowStates
		{
			NotStarted = 0,
			Started = 1,
			RejectedStopped = 2,
			Completed = 3,
			OwnerStopped = 4
		}
	}
}
