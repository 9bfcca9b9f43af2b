using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Configuration;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    /// <summary>
    /// A Gate Document in a Portfolio Management application
    /// </summary>
    [Serializable]
    [DataContract(Name = "GateDocument", Namespace = "http://vendor.example/services/mobile")]
    public class MobileProcessModelGateDocument : EntityBase
    {
        /// <summary>
        /// The Gate Document ID.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// The Gate Document name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The Gate Document description.
        /// </summary>
        [DataMember]
        public string Description { get; set; }
    }
}
