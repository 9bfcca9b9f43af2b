namespace Brametix.Welvator.Models.Domain.ViewModels.Matrices
{
    /// <summary>
    /// A view of a matrix metric filter.
    /// </summary>
    public interface IMatrixMetricFilterView
    {
    }
}
