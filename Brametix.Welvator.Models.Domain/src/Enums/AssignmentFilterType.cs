namespace Brametix.Welvator.Models.Domain.Enums
{
	using System;

	/// <summary>
	/// Types of filters available for Assignments
	/// </summary>
	public enum AssignmentFilterType
	{
		/// <summary>
		/// no filter
		/// </summary>
		None,

		/// <summary>
		/// A string filter
		/// </summary>
		String,

		/// <summary>
		/// A date filter
		/// </summary>
		Date,

		/// <summary>
		/// Stage Selection
		/// </summary>
		Stage,

		/// <summary>
		/// Assignment Type Selection
		/// </summary>
		AssignmentType,

		/// <summary>
		/// Status type selection
		/// </summary>
		AssignmentStatus
	}
}
