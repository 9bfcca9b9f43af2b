using System;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    /// <summary>
    /// Data object that holds meta data about a role
    /// </summary>
    [Serializable,]
    public class UserRole
    {
        /// <summary>
        /// This type has Serializable but no DataContract. Every property's backing field is
        /// serialized, and no member can be left out by attribute.
        /// </summary>
        public UserRole() { }


        #region properties

        /// <summary>
        /// Get or set the role code
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// Get of set the resource key of the role
        /// </summary>
        public string ResourceKey { get; set; }

        /// <summary>
        /// Gets or sets the name of the app that belongs to this role.
        /// </summary>
        /// <value>The name of the app.</value>
        public string AppName { get; set; }

        /// <summary>
        /// Gets or sets the rank of the role, used for security enforcement.
        /// </summary>
        /// <value>The rank.</value>
        public int Rank { get; set; }

        /// <summary>
        /// Gets or sets the code of the role.
        /// </summary>
        /// <value>The role code.</value>
        public string RoleCode { get; set; }

        /// <summary>
        /// Gets or sets the code of the user's status with this role.
        /// </summary>
        /// <value>The status code.</value>
        public int StatusCode { get; set; }

        /// <summary>
        /// Determines whether sets if user is currently active in this role.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if user is currently active in this role; otherwise, <c>false</c>.
        /// </value>
        public bool IsActive { get; set; }


        #endregion

    }
}
