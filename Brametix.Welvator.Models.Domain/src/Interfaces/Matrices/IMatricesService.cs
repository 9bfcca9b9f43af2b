/*
 * Declares the matrix operations a service exposes: reading matrices by id list or by a paged,
 * sorted group query, resolving a matrix id from a system name, listing groups, adding, updating
 * and deleting matrices, and linking metrics to a matrix. It extends IMsd, so implementations must
 * also meet that contract.
 */
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Global.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Interfaces.Matrices
{
    public interface IMatricesService : Global.Models.Domain.Interfaces.Msd.IMsd
    {
        IEnumerable<Matrix> GetMatrices(IEnumerable<int> matrixIds);

        IEnumerable<int> GetFinancialMatrixIds();

        void AddMatrix(Matrix matrix);

        void AddMatrixMetric(MatrixMetric metric);

        int GetMatrixId(string systemName);

        IEnumerable<Metric> GetMetricsAvailableToMatrix(string metricGroup);

        IEnumerable<MatrixMetric> GetMetricsAssociatedToMatrix(int id);

        /// <summary>
        /// The ref count lets the implementation write a number back into the caller's variable
        /// alongside the returned page.
        /// </summary>
        IEnumerable<Matrix> GetMatrices(string group, int pageIndex, int pageSize, string sortExpression, string sortDirection, ref int count);

        List<Matrix> GetMatricesForQuickGrids();

        IEnumerable<string> GetMatricesGroups();

        IEnumerable<KeyValuePair<int, string>> GetGroupsForMatrixFiltering();

        void DeleteMatrix(int id);

        void DeleteMatrixMetric(int matrixID, int metricID);

        void UpdateMatrix(Matrix matrix);
    }
}
