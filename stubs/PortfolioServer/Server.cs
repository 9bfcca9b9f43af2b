// Stand-in for the portfolio web server the add-ins call: an HttpListener on 127.0.0.1 that answers
// WebServices/Configuration/ServerInformation.asmx/GetServerInformation (anonymous XML), every
// Project/MSProjectIntegration/* operation (onto PortfolioService), the Office integration calls of 004
// (GetAssignmentViewModel, GetAssignments, UploadToTransfer.ashx, SaveDocumentVersion, Universal/Settings/GetSetting,
// Universal/Resources/GetResourceStrings), optionally behind Basic authentication against the data file's users.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Brametix.Elvabex.Contracts;
using Brametix.Global.Utilities.Configuration.Authentication;
using Brametix.Welvator.Models.Domain.Errors;

namespace StandIn.PortfolioServer
{
    public sealed class Server : IDisposable
    {
        private const string ProjectIntegration = "Project/MSProjectIntegration/";

        /// <summary>Parameters of the service contract that the JSON body names otherwise.</summary>
        private static readonly Dictionary<string, string> BodyNames = new Dictionary<string, string>
        {
            { "documentDeliverableID", "deliverableID" },
            { "documentActivityID", "activityID" }
        };

        private readonly HttpListener _listener = new HttpListener();
        private readonly JavaScriptSerializer _json = Json.Create();
        private readonly bool _basicAuth;
        private Thread _thread;

        public Server(string dataFile, int port, bool basicAuth)
        {
            Service = new PortfolioService(PortfolioData.Load(dataFile));
            Url = string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port);
            _basicAuth = basicAuth;
            _listener.Prefixes.Add(Url);
        }

        public string Url { get; private set; }

        public PortfolioService Service { get; private set; }

