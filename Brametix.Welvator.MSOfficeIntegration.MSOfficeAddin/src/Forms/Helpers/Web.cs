/*
 * Sends HTTP requests from the Office add-in to a server whose root URL is read from the current
 * document's properties, and shows or hides the add-in's busy dialog. Every authenticated request
 * goes through CreateHttpWebRequest: it first fetches the server's authentication settings
 * anonymously, then uses either the Windows identity or a username and password kept on the shared
 * instance, asking for them with a dialog when needed. CallMvcService and CallWebServiceForUpload
 * send JSON or multipart bodies. On a 401 reply they clear the stored credentials, set LoginFailed
 * and call themselves again, which makes the next request prompt. The loop ends when a call
 * succeeds or the user cancels the prompt. The busy-dialog and form helpers move their work onto
 * the UI thread when called from another thread.
 */
using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Resources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Brametix.Welvator.MSOfficeIntegration.Contracts.ViewModels;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Brametix.Global.Utilities.Configuration.Authentication;
using System.Xml.Serialization;

namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms.Helpers
{
	/// <summary>
	/// Shared by the add-in through Instance, which holds the credentials, the login state and the
	/// document properties between calls.
	/// </summary>
	public class Web
	{
		/// <summary>
		/// Reused between show and hide; ShowBusyForm replaces it only once it has been disposed.
		/// </summary>
		private BusyDialog _busyDialog;
		/// <summary>
		/// Last server URL read from the document properties; Server falls back to it when the
		/// properties no longer hold one.
		/// </summary>
		private string _server;
		private Dictionary<string, string> _properties;

		#region singleton

		/// <summary>
		/// Created on the first read of Instance. The constructor is public, but most methods read
		/// and write credentials through Instance rather than this object.
		/// </summary>
		private static Web instance;

		public Web()
		{
            _busyDialog = new BusyDialog();
            _properties = new Dictionary<string, string>();
        }

		/// <summary>
		/// An empty dictionary counts as not loaded, so every read reloads from the current
		/// document until that document returns at least one property.
		/// </summary>
		public Dictionary<string, string> Properties
		{
			get
			{
				//we need to check for document properties count, if it fails we need to try reintlize it
				if (_properties == null || _properties.Count == 0)
				{
					_properties = AddinModule.CurrentInstance.GetCurrentDocumentProperties();
				}

				return _properties;
			}

			set { _properties = value; }
		}
		public static Web Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new Web();					
				}
				return instance;
			}
		}

		#endregion

		#region Properties

        public string Username
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }
        
        public bool LoginFailed
        {
            get;
            set;
        }
        
        /// <summary>
        /// Only checks for null, so empty strings from the prompt still count as stored credentials
        /// and skip the prompt.
        /// </summary>
        public bool CredentialsExist
        {
            get
            {
                return Username != null && Password != null;
            }
        }
        
        public bool AuthenticationCancelled
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Writes to the backing dictionary directly, without the reload in the Properties getter,
        /// and overwrites any existing value for the key.
        /// </summary>
        public void AddProperty(string key, string value)
        {
            if (!_properties.ContainsKey(key))
            {
                _properties.Add(key, value);
            }
            else
            {
                _properties[key] = value;
            }
        }

        /// <summary>
        /// Returns the deserialized body boxed as object, or null when the user cancels the login
        /// prompt. On a 401 it clears the credentials and calls itself again. Any other error
        /// status still has its body parsed as ReturnType.
        /// </summary>
        public object CallMvcService<ReturnType>(HttpMethod method, string rootServerUrl, string serviceUrl, object entityToUpload)
        {
            // CreateHttpWebRequest returns null when the prompt is cancelled, so the cancel flag
            // is checked before the request object is touched.
            var request = CreateHttpWebRequest(method, rootServerUrl, serviceUrl, false);

            //Cancel pressed   
            if (AuthenticationCancelled)
            {
                return null;
            }

            HttpWebResponse hwrResp = null;
            StreamReader sr = null;
            Stream respStream = null;

            request.Method = method.Method;
            // A request with no body must declare a length of zero; it is overwritten below when
            // there is an entity to send.
            request.ContentLength = 0;

            string result;

            if (entityToUpload != null)
            {
                JavaScriptSerializer ser = new JavaScriptSerializer();
                string uploadstr = ser.Serialize(entityToUpload);
                // ContentLength is in bytes, so it counts UTF-8 bytes rather than characters; for
                // example, "é" is one character but two bytes. StreamWriter's default UTF-8
                // encoding writes no byte-order mark, so the count matches what is sent.
                request.ContentLength = Encoding.UTF8.GetByteCount(uploadstr);
                request.ContentType = "application/json; charset=utf-8";

                using (var sw = new StreamWriter(request.GetRequestStream()))
                {
                    sw.Write(uploadstr);
                    sw.Flush();
                    sw.Close();
                }
            }

            try
            {
                using (hwrResp = (HttpWebResponse)request.GetResponse())
                {
                    respStream = hwrResp.GetResponseStream();
                    using (sr = new StreamReader(respStream))
                    {
                        result = sr.ReadToEnd();
                        sr.Close();
                    }
                    hwrResp.Close();
                }
            }
            catch (WebException wex)
            {
                // A protocol error carries the server's response; a null response means the
                // request never got one (for example, a connection failure), so the original
                // exception is rethrown.
                hwrResp = (HttpWebResponse)wex.Response;
                if (hwrResp == null)
                {
                    throw;
                }
                // LoginFailed plus cleared credentials make PromptForCredentials return true and
                // CredentialsExist false, so the recursive call shows the login dialog again.
                if (hwrResp.StatusCode == HttpStatusCode.Unauthorized) //401 returned from the server indicates bad or unknown credentials
                {
                    Web.Instance.LoginFailed = true;
                    Web.Instance.Password = null;
                    Web.Instance.Username = null;

                    return CallMvcService<ReturnType>(method, rootServerUrl, serviceUrl, entityToUpload);
                }
                else
                {
                    // Credentials are dropped on any other error status too, and the error body is
                    // read into result so that it goes through the same deserialization below.
                    Web.Instance.Password = null;
                    Web.Instance.Username = null;

                    using (respStream = hwrResp.GetResponseStream())
                    {
                        using (sr = new StreamReader(respStream))
                        {
                            result = sr.ReadToEnd();
                            sr.Close();
                        }

                        respStream.Close();
                    }
                }
            }

            var jsResponseSerializer = new JavaScriptSerializer();
            object response = null;

            try
            {
                // Both branches produce the same type when ReturnType is BaseResponse.
                if (typeof(ReturnType) == typeof(BaseResponse))
                {
                    response = jsResponseSerializer.Deserialize<BaseResponse>(result);
                }
                else
                {
                    response = jsResponseSerializer.Deserialize<ReturnType>(result);
                }
            }
            catch (ArgumentException)
            {
                var serviceName = Path.GetFileName(serviceUrl);
                var contentType = hwrResp.ContentType != null ? hwrResp.ContentType : "Unknown";
                throw new Exception(string.Format(AddinModule.CurrentInstance.Arm.GetString("ErrorUnexpectedWebServiceResponse"), serviceName, contentType));
            }

            // Reached only after a response was parsed, so a later call will not be forced to
            // prompt.
            LoginFailed = false;

            return response;
        }

        [Obsolete("Use CallMvcService instead. This method has been retained only in case we need to revert to it.")]
        public object CallMvcService2<ReturnType>(HttpMethod method, string rootServerUrl, string serviceUrl, object entityToUpload)
        {
            StringContent content = null;
            if (entityToUpload != null)
            {
                JavaScriptSerializer ser = new JavaScriptSerializer();
                var uploadstr = ser.Serialize(entityToUpload);
                content = new StringContent(uploadstr, Encoding.UTF8, "application/json");
            }

            HttpRequestMessage message = CreateMessage(method, new Uri(serviceUrl), content);
            HttpClient client = CreateClient(rootServerUrl);

            HttpResponseMessage resp = client.SendAsync(message).Result;

            if (resp.StatusCode == HttpStatusCode.Unauthorized)
            {
                //Resend the request with the login information
                this.LoginFailed = true;

                return CallMvcService2<ReturnType>(method, rootServerUrl, serviceUrl, entityToUpload);
            }

            var result = resp.Content.ReadAsStringAsync().Result;

            object response = null;

            JavaScriptSerializer rser = new JavaScriptSerializer();
            if (typeof(ReturnType) == typeof(BaseResponse))
            {
                response = rser.Deserialize<BaseResponse>(result);
            }
            else
            {
                response = rser.Deserialize<ReturnType>(result);
            }

            return response;
        }

        /// <summary>
        /// Sends the file at filePath as a multipart form field to the server's upload handler.
        /// Returns true only when the server answers without an error status, and false on cancel,
        /// on an error status or when no response arrives. On a 401 it clears the credentials and
        /// calls itself again, which reads and sends the file again.
        /// </summary>
        public bool CallWebServiceForUpload(HttpMethod method, string rootServerUrl, string filePath)
        {
            // rootServerUrl is expected to end with "/", as Server guarantees, because the path is
            // appended directly.
            var serviceurl = string.Format("{0}WebServices/UploadToTransfer.ashx", rootServerUrl);
            var request = CreateHttpWebRequest(method, rootServerUrl, serviceurl, false);

            //Cancel pressed   
            if (AuthenticationCancelled)
            {
                return false;
            }

            // Specify the parts.Note that the first boundary discards any text the Browser might prepend
            Guid boundaryGuid = Guid.NewGuid();
            // The leading CRLF means the first boundary is also valid when the body begins with a
            // line break. The end boundary takes the extra "--" that marks the last part.
            byte[] firstBoundaryBytes = Encoding.ASCII.GetBytes(string.Format("\r\n--{0}\r\n", boundaryGuid));
            byte[] endBoundaryBytes = Encoding.ASCII.GetBytes(string.Format("\r\n--{0}--\r\n", boundaryGuid));

            //Setup the request
            request.ContentType = string.Format("multipart/form-data; boundary={0}", boundaryGuid);
            request.KeepAlive = true;

            // Write the form values into the request message
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(firstBoundaryBytes, 0, firstBoundaryBytes.Length);

            const string headerFormat = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n Content-Type: application/octet-stream\r\n\r\n";

            var header = string.Format(headerFormat, "FileField", Path.GetFileName(filePath));
            byte[] headerBytes = Encoding.UTF8.GetBytes(header);
            requestStream.Write(headerBytes, 0, headerBytes.Length);

            //Write the file that we need to upload
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            byte[] dataBuffer = new byte[1024];
            int bytesRead = 0;

            // Copies the file in 1 KB chunks, so the whole file is never held in memory; the last
            // chunk writes only the bytes actually read.
            while ((bytesRead = fileStream.Read(dataBuffer, 0, dataBuffer.Length)) != 0)
            {
                requestStream.Write(dataBuffer, 0, bytesRead);
            }

            requestStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);

            fileStream.Close();
            requestStream.Close();

            HttpWebResponse webResponse = null;

            try
            {
                webResponse = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException wex)
            {
                webResponse = (HttpWebResponse)wex.Response;
                if (webResponse == null)
                {
                    return false;
                }
                // Closing the failed response before retrying releases its connection for the
                // recursive call.
                if (webResponse.StatusCode == HttpStatusCode.Unauthorized) //401 returned from the server indicates bad or unknown credentials
                {
                    webResponse.Close();
                    LoginFailed = true;
                    Password = null;
                    Username = null;
                    return CallWebServiceForUpload(method, rootServerUrl, filePath);
                }
                webResponse.Close();
                return false;
            }

            webResponse.Close();
            return true;
        }

        /// <summary>
		/// Gets the server URL from the Document Properties.
		/// 
		/// Guaranteed to end with a trailing slash ('/') when a server is found; null otherwise.
		/// </summary>
		public string Server
		{
			get
			{
				if (Instance.Properties.Any(j => j.Key == Constants.CP_SERVER)) //if statement placed since sometimes the _server is null but the Instance.Properties has value
				{
					_server = Instance.Properties[Constants.CP_SERVER];
				}

				if (_server == null)
				{
					//Sometimes we still can't get the current server info so we stop the workflow and display a message showing the problem
					UI.Instance.ShowError(AddinModule.CurrentInstance.Arm.GetString("ErrorReadingDocumentProperties"));
					return null;
				}

				_server = _server.Trim();
				
				if (!_server.EndsWith("/"))
				{
					_server += "/";
				}

				return _server;
			}
		}

        /// <summary>
        /// Returns false with a null errorText for null text or no match. The match is tested on
        /// the trimmed text, while the replacement runs on the untrimmed text.
        /// </summary>
        public bool TryGetSmartDocumentErrors(string text, out string errorText)
		{
			var regex = new Regex(Constants.UI_SE_BROKEN_LINKS_RegexMatch, RegexOptions.IgnoreCase | RegexOptions.Multiline);
			var regex2 = new Regex(Constants.UI_SE_BROKEN_LINKS_RegexReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);

			if (text != null && regex.IsMatch(text.Trim()))
			{
				errorText = regex2.Replace(text, string.Empty);
				return true;
			}

			errorText = null;
			return false;
		}

        /// <summary>
        /// Fetches the server's authentication settings with an anonymous POST with an empty body.
        /// It must stay anonymous, because an authenticated CreateHttpWebRequest calls this method
        /// and would otherwise call itself. Network and XML errors are not caught and reach the
        /// caller.
        /// </summary>
        public ServerInformation GetServerAuthenticationInfo(string rootServerUrl)
        {
            var serviceUrl = string.Format("{0}WebServices/Configuration/ServerInformation.asmx/GetServerInformation", rootServerUrl);
            // The root URL passed here is not used on the anonymous path; only serviceUrl is
            // requested.
            var request = CreateHttpWebRequest(HttpMethod.Post, _server, serviceUrl, true);

            HttpWebResponse hwrResp;
            StreamReader sr = null;
            Stream respStream = null;
            string responseXml = string.Empty;

            request.ContentLength = 0;
            request.ContentType = "text/xml";

            using (hwrResp = (HttpWebResponse)request.GetResponse())
            {
                using (respStream = hwrResp.GetResponseStream())
                {
                    using (sr = new StreamReader(respStream))
                    {
                        responseXml = sr.ReadToEnd();
                        sr.Close();
                    }

                    respStream.Close();
                }

                hwrResp.Close();
            }

            // The root element name and namespace must match the service's XML for XmlSerializer
            // to accept it.
            XmlRootAttribute xRoot = new XmlRootAttribute();
            xRoot.ElementName = "ServerInformation";
            xRoot.Namespace = "http://brametix.com/elvabex/";
            xRoot.IsNullable = true;

            XmlSerializer serializer = new XmlSerializer(typeof(ServerInformation), xRoot);
            StringReader rdr = new StringReader(responseXml);
            ServerInformation serverInfo = (ServerInformation)serializer.Deserialize(rdr);

            return serverInfo;
        }

        /// <summary>
        /// Posts {"key": key} as JSON and returns the setting as a string, or null when the login
        /// prompt is cancelled.
        /// </summary>
        public string GetSetting(string rootServerUrl, string key)
        {
            string serviceUrl = String.Format("{0}Universal/Settings/GetSetting", rootServerUrl);
            var entity = new { key = key };

            object response = CallMvcService<string>(HttpMethod.Post, rootServerUrl, serviceUrl, entity);

            return response == null ? null : response.ToString();
        }

        #region User Interface Stuff
		private delegate void ShowBusyFormCallback(bool showForm, Form form);
		/// <summary>
		/// When called off the UI thread, the call is repeated on the thread of the form argument,
		/// so form must then be non-null. The dialog is created again if it has been disposed.
		/// </summary>
		public void ShowBusyForm(bool showForm, Form form)
		{
			//Check if the call to this function is on a different thread, in that case a thread invoke is needed
			if (_busyDialog.InvokeRequired)
			{
				ShowBusyFormCallback d = new ShowBusyFormCallback(ShowBusyForm);
				form.Invoke(d, new object[] { showForm, form });
			}
			else
			{
				//Make sure the busy form isnt disposed
				if (showForm)
				{
					if (_busyDialog.IsDisposed) { _busyDialog = new BusyDialog(); }

					_busyDialog.Show();
				}
				else
				{
					_busyDialog.Hide();
				}
			}

			// Processes pending window messages so the show or hide is drawn before the caller
			// continues its work.
			Application.DoEvents();
		}

		private delegate void CloseBusyFormCallback();
		/// <summary>
		/// Only hides the dialog, so ShowBusyForm can show the same instance again later.
		/// </summary>
		public void CloseBusyForm()
		{
			//Check if the call to this function is on a different thread, in that case a thread invoke is needed
			if (_busyDialog.InvokeRequired)
			{
				CloseBusyFormCallback d = new CloseBusyFormCallback(CloseBusyForm);
				_busyDialog.Invoke(d, new object[] { });
			}
			else
			{
                if (_busyDialog.Visible)
                {
                    _busyDialog.Hide();
                }
			}

			Application.DoEvents();
		}

		private delegate void CloseFormCallback(Form form);
		/// <summary>
		/// Closes the form on its own UI thread, marshalling the call there when it comes from
		/// another thread.
		/// </summary>
		public void CloseForm(Form form)
		{
			//Check if the call to this function is on a different thread, in that case a thread invoke is needed
			if (form.InvokeRequired)
			{
				CloseFormCallback d = new CloseFormCallback(CloseForm);
				form.Invoke(d, new object[] { form });
			}
			else
			{
				form.Close();
			}

			Application.DoEvents();
		}
		#endregion
		
		/// <summary>
		/// Builds the HttpClient request and adds the same two marker headers that
		/// CreateHttpWebRequest sets on HttpWebRequest.
		/// </summary>
		private HttpRequestMessage CreateMessage(HttpMethod method, Uri uri, HttpContent content)
		{
			HttpRequestMessage msg = new HttpRequestMessage();
			msg.Method = method;
			msg.RequestUri = uri;
			if (content != null)
			{
				msg.Content = content;
			}

			string xRequestedWith = "X-Requested-With";
			if (!msg.Headers.Contains(xRequestedWith))
			{
				msg.Headers.Add(xRequestedWith, "XMLHttpRequest");
			}

			string msofficeintegrationKey = "MSOfficeIntegration";
			if (!msg.Headers.Contains(msofficeintegrationKey))
			{
				msg.Headers.Add(msofficeintegrationKey, "true");
			}

			return msg;
		}

        /// <summary>
        /// Resets AuthenticationCancelled first, so the flag reflects only this call. Non-anonymous
        /// requests cost an extra round trip to fetch the server's settings. Then either the stored
        /// or prompted username and password are used, or the current Windows credentials. Returns
        /// null only when the user cancels the prompt.
        /// </summary>
        public HttpWebRequest CreateHttpWebRequest(HttpMethod method, string rootServerUrl, string serviceUrl, bool isAnonymous)
        {
            Instance.AuthenticationCancelled = false;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUrl);
            request.Method = method.Method;

            if (isAnonymous)
            {
                request.Credentials = null;
                request.UseDefaultCredentials = false;
            }
            else
            {
                ServerInformation info = Instance.GetServerAuthenticationInfo(rootServerUrl);

                if (PromptForCredentials(info.LdapSupport, info.AuthType))
                {
                    if (!CredentialsExist)
                    {
                        bool useKAM = rootServerUrl.StartsWith("https");
                        using (AuthenticationPrompt prompt = new AuthenticationPrompt(useKAM, info.AuthType))
                        {
                            DialogResult result = prompt.ShowDialog();

                            if (result == DialogResult.OK)
                            {
                                Instance.Password = prompt.password;
                                Instance.Username = prompt.username;
                            }
                            else
                            {
                                Instance.AuthenticationCancelled = true;
                                return null;
                            }
                        }
                    }

                    request.Credentials = new NetworkCredential(Instance.Username, Instance.Password);
                }
                else
                {
                    // The server asked for none of the cases that need a prompt, so the current
                    // Windows logon is used.
                    request.Credentials = CredentialCache.DefaultNetworkCredentials;
                }
            }

            string xRequestedWith = "X-Requested-With";

            if (!request.Headers.AllKeys.Contains(xRequestedWith))
            {
                request.Headers[xRequestedWith] = "XMLHttpRequest";
            }

            string msofficeintegrationKey = "MSOfficeIntegration";
            request.Headers[msofficeintegrationKey] = "true";

            return request;
        }

        /// <summary>
        /// True when any one condition holds. For example, LDAP off, authType "Negotiate", no
        /// failed login and no stored credentials give false, which means Windows credentials are
        /// used.
        /// </summary>
        public bool PromptForCredentials(bool ldapEnabled, string authType)
        {
            return ldapEnabled || authType.Equals("Basic", StringComparison.InvariantCultureIgnoreCase) || LoginFailed || CredentialsExist;
        }

        /// <summary>
        /// Makes the same credential decision as CreateHttpWebRequest. If the prompt is cancelled,
        /// the handler still gets a NetworkCredential built from whatever Username and Password
        /// hold.
        /// </summary>
        private HttpClient CreateClient(string rootServerUrl)
		{
			var handler = new HttpClientHandler();

			ServerInformation info = Instance.GetServerAuthenticationInfo(rootServerUrl);
			if (PromptForCredentials(info.LdapSupport, info.AuthType))
			{
				if (!CredentialsExist)
				{
					bool useKAM = Instance.Server.StartsWith("https");
					using (AuthenticationPrompt prompt = new AuthenticationPrompt(useKAM, info.AuthType))
					{
						DialogResult result = prompt.ShowDialog();

						if (result == DialogResult.OK)
						{
							Instance.Password = prompt.password;
							Instance.Username = prompt.username;
						}
					}
				}

				handler.Credentials = new NetworkCredential(Instance.Username, Instance.Password);
			}
			else
			{
				handler.UseDefaultCredentials = true;
			}

			// PreAuthenticate sends the credentials with later requests on this handler without
			// waiting for a 401 challenge. Automatic lets the handler pick a client certificate
			// from the user's store.
			handler.PreAuthenticate = true;
			handler.ClientCertificateOptions = ClientCertificateOption.Automatic;

			var client = new HttpClient(handler);

			return client;
		}
	}

	#region Enums

	/// <summary>
	/// Values are set explicitly and start at 1, so the default value 0 matches none of the named
	/// applications.
	/// </summary>
	public enum OfficeApp
	{
		Excel = 1,
		Outlook = 2,
		PowerPoint = 3,
		Word = 4
	}

	#endregion

}
