namespace Brametix.Welvator.Models.Domain.Enums
{
	/// <summary>
	/// Tri-state checkbox state
	/// </summary>
	public enum TriStateCheckbox
	{
		/// <summary>
		/// Unchecked
		/// </summary>
		Empty = 0,

		/// <summary>
		/// Selected some children (have undetermined state)
		/// </summary>
		Partial = 1,

		/// <summary>
		/// All is checked
		/// </summary>
		Checked = 2,
	}
}
