/*
 * Holds a named URL with a group, a rank, role data and display flags, and nothing here validates
 * any of them.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.Configuration
{
    [Serializable]
    public class GlobalLink
    {
        public GlobalLink()
        {
        }

        /// <summary>
        /// Sets only Name, URL and GroupName. Roles stays null, ID and Rank stay 0, and the flags
        /// stay false.
        /// </summary>
        public GlobalLink(string name, string url, string groupName)
        {
            Name = name;
            URL = url;
            GroupName = groupName;
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public string URL { get; set; }

        /// <summary>
        /// RoleCodes, RoleList and Roles are set separately, and nothing here keeps them in step.
        /// </summary>
        public string RoleCodes { get; set; }

        public string RoleList { get; set; }

        public List<UserRole> Roles { get; set; }

        public int Rank { get; set; }

        public string GroupName { get; set; }

        public bool IsEmbedded { get; set; }

        public bool IsLanding { get; set; }

        public string Protocol { get; set; }

        public string Address { get; set; }
    }
}
