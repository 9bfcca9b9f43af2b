/*
 * Carries one Function together with the functional areas listed for a drop-down, as a two-member
 * data contract with no logic.
 */
using Brametix.Welvator.Models.Domain.Entities.Functions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.Functions
{
    [DataContract, Serializable]
    public class MergeFunctionViewModel
    {
        #region Constructor

        /// <summary>
        /// Only the drop-down list is created here; Function stays null until a caller assigns it.
        /// </summary>
        public MergeFunctionViewModel()
        {
            _dropDownFunctionalAreas = new List<FunctionalArea>();
        }

        #endregion

        #region Data Members

        private List<FunctionalArea> _dropDownFunctionalAreas;

        [DataMember]
        public List<FunctionalArea> DropDownFunctionalAreas
        {
            get { return _dropDownFunctionalAreas; }
            set { _dropDownFunctionalAreas = value; }
        }

        /// <summary>
        /// A setter can swap in a different Function at any time, and nothing ties it to the areas
        /// in the drop-down list.
        /// </summary>
        private Function _function;

        [DataMember]
        public Function Function
        {
            get { return _function; }
            set { _function = value; }
        }

        #endregion
    }
}
