using System;
using Brametix.Welvator.Models.Domain.Entities.Base;
using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Enums;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Data class storing an upgrade document's properties.
    /// </summary>
    [DataContract]
    public class UpgradeDocument : EntityBase
    {
        /// <summary>
        /// Gets or sets the upgrade document's unique identifier.
        /// </summary>
        [DataMember]
        public ElvabexID DocumentId { get; set; }

        /// <summary>
        /// Gets or sets the upgrade document's type.
        /// </summary>
        [DataMember]
        public DocumentType DocumentType { get; set; }

        /// <summary>
        /// Gets or sets the version of the upgrade document.
        /// </summary>
        [DataMember]
        public int Version { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the parent project.
        /// </summary>
        [DataMember]
        public ElvabexID ProjectId { get; set; }

        /// <summary>
        /// The path to the upgrade document, relative to the document root.
        /// </summary>
        [DataMember]
        public string RelativePath { get; set; }

        /// <summary>
        /// True if the upgrade document was successfully prepared and is ready for review.
        /// </summary>
        [DataMember]
        public bool Published { get; set; }

        /// <summary>
        /// Gets or sets the content source that determines from which steps upgrade documents should be prepared.
        /// </summary>
        [DataMember]
        public ContentSourceType ContentSource { get; set; }
    }
}
