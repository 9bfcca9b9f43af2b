/*
 * Holds one metric's value for a project undo step. It has one slot per value kind (number,
 * string, date, long string, multi-select) plus the metric ID and a system name, on top of the
 * inherited ID and IsDirty.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor.Undo
{
    public class UndoProjectMetricAction : UndoProjectAction
    {
        #region Private Fields

        private int? _metricID;
        private decimal? _numberValue;
        /// <summary>
        /// LegacyProjectMetric starts its string slots as empty strings, but these start as null,
        /// so an unset string here reads as null.
        /// </summary>
        private String _stringValue;
        private DateTime? _dateValue;
        private String _longStringValue;
        private String _multiSelectValue;
        /// <summary>
        /// SystemName is kept apart from MetricID, and nothing in this class keeps the two
        /// consistent.
        /// </summary>
        private string _systemName;

        #endregion

        #region Public Properties

        public int? MetricID
        {
            get { return _metricID; }
            set { _metricID = value; }
        }

        public decimal? NumberValue
        {
            get { return _numberValue; }
            set { _numberValue = value; }
        }

        public String StringValue
        {
            get { return _stringValue; }
            set { _stringValue = value; }
        }

        public DateTime? DateValue
        {
            get { return _dateValue; }
            set { _dateValue = value; }
        }

        public String LongStringValue
        {
            get { return _longStringValue; }
            set { _longStringValue = value; }
        }

        public String MultiSelectValue
        {
            get { return _multiSelectValue; }
            set { _multiSelectValue = value; }
        }

        /// <summary>
        /// Gets or sets the System Name for this metric
        /// </summary>
        /// <value>The System Name of the metric.</value>
        public string SystemName
        {
            get { return _systemName; }
            set { _systemName = value; }
        }

        #endregion

    }
}
