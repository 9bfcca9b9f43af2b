using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Base;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Models.Domain.Constants;
using Brametix.Global.Utilities.Cloning;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    /// <summary>
    /// Represents a value for a given metric for a specific project.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectMetric
    {
        #region FIELDS
        private Int32? _projectID;
        protected Metric _metric;
        private Boolean? _isDirty = null;
        private Boolean? _isRequired = null;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectMetric"/> class.
        /// </summary>
        public ProjectMetric()
            : base()
        {
            // The string value and Metric start out non-null, but EnumMetricData, LongStringValue
            // and the other reference members start as null.
            StringValue = String.Empty;
            _metric = new Metric();
        }

        public ProjectMetric(Int32 id, String systemName, Brametix.Welvator.Models.Domain.Entities.Base.DataType type, String stringValue)
            : this()
        {
            ID = id;
            SystemName = systemName;
            Type = type;
            StringValue = stringValue;
            // The shorter constructors always set precision 0 and mark the metric active. The
            // longer overloads chain through this one and then override only what they add.
            MetricPrecision = 0;
            IsActive = true;
        }

        public ProjectMetric(Int32 id, String systemName, Brametix.Welvator.Models.Domain.Entities.Base.DataType type, String stringValue, Int32 metricPrecision)
            : this(id, systemName, type, stringValue)
        {
            MetricPrecision = metricPrecision;
        }

        public ProjectMetric(Int32 id, String systemName, Brametix.Welvator.Models.Domain.Entities.Base.DataType type, String stringValue, Int32 metricPrecision,
            List<String> enumMetricData)
            : this(id, systemName, type, stringValue, metricPrecision)
        {
            EnumMetricData = enumMetricData;
        }
        #endregion

        #region PUBLIC PROPERTIES
        [DataMember]
        public Int32? ProjectID
        {
            get
            {
                return _projectID;
            }
            set
            {
                _projectID = value;
            }
        }

        /// <summary>
        /// Gets or sets the associated metric.
        /// </summary>
        [DataMember]
        public Metric Metric
        {
            get
            {
                return _metric;
            }
            set
            {
                _metric = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the association direction, or link, is only from Project->Phase,
        /// or if it goes both directions (Project<->Phase).
        /// </summary>
        [DataMember]
        public Int32 AssociationDirection { get; set; }

        /// <summary>
        /// Gets or sets a custom name value, which overrides the value of the Metric name.
        /// 
        /// Only used with Project Metrics.
        /// </summary>
        [DataMember]
        public String CustomName { get; set; }

        /// <summary>
        /// Gets or sets the DataTypeID of the related metric.
        /// </summary>
        [DataMember]
        public Int32 DataTypeID { get; set; }

        [DataMember]
        public String DataTypeName { get; set; }

        /// <summary>
        /// Gets or sets the stored Date value (if the related metric is a Date).
        /// </summary>
        [DataMember]
        public DateTime? DateValue { get; set; }

        /// <summary>
        /// Gets or sets the formatted metric list item values.
        /// </summary>
        [DataMember]
        public List<String> EnumMetricData { get; set; }

        /// <summary>
        /// Gets or sets the query associated with this metric.
        /// </summary>
        [DataMember]
        public Int32? QueryID { get; set; }

        /// <summary>
        /// Gets or sets whether this metric has been initialized, from the associated phase
        /// (when the project has no metric values entered).
        /// </summary>
        public Boolean IsInitialized { get; set; }

        /// <summary>
        /// Compares this metric's value to another metric's value.
        /// </summary>
        /// <returns>
        /// TRUE if values are different; FALSE if they are the same or the passed-in metric is null.
        /// </returns>
        /// <exception cref="System.Exception">
        /// If the passed-in metric is a different metric or a different data type.
        /// </exception>
        /// <remarks>
        /// Only compares the underlying metric value (regardless of data type, which must
        /// be the same).
        /// </remarks>
        public Boolean HasValueChanged(ProjectMetric metricToCompareTo)
        {
            // A null comparand counts as unchanged, not as a difference.
            if (metricToCompareTo == null)
            {
                return false;
            }

            // Both IDs are nullable, so two metrics with null IDs pass this check and are compared
            // by value.
            if (ID != metricToCompareTo.ID)
            {
                throw new Exception("Exception comparing metrics: the metric IDs are not the same.");
            }

            if (DataTypeID != metricToCompareTo.DataTypeID)
            {
                throw new Exception("Exception comparing metrics: the metric data type IDs are not the same.");
            }

            var isValueChanged = false;

            // DataTypeID decides how values are compared. The Type property plays no part here.
            var dataType = (Brametix.Welvator.Models.Domain.Entities.Base.DataType)DataTypeID;
            switch (dataType)
            {
                case DataType.Number:
                    Decimal? numValue = NumberValue;
                    Decimal? numValueToCompareTo = metricToCompareTo.NumberValue;

                    // The HasValue term is redundant in practice, since lifted != already reports
                    // true when exactly one side is null.
                    if ((numValue != numValueToCompareTo) || (numValue.HasValue != numValueToCompareTo.HasValue))
                    {
                        isValueChanged = true;
                    }
                    break;
                case DataType.Date:
                    DateTime? dateValue = DateValue;
                    DateTime? dateValueToCompareTo = metricToCompareTo.DateValue;

                    // This logic is necessary because we're comparing possible nulls.
                    if ((dateValue.HasValue != dateValueToCompareTo.HasValue)
                        || (dateValue.HasValue && (dateValue.Value != dateValueToCompareTo.Value)))
                    {
                        isValueChanged = true;
                    }

                    break;
                default:
                    // Every type that is not a number or date is compared through its Value string
                    // without regard to case, so "Yes" and "yes" count as unchanged.
                    if (String.Compare((String)Value, (String)metricToCompareTo.Value, true) != 0)
                    {
                        isValueChanged = true;
                    }
                    break;
            }
            return isValueChanged;
        }

        /// <summary>
        /// Gets or sets whether the metric is currently assigned to any metric sets as active.
        /// </summary>
        [DataMember]
        public Boolean IsActive { get; set; }

        [DataMember]
        public Boolean IsDefault { get; set; }
        
        [DataMember]
        public Boolean IsCalculated { get; set; }
        
        [DataMember]
        public Boolean IsCurrency { get; set; }
        
        [DataMember]
        public Boolean IsInCalculation { get; set; }

        /// <summary>
        /// Gets or sets the relative date type (only used if the underlying metric is a date metric).
        /// </summary>
        [DataMember]
        public MetricRelativeDateType? RelativeDateType { get; set; }
        
        /// <summary>
        /// Gets or sets the page display value for the metric (Always, Initiate, Initiate If Blank, etc).
        /// </summary>
        [DataMember]
        public MetadataPageDisplayValues PageDisplayValue { get; set; }

        /// <summary>
        /// Gets or sets the ID of the metric.
        /// </summary>
        [DataMember]
        public Int32? ID { get; set; }

        /// <summary>
        /// Gets or sets the formula for the metric, if it's a calculated metric.
        /// </summary>
        [DataMember]
        public MetricFormula Formula { get; set; }
        
        /// <summary>
        /// Gets or sets the stored long string value.
        /// </summary>
        [DataMember]
        public String LongStringValue { get; set; }
        
        /// <summary>
        /// Describes the display precision of a value. This is the number of decimal places.
        /// Ex. 10.25 with a precision of 1 will display as 10.3
        /// </summary>
        [DataMember]
        public Int32 MetricPrecision { get; set; }

        /// <summary>
        /// Gets or sets the selected metric multi-list item values.
        /// </summary>
        [DataMember]
        public String MultiSelectValue { get; set; }
        
        /// <summary>
        /// Gets or sets the metric name.
        /// 
        /// Only used with _AdditionalMetricField.
        /// </summary>
        [Obsolete("This property has been deprecated. For new code use CustomName instead.")]
        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// Gets or sets the stored number (if the related metric is a Number).
        /// </summary>
        [DataMember]
        public Decimal? NumberValue { get; set; }

        [DataMember]
        public Int32 RowID { get; set; }
        /// <summary>
        /// Gets or sets the stored string value (if the related metric is not a number or date).
        /// </summary>
        [DataMember]
        public String StringValue { get; set; }
        
        /// <summary>
        /// Gets or sets the metric system name.
        /// 
        /// Only used with _AdditionalMetricField.
        /// </summary>
        [DataMember]
        public String SystemName { get; set; }

        /// <summary>
        /// Returns a string with formatting (if necessary) based on the associated datatype.
        /// </summary>
        public String ToDBString()
        {
            var retVal = StringValue;
            var dataType = (Brametix.Welvator.Models.Domain.Entities.Base.DataType)DataTypeID;
            switch (dataType)
            {
                case DataType.Number:
                    // Numbers are written with the invariant-style English culture and up to 14
                    // decimals with trailing zeros dropped. For example, 12.500 becomes "12.5" and
                    // 3 becomes "3".
                    retVal = NumberValue.HasValue
                        ? NumberValue.Value.ToString("0.##############", Cultures.EnglishCulture)
                        : String.Empty;
                    break;
                case DataType.Date:
                    // This uses the current culture's calendar. The digits and separators here are
                    // fixed, so 2 March gives yyyy "-03-02".
                    retVal = DateValue.HasValue
                        ? DateValue.Value.ToString("yyyy-MM-dd")
                        : String.Empty;
                    break;
                case DataType.LongString:
                    retVal = LongStringValue;
                    break;
                case DataType.MultiList:
                    retVal = MultiSelectValue;
                    break;
                // List and String fall back to StringValue here.
                default:
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Gets or sets the data type of the metric.
        /// 
        /// Only used with _AdditionalMetricField.
        /// </summary>
        [DataMember]
        public Brametix.Welvator.Models.Domain.Entities.Base.DataType Type { get; set; }
        #endregion

        #region ENUMERATIONS
        /// <summary>
        /// Describes which way the data should be synced relative to the ProjectMetric.
        /// </summary>
        /// <remarks>
        /// These bitmap values can be combined to allow for two-way sync.
        /// </remarks>
        public enum SyncDirection
        {
            /// <summary>
            /// Metric value should be copied to the APM.
            /// </summary>
            ToAPM = 1,

            /// <summary>
            /// Metric value should be copied to the AVS.
            /// </summary>
            ToAVS = 2
        }
        #endregion

        /// <summary>
        /// Gets or sets whether or not the metric data in the data portal, business portal
        /// or RMS has changed since the last datasync.
        /// </summary>
        [DataMember]
        public Boolean? IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not the metric is required.
        /// </summary>
        [DataMember]
        public Boolean? IsRequired
        {
            get
            {
                return _isRequired;
            }
            set
            {
                _isRequired = value;
            }
        }

        /// <summary>
        /// Gets or sets the metric values.
        /// </summary>
        public Object Value
        {
            get
            {
                // Reads and writes go to a different backing property depending on DataTypeID.
                // Changing DataTypeID after a value is set leaves that value in the old property.
                switch (DataTypeID)
                {
                    case (Int32)DataType.Number:
                        return NumberValue;
                    case (Int32)DataType.Date:
                        return DateValue;
                    case (Int32)DataType.LongString:
                        return LongStringValue;
                    case (Int32)DataType.MultiList:
                        return MultiSelectValue;
                    default:
                        return StringValue;
                }
            }
            set
            {
                switch (DataTypeID)
                {
                    case (Int32)DataType.Number:
                        if (value == null)
                        {
                            NumberValue = null;
                        }
                        else
                        {
                            // Convert.ToDecimal accepts numeric types and numeric strings in the
                            // current culture, and throws FormatException or InvalidCastException
                            // for anything else.
                            NumberValue = Convert.ToDecimal(value);
                        }
                        break;
                    case (Int32)DataType.Date:
                        if (value == null)
                        {
                            DateValue = null;
                        }
                        else
                        {
                            DateValue = Convert.ToDateTime(value);
                        }
                        break;
                    case (Int32)DataType.LongString:
                        // The string cases use a direct cast, so assigning a non-string value
                        // throws InvalidCastException.
                        LongStringValue = (String)value;
                        break;
                    case (Int32)DataType.MultiList:
                        MultiSelectValue = (String)value;
                        break;
                    default:
                        StringValue = (String)value;
                        break;
                }
            }
        }

        #region PUBLIC METHODS
        /// <summary>
        /// Returns a copy of the current object.
        /// </summary>
        /// <returns>A copy of the current object.</returns>
        public ProjectMetric Clone()
        {
            var clone = new ProjectMetric();
            // The last argument and the depth of the copy are decided by ObjectCloner. Values are
            // copied over the defaults set by the parameterless constructor.
            ObjectCloner.CopyProperties<ProjectMetric>(ObjectCloner.GetProperties<ProjectMetric>(), this, clone, false);
            return clone;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // This throws NullReferenceException when the active typed value is null, for example
            // an empty number or a null StringValue.
            return Value.ToString();
        }
        #endregion
    }
}
