/*
 * Serializable data-contract record of one gate lineup for a project. It holds the gate condition,
 * an optional meeting date, the current stage and next gate as text, and links to the project and
 * the owning user. Each property reads and writes its private backing field with no checks.
 */
using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    [Serializable]
    [DataContract]
    public class GateLineup : EntityBase
    {
        #region Public Constructors

        public GateLineup()
        {
        }

        #endregion Public Constructors

        #region Public Enums

        public enum GateCondition
        {
            /// <summary>
            /// Numbering starts at 1, so the later members run 2 through 6 (ConditionalGo 2, Kill
            /// 3, Hold 4, Recycle 5, PendingDecision 6). A new GateLineup holds the field default
            /// 0, which matches none of these names until Condition is set.
            /// </summary>
            Go = 1,
            ConditionalGo,
            Kill,
            Hold,
            Recycle,
            PendingDecision
        }

        #endregion Public Enums

        #region Public Properties

        [DataMember]
        public GateCondition Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        [DataMember]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Nullable, so a lineup can exist before any meeting date is known.
        /// </summary>
        [DataMember]
        public DateTime? MeetingDate
        {
            get { return _meetingDate; }
            set { _meetingDate = value; }
        }

        [DataMember]
        public string NextGate
        {
            get { return _nextGate; }
            set { _nextGate = value; }
        }

        [DataMember]
        public string CurrentStage
        {
            get { return _currentStage; }
            set { _currentStage = value; }
        }

        [DataMember]
        public Project Project
        {
            get { return _project; }
            set { _project = value; }
        }

        [DataMember]
        public User Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private GateCondition _condition;
        private int _id;
        private DateTime? _meetingDate;
        private string _nextGate;
        private string _currentStage;
        private Project _project;
        private User _owner;

        #endregion Private Fields
    }
}
