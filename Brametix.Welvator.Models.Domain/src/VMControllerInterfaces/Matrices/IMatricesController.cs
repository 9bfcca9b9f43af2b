using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.ViewModels.Matrices;
using Brametix.Global.Factories.Interfaces;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;
using Metric = Brametix.Welvator.Models.Domain.Entities.Metrics.Metric;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Matrices
{
    /// <summary>
    /// The VM Controller for the various Matrices Pages and Dialogs.
    /// </summary>
    public interface IMatricesController : IUnknown
    {
        /// <summary>
        ///     Adds the specified matrix to the database.
        /// </summary>
        /// <param name="matrix"></param>
        void AddMatrix(Matrix matrix);

        /// <summary>
        ///     Gets a matrix along with a set of matrices that the user is allowed to have access to and configure.  Note: This method
        ///     will return an empty matrix if the user doesn't have access to the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="metricCategory">The metric category.</param>
        /// <returns></returns>
        MatrixDetailsViewModel GetMatrix(int? id, string metricCategory);

        /// <summary>
        ///     Gets the metric available to be selected in a matrix.
        /// </summary>
        /// <param name="metricGroup">The metric group</param>
        /// <returns></returns>
        IEnumerable<Metric> GetMetricsAvailableToMatrix(string metricGroup);

        /// <summary>
        ///     Gets the matrix columns for the given metric ids.
        /// </summary>
        /// <param name="metricIds">The metric ids.</param>
        /// <returns></returns>
        IEnumerable<MatrixMetric> GetMatrixColumns(IEnumerable<int> metricIds);

        /// <summary>
        ///     Gets the list of matrices that the user has read access to.
        /// </summary>
        /// <param name="group">The metric group filter.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortExpression">The sort expression.</param>
        /// <param name="sortDirection">The sort direction.</param>
        /// <returns></returns>
        MatricesViewModel GetMatrices(string group, int pageIndex, int pageSize, string sortExpression, string sortDirection);


        /// <summary>
        ///     Deletes the specified matrix (ie marks it _Inactive)
        /// </summary>
        /// <param name="id">The id.</param>
        void DeleteMatrix(int id);

        /// <summary>
        ///     Updates the specified matrix in the database.
        /// </summary>
        /// <param name="matrix"></param>
        void UpdateMatrix(Matrix matrix, IEnumerable<PortfolioMatrixMetricFilter> filters);
    }
}
