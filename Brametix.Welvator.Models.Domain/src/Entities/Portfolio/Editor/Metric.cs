/*
 * Extends the domain metric with editor values: aggregate type, operators, list values as strings
 * and visibility. It implements INotifyPropertyChanged, but only FilteredListValues raises the
 * event; the other added properties are silent pass-throughs. The XmlType name gives XmlSerializer
 * a type name different from the base class, which is also called Metric.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Metrics;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// A metric as used within the portfolio editor.
    /// </summary>
    [Serializable]
    [XmlType("ApoMetric")]
    public class Metric : Metrics.Metric, INotifyPropertyChanged
    {
        #region Fields

        private int? _aggregateType;
        private MetricOperator[] _operators;
        private string _stringListValues;
        private string _filteredListValues;
        private bool? _isVisible;

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

        public int? AggregateType
        {
            get
            {
                return _aggregateType;
            }

            set
            {
                _aggregateType = value;
            }
        }

        public MetricOperator[] Operators
        {
            get
            {
                return _operators;
            }

            set
            {
                _operators = value;
            }
        }

        /// <summary>
        /// Stored as one string; nothing here splits it or keeps it in step with the base
        /// ListValues list.
        /// </summary>
        public string StringListValues
        {
            get
            {
                return _stringListValues;
            }

            set
            {
                _stringListValues = value;
            }
        }

        public string FilteredListValues
        {
            get
            {
                return _filteredListValues;
            }

            set
            {
                // String comparison is by value, so assigning an equal string raises no event and
                // listeners only hear about real changes.
                if (_filteredListValues != value)
                {
                    _filteredListValues = value;
                    OnPropertyChanged("FilteredListValues");
                }
            }
        }

        public bool? IsVisible
        {
            get
            {
                return _isVisible;
            }

            set
            {
                _isVisible = value;
            }
        }

        /// <summary>
        /// Hides the base IncludeOptimizer with a separate value. Code holding this object as a
        /// Metrics.Metric reads and writes the base property instead, and base EnsureDefaults fills
        /// only the base one, so this one can stay null.
        /// </summary>
        public new int? IncludeOptimizer { get; set; }

        #endregion

        #region Methods

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copied to a local first, so a subscriber removed between the null check and the call
            // cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
