/*
 * Mobile-service data contracts describe a process model's lineup. Each lineup node carries a
 * phase, a type, a name and a description, plus the deliverables, gate documents and gate keepers
 * attached to it. The contract names map these classes to the "Deliverable" and "LineupNode"
 * elements in the mobile namespace, which the project contracts in that namespace also use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    #region MobileProcessModelDeliverable object

    [Serializable]
    [DataContract(Name = "Deliverable", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProcessModelDeliverable : EntityBase
    {
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
    }

    #endregion

    #region MobileProcessModelLineupNode object

    [Serializable]
    [DataContract(Name = "LineupNode", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProcessModelLineupNode : EntityBase
    {
        /// <summary>
        /// All three collections start as empty lists, so a node built in code serializes with
        /// empty collections rather than nulls. DataContractSerializer does not run this
        /// constructor when reading, so a payload without one of these members leaves that
        /// collection null.
        /// </summary>
        public MobileProcessModelLineupNode()
        {
            Deliverables = new List<MobileProcessModelDeliverable>();
            GateDocuments = new List<MobileProcessModelGateDocument>();
            GateKeepers = new List<MobileProcessModelGateKeeper>();
        }

        [DataMember]
        public int Phase { get; set; }

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public IEnumerable<MobileProcessModelDeliverable> Deliverables { get; set; }

        [DataMember]
        public IEnumerable<MobileProcessModelGateDocument> GateDocuments { get; set; }

        [DataMember]
        public IEnumerable<MobileProcessModelGateKeeper> GateKeepers { get; set; }
    }

    #endregion
}
