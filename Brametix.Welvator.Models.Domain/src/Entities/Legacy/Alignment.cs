namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	/// <summary>
	/// Enumerated values that defines alignment of a label in relation to a control.
	/// </summary>
	public enum Alignment
	{
		/// <summary>
		/// The label should display to the left.
		/// </summary>
		Left = 1,

		/// <summary>
		/// The label should display in the center.
		/// </summary>
		Center = 2,

		/// <summary>
		/// The label should display to the right.
		/// </summary>
		Right = 3
	}
}
