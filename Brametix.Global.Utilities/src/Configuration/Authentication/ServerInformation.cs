namespace Brametix.Global.Utilities.Configuration.Authentication
{
    /// <summary>
    /// How a server authenticates its users, as its ServerInformation web service reports it
    /// (XML, namespace http://brametix.com/elvabex/).
    /// </summary>
    public class ServerInformation
    {
        /// <summary>
        /// The authentication type, for example "Windows" or "Basic".
        /// </summary>
        public string AuthType { get; set; }

        public bool LdapSupport { get; set; }

        public bool isFederationEnabled { get; set; }

        public string integrityLevel { get; set; }
    }
}
