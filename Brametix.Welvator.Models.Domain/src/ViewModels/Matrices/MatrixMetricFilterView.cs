namespace Brametix.Welvator.Models.Domain.ViewModels.Matrices
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents a matrix metric filter.
    /// </summary>
    [DataContract]
    [Serializable]
    public class MatrixMetricFilterView : IMatrixMetricFilterView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MatrixMetricFilterView" /> class.
        /// </summary>
        public MatrixMetricFilterView()
        {
            // Both lists start empty rather than null, so callers can add values straight away.
            this.AvailableValues = new List<string>();
            this.SelectedValues = new List<string>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Matrix ID.
        /// </summary>
        public int MatrixID { get; set; }

        /// <summary>
        /// Gets or sets the Metric ID.
        /// </summary>
        public int MetricID { get; set; }

        /// <summary>
        /// Gets or sets the matrix name.
        /// </summary>
        public string MatrixName { get; set; }

        /// <summary>
        /// Gets or sets the metric name.
        /// </summary>
        public string MetricName { get; set; }

        /// <summary>
        /// Gets or sets the Object ID.
        /// </summary>
        public int ObjectID { get; set; }

        /// <summary>
        /// Gets or sets the Object Type ID.
        /// </summary>
        public int ObjectTypeID { get; set; }

        /// <summary>
        /// Gets or sets the available values.
        /// </summary>
        public IList<string> AvailableValues { get; set; }

        /// <summary>
        /// Gets or sets the selected value.
        /// </summary>
        public IList<string> SelectedValues { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show only filtered matrix rows.
        /// </summary>
        public bool ShowOnlyFilteredRows { get; set; }

        /// <summary>
        /// Gets a value indicating whether to update only filtered matrix rows.
        /// </summary>
        public bool UpdateOnlyFilteredRows
        {
            get
            {
                // Any selected value turns on update filtering. Setting SelectedValues to null or
                // an empty list turns it off.
                return this.SelectedValues != null && this.SelectedValues.Count > 0;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display filter view in project or not.
        /// </summary>
        public bool DisplayFilterInProject { get; set; }

        /// <summary>
        /// Gets or sets the radio button selection.
        /// </summary>
        public string RadioButtonSelection { get; set; }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        public string Error { get; set; }

        #endregion
    }
}
