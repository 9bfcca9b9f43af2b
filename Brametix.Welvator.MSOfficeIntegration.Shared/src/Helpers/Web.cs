using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Brametix.Welvator.MSOfficeIntegration.Shared.Interfaces;
using Brametix.Welvator.MSOfficeIntegration.Shared.Resources;
using Brametix.Welvator.Models.Domain.Errors;
using Brametix.Welvator.SsoAuthenticationProxy;
using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Global.Utilities.Configuration.Authentication;

namespace Brametix.Welvator.MSOfficeIntegration.Shared.Helpers
{
    /// <summary>
    /// Class to handle all web service related calls
    /// </summary>
    public class Web
    {
        /// <summary>
        /// Resource manager for Add-In (only needed by MS Office, Visual Studio add-ins don't use)
        /// </summary>
        private IAddinResourceManager _resourceManager;

        /// <summary>
        /// Instance of UI helper
        /// </summary>
        private UI _uiHelper;

        /// <summary>
        /// Boolean value indicating whether or not the add-in is for MS Project or not
        /// </summary>
        private bool _isMSProject;

        /// <summary>
        /// Serializer for server information, built once and reused
        /// </summary>
        private static XmlSerializer _serverInformationSerializer;

        /// <summary>
        /// Constructor
        /// </summary>
        public Web(IAddinResourceManager resourceManager, bool isMSProject)
        {
            _resourceManager = resourceManager;
            _uiHelper = new UI(_resourceManager, isMSProject);
        }

        /// <summary>
        /// Welvator username
        /// </summary>
        public String Username { get; set; }

        /// <summary>
        /// Welvator password
        /// </summary>
        public String Password { get; set; }

        /// <summary>
        /// Flag indicating whether or not a series of web service login attempts has failed (used to control re-prompting a user)
        /// </summary>
        public bool LoginFailed { get; set; }

        /// <summary>
        /// Sso Authentication Header Information
        /// </summary>
        public string SsoAuthorizationHeaderValue { get; set; }

        /// <summary>
        /// Expiration time for SSO tokens
        /// </summary>
        public DateTime TokenExpiration { get; set; }

        /// <summary>
        /// Property that represents whether username and password have been retrieved
        /// </summary>
        public bool CredentialsExist
        {
            get
            {
                // Both values must be present, and the 401 handlers null both together, so a
                // partial set counts as no credentials.
                return (Username != null && Password != null);
            }
        }

        /// <summary>
        /// Indicates if the user cancelled the authentication prompt
        /// </summary>
        public bool AuthenticationCancelled { get; set; }

