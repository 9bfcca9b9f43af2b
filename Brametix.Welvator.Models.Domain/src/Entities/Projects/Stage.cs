using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Global.Utilities.IDs;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Binary serialization stores the private fields, and the data contract serializer uses only
    /// the DataMember properties.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Stage : EntityBase
    {
        /// <summary>
        /// The constructor creates neither list, so Deliverables and ProjectDeliverables stay null
        /// until assigned. Check for null before iterating.
        /// </summary>
        private List<Deliverable> _deliverables;
        private bool _isLocked;
        private string _name;
        private ElvabexID _phaseID;
        private List<ProjectDeliverable> _projectDeliverables;
        private string _description;
        private bool _exists;
        private string _systemName;

        /// <summary>
        /// Initializes a new instance of the Stage class
        /// </summary>
        public Stage()
        {
        }

        #region Properties

        /// <summary>
        /// Gets or sets a list of deliverables
        /// </summary>
        [DataMember]
        public List<Deliverable> Deliverables
        {
            get { return _deliverables; }
            set { _deliverables = value; }
        }

        /// <summary>
        /// Gets or sets whether or not this stage is locked
        /// </summary>
        [DataMember]
        public bool IsLocked
        {
            get { return _isLocked; }
            set { _isLocked = value; }
        }

        /// <summary>
        /// Gets or sets the name of this stage
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the description of this stage
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        
        /// <summary>
        /// Gets or sets the phase ID that this stage is in
        /// </summary>
        [DataMember]
        public ElvabexID PhaseID
        {
            get { return _phaseID; }
            set { _phaseID = value; }
        }

        /// <summary>
        /// Gets or sets a list of project deliverables
        /// </summary>
        [DataMember]
        public List<ProjectDeliverable> ProjectDeliverables
        {
            get { return _projectDeliverables; }
            set { _projectDeliverables = value; }
        }

        [DataMember]
        public bool Exists
        {
            get { return _exists; }
            set { _exists = value; }
        }

        /// <summary>
        /// SystemName has no DataMember, so data contract serialization drops it. It only survives
        /// binary serialization, through _systemName.
        /// </summary>
        public string SystemName
        {
            get
            {
                return _systemName;
            }
            set
            {
                _systemName = value;
            }
        }

        #endregion
    }
}
