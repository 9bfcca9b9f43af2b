namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	/// <summary>
	/// Enumerated values that defines a positions relative to another item.
	/// </summary>
	public enum Position
	{
		/// <summary>
		/// Position the item above.
		/// </summary>
		Above = 1,

		/// <summary>
		/// Position the item below.
		/// </summary>
		Below = 2,

		/// <summary>
		/// Position the item to the left.
		/// </summary>
		Left = 3,

		/// <summary>
		/// Position the item to the right.
		/// </summary>
		Right = 4
	}
}
