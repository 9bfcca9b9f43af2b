/*
 * Wraps the extended fields shown on a user's own profile in one serializable list, which the
 * constructor starts empty and the setter replaces outright.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;

namespace Brametix.Welvator.Models.Domain.ViewModels.ExtendedFields
{
    [Serializable]
    [DataContract]
    public class MyProfileExtendedFieldsViewModel : EntityBase
    {
        private List<ExtendedField> _extendedFields;

        public MyProfileExtendedFieldsViewModel()
        {
            _extendedFields = new List<ExtendedField>();
        }

        [DataMember]
        public List<ExtendedField> ExtendedFields
        {
            get { return _extendedFields; }
            set { _extendedFields = value; }
        }
    }
}
