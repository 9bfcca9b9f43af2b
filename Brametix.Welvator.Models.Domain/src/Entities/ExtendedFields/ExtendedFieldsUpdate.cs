/*
 * Extends ExtendedField with a ListDataArray list of strings, which the constructor leaves null.
 * It declares its own DataContract, which is needed because that attribute is not inherited by
 * derived classes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ExtendedFields
{
    [DataContract, Serializable]
    public class ExtendedFieldsUpdate : ExtendedField
    {
        #region Local Variables

        private List<string> _listDataArray;

        #endregion

        #region Constructors

        public ExtendedFieldsUpdate()
        {
        }

        #endregion

        #region Public Properties

        [DataMember]
        public List<string> ListDataArray
        {
            get { return _listDataArray; }
            set { _listDataArray = value; }
        }

        #endregion
    }
}
