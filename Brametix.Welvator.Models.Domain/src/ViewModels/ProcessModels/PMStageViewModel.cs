/*
 * Carries a ProcessModel tree and a Class and nothing more; it has no member for a stage, so its
 * content is the same as ProcessModelViewModel.
 */
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Process;
using Brametix.Welvator.Models.Domain.Entities.ProcessModels;
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ProcessModels
{
    [DataContract, Serializable]
    public class PMStageViewModel : EntityBase
    {
        #region Constructor

        /// <summary>
        /// Only calls the base, so both members start null.
        /// </summary>
        public PMStageViewModel()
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
