// Stand-in for the cloud configuration service (ConfigurationService.svc) that the integrations'
// configuration manager (023) asks for an instance's settings, which is not served here: on an
// HttpListener prefix (the CloudConfigurationServiceUrl setting, pointing at this machine) it keeps
// the settings XML it is sent for an instance (PUT settings/{instanceId}) and answers the SOAP
// GetSettings(instanceId, productVersion) call with it (a SOAP fault when it has none).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace CloudConfigurationService
{
    public sealed class ConfigurationService : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";

        readonly HttpListener _listener = new HttpListener();
        readonly string _prefix;

        /// <summary>The settings XML kept per instance id (upper case).</summary>
        public ConcurrentDictionary<string, string> Settings { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>Serves under the prefix, e.g. http://127.0.0.1:9183/config/ (the service at .../ConfigurationService.svc).</summary>
        public ConfigurationService(string prefix)
        {
            _prefix = prefix;
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        public static void Main(string[] args)
        {
            using (new ConfigurationService(args.Length > 0 ? args[0] : "http://127.0.0.1:9183/config/"))
            {
                Console.WriteLine("Cloud configuration service stand-in running; Enter stops it.");
                Console.ReadLine();
            }
        }

        void Answer(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
            }
            catch (Exception)
            {
                return;
            }
            _listener.BeginGetContext(Answer, null);
            var response = context.Response;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var path = context.Request.Url.AbsolutePath.Substring(new Uri(_prefix).AbsolutePath.Length).Trim('/');
                if (context.Request.HttpMethod == "PUT" && path.StartsWith("settings/", StringComparison.OrdinalIgnoreCase))
                {
                    Settings[path.Substring(9).ToUpperInvariant()] = body;
                    Write(response, 201, "text/plain", string.Empty);
                    return;
                }

                var call = XDocument.Parse(body).Descendants(Tempuri + "GetSettings").FirstOrDefault();
                var instanceId = (string)call?.Element(Tempuri + "instanceId");
                if (instanceId != null && Settings.TryGetValue(instanceId.ToUpperInvariant(), out var settings))
                {
                    var envelope = new XElement(Soap + "Envelope",
                        new XElement(Soap + "Body",
                            new XElement(Tempuri + "GetSettingsResponse",
                                new XElement(Tempuri + "GetSettingsResult", Convert.ToBase64String(Encoding.UTF8.GetBytes(settings))))));
                    Write(response, 200, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
                }
                else
                {
                    var fault = new XElement(Soap + "Envelope",
                        new XElement(Soap + "Body",
                            new XElement(Soap + "Fault",
                                new XElement("faultcode", "s:Client"),
                                new XElement("faultstring", "No settings for instance '" + instanceId + "'."))));
                    Write(response, 500, "text/xml; charset=utf-8", fault.ToString(SaveOptions.DisableFormatting));
                }
            }
            catch (Exception ex)
            {
                Write(response, 500, "text/plain", ex.Message);
            }
        }

        static void Write(HttpListenerResponse response, int status, string contentType, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
