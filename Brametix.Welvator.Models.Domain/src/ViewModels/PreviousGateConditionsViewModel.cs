/*
 * Describes one earlier gate for display: its name, its condition text, an optional date and the
 * phase it belongs to. It also carries two flags about the current viewer. Unlike most view models
 * beside it, it does not derive from EntityBase. Each of its six values is a plain data-member
 * property with no logic.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels
{
    [Serializable]
    [DataContract]
    public class PreviousGateConditionsViewModel
    {
        private string _gateName;
        private string _gateConditions;
        /// <summary>
        /// Nullable, so an unset gate date reads as null rather than as DateTime.MinValue.
        /// </summary>
        private DateTime? _gateDate;
        /// <summary>
        /// Both flags default to false, so a new instance reports neither until they are set.
        /// </summary>
        private bool _isGateOwner;
        private bool _canUpdate;
        /// <summary>
        /// A plain int, so an unset phase reads as 0.
        /// </summary>
        private int _phaseID;
        
        [DataMember]
        public string GateName
        {
            get { return _gateName; }
            set { _gateName = value; }
        }

        [DataMember]
        public string GateConditions
        {
            get { return _gateConditions; }
            set { _gateConditions = value; }
        }

        [DataMember]
        public DateTime? GateDate
        {
            get { return _gateDate; }
            set { _gateDate = value; }
        }

        [DataMember]
        public bool IsGateOwner
        {
            get { return _isGateOwner; }
            set { _isGateOwner = value; }
        }

        [DataMember]
        public bool CanUpdate
        {
            get { return _canUpdate; }
            set { _canUpdate = value; }
        }

        [DataMember]
        public int PhaseID
        {
            get { return _phaseID; }
            set { _phaseID = value; }
        }
    }
}
