using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.ResourcePlanning
{
    /// <summary>
    /// Class representing a time period
    /// </summary>
    [Serializable]
    public class TimePeriod
    {
        /// <summary>
        /// Nullable, so a period without an ID can be represented.
        /// </summary>
        private int? _id;
        private String _caption;
        /// <summary>
        /// Both dates are nullable, and nothing here checks that the start comes before the end.
        /// </summary>
        private DateTime? _startDate;
        private DateTime? _endDate;

        /// <summary>
        /// Intializes a new instance of the TimePeriod class.
        /// </summary>
        public TimePeriod() {}

        /// <summary>
        /// Gets or sets the time period ID
        /// </summary>
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the caption
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// Gets or sets the start date
        /// </summary>
        public DateTime? StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// Gets or sets the end date
        /// </summary>
        public DateTime? EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
    }

    /// <summary>
    /// Class representing a time period buffer
    /// </summary>
    [Serializable]
    public class TimePeriodBuffer
    {
        /// <summary>
        /// The buffer's positions are plain ints, separate from the nullable TimePeriod.ID.
        /// </summary>
        private int _initialTimePeriod;
        private int _todaysTimePeriod;
        private int _firstTimePeriod;
        private int _lastTimePeriod;
        /// <summary>
        /// Left null until assigned, because the constructor creates nothing.
        /// </summary>
        private List<TimePeriod> _timePeriods;

        /// <summary>
        /// Intializes a new instance of the TimePeriodBuffer class.
        /// </summary>
        public TimePeriodBuffer() {}

        /// <summary>
        /// Gets or sets the initial time period
        /// </summary>
        public int InitialTimePeriod
        {
            get { return _initialTimePeriod; }
            set { _initialTimePeriod = value; }
        }

        /// <summary>
        /// Gets or sets today's time period
        /// </summary>
        public int TodaysTimePeriod
        {
            get { return _todaysTimePeriod; }
            set { _todaysTimePeriod = value; }
        }

        /// <summary>
        /// Gets or sets the first time period in the buffer
        /// </summary>
        public int FirstTimePeriod
        {
            get { return _firstTimePeriod; }
            set { _firstTimePeriod = value; }
        }

        /// <summary>
        /// Gets or sets the last time period in the buffer
        /// </summary>
        public int LastTimePeriod
        {
            get { return _lastTimePeriod; }
            set { _lastTimePeriod = value; }
        }

        /// <summary>
        /// Gets or sets a collection of time periods in the buffer
        /// </summary>
        public List<TimePeriod> TimePeriods
        {
            get { return _timePeriods; }
            set { _timePeriods = value; }
        }
    }
}
