/*
 * Holds the selectable time periods as loosely typed name/value dictionaries, one per period,
 * together with the number of the period that counts as today.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning
{
    [Serializable]
    [DataContract]
    public class EffectiveTimePeriodViewModel
    {
        /// <summary>
        /// Values are typed object, so readers must cast each entry; the list starts empty, while
        /// TodaysTimePeriod defaults to 0.
        /// </summary>
        private List<Dictionary<string, object>> _timePeriods;
        private int _todaysTimePeriod;

        public EffectiveTimePeriodViewModel()
        {
            _timePeriods = new List<Dictionary<string, object>>();
        }

        [DataMember]
        public List<Dictionary<string, object>> TimePeriods
        {
            get { return _timePeriods; }
            set { _timePeriods = value; }
        }

        [DataMember]
        public int TodaysTimePeriod
        {
            get { return _todaysTimePeriod; }
            set { _todaysTimePeriod = value; }
        }
    }
}
