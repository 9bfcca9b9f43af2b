/*
 * Carries the filter options for a view: a list of classes, each with display name, ID and active
 * flag, and a list of metrics, each with ID, type ID, names and list values. Both item types are
 * nested here. The two lists start as null and change only through their property setters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Metrics;

namespace Brametix.Welvator.Models.Domain.ViewModels
{
    /// <summary>
    /// The DataContract serializer writes only members marked DataMember, which here are the two
    /// list properties and not the backing fields.
    /// </summary>
    [Serializable]
    [DataContract]
    public class AvailableFiltersViewModel
    {
        /// <summary>
        /// The properties below read and write these fields directly, so a list that is never set
        /// stays null.
        /// </summary>
        private List<ElvabexClass> _elvabexClasses;
        private List<Metric> _metrics;

        [DataMember]
        public List<ElvabexClass> Classes
        {
            get
            {
                return this._elvabexClasses;
            }
            set
            {
                this._elvabexClasses = value;
            }
        }

        [DataMember]
        public List<Metric> FilterMetrics
        {
            get
            {
                return this._metrics;
            }
            set
            {
                this._metrics = value;
            }
        }

        public class Metric
        {
            /// <summary>
            /// Both numeric members are nullable, so a metric can arrive with neither one set.
            /// </summary>
            public int? ID { get; set; }
            public int? DataTypeID { get; set; }
            public string Name { get; set; }
            public string SystemName { get; set; }
            public List<MetricListValue> ListValues { get; set; }
        }

        /// <summary>
        /// This nested type shares its name with the ElvabexClass entity used by IClassesMSD; the two
        /// are different types.
        /// </summary>
        public class ElvabexClass
        {
            public string DisplayName { get; set; }
            public int ID { get; set; }
            public bool IsActive { get; set; }
        }
    }
}
