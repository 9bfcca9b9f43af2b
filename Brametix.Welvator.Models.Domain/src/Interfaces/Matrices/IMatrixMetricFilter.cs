namespace Brametix.Welvator.Models.Domain.Interfaces.Matrices
{
    /// <summary>
    /// A per-object filter on one metric within a matrix.
    /// </summary>
    public interface IMatrixMetricFilter
    {
    }
}
