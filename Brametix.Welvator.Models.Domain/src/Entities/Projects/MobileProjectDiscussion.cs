using Brametix.Welvator.Models.Domain.Entities.Projects;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Configuration;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// A Discussion used in the Portfolio Management application
    /// </summary>
    [Serializable]
    [DataContract(Name = "Discussion", Namespace = "http://vendor.example/services/mobile")]
    public class MobileProjectDiscussion : EntityBase
    {
        /// <summary>
        /// Constructor to create a new MobileProjectDiscussion entity
        /// </summary>
        public MobileProjectDiscussion()
        {
            // Starts as an empty array so Posts can be enumerated without a null check; a
            // deserialised or assigned null still replaces it.
            Posts = new MobileProjectDiscussionPost[]{};
        }

        /// <summary>
        /// The discussion ID.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// The project ID.
        /// </summary>
        [DataMember]
        public int ProjectID { get; set; }

        /// <summary>
        /// The discussion timestamp.
        /// </summary>
        [DataMember]
        public int Timestamp { get; set; }

        /// <summary>
        /// The discussion name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The collection of discussion posts.
        /// </summary>
        [DataMember]
        public IEnumerable<MobileProjectDiscussionPost> Posts { get; set; }
    }
}
