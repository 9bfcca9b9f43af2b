namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	/// <summary>
	/// Enumerated values that defines the visual appearance of a link line.
	/// </summary>
	public enum LinkLineStyle
	{
		/// <summary>
		/// A solid line link line type
		/// </summary>
		Solid = 0,

		/// <summary>
		/// A dashed line link line type
		/// </summary>
		Dash = 1,

		/// <summary>
		/// A dash-dot line link line type
		/// </summary>
		DashDot = 2,

		/// <summary>
		/// A dash-dot-dot line link line type
		/// </summary>
		DashDotDot = 3
	}
}
