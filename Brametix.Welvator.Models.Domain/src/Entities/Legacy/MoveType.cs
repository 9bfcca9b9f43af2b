namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	/// <summary>
	/// Enumerated value that defines the way an object is moved in drag-drop situations.
	/// </summary>
	public enum MoveType
	{
		/// <summary>
		/// Item should move to a new location.
		/// </summary>
		Move = 1,

		/// <summary>
		/// Item should move to the new Location and leave a copy at the original location.
		/// </summary>
		Copy = 2,

		/// <summary>
		/// Item should move to the new location and another item should move to the location originally occupied by the first.
		/// </summary>
		Swap = 3
	}
}
