// Stand-in for the single sign-on authentication proxy (Brametix.Welvator.SsoAuthenticationProxy)
// that 006's Web helper calls when the server reports federation enabled. No sign-in service can
// be reached here; see Authenticator.
using System;

namespace Brametix.Welvator.SsoAuthenticationProxy
{
    /// <summary>
    /// Signs on to a federated identity provider for the given server.
    /// </summary>
    public interface IAuthenticator : IDisposable
    {
        /// <summary>
        /// Returns the token response as JSON ({"access_token": ..., "expires_in": ...}), or null
        /// when no sign-on took place.
        /// </summary>
        string Logon(string url, string integrityLevel);
    }
}
