/*
 * Declares the business-layer contract for matrices. It has every data-access member, makes the ID
 * filter of the batch GetMatrices optional, and adds GetCompleteMatrix and UniqueMatrixMetrics.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Matrices
{
  using System.Collections.Generic;
  using Brametix.Welvator.Models.Domain.Entities.Matrices;
  using Brametix.Welvator.Models.Domain.Entities.Metrics;
  using Brametix.Global.Models.Domain.Interfaces.Msd;

  public interface IMatricesManager : IMsd
  {
    /// <summary>
    /// matrixIds defaults to null, so GetMatrices() binds here, since the paged overload needs all
    /// six arguments.
    /// </summary>
    IEnumerable<Matrix> GetMatrices(IEnumerable<int> matrixIds = null);

    IEnumerable<int> GetFinancialMatrixIds();

    void AddMatrix(Matrix matrix);

    void AddMatrixMetric(MatrixMetric metric);

    int GetMatrixId(string systemName);

    /// <summary>
    /// Returns a single Matrix by int ID, unlike the batch reads that return sequences.
    /// </summary>
    Matrix GetCompleteMatrix(int id);

    IEnumerable<Metric> GetMetricsAvailableToMatrix(string metricGroup);

    IEnumerable<MatrixMetric> GetMetricsAssociatedToMatrix(int id);

    /// <summary>
    /// count is passed by ref, so callers must pass an assignable variable rather than a literal.
    /// </summary>
    IEnumerable<Matrix> GetMatrices(string group, int pageIndex, int pageSize,
                                          string sortExpression, string sortDirection, 
                                          ref int count);

    List<Matrix> GetMatricesForQuickGrids();

    IEnumerable<string> GetMatricesGroups();

    IEnumerable<KeyValuePair<int, string>> GetGroupsForMatrixFiltering();

    void DeleteMatrix(int id);

    void DeleteMatrixMetric(int matrixID, int metricID);

    void UpdateMatrix(Matrix matrix);

    /// <summary>
    /// Returns int IDs with no input, unlike GetMetricsAssociatedToMatrix, which is scoped to one
    /// matrix.
    /// </summary>
    IEnumerable<int> UniqueMatrixMetrics();
  }
}
