/*
 * Serializable record of a document attached to a parent object within a project, with its group,
 * description, version and upload details. The class is marked Obsolete, so every use of it raises
 * a compiler warning. Its IDs use ElvabexID, while ParentObjectType is a bare int.
 */
using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Documents
{
    [DataContract, Serializable, Obsolete]
    public sealed class RelatedDocument : EntityBase
    {
        #region Local Variables

        private string _description;
        private int? _groupID;
        private string _groupName;
        private string _name;
        private ElvabexID _id;
        private ElvabexID _parentID;
        private int _parentObjectType;
        private DocumentVersion _documentVersion;
        private ElvabexID _projectID;

        #endregion

        #region Constructor

        public RelatedDocument()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// UploadedDate, UploaderId and MigratedFromRelatedFileId carry no DataMember, so
        /// DataContractSerializer leaves them out. They still travel with binary serialization
        /// through their backing fields.
        /// </summary>
        public DateTime UploadedDate { get; set; }

        public int? UploaderId { get; set; }

        public int? MigratedFromRelatedFileId { get; set; }

        [DataMember]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [DataMember]
        public DocumentVersion DocumentVersion
        {
            get { return _documentVersion; }
            set { _documentVersion = value; }
        }

        [DataMember]
        public int? GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        [DataMember]
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        [DataMember]
        public int? ImageTypeId { get; set; }

        [DataMember]
        public ElvabexID ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember]
        public ElvabexID ParentID
        {
            get { return _parentID; }
            set { _parentID = value; }
        }

        [DataMember]
        public int ParentObjectType
        {
            get { return _parentObjectType; }
            set { _parentObjectType = value; }
        }

        [DataMember]
        public ElvabexID ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        #endregion
    }
}
