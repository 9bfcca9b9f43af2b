/*
 * Wraps a ProcessModel tree and its Class for serialization, adding nothing beyond what EntityBase
 * provides.
 */
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Process;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ProcessModels
{
    [DataContract, Serializable]
    public class ProcessModelViewModel : EntityBase
    {
        #region Constructor

        /// <summary>
        /// Only calls the base, so Tree and Class start null until assigned.
        /// </summary>
        public ProcessModelViewModel()
            : base()
        {
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Serializing this object also serializes every data member the ProcessModel itself
        /// exposes.
        /// </summary>
        private ProcessModel _tree;

        [DataMember]
        public ProcessModel Tree
        {
            get { return _tree; }
            set { _tree = value; }
        }

        [DataMember]
        public Class Class { get; set; }
        #endregion

    }
}
