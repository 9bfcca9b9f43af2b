/*
 * Serializable filter that ties a matrix and a metric to an object by ID and type, and keeps the
 * values that can be chosen alongside those chosen. The constructor fills every reference member
 * with a new empty instance, so a fresh filter can be used without null checks until a setter
 * assigns null. Only [Serializable] applies; there is no data contract.
 */
using System;
using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Interfaces.Matrices;

namespace Brametix.Welvator.Models.Domain.Entities.Matrices
{
    [Serializable]
    public class MatrixMetricFilter : IMatrixMetricFilter
    {
        #region Local Variables

        private Matrix _matrix;
        private Metric _metric;
        private int _objectID;
        private int _objectTypeID;
        private IList<string> _availableValues;
        private IList<string> _selectedValues;
        private bool _showOnlyFilteredRows;

        #endregion

        #region Constructor

        public MatrixMetricFilter()
        {
            _matrix = new Matrix();
            _metric = new Metric();
            _availableValues = new List<string>();
            _selectedValues = new List<string>();
        }

        #endregion

        #region Public Properties

        public Matrix Matrix
        {
            get { return _matrix; }
            set { _matrix = value; }
        }

        public Metric Metric
        {
            get { return _metric; }
            set { _metric = value; }
        }

        public int ObjectID
        {
            get { return _objectID; }
            set { _objectID = value; }
        }

        public int ObjectTypeID
        {
            get { return _objectTypeID; }
            set { _objectTypeID = value; }
        }

        public IList<string> AvailableValues
        {
            get { return _availableValues; }
            set { _availableValues = value; }
        }

        public IList<string> SelectedValues
        {
            get { return _selectedValues; }
            set { _selectedValues = value; }
        }

        [Obsolete("This entity should be using an enum for filter type")]
        public bool ShowOnlyFilteredRows
        {
            get { return _showOnlyFilteredRows; }
            set { _showOnlyFilteredRows = value; }
        }

        [Obsolete("This entity should be using an enum for filter type")]
        public bool UpdateOnlyFilteredRows
        {
            // Derived from the field rather than stored: true only when SelectedValues is non-null
            // and non-empty. Example: a list holding "High" gives true, while an empty list or
            // null gives false.
            get { return _selectedValues != null && _selectedValues.Count > 0; }
        }

        public bool DisplayFilterInProject { get; set; }

        [Obsolete("This entity should be using an enum for filter type")]
        public string RadioButtonSelection { get; set; }

        #endregion
    }
}
