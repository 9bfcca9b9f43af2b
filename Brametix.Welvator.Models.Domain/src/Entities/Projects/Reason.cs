/*
 * Pairs a description string with an ElvabexID key, both marked as data members for data-contract
 * serialization.
 */
using System;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// A reason identified by an ElvabexID.
    /// </summary>
    [Serializable, DataContract]
    public class Reason : EntityBase
    {
        private string _reasonDescription;
        /// <summary>
        /// The ID property reads and writes this field, which stays at the ElvabexID default until
        /// set.
        /// </summary>
        private ElvabexID _reasonID;
        #region Constructors
        public Reason()
        { }
        #endregion

        [DataMember()]
        public string ReasonDescription
        {
            get
            {
                return _reasonDescription;
            }
            set
            {
                _reasonDescription = value;
            }
        }

        [DataMember()]
        public ElvabexID ID
        {
            get
            {
                return _reasonID;
            }
            set
            {
                _reasonID = value;
            }
        }

    }
}
