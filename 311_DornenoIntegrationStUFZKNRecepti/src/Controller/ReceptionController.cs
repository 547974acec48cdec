using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.IO;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.Configuration;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using System.Xml.Linq;

namespace Dorneno.Integration.StUFZKN.ReceptionService.Controller
{
    /// <summary>
    /// Web API creates a new controller per request, so the lazily resolved settings manager below
    /// is held per request.
    /// </summary>
    public class ReceptionController : ApiController
    {
        #region Constants

        const string SESSIONID = "SessionId";
        const string OPERATION_ZAKLK01 = "zakLk01";
        const string OPERATION_EDCLK01 = "edcLk01";

        #endregion

        #region Private fields

        Dorneno.Integrations.Configuration.IConfigurationSettingManager configurationSettingManager;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ReceptionController));

        #endregion

        #region Properties
        
        /// <summary>
        /// Gets or sets the configuration setting manager.
        /// </summary>
        /// <value>
        /// The configuration setting manager.
        /// </value>
        internal Dorneno.Integrations.Configuration.IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // Falls back to the manager held by BootStraper when none was assigned through the
                // setter, so BootStraper.Start must have run first; Global.Application_Start does
                // this.
                if( configurationSettingManager == null )
                    configurationSettingManager = BootStraper.configurationSettingManager;
                return configurationSettingManager;
            }
            set
            {
                configurationSettingManager = value;
            }
        }

        /// <summary>
        /// The session identifier used for current thread
        /// </summary>
        private string SessionId { get; set; }

        #endregion

        #region Public methods

        [HttpPost]
        [Route("api/OntvangAsynchroon")]
        public async Task<HttpResponseMessage> OntvangAsynchroonMessage()
        {
            HttpResponseMessage httpResponse = null;

            // Any failure while reading or forwarding, including a body that is not well-formed
            // XML, is logged and becomes an HTTP 500 with an empty message. Otherwise the
            // forwarded service's response is returned unchanged, whatever its status.
            try
            {
                Logger.Debug("Received request...");
                XDocument requestMessage = await GetRequest();

                httpResponse = await ForwardRequest(requestMessage);

            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
                httpResponse = Request.CreateErrorResponse(HttpStatusCode.InternalServerError, "");
            }

            Logger.Debug("Request processed.");
            return httpResponse;
        }

        private async Task<HttpResponseMessage> ForwardRequest(XDocument message)
        {
            Logger.Debug("Preparing request to forward to ReceptionService.");
            // we sent the received API request through to the second webinstance
            var url = Request.RequestUri.ToString().Replace("api/OntvangAsynchroon", "OntvangAsynchroon.svc");
            HttpClient httpClient = null;

            /*
             * Ticket 2181416
             * if CANSOAP uses HTTPS, HTTPS server certificate validation callback to pitch an empty server certificate error and then to immediately close the connection without sending a SOAP fault
             */
            if (Request.RequestUri.Scheme == "https")
            {
                // For HTTPS, this handler accepts the target's server certificate only when
                // ValidateCertificate reports no SSL policy errors.
                WebRequestHandler handler = new WebRequestHandler();
                handler.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateCertificate);

                httpClient = new HttpClient(handler);
            }
            else
            {
                httpClient = new HttpClient();
            }

            // Alle header informatie kopieeren naar nieuwe request
            foreach (var header in Request.Headers)
                httpClient.DefaultRequestHeaders.Add(header.Key, header.Value);
            // The loop above copies only request headers. Content headers such as Content-Type
            // live on Request.Content and are not carried over, which is why the new content sets
            // its own media type below.
            var thumbPrintCert = WebUtil.GetCertificateThumbPrint();
            
			// Provide the client cert thumbprint in the headers
            httpClient.DefaultRequestHeaders.Add("X-Arr-ClientCertThumbprint", thumbPrintCert);
			
            httpClient.DefaultRequestHeaders.Add("ForwardedBy", "API");

            // Stuur het bericht door naar de Reception-service
            var messageContent = new StringContent(message.ToString(), Encoding.UTF8);
            // StringContent defaults to text/plain with charset utf-8; only the media type is
            // replaced, so the charset parameter stays.
            messageContent.Headers.ContentType.MediaType = "text/xml";
            Logger.Debug("Sending request to ReceptionService...");
            HttpResponseMessage response;
            try
            {
                // PostAsync buffers the response body by default, so the returned response is
                // still readable after the client is disposed in the finally block.
                response = await httpClient.PostAsync(url, messageContent);
            }
            finally
            {
                httpClient.Dispose();
            }
            Logger.Debug("Response received.");

            return response;
        }
        
        /// <summary>
        /// Validates the server certificate of the forwarded request.
        /// </summary>
        private bool ValidateCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Any chain, name or availability error in sslPolicyErrors makes the connection fail.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Haalt een request document op uit de http request 
        /// Hierbij wordt rekening gehouden met de verschillende typen message encodingen
        /// Bij Plain text/Raw wordt het request document direkt opgehaald.
        /// Bij MtomMessageEncoding worden de aparte onderdelen (delen door de '--uuid:....' heen) samengevoegd tot 1 request document. 
        /// Bij MessageEncoding.Text kan toch MimetContent voorkomen, daarom het object eerst inlezen ook bij deze
        /// </summary>
        /// <returns></returns>
        private async Task<XDocument> GetRequest()
        {
            XDocument requestDocument = null;

            // MTOM and other MIME multipart bodies go through the provider; any other body is read
            // as one XML string in the else branch.
            if (Request.Content.IsMimeMultipartContent())
            {
                Logger.Debug("Request has multipart content.");
                // Haal de XML-content uit de body van het HTTP-request
                var provider = await Request.Content.ReadAsMultipartAsync<StUFMultipartStreamProvider>(new StUFMultipartStreamProvider(ConfigurationSettingManager));

                // The provider already wrote octet-stream parts to files and kept all other parts
                // in memory; here only the parts typed as XML are gathered.
                using (var xmlContentStream = new System.IO.MemoryStream())
                {
                    foreach (var requestPart in provider.Contents)
                    {
                        // The media type is matched case-insensitively on the substring XML, so
                        // text/xml, application/xml and application/xop+xml all qualify. Parts
                        // without a Content-Type are skipped. Matching parts are appended in their
                        // order in the body.
                        if (requestPart.Headers.ContentType != null && requestPart.Headers.ContentType.MediaType.ToUpper().Contains("XML"))
                            await requestPart.CopyToAsync(xmlContentStream);
                    }

                    // CopyToAsync leaves the position at the end; without rewinding,
                    // XDocument.Load would read nothing.
                    xmlContentStream.Seek(0, System.IO.SeekOrigin.Begin);
                    requestDocument = XDocument.Load(xmlContentStream);
                    Logger.Debug("XML Content extracted.");
                }

                // Activated for TI ZKN 3.10.0 (article 17.2.1)
                provider.MoveFilesToPermanentLocation();
                // Elements in the XOP include namespace mark where an attachment part is
                // referenced from the XML.
                var includes = requestDocument.Descendants("{http://www.w3.org/2004/08/xop/include}Include").ToList();
                Logger.DebugFormat("XOP element count = {0}", includes.Count());

                foreach (var item in includes)
                {
                    // Rebuilds the Content-ID header form: href "cid:doc1@host" gives
                    // "<doc1@host>", which matches the provider's dictionary keys. A missing href
                    // gives "<>".
                    string href = string.Format("<{0}>", item.Attribute("href")?.Value?.Replace("cid:", string.Empty));
                    string fileId = null;

                    // An Include whose reference matches no stored octet-stream part is left in
                    // the document as it is.
                    if (provider.Attachments.Keys.Contains(href))
                    {
                        fileId = provider.Attachments[href];
                    }

                    if (!string.IsNullOrEmpty(fileId))
                    {
                        item.Parent.Value = Convert.ToBase64String(Encoding.UTF8.GetBytes(fileId));
                    }
                }
            }
            else
            {
                // Non-multipart bodies are parsed whole as XML text.
                using (var reader = new System.IO.StreamReader(await Request.Content.ReadAsStreamAsync()))
                {
                    requestDocument = XDocument.Parse(reader.ReadToEnd());
                }
            }

            return requestDocument;
        }

        #endregion
    }

    /// <summary>
    /// Decides where each multipart part is buffered and remembers where each attachment will
    /// finally live. ReadAsMultipartAsync calls GetStream once per part.
    /// </summary>
    public class StUFMultipartStreamProvider : MultipartStreamProvider
    {
        private readonly string _folderPath; // Permanent location of the attachments
        private readonly string _tempPath;
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(StUFMultipartStreamProvider));
        public Dictionary<string, string> Attachments { get; }

        public StUFMultipartStreamProvider(IConfigurationSettingManager configurationSettingManager)
        {
            // The TempFilePath setting is the permanent attachment folder.
            _folderPath = configurationSettingManager.GetStringValue("TempFilePath", null, true);
            // In container mode files are first written to the system temp folder. Otherwise they
            // go straight to the permanent folder, and MoveFilesToPermanentLocation then does
            // nothing.
            _tempPath = Utility.IsContainerMode() ? System.IO.Path.GetTempPath() : _folderPath;
            Attachments = new Dictionary<string, string>();
        }

        public override System.IO.Stream GetStream(HttpContent parent, HttpContentHeaders headers)
        {
            // A part without a Content-ID header gets a null content id.
            IEnumerable<string> contentIds = null;
            // Only the first Content-ID value is used.
            var contentId = headers != null && headers.TryGetValues("Content-ID", out contentIds) ? contentIds.FirstOrDefault() : null;

            Logger.DebugFormat("Reading multipart content. ContentId={0} ContentType={1}", contentId, headers.ContentType);
            System.IO.Stream resultStream;
            if (headers.ContentType.MediaType == "application/octet-stream")
            {
                // The folder is ensured for every attachment, so it need not exist beforehand.
                IOUtil.CreateDirectory(_tempPath);
                // A random GUID name without dashes, with extension .ch, is used in both folders,
                // so the move keeps the same file name.
                string filename = string.Format("{0}.ch", Guid.NewGuid().ToString("N"));

                string tempPath = System.IO.Path.Combine(_tempPath, filename);
                string persistentPath = System.IO.Path.Combine(_folderPath, filename);
                Logger.DebugFormat("Attachment will be stored as '{0}'", tempPath);

                resultStream = System.IO.File.OpenWrite(tempPath);

                // The recorded path is always the permanent one, even while the file still sits in
                // the temp folder.
                Attachments.Add(contentId, 
                    "dcs://" + persistentPath);
             }
            else
            {
                // Non-attachment parts, including the XML body, are kept in memory.
                resultStream = new System.IO.MemoryStream();
            }

            return resultStream;
        }

        public void MoveFilesToPermanentLocation()
        {
            // The paths are compared case-insensitively. When both folders are the same, the files
            // are already in place.
            if (string.Compare(_tempPath, _folderPath, true) == 0)
            {
                return;
            }

            Logger.Debug("Moving files to permanent location");

            string folder = _folderPath;
            string tempFolder = _tempPath;

            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }

            foreach (var file in Attachments)
            {
                var localFileName = System.IO.Path.GetFileName(file.Value.Substring(6));
                var sourcePath = System.IO.Path.Combine(tempFolder, localFileName);
                var destinationPath = System.IO.Path.Combine(folder, localFileName);
                // Thanks to the GUID names, a destination clash, which File.Move rejects with an
                // exception, is unlikely.
                System.IO.File.Move(sourcePath, destinationPath);
            }

            Logger.Debug("Moved files to permanent location");
        }
    }
}
