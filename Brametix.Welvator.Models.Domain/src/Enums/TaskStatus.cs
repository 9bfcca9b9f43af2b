using Brametix.Welvator.Models.Domain.Attributes;

namespace Brametix.Welvator.Models.Domain.Enums
{
	/// <summary>
	/// Determines how task is going
	/// </summary>
	[Javascript]
	public enum TaskStatus
	{
        /// <summary>
        /// not updated
        /// </summary>
		NotUpdated = 0,
		/// <summary>
		/// Value 6 is unused. WorkflowInProgress is 7, so the members are not a contiguous range
		/// and the number cannot stand in for a position.
		/// </summary>
		Completed = 1,
		InProgress = 2,
        NotStarted = 3,
		InTrouble = 4,
		NotRequired = 5,
        WorkflowInProgress = 7
	}
}
