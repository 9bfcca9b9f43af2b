/*
 * Data-contract row for a generic table: a numeric Id, a Rank, a system name, a resource key and a
 * name, all plain auto-properties.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Generic
{
    [DataContract, Serializable]
    public class DomainTableEntry : EntityBase
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Rank { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public string ResourceKey { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
