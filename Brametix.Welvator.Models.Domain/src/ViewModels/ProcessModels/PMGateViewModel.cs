/*
 * Adds one PMGate to the tree and class pair the other process model view models carry, so a gate
 * is sent together with its whole model.
 */
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Process;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ProcessModels
{
    [DataContract, Serializable]
    public class PMGateViewModel : EntityBase
    {
        #region Constructor

        public PMGateViewModel()
            : base()
        {
        }

        #endregion

        #region Data Members

        private ProcessModel _tree;

        [DataMember]
        public ProcessModel Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }

        [DataMember]
        public Class Class { get; set; }

        /// <summary>
        /// Gate and Tree are assigned independently; nothing here checks that the gate belongs to
        /// that tree.
        /// </summary>
        private PMGate _gate;

        [DataMember]
        public PMGate Gate
        {
            get { return _gate; }
            set { _gate = value; }
        }

        #endregion
    }
}
