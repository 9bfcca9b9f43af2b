namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
	/// <summary>
	/// Metric type on project - this determines how the metric is treated in the web viewer
	/// </summary>
	public enum MetricType
	{
		/// <summary>
		/// The number decides how the web viewer treats the metric. Keep existing values unchanged.
		/// </summary>
		Metric = 0,
		Metadata = 1,
		SecurityList = 2,
		ProjectLink = 3,
		GateDate = 4,
		MatrixMetric = 5,
		DerivedRelativeDateMatrix = 6,
		CalculatedMetricColumn = 7
	}
}