        /// <summary>Where each request is logged (nothing when null).</summary>
        public TextWriter Log { get; set; }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "PortfolioServer" };
            _thread.Start();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
            }
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }

                try
                {
                    lock (Service)
                    {
                        Handle(context);
                    }
                }
                catch (Exception ex)
                {
                    if (Log != null)
                    {
                        Log.WriteLine("{0} {1}: {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, ex.Message);
                    }
                    try
                    {
                        ReplyError(context, 500, ex.Message, ex);
                    }
                    catch (Exception)
                    {
                        // The client went away; the next request is served anyway.
                    }
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            string path = request.Url.AbsolutePath.TrimStart('/');

            if (Is(path, "WebServices/Configuration/ServerInformation.asmx/GetServerInformation"))
            {
                Reply(context, 200, "text/xml; charset=utf-8", ServerInformationXml(), false);
                return;
            }

            DataUser user;
            if (!Authenticate(request, out user))
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"PortfolioServer\"");
                Reply(context, 401, "text/plain", "Unauthorized", false);
                return;
            }
            Service.Requestor = user;

            if (path.StartsWith(ProjectIntegration, StringComparison.OrdinalIgnoreCase))
            {
                CallProjectIntegration(context, path.Substring(ProjectIntegration.Length), body);
            }
            else if (Is(path, "Project/MSOfficeIntegration/GetAssignmentViewModel"))
            {
                var query = request.QueryString;
                ReplyDocument(context, () => Service.GetAssignmentViewModel(int.Parse(query["documentTypeId"]), int.Parse(query["documentId"])));
            }
            else if (Is(path, "Project/MSOfficeIntegration/SaveDocumentVersion"))
            {
                ReplyDocument(context, () => Service.SaveDocumentVersion(_json.Deserialize<DocumentViewModel>(Text(body)), request.Headers["TransferSubfolder"]));
            }
            else if (Is(path, "WebServices/UploadToTransfer.ashx"))
            {
                string fileName;
                byte[] content = MultipartFile(request.ContentType, body, out fileName);
                Service.Transfer(request.Headers["TransferSubfolder"], fileName, content);
                Reply(context, 200, "text/plain", string.Empty, false);
            }
            else if (Is(path, "Universal/Settings/GetSetting"))
            {
                // The key comes as the Value of the add-in's DTO<string>.
                var dto = _json.DeserializeObject(Text(body)) as IDictionary<string, object>;
                string key = dto != null && dto.ContainsKey("Value") ? dto["Value"] as string : null;
                ReplyJson(context, Service.GetSetting(key));
            }
            else if (Is(path, "Project/MSOfficeIntegration/GetAssignments"))
            {
                ReplyJson(context, Service.GetAssignments());
            }
            else if (Is(path, "Universal/Resources/GetResourceStrings"))
            {
                ReplyJson(context, Service.GetResourceStrings());
            }
            else
            {
                ReplyError(context, 404, string.Format("There is no service at /{0}.", path));
            }
        }

        private void CallProjectIntegration(HttpListenerContext context, string operation, byte[] body)
        {
            var method = typeof(IProjectIntegrationService).GetMethods().FirstOrDefault(m => string.Equals(m.Name, operation, StringComparison.OrdinalIgnoreCase));
            if (method == null)
            {
                ReplyError(context, 404, string.Format("There is no operation {0}.", operation));
                return;
            }

            object result;
            try
            {
                var json = body.Length == 0 ? null : _json.DeserializeObject(Text(body)) as IDictionary<string, object>;
                object[] arguments = method.GetParameters().Select(p => Argument(p, json, context.Request)).ToArray();
                result = method.Invoke(Service, arguments);
            }
            catch (Exception ex)
            {
                var error = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                ReplyError(context, 500, error.Message, error);
                return;
            }

            if (method.ReturnType == typeof(void))
            {
                Reply(context, 200, "application/json; charset=utf-8", string.Empty, false);
            }
            else
            {
                ReplyJson(context, result);
            }
        }

        /// <summary>
        /// An argument by name from the JSON body, else from the query.
        /// </summary>
        private object Argument(ParameterInfo parameter, IDictionary<string, object> json, HttpListenerRequest request)
        {
            string bodyName;
            if (!BodyNames.TryGetValue(parameter.Name, out bodyName))
            {
                bodyName = parameter.Name;
            }

            object value = null;
            if (json != null)
            {
                var key = json.Keys.FirstOrDefault(k => string.Equals(k, bodyName, StringComparison.OrdinalIgnoreCase));
                value = key == null ? null : json[key];
            }
            if (value == null)
            {
                value = request.QueryString[parameter.Name];
            }

            var type = parameter.ParameterType;
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type == typeof(byte[]) && value is string)
            {
                return Convert.FromBase64String((string)value);
            }
            if (value is string && type != typeof(string))
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            // Mono's ConvertToType turns no list into an array, so the value is read again as JSON.
            return _json.Deserialize(_json.Serialize(value), type);
        }

        private bool Authenticate(HttpListenerRequest request, out DataUser user)
        {
            user = null;
            string header = request.Headers["Authorization"];
            if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string[] credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(new[] { ':' }, 2);
                // A DOMAIN\user name signs in as user.
                string login = credentials[0].Substring(credentials[0].LastIndexOf('\\') + 1);
                user = Service.Data.Users.FirstOrDefault(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase) && credentials.Length == 2 && u.Password == credentials[1]);
            }

            if (user == null && !_basicAuth)
            {
                user = Service.Data.Users.FirstOrDefault();
                return true;
            }
            return user != null;
        }

        private string ServerInformationXml()
        {
            var information = new ServerInformation { AuthType = _basicAuth ? "Basic" : "Windows" };
            var serializer = new XmlSerializer(typeof(ServerInformation), new XmlRootAttribute
            {
                ElementName = "ServerInformation",
                Namespace = "http://brametix.com/elvabex/",
                IsNullable = true
            });
            using (var stream = new MemoryStream())
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
            {
                serializer.Serialize(writer, information);
                writer.Flush();
                return Text(stream.ToArray());
            }
        }

        /// <summary>
        /// The one file of the add-in's multipart upload.
        /// </summary>
        private static byte[] MultipartFile(string contentType, byte[] body, out string fileName)
        {
            var match = Regex.Match(contentType ?? string.Empty, "boundary=\"?([^\";]+)");
            byte[] boundary = Encoding.ASCII.GetBytes("--" + match.Groups[1].Value);
            int start = IndexOf(body, boundary, 0);
            int headerEnd = start < 0 ? -1 : IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
            int end = headerEnd < 0 ? -1 : IndexOf(body, Encoding.ASCII.GetBytes("\r\n").Concat(boundary).ToArray(), headerEnd + 4);
            if (!match.Success || end < 0)
            {
                throw new InvalidDataException("The upload is not a multipart file.");
            }

            string headers = Encoding.UTF8.GetString(body, start, headerEnd - start);
            fileName = Regex.Match(headers, "filename=\"([^\"]*)\"").Groups[1].Value;
            var content = new byte[end - headerEnd - 4];
            Array.Copy(body, headerEnd + 4, content, 0, content.Length);
            return content;
        }

        private static int IndexOf(byte[] data, byte[] value, int from)
        {
            for (int i = from; i <= data.Length - value.Length; i++)
            {
                int j = 0;
                while (j < value.Length && data[i + j] == value[j])
                {
                    j++;
                }
                if (j == value.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The Office integration calls answer their errors inside the view model.
        /// </summary>
        private void ReplyDocument(HttpListenerContext context, Func<DocumentViewModel> call)
        {
            DocumentViewModel model;
            try
            {
                model = call();
            }
            catch (Exception ex)
            {
                model = new DocumentViewModel { HasError = true, Message = ex.Message, LocalizedMessage = ex.Message, ContainsUserMessage = true, Type = ex.GetType().Name };
            }
            ReplyJson(context, model);
        }

        private void ReplyJson(HttpListenerContext context, object value)
        {
            Reply(context, 200, "application/json; charset=utf-8", _json.Serialize(value), false);
        }

        private void ReplyError(HttpListenerContext context, int status, string message, Exception exception = null)
        {
            var error = new ErrorResponse
            {
                HasError = true,
                Message = message,
                LocalizedMessage = message,
                ContainsUserMessage = true,
                Type = exception == null ? null : exception.GetType().FullName,
                Source = exception == null ? null : exception.Source,
                StackTrace = exception == null ? null : exception.StackTrace,
                RequestPath = context.Request.Url.AbsolutePath,
                ErrorTimeStamp = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture)
            };
            Reply(context, status, "application/json; charset=utf-8", _json.Serialize(error), true);
        }

        private void Reply(HttpListenerContext context, int status, string contentType, string text, bool isError)
        {
            var response = context.Response;
            byte[] bytes = new UTF8Encoding(false).GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            if (isError)
            {
                response.AddHeader("IsErrorResponse", "true");
            }
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();

            if (Log != null)
            {
                Log.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.RawUrl, status);
            }
        }

        private static bool Is(string path, string route)
        {
            return string.Equals(path, route, StringComparison.OrdinalIgnoreCase);
        }

        private static string Text(byte[] body)
        {
            return Encoding.UTF8.GetString(body);
        }
    }
}
