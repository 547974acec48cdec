/*
 * Wraps one WebClient behind IWebClient: it sets credentials and request headers, then downloads
 * or posts over UTF-8. Header state lives on the one client and carries over between calls. Both
 * header-set methods clear the existing headers first, so calling one after the other keeps only
 * the second set. For https addresses the downloads first change process-wide TLS and certificate
 * settings through IgnoreCertification.
 */
using Dorneno.Kcs.Core.Interfaces;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    public sealed class KcsWebClient : IWebClient, IDisposable
    {
        private readonly WebClient _webClient;

        public KcsWebClient()
        {
            _webClient = new WebClient();
        }

        public void NetworkAuthentication(string logOnName, string password)
        {
            _webClient.Credentials = new NetworkCredential(logOnName, password);
        }

        /// <summary>
        /// Replaces all headers with a fixed Accept, User-Agent and Accept-Language set plus a
        /// sessionToken header. That header is sent even when the token is empty, which is the
        /// default.
        /// </summary>
        public void AddWebHeaderCollectionPart(string sessionTokenId = "")
        {
            _webClient.Headers.Clear();
            _webClient.Headers.Add(HttpRequestHeader.Accept, "*/*");
            _webClient.Headers.Add(HttpRequestHeader.UserAgent, "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; InfoPath.2; .NET4.0C; .NET4.0E)");
            _webClient.Headers.Add(HttpRequestHeader.AcceptLanguage, "en-US,nl-NL;q=0.5");
            _webClient.Headers.Add("sessionToken", sessionTokenId);
        }

        /// <summary>
        /// Appends to whatever the last clearing call left in place, so call it after
        /// AddWebHeaderCollectionPart or the API-key method, not before.
        /// </summary>
        public void AddWebHeader(string headerName, string hearderValue)
        {
            _webClient.Headers.Add(headerName, hearderValue);
        }

        /// <summary>
        /// Clears every header first, so headers added earlier are dropped and only the API key
        /// remains.
        /// </summary>
        public void AddEmbraceApiHeader(string embraceApiKey)
        {
            _webClient.Headers.Clear();
            // define the API key as documented in your own embrace portal.
            _webClient.Headers.Add("embrace-apikey", embraceApiKey);
        }

        /// <summary>
        /// Throws if the address is null, because StartsWith is called on it. The https check
        /// ignores case.
        /// </summary>
        public string DownloadString(string availableXml)
        {
            _webClient.Encoding = Encoding.UTF8;
            if (availableXml.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                IgnoreCertification();
            }
            return _webClient.DownloadString(availableXml);
        }

        public byte[] DownloadData(string address)
        {
            if (address.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                IgnoreCertification();
            }
            return _webClient.DownloadData(address);
        }

        public byte[] UploadValues(string address, NameValueCollection data)
        {
            return null;
        }

        /// <summary>
        /// Sends data as a JSON POST. The content-type header stays on the client for later
        /// requests.
        /// </summary>
        public string UploadString(string address, string data)
        {
            _webClient.Encoding = Encoding.UTF8;
            _webClient.Headers["content-type"] = "application/json";
            return _webClient.UploadString(address, "post", data);
        }

        /// <summary>
        /// Static and process-wide: it adds TLS 1.2 and 1.3 to the enabled protocols without
        /// removing others, and installs a certificate callback that affects every connection in
        /// the process, not just this client.
        /// </summary>
        public static void IgnoreCertification()
        {
            //allow other protocols
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            // The named callback is removed before it is added, so repeated calls keep one copy.
            ServicePointManager.ServerCertificateValidationCallback -= ValidateServerCertificate;
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }

        /// <summary>
        /// Accepts a server certificate only when there are no policy errors at all.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Disposes the wrapped client. The instance cannot be used after that.
        /// </summary>
        public void Dispose()
        {
            if (_webClient != null) _webClient.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
