using System;
using System.Collections.Generic;
using System.Linq;

using Brametix.Welvator.Models.Domain.Entities.Metrics;

namespace Brametix.Welvator.Models.Domain.Entities.Matrices
{
    [Serializable]
    public class ProjectMatrix : Matrix
    {
        #region CONSTRUCTORS
        public ProjectMatrix()
        {
        }

        /// <summary>
        /// Constructor which clones the matrix layout.
        /// </summary>
        public ProjectMatrix(Int32? projectID, Matrix matrix)
        {
            // The column list is copied shallowly, so later changes to the list itself stay
            // separate, but the MatrixMetric objects are shared with the source matrix.
            if (matrix == null)
            {
                throw new ArgumentNullException("matrix");
            }

            this.Category = matrix.Category;
            this.Columns = new List<MatrixMetric>(matrix.Columns);
            this.Description = matrix.Description;
            // IncludeOptimizer is not copied, so it stays null on the new ProjectMatrix.
            this.ID = matrix.ID;
            this.IsActive = matrix.IsActive;
            this.Name = matrix.Name;
            this.ProjectID = projectID;
            this.Rank = matrix.Rank;
            this.SystemName = matrix.SystemName;
        }
        #endregion

        #region PUBLIC PROPERTIES
        private Int32? _projectID = null;
        public Int32? ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        /// <summary>
        /// Each row keeps index 0 for a special value, and the value of a column with Rank r sits
        /// at index r + 1.
        /// </summary>
        public Object[][] Data;

        private List<ProjectMetric> _projectMetrics;
        public List<ProjectMetric> ProjectMetrics
        {
            get { return _projectMetrics; }
            set { _projectMetrics = value; }
        }

        private List<MatrixMetric> _projectMatrixMetrics;

        /// <summary>
        /// This varaible contains the full matrix metric object
        /// </summary>
        public List<MatrixMetric> ProjectMatrixMetrics
        {
            get { return _projectMatrixMetrics; }
            set { _projectMatrixMetrics = value; }
        }


        /// <summary>
        /// Neither this list nor the other lists below are created here, so they stay null until
        /// assigned.
        /// </summary>
        private List<Int32> _RowsMarkedForDeletion;

        /// <summary>
        /// This variable contains the rows that are marked for deletion
        /// </summary>
        public List<Int32> RowsMarkedForDeletion
        {
            get { return _RowsMarkedForDeletion; }
            set { _RowsMarkedForDeletion = value; }
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Retrieves a row from the matrix representing the item specified by lookupValue
        /// in the column indicated by lookupSystemName.
        /// </summary>
        /// <param name="lookupSystemName">The system name of the column in which to look for the lookupValue.</param>
        /// <param name="lookupValue">The value to find in the column specified by lookupColumnSystemName.</param>
        /// <returns>An array of values containing the row representing the item specified by lookupValue or null if the value isn't found.</returns>
        public Object[] GetRow(String lookupSystemName, Object lookupValue)
        {
            if (Data != null)
            {
                // Find the column represented by the lookupSystemName
                var column = this.Columns.FirstOrDefault(m => m.Metric.SystemName.Equals(lookupSystemName, StringComparison.InvariantCultureIgnoreCase));

                if (column != null)
                {
                    // Only the first matching row is returned. Equals is called on the cell, so a
                    // null cell in that column throws, and boxed values of different types, such
                    // as int and decimal, never match.
                    return this.Data.FirstOrDefault(m => m[column.Rank + 1].Equals(lookupValue));
                }
            }
            return null;
        }

        /// <summary>
        /// This method returns values from the matrix. It requires a system name, for 
        /// searching rows, and the value which to search for. A return column system name 
        /// is used to specify the column whos value should be returned. Use this method to 
        /// return a value from a matrix, rather than going straight to the Value property,
        /// because of the complications due to the column's rank and positioning of special columns.
        /// </summary>
        /// <param name="lookupSystemName">The system name of the column to lookup (and return a row)</param>
        /// <param name="lookupValue">The value of the column to lookup</param>
        /// <param name="returnSystemName">The system name of the return column</param>
        public Object this[String lookupSystemName, Object lookupValue, String returnSystemName]
        {
            get
            {
                Object[] row = GetRow(lookupSystemName, lookupValue);
                if (row != null)
                {
                    // Returns null when the row or the return column is missing, and also when the
                    // cell itself is null, so callers cannot tell these cases apart.
                    MatrixMetric returnColumn = Columns.FirstOrDefault(m => m.Metric.SystemName.Equals(returnSystemName, StringComparison.InvariantCultureIgnoreCase));
                    if (returnColumn != null)
                    {
                        return row[returnColumn.Rank + 1];
                    }
                }
                return null;
            }
        }
        #endregion
    }
}
