using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;

namespace Brametix.Welvator.Models.Domain.ViewModels.ExtendedFields
{
    /// <summary>
    /// Allows viewing and editing of all user extended fields
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserExtendedFieldsViewModel : EntityBase
    {
        /// <summary>
        /// Built in the constructor so a new view model never starts with a null list. A
        /// deserializer or the setter can still replace it with null.
        /// </summary>
        private List<ExtendedField> _extendedFields;
        private string _userName;

        /// <summary>
        /// Default constructor
        /// </summary>
        public UserExtendedFieldsViewModel()
        {
            _extendedFields = new List<ExtendedField>();
        }

        /// <summary>
        /// Gets or sets a list of the extended fields configured for users
        /// </summary>
        [DataMember]
        public List<ExtendedField> ExtendedFields
        {
            get { return _extendedFields; }
            // The setter stores the caller's list reference as it is; it does not copy it.
            set { _extendedFields = value; }
        }

        /// <summary>
        /// Gets or sets the WKID of the user being modified
        /// </summary>
        [DataMember]
        public string UserName
        {
            // Per the summary this holds a WKID, not a display name.
            get { return _userName; }
            set { _userName = value; }
        }
    }
}
