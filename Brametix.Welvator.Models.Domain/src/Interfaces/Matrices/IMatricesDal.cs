/*
 * Declares the data-access contract for matrices and their metrics. It covers batch and paged
 * matrix reads, lookups by system name, group lists for filtering, metrics available to or linked
 * with a matrix, and writes that add, update or delete matrices and their metric links.
 */
namespace Brametix.Welvator.Models.Domain.Interfaces.Matrices
{
  using System.Collections.Generic;
  using Brametix.Welvator.Models.Domain.Entities.Matrices;
  using Brametix.Welvator.Models.Domain.Entities.Metrics;
  using Brametix.Global.Models.Domain.Interfaces.Msd;

  public interface IMatricesDal : IDal
  {
    IEnumerable<Matrix> GetMatrices(IEnumerable<int> matrixIds);

    IEnumerable<int> GetFinancialMatrixIds();

    void AddMatrix(Matrix matrix);

    void AddMatrixMetric(MatrixMetric metric);

    /// <summary>
    /// Maps a system name string to an int matrix ID.
    /// </summary>
    int GetMatrixId(string systemName);

    IEnumerable<Metric> GetMetricsAvailableToMatrix(string metricGroup);

    IEnumerable<MatrixMetric> GetMetricsAssociatedToMatrix(int id);

    /// <summary>
    /// count is passed by ref, so the caller must supply a variable, and the call can hand back a
    /// number besides the page it returns.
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
  }
}
