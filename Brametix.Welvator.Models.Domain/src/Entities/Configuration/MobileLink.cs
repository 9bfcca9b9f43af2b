namespace Brametix.Welvator.Models.Domain.Entities.Configuration
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents one link to be exposed in the Mobile app.
    /// </summary>
    [Serializable]
    [DataContract(Name = "Link", Namespace = "http://brametix.com/services/mobile")]
    public class MobileLink : EntityBase
    {
        /// <summary>
        /// Gets or sets the name of the link.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public string Name {get;set;}

        /// <summary>
        /// Gets or sets the URI.
        /// </summary>
        /// <value>
        /// The URI.
        /// </value>
        [DataMember]
        public string Uri {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether to embed or open the link.
        /// </summary>
        /// <value>
        ///   <c>true</c> if embed; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool Embed {get;set;}

        /// <summary>
        /// Gets or sets the name of the group as it should be exposed to the Mobile clients.
        /// </summary>
        /// <value>
        /// The name of the group.
        /// </value>
        [DataMember]
        public string GroupName {get;set;}
    }
}
