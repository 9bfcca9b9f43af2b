/*
 * Carries one entry of a metric's value list: the displayed value, its system name, the owning
 * metric ID, an optional display sequence and a color. All members are plain get/set with no
 * checks.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    [Serializable]
    public class MetricListValue
    {
        private string _value;
        private string _systemName;
        /// <summary>
        /// The metric ID and display sequence start as null, so unset ones read as no value rather
        /// than zero.
        /// </summary>
        private Nullable<int> _metricID = null;
        private Nullable<int> _displaySequence = null;

        public MetricListValue()
        {
        }

        public Nullable<int> MetricID 
        {
            get { return _metricID; }
            set { _metricID = value; } 
        }

        public string Value 
        {
            get { return _value; } 
            set { _value = value; } 
        }

        public Nullable<int> DisplaySequence
        {
            get { return _displaySequence; }
            set { _displaySequence = value; }
        }

        public string SystemName
        {
            get { return _systemName; }
            set { _systemName = value; }
        }

        public string Color { get; set; }
    }
}
