namespace Brametix.Welvator.Models.Domain.Enums.Metrics
{
    /// <summary>
    /// The kind of a metric, as MetricDetailsViewModel.Type holds it.
    /// </summary>
    public enum MetricType
    {
        Matrix = 1,
        Planning = 2
    }
}
