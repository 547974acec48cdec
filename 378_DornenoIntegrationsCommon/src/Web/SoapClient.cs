using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Dorneno.Integrations.Common.Web
{
    /// <summary>
    /// Simple HTTP SOAP client to call external Web Services.
    /// </summary>
    public class SoapClient
    {
        #region Variables...
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SoapClient));
        private HttpMessageHandler messageHandler;

        /// <summary>
        /// Gets or sets the server certificate validation callback.
        /// </summary>
        public SoapClientCertificateValidationCallback ServerCertificateValidationCallback { get; set; }
        /// <summary>
        /// User can listen to events for receiving before sending request event.
        /// </summary>
        public event SoapClientBeforeSendRequest BeforeSendRequest;
        /// <summary>
        /// User can listen to events for receiving after receiving reply event.
        /// </summary>
        public event SoapClientAfterReceiveReply AfterReceiveReply;
        /// <summary>
        /// User can pass a transformer to encrypt the attachements that will be passed in SendMultipartRequest methos.
        /// </summary>
        public ICryptoTransform AttachmentTransform { get; set; }
        #endregion

        #region Properties...
        /// <summary>
        /// Lazy loaded and created Soap URL Client.
        /// To create object, Url property must be set.
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// The certificate thumbprint that you expect that the server uses.
        /// When set and a HTTPS connection is used, denies communication when the server's certificate thumbprint does not equal the expected thumbprint.
        /// </summary>
        public string ExpectedServerCertificateThumbprint { get; set; }

        /// <summary>
        /// While using HTTPS, it will skip the validations that for server certificate.
        /// </summary>
        public bool SkipServerCertificateValidation { get; set; }

        public bool DeleteAttachmentsAfterSendingRequest { get; set; }

        /// <summary>
        /// Key is SOAP action.
        /// </summary>
        private Dictionary<string, HttpClient> clients = new Dictionary<string, HttpClient>();
        /// <summary>
        /// Constuctor with default values.
        /// </summary>
        public SoapClient()
        {
            
        }
        /// <summary>
        /// Constructor with specified soap url and certificate.
        /// </summary>
        public SoapClient(string url, X509Certificate2 clientCertificate = null, HttpMessageHandler handler = null)
        {
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentNullException("Url cannot be null or empty");
            }
            if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                throw new ArgumentException("Url is not well formed.");
            }

            Uri uri = new Uri(url);

            Url = url;

            if (clientCertificate != null && uri.Scheme != "https")
            {
                throw new ArgumentException("Url must use https:// scheme");
            }

            if (handler == null && uri.Scheme == "https")
            {
                // Check if we need to add certificates.
                WebRequestHandler webRequestHandler = new WebRequestHandler();
                if (clientCertificate != null)
                {
                    // Add client certificate.
                    webRequestHandler.ClientCertificates.Add(clientCertificate);
                }

                // Add certificate validation.
                webRequestHandler.ServerCertificateValidationCallback = ValidateCertificate;

                handler = webRequestHandler;
            }

            this.messageHandler = handler;
        }

        /// <summary>
        /// Runs custom code to validate the server certificate.
        /// </summary>
        private bool ValidateCertificate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (this.SkipServerCertificateValidation)
            {
                return true;
            }

            // The default result is based on the ssl Policy Errors
            bool validated = sslPolicyErrors == SslPolicyErrors.None;

            string validationMessage = null;

            // Check if we should check for a certificate thumbprint
            if (!string.IsNullOrWhiteSpace(this.ExpectedServerCertificateThumbprint))
            {
                // Get for which address the request was destined
                string destinedUrl = (sender as HttpWebRequest)?.RequestUri.ToString();

                Logger.Debug("Validating server certificate");

                // Check if we are going to the right place
                if (destinedUrl != this.Url)
                {
                    validationMessage = "CRTERR001";
                    Logger.Debug("Validating Certificate: Url is not the expected Url!");

                    // If the request was not to the expected location
                    // we automatically deny the request
                    validated = false;
                }

                // Cast the certificate to a certificate we can deal with.
                X509Certificate2 cert = certificate as X509Certificate2;

                // Check if the cast were successful, if not denay the connection
                if (validated && cert == null)
                {
                    validationMessage = "CRTERR002";
                    Logger.Warn("Certificate cast failed");
                    validated = false;
                }

                // Are the thumbprints equal?
                if (validated && cert.Thumbprint != this.ExpectedServerCertificateThumbprint)
                {
                    validationMessage = "CRTERR003";
                    Logger.Debug("Configured and actual thumbprints not match, denying connection");
                    validated = false;
                }
                else
                {
                    Logger.Debug("Thumbprint is OK");
                }

                // If we are using a naked ip address, the name will mismatch and so by default WCF
                // would deny the connection. Since we are doing a thumbprint match 
                // we can ignore name mismatch for the provided ExpectedServerCertificateThumbprint
                // this also allows the use of any other hostname such as 127.0.0.1 or localhost for development
                if (validated && sslPolicyErrors == SslPolicyErrors.RemoteCertificateNameMismatch)
                {
                    validationMessage = "CRTERR004";
                    Logger.DebugFormat("SSL Name mismatch, this is not acceptable even if the thumbprint matches");
                    validated = false;
                }
            }

            Logger.DebugFormat("Server Certificate valid: {0}", validated);

            ServerCertificateValidationCallback?.Invoke(validated, validationMessage);

            return validated;
        }

        /// <summary>
        /// SOAPAttachemnts XXX String are referenced in message. A <see cref="System.Security.Cryptography.ICryptoTransform"/> can be provided if needed. To handle the encryption
        /// </summary>
        public string SendMultipartRequest(string soapAction, StringBuilder message, string[] attachments = null)
        {
            // Get or create a new client:
            HttpClient client = this.CreateSoapClient(soapAction);

            HttpResponseMessage responseMessage = null;
            string messageBody = null;

            string activityId = Guid.NewGuid().ToString("N");

            // Request (SOAP)
            using (MultipartContent content = new MultipartContent("related", Guid.NewGuid().ToString("N")))
            {
                // Start of the content
                MediaTypeHeaderValue multipartContentType = content.Headers.ContentType;
                multipartContentType.Parameters.Add(new NameValueHeaderValue("type", @"""application/xop+xml"""));
                multipartContentType.Parameters.Add(new NameValueHeaderValue("start", @"""<rootpart@dorneno.com>"""));
                multipartContentType.Parameters.Add(new NameValueHeaderValue("startinfo", @"""text/xml"""));

                // Additional attributes:
                content.Headers.Add("MIME-Version", "1.0");

                // Body text:
                message.Insert(0, "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">");
                message.Append("</s:Body></s:Envelope>");

                BeforeSendRequest?.Invoke(activityId, soapAction, message);

                List<string> attachmentIds = null;

                // Add attachments references
                if (attachments != null && attachments.Length > 0)
                {
                    Logger.DebugFormat("Adding attachments reference in the message. Count='{0}'", attachments.Length);
                    attachmentIds = new List<string>();
                    foreach (var attachment in attachments)
                    {
                        var attachmentId = Guid.NewGuid().ToString("N");
                        string content2 = string.Format("<inc:Include href=\"cid:filepart_{0}@dorneno.com\" xmlns:inc=\"http://www.w3.org/2004/08/xop/include\"/>", attachmentId);
                        message.Replace(Convert.ToBase64String(Encoding.UTF8.GetBytes(attachment)), content2);
                        attachmentIds.Add(attachmentId);
                        Logger.DebugFormat("Added filepart detail in the message. ReferenceId='{0}'.", attachmentId);
                    }
                    Logger.DebugFormat("Adding attachments reference completed.");
                }

                StringContent sContent = new StringContent(message.ToString(), Encoding.UTF8);
                MediaTypeHeaderValue contentType = sContent.Headers.ContentType;
                contentType.MediaType = "application/xop+xml";
                contentType.Parameters.Add(new NameValueHeaderValue("type", "\"text/xml\""));
                sContent.Headers.Add("Content-Transfer-Encoding", "8bit");
                sContent.Headers.Add("Content-ID", "<rootpart@dorneno.com>");
                content.Add(sContent);

                // Add attachments data
                if (attachments != null && attachments.Length > 0)
                {
                    int attachmentIdCount = 0;
                    foreach (var attachment in attachments)
                    {
                        var partId = attachmentIds[attachmentIdCount++];

                        Logger.DebugFormat("Adding file part the message. AttachmentId='{0}' Path='{1}'", partId, attachment);

                        Stream fileStream = GetReadableStreamFromFile(attachment, AttachmentTransform);
                        if (fileStream != null)
                        {
                            StreamContent m = new StreamContent(fileStream);
                            m.Headers.Add("Content-Type", "application/octet-stream");
                            m.Headers.ContentType.Parameters.Add(new NameValueHeaderValue("charset", "UTF-8"));
                            m.Headers.Add("Content-Transfer-Encoding", "binary");
                            m.Headers.Add("Content-ID", $"<filepart_{partId}@dorneno.com>");

                            content.Add(m);
                        }
                    }
                    Logger.DebugFormat("Added all the file parts the message.");
                }

                Logger.DebugFormat("Sending multipart request... Url='{0}'", Url);
                // Send the request
                responseMessage = client.PostAsync(this.Url, content).GetAwaiter().GetResult();

                // Read response
                messageBody = responseMessage.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                StringBuilder messageBodyBuilder = new StringBuilder(messageBody);

                Logger.DebugFormat("Received response. IsSuccessStatusCode={0}", responseMessage.IsSuccessStatusCode);
                AfterReceiveReply?.Invoke(activityId, soapAction, messageBodyBuilder, !responseMessage.IsSuccessStatusCode);

                if(!responseMessage.IsSuccessStatusCode && Logger.IsDebugEnabled)
                {
                    Logger.Debug("Received non success response, details follow.");
                    foreach (var item in responseMessage.Headers)
                    {
                        Logger.Debug(item.Key + ": " + string.Join<string>(" ", item.Value.ToArray()));
                    }

                    Logger.Debug(messageBody);
                }

                // Delete attachment once message is sent.
                if(DeleteAttachmentsAfterSendingRequest && responseMessage.IsSuccessStatusCode)
                {
                    if(attachments != null)
                    {
                        attachments.ToList().ForEach(x => IO.IOUtil.DeleteFile(x));
                    }
                    Logger.DebugFormat("Deleted all the attachments.");
                }
            }
            return messageBody;
        }

        /// <summary>
        /// Created or gets the HttpClient from compiled client.
        /// </summary>
        /// <param name="soapAction"></param>
        /// <returns></returns>
        private HttpClient CreateSoapClient(string soapAction)
        {
            HttpClient client = null;
            if (!clients.ContainsKey(soapAction))
            {
                Logger.DebugFormat("Creating new SOAPClient. SOAPAction='{0}'", soapAction);

                // Create a request:)
                HttpClient newClient = messageHandler != null ? new HttpClient(messageHandler) : new HttpClient();

                // Set timeout:
                newClient.Timeout = new TimeSpan(0, 10, 0); // Ten minutes
                newClient.DefaultRequestHeaders.ExpectContinue = false;

                // Set headers:
                newClient.DefaultRequestHeaders.Add("SOAPAction", soapAction);
                newClient.DefaultRequestHeaders.Add("Accept-Encoding", "gzip,deflate");
                newClient.DefaultRequestHeaders.Add("User-Agent", "Dorneno SoapClient/1.0");

                clients.Add(soapAction, newClient);
                client = newClient;
            }
            else
            {
                Logger.DebugFormat("using SOAPClinet from cache. SOAPAction='{0}'", soapAction);
                client = clients[soapAction];
            }

            return client;
        }

        /// <summary>
        /// Provide a valid local disk file path and if filepath is valid it returns a <see cref="System.IO.Stream"/>.
        /// If the filepath is invalid or null is returned then a null will be returned.
        /// </summary>
        private Stream GetReadableStreamFromFile(string filePath, ICryptoTransform transform)
        {
            if(string.IsNullOrWhiteSpace(filePath))
            {
                Logger.ErrorFormat("Provided file path is empty.");
                return null;
            }

            if (!File.Exists(filePath))
            {
                Logger.ErrorFormat("Provided file path '{0}' is not exist.", filePath);
                return null;
            }

            Stream readStream = File.OpenRead(filePath);
            if (transform != null)
            {
                readStream = new CryptoStream(readStream, transform, CryptoStreamMode.Read);
            }

            return readStream;
        }
        #endregion        
    }
}
