/*
 * Serializable record of one document attached to a project gate. It links a project and a phase,
 * and optionally a template, a PM gate document and an owner, to a DocumentVersion. Every property
 * carries DataMember, so DataContractSerializer writes them all. [Serializable] lets binary
 * serialization copy the fields, including the backing fields of the auto-properties.
 */
using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.FileStore;

namespace Brametix.Welvator.Models.Domain.Entities.Documents
{
    [DataContract, Serializable]
    public sealed class ProjectGateDocument : EntityBase
    {
        #region Local Variables

        private string _description;
        private DocumentVersion _documentVersion;
        private int _id;
        private string _name;
        private int _projectID;

        #endregion

        #region Constructor

        public ProjectGateDocument()
        {
        }

        #endregion

        #region Public Properties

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
        public int ID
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
        public int ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        [DataMember]
        public int PhaseId { get; set; }

        /// <summary>
        /// Nullable, as are TemplateId and OwnerId, so an unset link stays null rather than reading
        /// as zero.
        /// </summary>
        [DataMember]
        public int? PMGateDocumentId { get; set; }

        [DataMember]
        public int? TemplateId { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        /// <summary>
        /// A plain int with no range check here; it defaults to zero.
        /// </summary>
        [DataMember]
        public int Order { get; set; }

        [DataMember]
        public bool CanDeleteVersions { get; set; }

        [DataMember]
        public int? OwnerId { get; set; }

        #endregion
    }
}
