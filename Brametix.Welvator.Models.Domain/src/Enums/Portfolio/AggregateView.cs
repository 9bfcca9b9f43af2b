namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
	/// <summary>
	/// Available options for a selected view
	/// </summary>
	public enum AggregateView
	{
		/// <summary>
		/// View aggregates per time period
		/// </summary>
		ProjectTimePeriod = 1,

		/// <summary>
		/// View projects on the current scenario by their resource pools
		/// </summary>
		ProjectPool = 2
	}
}
