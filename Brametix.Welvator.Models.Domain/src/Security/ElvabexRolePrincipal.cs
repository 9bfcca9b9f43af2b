namespace Brametix.Welvator.Models.Domain.Security
{
    using System;
    using System.Collections.Generic;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Security;
    using Brametix.Global.Utilities.Security;
    using Brametix.Global.Utilities.Serialization;
    using Brametix.Global.Utilities.IDs;

    /// <summary>
    /// A custom principal representing a security context that the target user is running under.
    /// </summary>
    public class ElvabexRolePrincipal : RolePrincipal
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ElvabexRolePrincipal" /> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public ElvabexRolePrincipal(IIdentity identity)
            : base(identity)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElvabexRolePrincipal" /> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="delegatedUsers">The delegated users.</param>
        public ElvabexRolePrincipal(IIdentity identity, CSerializableDictionary<int, IEnumerable<string>> delegatedUsers)
            : base(identity)
        {
            // Without this constructor, DelegatedUsers stays null.
            this.DelegatedUsers = delegatedUsers;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the current collection of delegated users that the principal can impersonate while using the Preferences My Login Delegations features,
        /// stored as a list of <see cref="IEnumerable{String}" /> objects keyed by a collection of user IDs.
        /// </summary>
        public CSerializableDictionary<int, IEnumerable<string>> DelegatedUsers { get; set; }

        #endregion
    }
}
