namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
	/// <summary>
	/// Aggregate calculations display type
	/// </summary>
	public enum AggregateCalculationDisplay
	{
		/// <summary>
		/// Display aggregates as a percentage of the total project resource unit demand
		/// </summary>
		ByPercentages = 0,

		/// <summary>
		/// Display aggregates as actual resource unit values
		/// </summary>
		ByResourceUnits = 1
	}
}
