/*
 * Holds five settings as data members: email, domain, login and name strings plus a list of
 * ExtendedField objects. Each property reads and writes its own private field with no checks or
 * defaults. ActiveDirectoryServerInformation holds an instance of this class as its
 * DataAttributes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.SqlDatabase;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    [Serializable, DataContract]
    public class ActiveDirectoryDataAttributes : EntityBase
    {
        /// <summary>
        /// All four strings default to null, and empty strings are stored exactly as given.
        /// </summary>
        private string _emailAttribute;
        /// <summary>
        /// This class never creates the ExtendedFields list, so it reads null until a list is
        /// assigned and callers must check before adding.
        /// </summary>
        private List<ExtendedField> _extendedFields;
        private string _domainAttribute;
        private string _loginAttribute;
        private string _nameAttribute;

        #region Constructors
        public ActiveDirectoryDataAttributes()
        {
        }

        #endregion

        #region Public Properties

        [DataMember()]
        public string EmailAttribute
        {
            get
            {
                return _emailAttribute;
            }
            set
            {
                _emailAttribute = value;
            }
        }

        [DataMember()]
        public List<ExtendedField> ExtendedFields
        {
            get
            {
                return _extendedFields;
            }
            set
            {
                _extendedFields = value;
            }
        }

        [DataMember()]
        public string DomainAttribute
        {
            get
            {
                return _domainAttribute;
            }
            set
            {
                _domainAttribute = value;
            }
        }

        [DataMember()]
        public string LoginAttribute
        {
            get
            {
                return _loginAttribute;
            }
            set
            {
                _loginAttribute = value;
            }
        }

        [DataMember()]
        public string NameAttribute
        {
            get
            {
                return _nameAttribute;
            }
            set
            {
                _nameAttribute = value;
            }
        }
        #endregion
    }
}
