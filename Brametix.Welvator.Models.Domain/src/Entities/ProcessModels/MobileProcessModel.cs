/*
 * Serialized process model for mobile clients, carrying an ID, class name, icon URL base, node
 * lineup and timestamp, with no logic beyond a default lineup.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    /// <summary>
    /// A lightweight JSON-friendly process model object
    /// </summary>
    [Serializable()]
    [DataContract( Name = "ProcessModel", Namespace = "http://brametix.com/services/mobile" )]
    public class MobileProcessModel : EntityBase
    {
        public MobileProcessModel()
        {
            // Lineup starts as an empty array, not null, so a model serialized before it is set
            // yields an empty collection.
            Lineup = new MobileProcessModelLineupNode[ 0 ];
        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string ClassName { get; set; }

        [DataMember]
        public string IconUrlBase { get; set; }

        [DataMember]
        public IEnumerable<MobileProcessModelLineupNode> Lineup { get; set; }

        [DataMember]
        public int Timestamp { get; set; }
    }
}
