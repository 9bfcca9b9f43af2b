using System;

namespace Brametix.Welvator.Models.Domain.Enums
{
	/// <summary>
	/// Represents different filters types for stage grid columns
	/// </summary>
	public enum StagesGridFilterType
	{
		/// <summary>
		/// No filter
		/// </summary>
		None = 0,

		/// <summary>
		/// String filter type
		/// </summary>
		String = 1,

		/// <summary>
		/// Date filter type
		/// </summary>
		Date = 2,

		/// <summary>
		/// Owner filter type
		/// </summary>
		Owner = 3,

		/// <summary>
		/// Function filter type
		/// </summary>
		Function = 4,

		/// <summary>
		/// Status code filter type
		/// </summary>
		StatusCode = 5,

		/// <summary>
		/// Has workflow filter type
		/// </summary>
		HasWorkflow = 6
	}
}
