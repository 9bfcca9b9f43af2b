using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Data object that holds meta data about a CustomLink
    /// </summary>
    [DataContract(Namespace = "http://brametix.com/Elvabex/Services/"),]
    public class CustomLink : EntityBase
    {
        /// <summary>
        /// Get/Set Group Name
        /// </summary>
        [DataMember]
        public string GroupName { get; set; }
        /// <summary>
        /// Get/Set Custom Link ID
        /// </summary>
        [DataMember]
        public ElvabexID ID { get; set; }
        /// <summary>
        /// Get/Set Is Embedded flag
        /// </summary>
        [DataMember]
        public bool IsEmbedded { get; set; }
        /// <summary>
        /// Get/Set Is Landing flag
        /// </summary>
        [DataMember]
        public bool IsLanding { get; set; }
        /// <summary>
        /// Get/Set Link URL
        /// </summary>
        [DataMember]
        public string Link { get; set; }
        /// <summary>
        /// Get/Set Custom Link Name
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// Get/Set Role Codes
        /// </summary>
        [DataMember]
        public string[] RoleCodes { get; set; }


    }
}
