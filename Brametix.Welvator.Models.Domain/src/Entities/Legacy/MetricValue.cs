using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Base;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// A name/value pair of a metric definition and its project specific value.
    /// </summary>
    [DataContract]
    public abstract class MetricValue : EntityBase
    {
        /// <summary>
        /// Kept in a field because Type has only a public getter; it is fixed by the constructor and
        /// cannot be set later by callers.
        /// </summary>
        private DataType _type;

        /// <summary>
        /// A no-argument ctor.
        /// </summary>
        public MetricValue()
            : this(ElvabexID.Empty, DataType.Undefined)
        { }

        /// <summary>
        /// Constructs an object based on a metric ID.
        /// </summary>
        /// <param name="metricID">The unique ID of the metric.</param>
        /// <param name="metricType">The type of value this metric will hold.</param>
        public MetricValue(ElvabexID metricID, DataType metricType)
        {

            // The type is stored before the ID, and neither value is checked, so any pairing of ID
            // and type is accepted.
            _type = metricType;

            ID = metricID;
        }

        /// <summary>
        /// The unique ID of the metric.
        /// </summary>
        [DataMember]
        public ElvabexID ID { get; set; }

        /// <summary>
        /// Name of Metric
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets the value type
        /// </summary>
        [DataMember]
        public DataType Type
        {
            get { return _type; }
            private set { _type = value; }
        }
    }

    /// <summary>
    /// Metric value of type <see cref="DateTime"/>.
    /// </summary>
    [DataContract]
    public class DateMetricValue : MetricValue
    {
        /// <summary>
        /// Value constructor
        /// </summary>
        /// <param name="metricID">The unique ID of the metric.</param>
        /// <param name="name">The metric's name.</param>
        /// <param name="value">The metric's value.</param>
        public DateMetricValue(ElvabexID metricID, string name, DateTime value)
            : base(metricID, DataType.Date)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Gets or sets the metric's value
        /// </summary>
        [DataMember]
        public DateTime Value { get; set; }
    }

    /// <summary>
    /// Metric value of type <see cref="string"/>.
    /// </summary>
    [DataContract]
    public class ListMetricValue : MetricValue
    {
        #region Constructor
        /// <summary>
        /// Value constructor
        /// </summary>
        /// <param name="metricID">The unique ID of the metric. </param>
        /// <param name="name">The metric's name</param>
        /// <param name="value">The metric's value</param>
        public ListMetricValue(ElvabexID metricID, string name, string value)
            : base(metricID, DataType.List)
        {
            Name = name;
            Value = value;
        }
        #endregion

        /// <summary>
        /// Gets or sets the metric's value
        /// </summary>
        [DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// Metric value of type <see cref="string"/>.
    /// </summary>
    [DataContract]
    public class MultiSelectListMetricValue : MetricValue
    {
        /// <summary>
        /// Value constructor
        /// </summary>
        /// <param name="metricID">The unique ID of the metric.</param>
        /// <param name="name">The metric's name.</param>
        /// <param name="value">The metric's value.</param>
        public MultiSelectListMetricValue(ElvabexID metricID, string name, string value)
            : base(metricID, DataType.List)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Gets or sets the metric's value
        /// </summary>
        [DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// Metric value of type <see cref="double"/>.
    /// </summary>
    [DataContract]
    public class NumberMetricValue : MetricValue
    {
        /// <summary>
        /// Value constructor
        /// </summary>
        /// <param name="metricID">The unique ID of the metric.</param>
        /// <param name="name">The metric's name</param>
        /// <param name="value">The metric's value</param>
        public NumberMetricValue(ElvabexID metricID, string name, double value)
            : base(metricID, DataType.Number)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Gets or sets the metric's value
        /// </summary>
        [DataMember]
        public double Value { get; set; }
    }
}
