namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	/// <summary>
	/// Enum that defines a valid list of selectable statuses.
	/// </summary>
	public enum AvailableStatusListType
	{
		/// <summary>
		/// No available statuses.
		/// </summary>
		None,

		/// <summary>
		/// All statuses are available.
		/// </summary>
		All,

		/// <summary>
		/// All except "Completed".
		/// </summary>
		AllExceptComplete,

		/// <summary>
		/// All except "Not Required".
		/// </summary>
		AllExceptNotRequired,

		/// <summary>
		/// All except "Not Required" and "Completed".
		/// </summary>
		AllExceptNotRequiredAndComplete
	}
}
