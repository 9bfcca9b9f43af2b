using System;
using System.Security.Principal;

using Brametix.Global.Utilities.IDs;

namespace Brametix.Global.Utilities.Security
{
    /// <summary>
    /// The identity of a signed-in Elvabex user, carrying the user's ID.
    /// </summary>
    [Serializable]
    public class ElvabexIdentity : GenericIdentity
    {
        public ElvabexIdentity(string name, ElvabexID userID)
            : base(name, "Elvabex")
        {
            UserID = userID;
        }

        public ElvabexID UserID { get; private set; }
    }
}
