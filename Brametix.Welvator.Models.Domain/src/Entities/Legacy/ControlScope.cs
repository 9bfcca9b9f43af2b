namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	/// <summary>
	///  Indicates the scope of a FormControl
	/// </summary>
	public enum ControlScope
	{
		/// <summary>
		/// Indicates the form control applies to the whole metric row
		/// </summary>
		Row = 1,
		
		/// <summary>
		///  Indicates the form control applies to an individual metric cell
		/// </summary>
		Cell = 2
	}
}
