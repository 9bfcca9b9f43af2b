using System;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Classes
{
    /// <summary>
    /// The backing fields start as ElvabexID.Empty and String.Empty, so ID, ProcessTypeID, DisplayName
    /// and SystemName are not null on a new instance. IsActive starts false.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ElvabexClass : EntityBase
    {
        #region members

        /// <summary>
        /// configurable resources that define the icons used for this class
        /// </summary>
        private string _iconSet;

        /// <summary>
        /// private class status parameter
        /// </summary>
        private bool _isActive;

        /// <summary>
        /// Stored the link to the ClassID
        /// </summary>
        private ElvabexID _id = ElvabexID.Empty;

        /// <summary>
        /// private display name parameter
        /// </summary>
        private string _displayName = String.Empty;

        /// <summary>
        /// private system name parameter
        /// </summary>
        private string _systemName = String.Empty;

        /// <summary>
        /// private process type id parameter
        /// </summary>
        private ElvabexID _processTypeID = ElvabexID.Empty;

        #endregion

        #region CTOR
        /// <summary>
        /// default contructor - allows use with nullable types
        /// </summary>
        public ElvabexClass()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// public ClassID property
        /// </summary>
        [DataMember]
        public virtual ElvabexID ID
        {
            // ID is virtual. An override that does not call the base accessor leaves _id at
            // ElvabexID.Empty.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// public icon set property
        /// </summary>
        [DataMember]
        public string IconSet
        {
            // Unlike the other string members, _iconSet has no initializer, so IconSet is null
            // until assigned.
            get { return _iconSet; }
            set { _iconSet = value; }
        }

        /// <summary>
        /// public display name property
        /// </summary>
        [DataMember]
        public virtual String DisplayName
        {
            // DisplayName is virtual as well. An override may bypass _displayName, which defaults
            // to String.Empty.
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// public process type id property
        /// </summary>
        [DataMember]
        public ElvabexID ProcessTypeID
        {
            get { return _processTypeID; }
            set { _processTypeID = value; }
        }

        /// <summary>
        /// public system name property
        /// </summary>
        [DataMember]
        public string SystemName
        {
            get { return _systemName; }
            set { _systemName = value; }
        }

        /// <summary>
        /// public active status property
        /// </summary>
        [DataMember]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        #endregion


    }
}
