/*
 * Exposes a query's ID, name, description and group name as a data contract. The contract is
 * published under a fixed namespace with the contract name Query, so its wire name differs from
 * the class name.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Queries
{
    /// <summary>
    /// Encapslates return properties to a WCF Data contracat
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://brametix.example/services/mobile", Name="Query")]
    public class MobileQuerySearchResult : EntityBase
    {
        #region DataProperties

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        #endregion
    }
}
