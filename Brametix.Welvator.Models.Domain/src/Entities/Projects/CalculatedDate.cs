using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    #region CalculatedDate

    /// <summary>
    /// Entity representing calculated date
    /// </summary>
    [DataContract]
    [Serializable]
    public class CalculatedDate : EntityBase
    {
        #region Fields

        #region _defaultDateType

        /// <summary>
        /// Holds a DateTypeEnum value as an int. The default 0 matches no member of the enum, so an
        /// unset date type reads as none of Manual, Days or Percent.
        /// </summary>
        private int _defaultDateType;

        #endregion _defaultDateType

        #region _dateTypeOffset

        /// <summary>
        /// Null when no offset applies. Its unit follows DateType: with 2 (Days) an offset of 5
        /// means five days, and with 3 (Percent) it means five percent.
        /// </summary>
        private int? _dateTypeOffset;

        #endregion _dateTypeOffset

        #region _date

        /// <summary>
        /// Nullable, so "no date" is kept apart from DateTime.MinValue. The same holds for the
        /// period bounds below.
        /// </summary>
        private DateTime? _date;

        #endregion _date

        #region _timePeriodStartDate

        /// <summary>
        /// Start and end are stored separately, and nothing here checks that the start comes before
        /// the end.
        /// </summary>
        private DateTime? _timePeriodStartDate;

        #endregion //_timePeriodStartDate

        #region _timePeriodEndDate

        private DateTime? _timePeriodEndDate;

        #endregion //_timePeriodEndDate

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets the Date value.
        /// </summary>
        [DataMember]
        public DateTime? Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
            }
        }

        /// <summary>
        /// Gets or sets the time period start date.
        /// </summary>
        [DataMember]
        public DateTime? TimePeriodStartDate
        {
            get
            {
                return _timePeriodStartDate;
            }
            set
            {
                _timePeriodStartDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the time period end date.
        /// </summary>
        [DataMember]
        public DateTime? TimePeriodEndDate
        {
            get
            {
                return _timePeriodEndDate;
            }
            set
            {
                _timePeriodEndDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the Date Type value.
        /// </summary>
        [DataMember]
        public int DateType
        {
            get
            {
                return _defaultDateType;
            }
            set
            {
                _defaultDateType = value;
            }
        }

        /// <summary>
        /// Gets or sets the Date Type Offset value.
        /// </summary>
        [DataMember]
        public int? DateTypeOffset
        {
            get
            {
                return _dateTypeOffset;
            }
            set
            {
                _dateTypeOffset = value;
            }
        }

        #endregion Properties

        #region DateTypeEnum

        /// <summary>
        /// Kinds of date types.
        /// </summary>
        public enum DateTypeEnum
        {
            /// <summary>
            /// Manually entered date.
            /// </summary>
            Manual = 1,

            /// <summary>
            /// Offset in days.
            /// </summary>
            Days = 2,

            /// <summary>
            /// Offset in percent.
            /// </summary>
            Percent = 3
        }

        #endregion DateTypeEnum
    }

    #endregion CalculatedDate
}
