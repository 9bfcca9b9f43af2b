using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using Brametix.Welvator.Models.Domain.Security;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.Security;
using Brametix.Global.Utilities.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities
{
    /// <summary>
    /// Base of all entities within ELVABEX.  
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class EntityBase
    {
        /// <summary>
        /// Requestor of the Entity
        /// </summary>
        public ElvabexID RequestorID
        {
            // Read from the running thread on each access. A principal whose identity is not an
            // ElvabexIdentity throws InvalidCastException.
            get { return ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID; }
        }

        /// <summary>
        /// Mapping of delegatee to delegators.
        /// </summary>
        public CSerializableDictionary<int, IEnumerable<string>> Delegators
        {
            // Reflects whoever runs the code now, not whoever built the entity.
            get { return ((ElvabexRolePrincipal)Thread.CurrentPrincipal).DelegatedUsers; }
        }
    }
}
