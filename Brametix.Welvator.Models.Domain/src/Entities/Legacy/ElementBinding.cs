namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	/// <summary>
	/// Indicates what databinding is provided by the control
	/// </summary>
	public enum ElementBinding
	{
		/// <summary>
		/// The control has no databinding.
		/// </summary>
		None = 0,

		/// <summary>
		/// The control has metric databinding.
		/// </summary>
		Metric = 1,

		/// <summary>
		/// The control has local databinding.
		/// </summary>
		Local = 2
	}
}