        /// <summary>
        /// Call a service that requires/returns JSON directly
        /// </summary>
        /// <typeparam name="ReturnType">(optional, but required if you want a return value) specify the expected return type</typeparam>
        /// <param name="method">Http method: POST, GET, etc.</param>
        /// <param name="entityToUpload">(optional) body of the request (something serializable)</param>
        /// <returns>(optional) output of the web service that you can use to expect a response</returns>
        public dynamic CallMvcService<ReturnType>(HttpMethod method, string rootServerUrl, string serviceUrl, dynamic entityToUpload = null, IEnumerable<KeyValuePair<string, string>> requestHeaders = null)
        {
            rootServerUrl = EnsureTrailingSlash(rootServerUrl);

            //Create the request based on the information passed
            HttpWebRequest request = CreateHttpWebRequest(method, rootServerUrl, serviceUrl, false);

            //Add any request headers that have been passed in
            if (requestHeaders != null && request != null)
            {
                foreach (var kvp in requestHeaders)
                {
                    request.Headers.Add(kvp.Key, kvp.Value);
                }
            }

            //See if authentication was cancelled
            bool isErrorResponse = false;
            // CreateHttpWebRequest resets this flag and sets it again when the sign-in prompt or
            // SSO logon is cancelled, so it describes the request just built. In that case request
            // is null, and the header loop above skips the null request so this check is
            // reached.
            if (AuthenticationCancelled)
            {
                return null;
            }

            //Prepare to receive the output
            StreamReader sr = null;
            Stream resst = null;
            string result = string.Empty;

            request.Method = method.Method;
            request.ContentLength = 0;

            //Prepare to upload the content (if there is any)
            if (entityToUpload != null)
            {
                var js = new JavaScriptSerializer();

                string body = js.Serialize(entityToUpload);

                // The length is counted in UTF-8 bytes, not characters, because StreamWriter
                // writes UTF-8 by default; "é" is one character but two bytes.
                request.ContentLength = System.Text.Encoding.UTF8.GetByteCount(body);
                request.ContentType = "application/json; charset=utf-8";
                using (var writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(body);
                    writer.Flush();
                    writer.Close();
                }
            }

            // Try to make the web request, handle an authorization exception (due to invalid credentials), it should be handled (and hopefully corrected by user interaction)
            Func<HttpWebResponse, dynamic> handleErrorResponse = exceptionResponse =>
            {
                dynamic webServiceResult = null;

                //If username/password is invalid, prompt user for a valid username/password
                if (exceptionResponse.StatusCode == HttpStatusCode.Unauthorized)
                {
                    LoginFailed = true;
                    Password = null;
                    Username = null;
                    SsoAuthorizationHeaderValue = null;
                    // Drops the caller's extra request headers: the retry sends only what
                    // CreateHttpWebRequest adds. Because the credentials were cleared above, the
                    // retry's CreateHttpWebRequest prompts again, and each further 401 recurses
                    // once more until the user cancels or signs in.
                    webServiceResult = CallMvcService<ReturnType>(method, rootServerUrl, serviceUrl, entityToUpload);
                }
                else
                {
                    //On any other error, pass the error back to the calling method
                    Password = null;
                    Username = null;
                    using (resst = exceptionResponse.GetResponseStream())
                    {
                        using (sr = new StreamReader(resst))
                        {
                            result = sr.ReadToEnd();
                            sr.Close();
                        }
                        resst.Close();
                    }
                    isErrorResponse = true;
                }

                //Close the original response
                exceptionResponse.Close();
                return webServiceResult;
            };

            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    // HttpWebRequest does not throw an error on an internal server error, intercept it and send to handleErrorResponse
                    if (response.Headers.AllKeys.ToList().Contains("IsErrorResponse") && response.Headers["IsErrorResponse"] == "true")
                    {
                        dynamic errorResponseResult = handleErrorResponse(response);
                        // A null result means either a non-401 error whose body is now in result
                        // with isErrorResponse set, or a 401 retry that itself returned null; both
                        // fall through to deserialization below.
                        if (errorResponseResult != null)
                        {
                            // Was prompted to login, web request was successful
                            return errorResponseResult;
                        }
                    }
                    else
                    {
                        //Handle the output
                        using (resst = response.GetResponseStream())
                        {
                            using (sr = new StreamReader(resst))
                            {
                                result = sr.ReadToEnd();
                                sr.Close();
                            }

                            response.Close();
                        }
                    }
                }
            }
            catch (WebException webException)
            {
                // A failure with no response, such as a name lookup or connection error, is
                // passed on as it is.
                if (webException.Response == null)
                {
                    throw;
                }
                using (var exceptionResponse = (HttpWebResponse)webException.Response)
                {
                    dynamic webServiceResult = handleErrorResponse(exceptionResponse);
                    if (webServiceResult != null)
                    {
                        // Was prompted to login, web request was successful
                        return webServiceResult;
                    }
                }
            }

            //Based on the return type, attempt to deserialize the output and return it to the calling method
            var deserializer = new JavaScriptSerializer();
            dynamic svcResponse = null;
            try
            {
                // An error body is always read as ErrorResponse, and HandleException throws when
                // HasError is set, so an error response never reaches the return below.
                if (typeof(ReturnType) == typeof(ErrorResponse) || isErrorResponse)
                {
                    svcResponse = deserializer.Deserialize<ErrorResponse>(result);
                    HandleException(svcResponse);
                }
                else
                {
                    svcResponse = deserializer.Deserialize<ReturnType>(result);
                }
            }
            catch (ArgumentException ex)
            {
                string serviceName = Path.GetFileName(serviceUrl);
                throw new Exception(String.Format("There was an unexpected web server response: {0}", serviceName), ex);
            }

