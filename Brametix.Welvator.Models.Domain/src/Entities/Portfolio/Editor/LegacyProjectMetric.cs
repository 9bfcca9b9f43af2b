/*
 * Holds one metric value for one project, identified by the ProjectID and MetricID pair. Each kind
 * of value has its own slot: number, short string, long string, date and multi-select string.
 * Which slot matters depends on the metric, and the class does not require that only one slot is
 * filled.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    public class LegacyProjectMetric
    {
        #region Private Fields

        private int? _projectID = null;
        private int? _metricID = null;
        private decimal? _numValue = null;
        /// <summary>
        /// The three string slots start as empty strings, while the ID, number, date and IsUpdated
        /// slots start as null. Callers checking for an unset string must therefore test for empty,
        /// not null.
        /// </summary>
        private string _stringValue = string.Empty;
        private string _longStringValue = string.Empty;
        private DateTime? _dateValue = null;
        private string _multiSelectValue = string.Empty;
        private bool? _isUpdated = null;

        #endregion

        #region Public Properties

        public int? ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }
        public int? MetricID
        {
            get { return _metricID; }
            set { _metricID = value; }
        }
        public decimal? NumValue
        {
            get { return _numValue; }
            set { _numValue = value; }
        }
        public string StringValue
        {
            get { return _stringValue; }
            set { _stringValue = value; }
        }
        public string LongStringValue
        {
            get { return _longStringValue; }
            set { _longStringValue = value; }
        }
        public DateTime? DateValue
        {
            get { return _dateValue; }
            set { _dateValue = value; }
        }
        public string MultiSelectValue
        {
            get { return _multiSelectValue; }
            set { _multiSelectValue = value; }
        }

        /// <summary>
        /// Indicates whether this metric is flagged as core or configurable.
        /// A value of false indicates that the metric should not be changed
        /// (i.e. do not attempt to save updates to this metric).  
        /// </summary>
        public bool? IsUpdated
        {
            get { return _isUpdated;  }
            set { _isUpdated = value;  }
        }

        #endregion
    }
}
