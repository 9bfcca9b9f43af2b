using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Configuration;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// A Discussion Post used in the Portfolio Management application
    /// </summary>
    [Serializable]
    [DataContract(Name = "Post", Namespace = "http://vendor.example/services/mobile")]
    public class MobileProjectDiscussionPost : EntityBase
    {
        /// <summary>
        /// The discussion post ID.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// The post timestamp.
        /// </summary>
        [DataMember]
        public int Timestamp { get; set; }

        /// <summary>
        /// The post creator name.
        /// </summary>
        [DataMember]
        public string CreatorName { get; set; }

        /// <summary>
        /// The post creator ID.
        /// </summary>
        [DataMember]
        public int CreatorID { get; set; }

        /// <summary>
        /// The post message.
        /// </summary>
        [DataMember]
        public string Post { get; set; }
    }
}
