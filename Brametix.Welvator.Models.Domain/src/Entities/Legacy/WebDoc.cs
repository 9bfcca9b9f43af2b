/*
 * Holds a document's edit-handle state: the current handle, the user holding the lock, and flags
 * for whether a handle may be fetched, created or revoked.
 */
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    [DataContract]
    public class WebDoc : EntityBase
    {
        /// <summary>
        /// Each parameterless instance gets a new ElvabexID.New instead of an empty ID.
        /// </summary>
        public WebDoc()
            :this(ElvabexID.New)
        {

        }

        /// <summary>
        /// Starts with an empty handle, a blank User as lock owner and all three flags true;
        /// DataContractSerializer skips constructors, so deserialized copies get these values only
        /// from the payload.
        /// </summary>
        public WebDoc(ElvabexID id)
        {
            ID = id;
            EditHandle = Guid.Empty;
            LockOwner = new User();

            CanGetEditHandle = true;
            CanCreateEditHandle = true;
            CanRevokeEditHandle = true;
        }

        [DataMember]
        public Boolean CanGetEditHandle { get; set; }

        [DataMember]
        public Boolean CanCreateEditHandle { get; set; }

        [DataMember]
        public Boolean CanRevokeEditHandle { get; set; }

        [DataMember]
        public Guid EditHandle { get; set; }

        [DataMember]
        public ElvabexID ID { get; set; }

        [DataMember]
        public User LockOwner { get; set; }
    }
}
