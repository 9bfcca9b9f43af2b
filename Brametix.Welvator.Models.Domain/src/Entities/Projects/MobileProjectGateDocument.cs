/*
 * Flat, serializable record of one document on a project gate phase. Its identity, ownership,
 * versioning and location data sit in plain auto-properties that carry no logic.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Name and Namespace set the element names used when this type is serialized. Renaming the
    /// class leaves the serialized form unchanged, but editing these values changes it.
    /// </summary>
    [Serializable]
    [DataContract(Name = "GateDocument", Namespace = "http://brametix.com/services/mobile")]
    public class MobileProjectGateDocument : EntityBase
    {
        #region Public Fields

        [DataMember]
        public int ID { get; set; }

        #endregion Public Fields

        #region Public Properties

        [DataMember]
        public int PMGateDocumentID { get; set; }

        [DataMember]
        public int Phase { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string OwnerName { get; set; }

        [DataMember]
        public int OwnerID { get; set; }

        [DataMember]
        public string UploadedBy { get; set; }

        [DataMember]
        public int SourceType { get; set; }

        [DataMember]
        public int Version { get; set; }

        [DataMember]
        public bool Published { get; set; }

        [DataMember]
        public int Timestamp { get; set; }

        [DataMember]
        public int Length { get; set; }

        [DataMember]
        public string Url { get; set; }

        #endregion Public Properties
    }
}
