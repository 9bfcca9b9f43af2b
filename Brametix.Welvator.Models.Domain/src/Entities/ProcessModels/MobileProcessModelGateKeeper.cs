using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Configuration;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    /// <summary>
    /// A Process Model Gate Keeper in a Portfolio Management application
    /// </summary>
    [Serializable]
    [DataContract(Name = "ProcessModelGateKeeper", Namespace = "http://vendor.example/services/mobile")]
    public class MobileProcessModelGateKeeper : EntityBase
    {
        /// <summary>
        /// The Process Model Gate Keeper ID.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// The Process Model Gate Decision Maker's Function name 
        /// </summary>
        [DataMember]
        public string FunctionName { get; set; }

        /// <summary>
        /// The Process Model Gate Decision Maker's User ID
        /// </summary>
        [DataMember]
        public int UserID { get; set; }

        /// <summary>
        /// The Process Model Gate Decision Maker's User Name
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
    }
}
