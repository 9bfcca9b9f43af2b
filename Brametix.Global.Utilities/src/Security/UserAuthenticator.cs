namespace Brametix.Global.Utilities.Security
{
    /// <summary>
    /// Checks a user's credentials.
    /// </summary>
    public abstract class UserAuthenticator
    {
        /// <summary>
        /// True when the user name and password are valid in the domain.
        /// </summary>
        public bool Authenticate(string domainName, string userName, string password)
        {
            return OnAuthenticate(domainName, userName, password);
        }

        protected abstract bool OnAuthenticate(string domainName, string userName, string password);
    }
}
