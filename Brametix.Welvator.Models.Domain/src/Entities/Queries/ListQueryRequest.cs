/*
 * Describes a request for a list query: the query ID, optional pool, project, metric and scenario
 * IDs that narrow it, parameter values, and free-form runtime data.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Queries
{
    [Serializable]
    [DataContract]
    public class ListQueryRequest
    {
        [DataMember]
        public int QueryID { get; set; }

        [DataMember]
        public int? PoolID { get; set; }

        [DataMember]
        public int? ProjectID { get; set; }

        [DataMember]
        public int? MetricID { get; set; }

        [DataMember]
        public int? ScenarioID { get; set; }

        [DataMember]
        public List<QueryParameter> Values { get; set; }

        [DataMember]
        public object RuntimeData { get; set; }

        /// <summary>
        /// Values starts as an empty list, so callers can add parameters without a null check.
        /// </summary>
        public ListQueryRequest()
        {
            this.Values = new List<QueryParameter>();
        }
    }
}
