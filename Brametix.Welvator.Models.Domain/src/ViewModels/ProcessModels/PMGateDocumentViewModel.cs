/*
 * Carries only a ProcessModel tree and a Class; it has no gate or document member of its own, so
 * its content matches PMStageViewModel and ProcessModelViewModel.
 */
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Process;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ProcessModels
{
    [DataContract, Serializable]
    public class PMGateDocumentViewModel : EntityBase
    {
        #region Constructor

        /// <summary>
        /// Only calls the base, leaving Tree and Class null until set.
        /// </summary>
        public PMGateDocumentViewModel()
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

        #endregion

    }
}
