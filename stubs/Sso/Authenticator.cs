// Stand-in for the single sign-on authenticator of Brametix.Welvator.SsoAuthenticationProxy.
// There is no identity provider here, so every sign-on ends without a token and the caller treats
// the request as cancelled.
namespace Brametix.Welvator.SsoAuthenticationProxy
{
    /// <summary>
    /// Plain stand-in: no single sign-on service is available, so Logon gives no token.
    /// </summary>
    public class Authenticator : IAuthenticator
    {
        public string Logon(string url, string integrityLevel)
        {
            return null;
        }

        public void Dispose()
        {
        }
    }
}