            // Reached only after a successful response, so the re-prompt state from an earlier 401
            // is cleared.
            LoginFailed = false;
            return svcResponse;
        }

        /// <summary>
        /// Call a web service designed to support uploads from an MsOffice add-in
        /// </summary>
        /// <param name="filePath">path to the file we want to upload</param>
        /// <param name="transferSubfolder">the subfolder that the web service should use to upload the file</param>
        /// <returns>whether or not the transfer was successful</returns>
        public bool CallWebServiceForUpload(HttpMethod method, String rootServerUrl, String filePath, String transferSubfolder)
        {
            rootServerUrl = EnsureTrailingSlash(rootServerUrl);
            String serviceUrl = String.Format("{0}WebServices/UploadToTransfer.ashx", rootServerUrl);

            //Create the request based on the information passed
            HttpWebRequest request = CreateHttpWebRequest(method, rootServerUrl, serviceUrl, false);

            //Make sure authentication wasn't cancelled
            if (AuthenticationCancelled)
            {
                return false;
            }

            Guid guid = Guid.NewGuid();

            //Configure the request; its headers can't be changed once the request stream is open
            request.ContentType = String.Format("multipart/form-data; boundary={0}", guid);
            request.KeepAlive = true;
            request.Headers.Add("TransferSubfolder", transferSubfolder);

            //File uploads are specialized posts, so setup the request accordingly
            using (Stream requestStream = request.GetRequestStream())
            {
                //Boundary Bytes
                byte[] boundaryBytes = System.Text.Encoding.ASCII.GetBytes(String.Format("\r\n--{0}\r\n", guid));

                //End boundary bytes
                byte[] endBoundaryBytes = System.Text.Encoding.ASCII.GetBytes(String.Format("\r\n--{0}--\r\n", guid));

                //What is the path for our web service?
                const string dataSourceBaseFormat = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n Content-Type: application/octet-stream\r\n\r\n";
                String dataSourceHeader = String.Format(dataSourceBaseFormat, "FileField", Path.GetFileName(filePath));
                byte[] bytesDataSourceHeader = System.Text.Encoding.UTF8.GetBytes(dataSourceHeader);

                requestStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                requestStream.Write(bytesDataSourceHeader, 0, bytesDataSourceHeader.Length);

                //Open up the project and stream it to the web server
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    byte[] buffer = new byte[1024];

                    int bytesRead = 0;

                    while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        requestStream.Write(buffer, 0, bytesRead);
                    }

                    // The closing boundary ends with "--", which tells the server the multipart
                    // body is complete.
                    requestStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                    fileStream.Close();
                    requestStream.Close();
                }
            }

            // Get the status
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    response.Close();
                }
            }
            catch (WebException webException)
            {
                if (webException.Response == null)
                {
                    return false;
                }
                using (HttpWebResponse exceptionResponse = (HttpWebResponse)webException.Response)
                {
                    //If username/password is invalid, prompt user for a valid username/password
                    if (exceptionResponse.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        LoginFailed = true;
                        Password = null;
                        Username = null;
                        SsoAuthorizationHeaderValue = null;
                        return CallWebServiceForUpload(method, rootServerUrl, filePath, transferSubfolder);
                    }
                    exceptionResponse.Close();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Detects Smart Document errors and removes the error message.
        /// </summary>
        /// <param name="text">The text to process.</param>
        /// <param name="errorText">The modified text with error messages removed.</param>
        /// <returns>True if there were errors, otherwise False.</returns>
        public bool TryGetSmartDocumentErrors(string text, out string errorText)
        {
            var regexMatch = new System.Text.RegularExpressions.Regex(Constants.UI_SE_BROKEN_LINKS_RegexMatch, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            var regexReplace = new System.Text.RegularExpressions.Regex(Constants.UI_SE_BROKEN_LINKS_RegexReplace, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);

            // Matching uses the trimmed text but replacement works on the original text, so
            // surrounding whitespace outside the matched error is kept.
            if (text != null && regexMatch.IsMatch(text.Trim()))
            {
                errorText = regexReplace.Replace(text, string.Empty);
                return true;
            }
            else
            {
                errorText = null;
                return false;
            }
        }

        /// <summary>
        /// Returns the given url ensuring it ends with a slash
        /// </summary>
        /// <param name="url">rootserver url to be formatted</param>
        /// <returns></returns>
        private string EnsureTrailingSlash(string url)
        {
            if (!String.IsNullOrEmpty(url))
            {
                // Make sure it ends with a slash
                url = url.Trim();
                url = (!url.EndsWith("/")) ? string.Format("{0}/", url) : url;
            }

            return url;
        }

        /// <summary>
        /// Determine the server's authentication mode (windows or basic)
        /// </summary>
        /// <returns></returns>
        public ServerInformation GetServerAuthenticationInfo(string rootServerUrl)
        {
            rootServerUrl = EnsureTrailingSlash(rootServerUrl);

            String serviceUrl = String.Format("{0}WebServices/Configuration/ServerInformation.asmx/GetServerInformation", rootServerUrl);
            // Anonymous is required here: CreateHttpWebRequest calls this method for every
            // non-anonymous request, so an authenticated request would recurse without end.
            HttpWebRequest request = CreateHttpWebRequest(HttpMethod.Post, rootServerUrl, serviceUrl, true);
            request.ContentLength = 0;
            request.ContentType = "text/xml";
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream resst = response.GetResponseStream())
            using (StreamReader sr = new StreamReader(resst))
            {
                string result = sr.ReadToEnd();
                sr.Close();
                resst.Close();
                response.Close();

                // The root element must match this name and XML namespace, or deserialization
                // fails.
                if (_serverInformationSerializer == null)
                {
                    _serverInformationSerializer = new XmlSerializer(typeof(ServerInformation), new XmlRootAttribute
                    {
                        ElementName = "ServerInformation",
                        Namespace = "http://brametix.com/elvabex/",
                        IsNullable = true
                    });
                }
                return _serverInformationSerializer
                    .Deserialize(new StringReader(result)) as ServerInformation;
            }
        }
        
        /// <summary>
        /// Get a specific setting from the installation settings.
        /// </summary>
        /// <returns>the value of the setting</returns>
        public string GetSetting(string rootServerUrl, string key)
        {
            rootServerUrl = EnsureTrailingSlash(rootServerUrl);

            String serviceUrl = String.Format("{0}Universal/Settings/GetSetting", rootServerUrl);
            var dto = new Brametix.Welvator.MSOfficeIntegration.Shared.Helpers.DTO<string>(key);

            // A null result, from a cancelled sign-in or an empty body, is returned as null.
            dynamic setting = CallMvcService<string>(HttpMethod.Post, rootServerUrl, serviceUrl, dto);
            return setting == null ? null : setting.ToString();
        }
        
        /// <summary>
        /// This function creates a HttpRequestMessage with the required headers
        /// </summary>
        /// <param name="method">Http METHOD</param>
        /// <param name="uri">Http URI</param>
        /// <param name="content">Http Content to be passed</param>
        /// <returns>HttpRequestMessage</returns>
        private HttpRequestMessage CreateMessage(HttpMethod method, Uri uri, HttpContent content)
        {
            var requestMessage = new HttpRequestMessage() { Method = method, RequestUri = uri };
            if (content != null)
            {
                requestMessage.Content = content;
            }

            const string xRW = "X-Requested-With";
            if (!requestMessage.Headers.Contains(xRW))
            {
                requestMessage.Headers.Add(xRW, "XMLHttpRequest");
            }
            const string msOIntegration = "MSOfficeIntegration";
            if (!requestMessage.Headers.Contains(msOIntegration))
            {
                requestMessage.Headers.Add(msOIntegration, "true");
            }
            return requestMessage;
        }
        
        /// <summary>
        /// Creates an http WebRequest object using a particular url for standard web service calls - this takes into account windows vs. basic authentication
        /// </summary>
        /// <param name="method">HTTP Method (HttpMethod.Get, HttpMethod.Post, HttpMethod.Put)</param>
        /// <returns>HttpWebRequest object</returns>
        public HttpWebRequest CreateHttpWebRequest(HttpMethod method, string rootServerUrl, String serviceUrl, bool isAnonymous)
        {
            rootServerUrl = EnsureTrailingSlash(rootServerUrl);

            //Ensure we always have a clear cancellation state
            AuthenticationCancelled = false;

            //Start building web service call
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUrl);
            request.Method = method.Method;

            //If the necessary values aren't set - prompt the user for them - assuming its not an anonymous message
            if (isAnonymous)
            {
                request.Credentials = null;
                request.UseDefaultCredentials = false;
            }
            else
            {
                // Each authenticated request costs an extra anonymous server-information round
                // trip before the real call.
                ServerInformation info = GetServerAuthenticationInfo(rootServerUrl);

                if (info.isFederationEnabled)
                {
                    SsoAuthorizationHeaderValue = GetAuthorizationHeaderValue(rootServerUrl, info);
                    // Null means the SSO logon produced no token; the caller sees a null request
                    // together with AuthenticationCancelled.
                    if (SsoAuthorizationHeaderValue == null)
                    {
                        AuthenticationCancelled = true;
                        return null;
                    }
                    request.Headers["Authorization"] = SsoAuthorizationHeaderValue;
                }
                else if (PromptForCredentials(info.LdapSupport, info.AuthType))
                {
                    if (!CredentialsExist)
                    {
                        bool ssl = rootServerUrl.StartsWith("https");
                        var dialogResult = _uiHelper.ShowAuthenticationPrompt(ssl, info.AuthType, _resourceManager);

                        //Set the basic authentication credentials
                        if (dialogResult.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            Password = dialogResult.Password;
                            Username = dialogResult.Username;
                        }
                        else
                        {
                            AuthenticationCancelled = true;
                            return null;
                        }
                    }

                    string[] usernameParts = Username.Split('\\');

                    if (usernameParts.Length == 2)
                    {
                        request.Credentials = new NetworkCredential(usernameParts[1], Password, usernameParts[0]);
                    }
                    else
                    {
                        request.Credentials = new NetworkCredential(Username, Password);
                    }
                }
                else
                {
                    // With neither LDAP nor Basic in force and no failed attempt, the signed-in
                    // Windows account is used without any prompt.
                    request.Credentials = CredentialCache.DefaultNetworkCredentials;
                }
            }

            //Insert the X-Requested-With header for security
            const string xRW = "X-Requested-With";
            request.Headers[xRW] = "XMLHttpRequest";

            const string msOIntegration = "MSOfficeIntegration";
            request.Headers[msOIntegration] = "true";
            return request;
        }

        /// <summary>
        ///  Prompt for username and password when operating with an LDAP server (since user may enter different username and password then what is on the client computer)
        ///  also when last attempt failed - re-prompt
        /// </summary>
        public bool PromptForCredentials(bool ldapEnabled, string authType)
        {
            // CredentialsExist keeps stored credentials in use once entered, even on a
            // Windows-authentication server. LoginFailed forces the prompt path after a 401.
            return ldapEnabled || authType.Equals("Basic", StringComparison.InvariantCultureIgnoreCase) || LoginFailed || CredentialsExist;
        }
        
        /// <summary>
        /// Gets the authorization header to be used to authenticate message delivered as part of Sso-MS Interop
        /// </summary>
        /// <param name="info">ServerInformation</param>
        /// <returns>the authorization header value, or null if logon failed</returns>
        private string GetAuthorizationHeaderValue(string rootServerUrl, ServerInformation info)
        {
            rootServerUrl = EnsureTrailingSlash(rootServerUrl);

            //If authentication header value is null, create it and keep it for the professional or solution modules
            if (SsoAuthorizationHeaderValue == null || DateTime.Now > TokenExpiration)
            {
                var integrityLevel = info.integrityLevel;

                string result = null;
                using (IAuthenticator authenticator = new Authenticator())
                {
                    result = authenticator.Logon(rootServerUrl, integrityLevel);
                }

                if (result != null)
                {
                    var serializer = new JavaScriptSerializer();

                    var jsonwebtoken = serializer.Deserialize<IDictionary<string, object>>(result);

                    // The token response must contain both "expires_in" and "access_token", or the
                    // dictionary lookup throws KeyNotFoundException.
                    TokenExpiration = DateTime.Now.AddSeconds(Convert.ToInt32(jsonwebtoken["expires_in"]) - 10);
                    return "Bearer " + jsonwebtoken["access_token"];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return SsoAuthorizationHeaderValue;
            }
        }

        /// <summary>
        /// Handles checking service responses for errors
        /// </summary>
        /// <param name="response">serialized response from the calling class/method</param>
        private void HandleException(dynamic response)
        {
            ErrorResponse errorResponse = response as ErrorResponse;

            if (errorResponse != null)
            {
                if (errorResponse.HasError)
                {
                    // Message takes precedence over LocalizedMessage when both are set.
                    if (!String.IsNullOrEmpty(errorResponse.Message))
                    {
                        throw new BrametixException(errorResponse.Message);
                    }
                    if (!String.IsNullOrEmpty(errorResponse.LocalizedMessage))
                    {
                        throw new BrametixException(errorResponse.LocalizedMessage);
                    }
                    throw new BrametixException("Unknown exception");
                }
            }
            else
            {
                // Anything that is not an ErrorResponse, including null, is treated as a failure.
                throw new Exception("Unknown exception");
            }
        }
    }
}
