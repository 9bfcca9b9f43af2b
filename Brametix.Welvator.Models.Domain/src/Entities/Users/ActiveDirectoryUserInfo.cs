/*
 * Holds one user's directory details as data members: an optional directory ID, distinguished
 * name, email, login domain, login name and display name.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    [Serializable, DataContract]
    public class ActiveDirectoryUserInfo : EntityBase
    {
        public ActiveDirectoryUserInfo()
        {
        }

        /// <summary>
        /// DirectoryID is nullable, so a missing ID reads null rather than 0.
        /// </summary>
        [DataMember()]
        public int? DirectoryID { get; set; }

        [DataMember()]
        public string DistinguishedName { get; set; }

        [DataMember()]
        public string Email { get; set; }

        [DataMember()]
        public string LoginDomain { get; set; }

        [DataMember()]
        public string LoginName { get; set; }

        [DataMember()]
        public string Name { get; set; }
    }
}
