using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Entity class for a Phase.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Phase : EntityBase
    {
        #region Private Variables

        /// <summary>
        /// Backing fields for the older properties. Id is auto-implemented and separate from _id,
        /// so Id and the obsolete ID can hold different values, and setting one never changes the
        /// other.
        /// </summary>
        private DateTime? _endDate;
        private ProjectGate _gate;
        private ElvabexID _id;
        private Stage _stage;
        private DateTime? _startDate;
        private int _projectId;
        #endregion
        #region ExportableProperties

        /// <summary>
        /// Gets or sets the Phase end date.
        /// </summary>
        [DataMember]
        [Obsolete("Phases do not have end dates in the domain")]
        public DateTime? EndDate
        {
            // Still a DataMember despite Obsolete, so the member stays in the serialized contract.
            get { return _endDate; }
            set { _endDate = value; }
        }

        /// <summary>
        /// Gets or sets the Phase gate.
        /// </summary>
        [DataMember]
        public ProjectGate Gate
        {
            get { return _gate; }
            set { _gate = value; }
        }

        /// <summary>
        /// Gets or sets the phase ID.
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the phase ID (marked obsolete)
        /// </summary>
        [DataMember]
        [Obsolete("Use Id instead")]
        public ElvabexID ID
        {
            // The obsolete ElvabexID form is still serialized next to Id, so both appear in the
            // contract.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the phase stage.
        /// </summary>
        [DataMember]
        public Stage Stage
        {
            get { return _stage; }
            set { _stage = value; }
        }

        /// <summary>
        /// Gets or sets the phase start date.
        /// </summary>
        [DataMember]
        [Obsolete("Phases do not have start dates in the domain")]
        public DateTime? StartDate
        {
            // Like EndDate, this value is kept in the contract although marked obsolete.
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// Gets or sets the Id of the phase Project.
        /// </summary>
        public int ProjectID
        {
            // ProjectID is not a DataMember, so DataContractSerializer neither writes nor restores
            // it, and it reads as zero after deserialization.
            get { return _projectId; }
            set { _projectId = value; }
        }
        #endregion
    }
}
