namespace Brametix.Elvabex.AddIns.MSProject
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Security;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Principal;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Binding = System.ServiceModel.Channels.Binding;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using Brametix.Shared.AddIns;

    /// <summary>
    /// Provides a base class for creating a lightweight transport proxy to ELVABEX services.
    /// </summary>
    /// <typeparam name="TProxy">The concrete proxy class that inherits from <see cref="ClientBase{TChannel}"/>.</typeparam>
    /// <typeparam name="TChannel">The service contract implemented by <typeparamref name="TProxy"/>.</typeparam>
    public abstract class TransportServiceProxyBase<TProxy, TChannel> : ClientBase<TChannel> where TProxy : ClientBase<TChannel>, ICommunicationObject where TChannel : class
    {
        /// <summary>
        /// The base segment to a WCF service.
        /// </summary>
        private const string _WebServicesPath = "WebServices";

        /// <summary>
        /// Once logged, for the duration if the session, it will not log accesses.
        /// </summary>
        private static bool _logUserAccess = false;

        /// <summary>
        /// Opportunistic caching of username/password by service Uri.
        /// </summary>
        private static Dictionary<string, KeyValuePair<string, string>> _credentialsCache = new Dictionary<string, KeyValuePair<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Opportunistic caching of Http Client Credential Type by service Uri.
        /// </summary>
        private static Dictionary<string, HttpClientCredentialType> _serverConfigCache = new Dictionary<string, HttpClientCredentialType>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Opportunistic caching of server cert accepting by server Key.
        /// </summary>
        private static Dictionary<string, bool> _certAcceptCache = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Initializes a new instance of the <see cref="TransportServiceProxyBase{TProxy, TChannel}"/> class.
        /// </summary>
        /// <param name="binding">
        /// The binding element.
        /// </param>
        /// <param name="remoteAddress">
        /// The remote address.
        /// </param>
        protected TransportServiceProxyBase(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
            // Our services typically run as the machine account using its own
            // credentials. By using the Impersonation, our services can impersonate
            // the current client user. If the default Identification is chosen, then
            // the services would be try to access resources using the machine account
            // instead of inpersonating the client user.
            this.ClientCredentials.Windows.AllowedImpersonationLevel =
                TokenImpersonationLevel.Impersonation;
        }

        /// <summary>
        /// Removes all authorized credentials from cache.
        /// </summary>
        private static void ClearAllCredentials()
        {
            // Certificate acceptances in _certAcceptCache are left untouched.
            lock (_credentialsCache)
            {
                _credentialsCache.Clear();
            }

            lock (_serverConfigCache)
            {
                _serverConfigCache.Clear();
            }
        }

        /// <summary>
        /// Removes any credentials for a specific service from cache.
        /// </summary>
        /// <param name="url">
        /// The URL.
        /// </param>
        private static void ClearCredentials(string url)
        {
            lock (_credentialsCache)
            {
                if (_credentialsCache.ContainsKey(url))
                {
                    _credentialsCache.Remove(url);
                }
            }

            lock (_serverConfigCache)
            {
                if (_serverConfigCache.ContainsKey(url))
                {
                    _serverConfigCache.Remove(url);
                }
            }
        }

        /// <summary>
        /// Formats the service url.
        /// </summary>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="serviceName">
        /// Name of the service.
        /// </param>
        /// <returns>
        /// The complete service url.
        /// </returns>
        private static string GetServiceUrl(string url, string serviceName)
        {
            // With or without a trailing slash, the base URL yields the same service URL and so
            // the same cache key.
            if (!url.EndsWith("/"))
            {
                url = url + "/";
            }

            return string.Format("{0}{1}/{2}.svc", url.ToUpper(), _WebServicesPath, serviceName);
        }

        /// <summary>
        /// Return the url for the ASP authentication service.
        /// </summary>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="serviceName">
        /// Name of the service.
        /// </param>
        /// <returns>
        /// The url of the ASP authentication service.
        /// </returns>
        private static string GetServicePreAuthUrl(string url, string serviceName)
        {
            if (!url.EndsWith("/"))
            {
                url = url + "/";
            }

            return string.Format("{0}{1}/{2}PreAuth.asmx", url.ToUpper(), _WebServicesPath, serviceName);
        }

        /// <summary>
        /// Pre-authenticates against a specific web service which is protected by ASP.NET
        /// and other authenticators.  If successful, the credentials are cached for future
        /// access.  This is not for protection against malicous users, this is a transparent
        /// method to seemlessly access protected services while minimizing user intervention.
        /// </summary>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="serviceName">
        /// Name of the service.
        /// </param>
        /// <returns>
        /// Whether the service can be communicated with.
        /// </returns>
        private static bool PreAuthenticateProxy(string url, string serviceName)
        {
            string serviceUrl = GetServiceUrl(url, serviceName);
            string servicePreAuthUrl = GetServicePreAuthUrl(url, serviceName);

            _logUserAccess = true;
            RemoteCertificateValidationCallback certificateCallback = new RemoteCertificateValidationCallback(ValidateCertificate);
            // Delegates compare by target and method, so a new delegate for the same static method
            // equals the installed one. The callback is process-wide and applies to every
            // HttpWebRequest, not just these proxies.
            if (ServicePointManager.ServerCertificateValidationCallback != certificateCallback)
            {
                ServicePointManager.ServerCertificateValidationCallback = certificateCallback;
            }

            // Both caches must hold the key. CreateProxy reads the credential type by indexer and
            // SetTransportCredentials reads the user name, so one entry without the other would
            // fail later.
            if (_credentialsCache.ContainsKey(serviceUrl) && _serverConfigCache.ContainsKey(serviceUrl))
            {
                // A cache hit means this service was already pre-authenticated in this process.
                // Clearing the flag skips the access log, so it is written only when
                // pre-authentication actually contacts the server.
                _logUserAccess = false;
                return true;
            }

            // Remove any old info
            ClearCredentials(serviceUrl);

            string authType = string.Empty;

            try
            {
                PreAuthService proxy = new PreAuthService(servicePreAuthUrl);

                proxy.PreAuthenticate = true;
                proxy.UseDefaultCredentials = true;

                // Any non-WebException thrown before both Add calls finish, including Add on a key
                // already present, lands in the general catch as a CommunicationException.
                authType = proxy.GetWCFServiceAuthType(); // Actual web call

                // Store bogus credentials to indicate pre-authentication was successful
                _credentialsCache.Add(serviceUrl, new KeyValuePair<string, string>(string.Empty, string.Empty));

                // Store credential type to use in each service call
                if (authType.Equals("ntlm", StringComparison.OrdinalIgnoreCase))
                {
                    // On the default-credentials path only "ntlm" gets its own type. Every other
                    // reply, including "basic", is treated as Windows authentication.
                    _serverConfigCache.Add(serviceUrl, HttpClientCredentialType.Ntlm);
                }
                else
                {
                    _serverConfigCache.Add(serviceUrl, HttpClientCredentialType.Windows);
                }
            }
            catch (WebException webEx)
            {
                ClearCredentials(serviceUrl);

                // 'ASP.NET Authentication' thinks we're a browser that hasn't
                // provided proper Windows authentication credentials. Ask
                // for credentials directly.
                if (webEx.Message.Contains("401"))
                {
                    // Detection relies on "401" appearing in the exception message text. authType
                    // is still empty here, and AuthorizeInputCredentials replaces it with the
                    // server's reply.
                    return AuthorizeInputCredentials(authType, servicePreAuthUrl, serviceUrl, url);
                }

                throw new ProxyException(ProxyExceptionCode.InvalidURL, new object[] { url }, webEx);
            }
            catch (System.Net.Sockets.SocketException sErr)
            {
                throw new ProxyException(ProxyExceptionCode.InvalidURL, new object[] { url }, sErr);
            }
            catch (UriFormatException ufErr)
            {
                throw new ProxyException(ProxyExceptionCode.InvalidURL, new object[] { url }, ufErr);
            }
            catch (Exception err)
            {
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { url }, err);
            }

            return true;
        }

        /// <summary>
        /// Authorizes input credentials if prompted for password due to Windows Authentication failure.
        /// </summary>
        /// <param name="authType">
        /// The auth Type.
        /// </param>
        /// <param name="servicePreAuthUrl">
        /// The service pre-authentication URL.
        /// </param>
        /// <param name="serviceUrl">
        /// The service URL.
        /// </param>
        /// <param name="url">
        /// The URL.
        /// </param>
        /// <returns>
        /// True, if proxy pre-authenticates successfully; otherwise, false.
        /// </returns>
        private static bool AuthorizeInputCredentials(string authType, string servicePreAuthUrl, string serviceUrl, string url)
        {
            CredentialsHandler ch = new CredentialsHandler();
            bool authenticated = false;

            // The loop ends on a successful call or when the user declines the prompt. A decline
            // returns false, which makes CreateProxy throw a CommunicationException.
            while (authenticated == false && ch.AskUserCredentialsForWindowsAuth())
            {
                try
                {
                    string username = null;
                    string password = null;
                    ch.GetUserCredentials(out username, out password);

                    // Extract domain out of username, if specified
                    string domain = null;
                    if (username.Contains("\\"))
                    {
                        // Only the first backslash splits. "CORP\jdoe" gives domain "CORP" and
                        // user "jdoe"; "A\B\C" gives "A" and "B\C".
                        string[] parts = username.Split(new char[] { '\\' }, 2);
                        domain = parts[0];
                        username = parts[1];
                    }

                    PreAuthService proxy = new PreAuthService(servicePreAuthUrl);

                    proxy.PreAuthenticate = true;
                    proxy.UseDefaultCredentials = false;

                    proxy.Credentials = new NetworkCredential(username, password, domain);

                    authType = proxy.GetWCFServiceAuthType(); // Actual web call

                    authenticated = true;

                    // Need to prepend domain back on to the username for future basic authentication calls
                    string credentialsUsername = username;
                    if (domain != null)
                    {
                        // The cache holds one string per user, so the domain is rejoined here and
                        // split again in SetTransportCredentials.
                        credentialsUsername = domain + "\\" + username;
                    }

                    // Store the entered credentials for future service calls
                    _credentialsCache.Add(serviceUrl, new KeyValuePair<string, string>(credentialsUsername, password));

                    // Store credential type to use in each service call
                    if (authType.Equals("basic", StringComparison.OrdinalIgnoreCase))
                    {
                        // With typed-in credentials, "basic" maps to Basic so WCF sends the user
                        // name and password itself. Any value other than "basic" or "ntlm" falls
                        // back to Windows.
                        _serverConfigCache.Add(serviceUrl, HttpClientCredentialType.Basic);
                    }
                    else if (authType.Equals("ntlm", StringComparison.OrdinalIgnoreCase))
                    {
                        _serverConfigCache.Add(serviceUrl, HttpClientCredentialType.Ntlm);
                    }
                    else
                    {
                        _serverConfigCache.Add(serviceUrl, HttpClientCredentialType.Windows);
                    }
                }
                catch (WebException webEx)
                {
                    ClearCredentials(serviceUrl);
                    authenticated = false;

                    // A rejected login lets the user try again
                    if (!webEx.Message.Contains("401"))
                    {
                        // Anything but a rejected login leaves the loop by exception. A 401 keeps
                        // the loop going with a cleared cache entry.
                        throw new ProxyException(ProxyExceptionCode.InvalidURL, new object[] { url }, webEx);
                    }
                }
            }

            return authenticated;
        }

        /// <summary>
        /// Gets the type of the server credential.
        /// </summary>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="serviceName">
        /// Name of the service.
        /// </param>
        /// <returns>
        /// An HTTP Client Credential Type.
        /// </returns>
        private static HttpClientCredentialType GetServerCredentialType(string url, string serviceName)
        {
            // Throws KeyNotFoundException unless PreAuthenticateProxy has stored a type for this
            // service URL.
            return _serverConfigCache[GetServiceUrl(url, serviceName)];
        }

        /// <summary>
        /// Creates and sets up the proxy. Note: User interaction maybe required due to
        /// PreAuthentication.
        /// </summary>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="serviceName">
        /// Name of the service.
        /// </param>
        /// <returns>
        /// The <see cref="TProxy"/>.
        /// </returns>
        public static TProxy CreateProxy(string url, string serviceName)
        {
            if (PreAuthenticateProxy(url, serviceName))
            {
                try
                {
                    HttpClientCredentialType clientCredentialType = GetServerCredentialType(url, serviceName);
                    Binding binding = GetTransportBinding(url, clientCredentialType);
                    System.ServiceModel.EndpointAddress address = GetEndpointAddress(url, serviceName, clientCredentialType);

                    // Use a lightweight constructor (otherwise we would have to share a
                    // complete implementation of IContract)
                    ConstructorInfo constructor = typeof(TProxy).GetConstructor(
                        BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                        null,
                        new Type[] { typeof(Binding), typeof(System.ServiceModel.EndpointAddress) },
                        null);

                    // TProxy must declare a constructor taking (Binding, EndpointAddress), public
                    // or not. If none exists, constructor is null and Invoke fails into the
                    // general catch.
                    TProxy proxy = (TProxy)constructor.Invoke(new object[] { binding, address });

                    // Set our credentials
                    if (!SetTransportCredentials(proxy, url, serviceName))
                    {
                        // This should not happen because we prime the cache with bogus
                        // username/password pair if there are no special credentials to set
                        throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { url }, new Exception("Failed to set transport credentials."));
                    }

                    // Log Client User Name
                    if (_logUserAccess)
                    {
                        // The access-log method is optional and looked up by name among public
                        // methods. Its parameters must be the IP address, culture name and program
                        // name, in that order.
                        MethodInfo addUserAccessLog = typeof(TProxy).GetMethod("AddUserAccessLog");
                        if (addUserAccessLog != null)
                        {
                            string clientIPAddress = string.Empty;
                            string hostName = System.Net.Dns.GetHostName();
                            System.Net.IPAddress[] hostAddresses = System.Net.Dns.GetHostAddresses(hostName);
                            // The first address DNS returns is used as is, with no address-family
                            // filter. The value stays empty when the host resolves to none.
                            if (hostAddresses.Length > 0)
                            {
                                clientIPAddress = hostAddresses[0].ToString();
                            }

                            string clientCultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
                            string clientProgramName = Globals.ThisAddIn.Application.Name;

                            addUserAccessLog.Invoke(proxy, new object[] { clientIPAddress, clientCultureName, clientProgramName });
                        }
                    }

                    return proxy;
                }
                catch (System.Net.Sockets.SocketException sErr)
                {
                    throw new ProxyException(ProxyExceptionCode.InvalidURL, new object[] { url }, sErr);
                }
                catch (UriFormatException ufErr)
                {
                    throw new ProxyException(ProxyExceptionCode.InvalidURL, new object[] { url }, ufErr);
                }
                catch (Exception err)
                {
                    HttpClientCredentialType clientCredentialType = GetServerCredentialType(url, serviceName);
                    string password = null;
                    string serviceUrl = GetServiceUrl(url, serviceName);
                    string servicePreAuthUrl = GetServicePreAuthUrl(url, serviceName);
                    string userName = null;

                    // Look-up username/password combination to use for authentication
                    GetUserCredentials(serviceUrl, out userName, out password);

                    // Only attempt loop if user name/password has incorrect, not bogus values
                    if (userName == string.Empty)
                    {
                        // Dictionary.Add throws on a duplicate key, so the entries for serviceUrl
                        // must be gone before AuthorizeInputCredentials stores new ones. This
                        // clears every service's credentials and credential types, not just this
                        // one, while accepted certificates stay cached.
                        ClearAllCredentials();

                        if (AuthorizeInputCredentials(clientCredentialType.ToString(), servicePreAuthUrl, serviceUrl, url))
                        {
                            // The retry finds the freshly typed, non-empty user name in the cache,
                            // so a second failure goes to the else branch and throws. Each
                            // recursion needs a successful prompt first.
                            return CreateProxy(url, serviceName);
                        }
                        else
                        {
                            // Exceptions thrown through reflection arrive wrapped, so a
                            // ProxyException raised inside the invoked proxy code is passed on
                            // unwrapped.
                            if (err.InnerException != null && err.InnerException.GetType() == typeof(ProxyException))
                            {
                                throw err.InnerException;
                            }

                            throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { url }, err);
                        }
                    }
                    else
                    {
                        if (err.InnerException != null && err.InnerException.GetType() == typeof(ProxyException))
                        {
                            throw err.InnerException;
                        }

                        throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { url }, err);
                    }
                }
            }
            else
            {
                // PreAuthenticateProxy returns false only when the user declines the credentials
                // prompt. Every other failure there throws.
                throw new ProxyException(ProxyExceptionCode.CommunicationException, new object[] { url });
            }
        }

        /// <summary>
        /// Sets the specific credentials for the proxy.
        /// </summary>
        /// <param name="proxy">
        /// The proxy.
        /// </param>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="serviceName">
        /// Name of the service.
        /// </param>
        /// <returns>
        /// True, if credentials available; otherwise, false.
        /// </returns>
        private static bool SetTransportCredentials(TProxy proxy, string url, string serviceName)
        {
            string serviceUrl = GetServiceUrl(url, serviceName);
            string userName = null;
            string password = null;

            // Look-up username/password combination to use for authentication
            if (!GetUserCredentials(serviceUrl, out userName, out password))
            {
                // False only when the service has no cache entry. An empty user name sets nothing,
                // and the call uses the ambient Windows logon.
                return false;
            }
            else if (userName != string.Empty)
            {
                // Basic Authentication
                if (_serverConfigCache[serviceUrl] == HttpClientCredentialType.Basic)
                {
                    // User WCF to handle authentication.
                    proxy.ClientCredentials.UserName.UserName = userName;
                    proxy.ClientCredentials.UserName.Password = password;
                }
                else
                {
                    // Windows Authentication
                    // Have to strip off the domain that was manually entered to form the
                    // credentials
                    string domain = null;
                    if (userName.Contains("\\"))
                    {
                        string[] parts = userName.Split(new char[] { '\\' }, 2);
                        domain = parts[0];
                        userName = parts[1];
                    }

                    // Use WCF Windows Authentication implementation
                    proxy.ClientCredentials.Windows.ClientCredential.Domain = domain;
                    // Domain stays null when the user typed no backslash.
                    proxy.ClientCredentials.Windows.ClientCredential.UserName = userName;
                    proxy.ClientCredentials.Windows.ClientCredential.Password = password;
                }
            }

            // No-op special credentials to set. User ASP.NET Windows Authentication.
            return true;
        }

        /// <summary>
        /// Gets the transport binding for the current environment.
        /// </summary>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="clientCredentialType">
        /// Type of the client credential.
        /// </param>
        /// <returns>
        /// <see cref="Binding"/>.
        /// </returns>
        private static Binding GetTransportBinding(string url, HttpClientCredentialType clientCredentialType)
        {
            // Basic and Windows using http can share the same binding (BasicHttpBinding) So
            // this is all we need
            BasicHttpBinding binding = new BasicHttpBinding();
            // 104857600 bytes is 100 × 1024 × 1024, or 100 MiB, for both the message size and the
            // buffer pool. Sends may take up to 20 minutes.
            binding.MaxReceivedMessageSize = 104857600;
            binding.MaxBufferPoolSize = 104857600;
            binding.SendTimeout = new TimeSpan(0, 20, 0);
            // The scheme is tested by prefix without regard to case. Transport mode requires
            // https; TransportCredentialOnly sends credentials over plain http with no message
            // protection.
            if (url.ToLower().StartsWith("https"))
            {
                // Needed for HTTPS Support
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
            else
            {
                // Needed for HTTP Basic or Windows Authentication Support
                binding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
            }

            // Pick which type to use
            binding.Security.Transport.ClientCredentialType = clientCredentialType;

            return binding;
        }

        /// <summary>
        /// Returns a custom endpoint based on the custom binding.
        /// </summary>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="serviceName">
        /// Name of the service.
        /// </param>
        /// <param name="clientCredentialType">
        /// The type of authorization used.
        /// </param>
        /// <returns>
        /// <see cref="EndpointAddress"/>.
        /// </returns>
        private static EndpointAddress GetEndpointAddress(string url, string serviceName, HttpClientCredentialType clientCredentialType)
        {
            Uri uri = new Uri(GetServiceUrl(url, serviceName));

            // Basic needs no endpoint identity, so only the address is given.
            if (clientCredentialType == HttpClientCredentialType.Basic)
            {
                // Basic Authentication: Use WCF Basic implementation.
                return new EndpointAddress(uri.ToString());
            }
            else
            {
                // Windows Authentication: an empty UpnIdentity lets WCF perform the
                // Windows Authentication handshaking when accessing WCF services.
                return new EndpointAddress(uri, EndpointIdentity.CreateUpnIdentity(String.Empty));
            }
        }

        /// <summary>
        /// Opportunistic caching of username/password by service Uri.
        /// </summary>
        /// <param name="userName">
        /// Out parameter to recieve UserName.
        /// </param>
        /// <param name="password">
        /// Out parameter to recieve Password.
        /// </param>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <returns>
        /// Whether the credentials are avaiable.
        /// </returns>
        private static bool GetUserCredentials(string url, out string userName, out string password)
        {
            lock (_credentialsCache)
            {
                if (_credentialsCache.ContainsKey(url))
                {
                    KeyValuePair<string, string> credentialPair = _credentialsCache[url];

                    // Empty strings here mean the default Windows logon is used, not stored
                    // credentials.
                    userName = credentialPair.Key;
                    password = credentialPair.Value;

                    return true;
                }

                userName = null;
                password = null;

                return false;
            }
        }

        /// <summary>
        /// Validates the "ssl" certificate.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="cert">
        /// The cert.
        /// </param>
        /// <param name="chain">
        /// The chain.
        /// </param>
        /// <param name="error">
        /// The error.
        /// </param>
        /// <returns>
        /// Whether the certificate can be validated.
        /// </returns>
        private static bool ValidateCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {
            // No user interaction is needed
            if (error == SslPolicyErrors.None)
            {
                // A certificate with no policy errors is accepted without a prompt.
                return true;
            }

            // A web request is being made
            if (sender != null && cert != null && typeof(HttpWebRequest) == sender.GetType())
            {
                string certKey = ((HttpWebRequest)sender).Address.GetLeftPart(UriPartial.Authority) + "|" + cert.GetCertHashString();

                // Was this cert already previously accepted?
                if (_certAcceptCache.ContainsKey(certKey))
                {
                    // An acceptance lasts for the process. A declined certificate is not stored,
                    // so the next request asks again.
                    return true;
                }
                else
                {
                    string caption = "Server Certificate Error";
                    string message = string.Format("There is a problem with the server security certificate:\n\n{0}\n\nDo you want to continue?", Wordify(error.ToString()));

                    // The dialog blocks the request that raised the callback until the user
                    // answers.
                    DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        _certAcceptCache[certKey] = true;
                        return true;
                    }
                }
            }

            // A certificate with errors is rejected unless the user accepts it. Senders that are
            // not HttpWebRequest never get a prompt and are always rejected.
            return false;
        }

        /// <summary>
        /// Splits apart a PascalCase token string into readable format.
        /// </summary>
        /// <param name="pascalCaseString">
        /// The pascal Case String.
        /// </param>
        /// <returns>
        /// More readable string.
        /// </returns>
        private static string Wordify(string pascalCaseString)
        {
            // A space goes before an uppercase letter that follows a lowercase one, and before an
            // uppercase letter followed by a lowercase one. "RemoteCertificateNameMismatch"
            // becomes "Remote Certificate Name Mismatch", and "SSLError" becomes "SSL Error".
            Regex regex = new Regex("(?<=[a-z])(?<x>[A-Z])|(?<=.)(?<x>[A-Z])(?=[a-z])");
            return regex.Replace(pascalCaseString, " ${x}");
        }
    }
}
