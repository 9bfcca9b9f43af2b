/*
 * Carries a security list id, an optional pool id and the nodes of that security list for display.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.Security
{
    [Serializable]
    [DataContract]
    public class PoolSecurityListNodesViewModel
    {
        /// <summary>
        /// Nullable, so a null PoolID stays distinct from pool 0; SecurityListID has no such option
        /// and reads 0 until set.
        /// </summary>
        private int? _poolID;
        private int _securityListID;

        public PoolSecurityListNodesViewModel()
        {
        }
        [DataMember]
        public int? PoolID
        {
            get { return _poolID; }
            set { _poolID = value; }
        }

        [DataMember]
        public int SecurityListID
        {
            get { return _securityListID; }
            set { _securityListID = value; }
        }

        /// <summary>
        /// The empty constructor leaves this auto-property null until a caller assigns a list.
        /// </summary>
        [DataMember]
        public List<SecurityListNodeViewModel> SecurityListNodes { get; set; }
    }
}
