using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    /// <summary>
    /// Is a newer style metric that uses JSON.
    /// 
    /// This type was created as a simple container,
    /// and performes no methods.
    /// </summary>
    [Serializable()]
    [DataContract(Name = "Metric", Namespace = "http://brametix.com/services/mobile")]
    public class MobileMetric : EntityBase
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Integer representing the Welvator type/value
        /// 
        /// 0 - string literal, or support drop-down
        /// 1 - number
        /// 2 - date
        /// 3 - string enumerated but known to be a single list
        /// 4 - string enumerated with a tagged value that isn't known to be single or multiple selection
        /// 5 - string enumerated with a tagged value that is known to be multiple selection
        /// </summary>
        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public int? InitMetricID { get; set; }

        [DataMember]
        public string[] ListOptions { get; set; }

        [DataMember]
        public bool? IsCurrency { get; set; }

        [DataMember]
        public int? Precision { get; set; }

        [DataMember]
        public int? RelativeDateType { get; set; }

        [DataMember]
        public int? AnchorDateType { get; set; }

        [DataMember]
        public int? AnchorDateID { get; set; }
    }
}
