/*
 * Holds the settings of one server entry: an int Id, display and system names, a search
 * distinguished name, a URL, a deletion mark and a nested ActiveDirectoryDataAttributes object.
 * All of them are data members, and all but MarkedForDeletion read and write private backing
 * fields.
 */
using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.SqlDatabase;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    [Serializable, DataContract]
    public class ActiveDirectoryServerInformation : EntityBase
    {
        /// <summary>
        /// DataAttributes starts null, so code reading its EmailAttribute or other members must
        /// first check that an instance has been assigned.
        /// </summary>
        private ActiveDirectoryDataAttributes _dataAttributes;
        private string _displayName;
        private string _systemName;
        /// <summary>
        /// Id is a non-nullable int that reads 0 until set, so 0 cannot mark a missing Id apart
        /// from a real value of 0.
        /// </summary>
        private int _id;
        private string _searchDistinguishedName;
        private string _url;

        #region Constructors
        public ActiveDirectoryServerInformation()
        {
        }

        #endregion

        #region Public Properties

        [DataMember()]
        public ActiveDirectoryDataAttributes DataAttributes
        {
            get
            {
                return _dataAttributes;
            }
            set
            {
                _dataAttributes = value;
            }
        }

        [DataMember()]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
            }
        }

        [DataMember()]
        public string SystemName
        {
            get
            {
                return _systemName;
            }
            set
            {
                _systemName = value;
            }
        }

        [DataMember()]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// MarkedForDeletion is only a stored flag that reads false until set; this class deletes
        /// nothing.
        /// </summary>
        [DataMember()]
        public bool MarkedForDeletion { get; set; }

        [DataMember()]
        public string SearchDistinguishedName { get { return _searchDistinguishedName; } set { _searchDistinguishedName = value; } }

        [DataMember()]
        public string Url { get { return _url; } set { _url = value; } }
        #endregion
    }
}
