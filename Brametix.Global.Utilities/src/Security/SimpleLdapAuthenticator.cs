using Brametix.Global.Utilities.Logging;
using System;
using System.DirectoryServices;
using System.Runtime.InteropServices;

namespace Brametix.Global.Utilities.Security
{
    /// <summary>
    /// Simple LDAP authenticator.
    /// </summary>
    public sealed class SimpleLdapAuthenticator : UserAuthenticator
    {
        /// <summary>
        /// Compared with COMException.ErrorCode, which reports an HRESULT as a signed int. The
        /// unchecked cast keeps the bit pattern as a negative value.
        /// </summary>
        private const int ErrorLogonFailure = unchecked((int)0x8007052E);

        private string _adsPathTemplate;
        private string _loginNameTemplate;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleLdapAuthenticator"/> class.
        /// </summary>
        /// <param name="adsPathTemplate">The ads path template.</param>
        /// <param name="loginNameTemplate">
        /// The login name template.
        /// If no login name template used, then the argument can be null.
        /// </param>
        /// <example>
        /// adsPathTemplate like "LDAP://server.example:389/DC={1},DC=example"
        /// loginNameTemplate like "{1}\{0}" where {0} is the user name and {1} the domain name
        /// </example>
        public SimpleLdapAuthenticator(string adsPathTemplate, string loginNameTemplate)
        {
            _adsPathTemplate = adsPathTemplate;
            _loginNameTemplate = loginNameTemplate;
        }

        /// <summary>
        /// Returns a default root domain server path.
        /// </summary>
        /// <returns>A string.</returns>
        public static string GetDefaultADsPath()
        {
            return GetDefaultADsPath(null);
        }

        /// <summary>
        /// Returns a domain server path.
        /// </summary>
        /// <param name="domain">The domain name.</param>
        /// <returns>A string.</returns>
        public static string GetDefaultADsPath(string domain)
        {
            return String.Format(
                "LDAP://{0}rootDSE",
                !String.IsNullOrEmpty(domain) ? domain + "/" : String.Empty);
        }

        /// <inheritdoc />
        protected override bool OnAuthenticate(string domainName, string userName, string password)
        {
            string adsPath = String.Format(_adsPathTemplate, userName, domainName);
            // With a null or empty template the bare user name is sent as the login.
            string loginName =
                !String.IsNullOrEmpty(_loginNameTemplate)
                ? String.Format(_loginNameTemplate, userName, domainName)
                : userName;

            Logger.Current.Write(LogLevel.Info, String.Format("Simple LDAP authentication: ADsPath={0}", adsPath));
            Logger.Current.Write(LogLevel.Info, String.Format("Simple LDAP authentication: Trying {0}", loginName));

            // AuthenticationTypes.None requests a simple bind. Building the entry does not contact
            // the server; the bind happens when NativeObject is first read inside the try.
            using (DirectoryEntry entry = new DirectoryEntry(adsPath, loginName, password, AuthenticationTypes.None))
            {
                try
                {
                    // Bind to the native AdsObject to activate the authentication logic.
                    object nativeObject = entry.NativeObject;
                    Logger.Current.Write(LogLevel.Info, "Simple LDAP authentication: ... success.");

                    return true;
                }
                catch (COMException ex)
                {
                    // Extract a logon failed exception.
                    if (ex.ErrorCode != ErrorLogonFailure)
                    {
                        // Only errors other than a rejected logon get their message logged. Both
                        // paths report a failed authentication.
                        Logger.Current.Write(LogLevel.Info, String.Format("Simple LDAP authentication: Error={0}", ex.Message));
                    }
                    
                    Logger.Current.Write(LogLevel.Info, "Simple LDAP authentication: ... failure.");

                    // Only COMException is turned into false; any other exception type reaches the
                    // caller.
                    return false;
                }
            }
        }
    }
}
