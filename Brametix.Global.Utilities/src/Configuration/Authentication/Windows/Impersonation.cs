using System;
using System.Collections.Specialized;
using System.Configuration;

namespace Brametix.Global.Utilities.Configuration.Authentication.Windows
{
    /// <summary>
    /// The Windows account to impersonate, read from a configuration section declared with
    /// System.Configuration.NameValueSectionHandler and holding the keys enabled, domainName,
    /// userName and password.
    /// </summary>
    public sealed class Impersonation
    {
        private readonly bool _enabled;

        public Impersonation(string sectionName)
        {
            NameValueCollection section = ConfigurationManager.GetSection(sectionName) as NameValueCollection;
            if (section != null)
            {
                bool.TryParse(section["enabled"], out _enabled);
                DomainName = section["domainName"];
                UserName = section["userName"];
                Password = section["password"];
            }
        }

        public string DomainName { get; private set; }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        /// <summary>
        /// True when the section enables impersonation and names a user.
        /// </summary>
        public bool IsEnabled()
        {
            return _enabled && !String.IsNullOrEmpty(UserName);
        }
    }
}
