using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Models.Domain.Interfaces.Msd;

namespace Brametix.Welvator.Models.Domain.Interfaces.Matrices
{
    /// <summary>
    /// Data-access contract for metric matrices and the metrics attached to them. A matrix can be
    /// looked up by ID or by its system name through GetMatrixId. The single-matrix getters are
    /// marked obsolete in favour of a list-based lookup, and they return null when nothing is
    /// found. GetMatrices pages its results and writes the total match count back through the ref
    /// count argument.
    /// </summary>
    public interface IMatricesMSD : IMsd
    {
        /// <summary>
        /// Adds a matrix record. This returns nothing, so a caller that needs the new ID must look
        /// it up afterwards, for example by system name through GetMatrixId.
        /// </summary>
        void AddMatrix(Matrix matrix);
        /// <summary>
        /// Links one metric to a matrix. DeleteMatrixMetric removes that link using the same matrix
        /// and metric ID pair.
        /// </summary>
        void AddMatrixMetric(MatrixMetric metric);
        /// <summary>
        /// Gets a Matrix from the database.
        /// </summary>
        /// <param name="id">ID of the Matrix to get</param>
        /// <returns>A Matrix model.  Returns null if not found</returns>
        [System.Obsolete("Use the method that returns a list of Matrices from a list of MatrixIds")]
        Matrix GetMatrix(int id);

        /// <summary>
        /// Gets the Matrix Id from its SysName
        /// </summary>
        /// <param name="systemName"></param>
        /// <returns></returns>
        int GetMatrixId(string systemName);

        /// <summary>
        /// Gets Model that includes the Matrix metrics and metric links
        /// </summary>
        /// <param name="id">ID of the Matrix to get</param>
        /// <returns>A Matrix model that includes the Matrix metrics and metric links. Returns null if not found.</returns>
        [System.Obsolete("Use the method that returns a list of Matrices from a list of MatrixIds")]
        Matrix GetCompleteMatrix(int id);

        /// <summary>
        /// Gets a list of metrics available to matrix.
        /// </summary>
        /// <param name="metricGroup">The metric group.</param>
        /// <returns></returns>
        IEnumerable<Metric> GetMetricsAvailableToMatrix(string metricGroup);

        /// <summary>
        /// Gets a list of metrics associated with matrix
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>List of MatrixMetric</returns>
        IEnumerable<MatrixMetric> GetMetricsAssociatedToMatrix(int id);

        /// <summary>
        /// Gets a list of Matrices based on the filtering and sorting options passed in
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortExpression">The sort expression.</param>
        /// <param name="sortDirection">The sort direction.</param>
        /// <param name="count">The count.</param>
        /// <returns>A list of Matrices based on the filtering and sorting options.</returns>
        IEnumerable<Matrix> GetMatrices(string group, int pageIndex, int pageSize, string sortExpression, string sortDirection, ref int count);

        /// <summary>
        /// Gets the matrices for quick grids.
        /// </summary>
        /// <returns></returns>
        List<Matrix> GetMatricesForQuickGrids();

        /// <summary>
        /// Gets the matrices groups.
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetMatricesGroups();

        /// <summary>
        /// Gets the groups for matrix filtering.
        /// </summary>
        /// <returns></returns>
        IEnumerable<KeyValuePair<int, string>> GetGroupsForMatrixFiltering();

        /// <summary>
        /// Deletes a matrix by ID. The contract does not say what happens to the matrix metric
        /// links that point at it.
        /// </summary>
        void DeleteMatrix(int id);

        /// <summary>
        /// Removes one metric from one matrix. Both IDs are needed because a single metric can
        /// belong to several matrices.
        /// </summary>
        void DeleteMatrixMetric(int matrixID, int metricID);

        /// <summary>
        /// Writes back the changes on an existing matrix, matched by its ID.
        /// </summary>
        void UpdateMatrix(Matrix matrix);
    }
}
