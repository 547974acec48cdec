/*
 * Builds web requests that carry a client certificate named by HandlerSettings.ClientCertificate.
 * GetWebRequest loads the certificate once and stores it in HandlerSettings.CachedCertificate so
 * later requests reuse it. When the setting starts with a repo or repos prefix, the certificate
 * comes from a certificate API; otherwise it is read from a file path with an optional password.
 * IgnoreCertification widens the process-wide TLS protocols and registers the server certificate
 * callback on ServicePointManager.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using log4net;
using Dorneno.Certificates.Client;
using Dorneno.Certificates.Client.Models;

namespace Dorneno.Kcs.Cases.InProces
{
    public class BaseWebClient : System.Net.WebClient
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(BaseWebClient));

        protected override System.Net.WebRequest GetWebRequest(Uri address)
        {
            // The cast assumes an HTTP or HTTPS address, because the base method returns other
            // WebRequest types for other schemes and the cast then throws.
            var request = (HttpWebRequest)base.GetWebRequest(address);

            // With no certificate setting the request goes out unchanged.
            if (!string.IsNullOrEmpty(HandlerSettings.ClientCertificate))
            {
                // The certificate is loaded only while the cache is null. A store lookup that
                // finds nothing leaves it null, so the next request tries again.
                if (HandlerSettings.CachedCertificate == null)
                {
                    X509Certificate2 certificate = null;
                    if (HandlerSettings.ClientCertificate.ToLowerInvariant().StartsWith("repos:/") || HandlerSettings.ClientCertificate.ToLowerInvariant().StartsWith("repo:/"))
                    {
                        // For example, repos:/mycert splits into repos: and mycert, and arr[1],
                        // mycert, is the name looked up in the store.
                        var arr = HandlerSettings.ClientCertificate.Split('/');
                        if (arr != null && arr.Length > 1)
                        {
                            var certificateApiClientId = HandlerSettings.CertificateApiClientId;
                            // The secret setting holds Base64 text that is decoded to bytes here;
                            // an invalid value throws FormatException.
                            var certificateApiClientSecret = Convert.FromBase64String(HandlerSettings.CertificateApiClientSecret);
                            var certificateApiClientUrl = HandlerSettings.CertificateApiClientUrl;
                            // An empty or whitespace URL setting falls back to the built-in
                            // default endpoint.
                            if (string.IsNullOrWhiteSpace(certificateApiClientUrl))
                            {
                                certificateApiClientUrl = "https://certificates-api.example";
                            }

                            var client = new CertificateClientFactory().ForApplication(certificateApiClientUrl, certificateApiClientId, certificateApiClientSecret);
                            // The async API calls are waited on synchronously because
                            // GetWebRequest is a synchronous override.
                            CertificateDetails certFromStore = client.Certificates.GetAsync(arr[1]).GetAwaiter().GetResult();
                            if (certFromStore != null)
                            {
                                _logger.Debug("Certificate found under store");
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    // The PFX is exported into memory and then opened with the
                                    // password fetched for the same thumbprint.
                                    client.Certificates.ExportPfxAsync(certFromStore.Thumbprint, ms).GetAwaiter().GetResult();
                                    PrivateKeyDetails key = client.Certificates.GetPasswordAsync(certFromStore.Thumbprint).GetAwaiter().GetResult();

                                    certificate = new X509Certificate2(ms.ToArray(), key.Password);
                                    if (certificate != null)
                                    {
                                        _logger.Debug("Certificate set");
                                    }
                                    else
                                    {
                                        _logger.Debug("Certificate not set");
                                    }
                                }
                            }
                            else
                            {
                                _logger.Debug("Certificate not found under store");
                            }
                        }
                    }
                    else
                    {
                        // Outside the store prefixes, the setting is treated as a certificate file
                        // path, and an empty password selects the constructor without one.
                        if (string.IsNullOrEmpty(HandlerSettings.ClientCertificatePassword))
                        {
                            certificate = new X509Certificate2(HandlerSettings.ClientCertificate);
                        }
                        else
                        {
                            certificate = new X509Certificate2(HandlerSettings.ClientCertificate, HandlerSettings.ClientCertificatePassword);
                        }
                    }
                    HandlerSettings.CachedCertificate = certificate;
                }
                // Only a loaded certificate is attached; otherwise the request is sent without a
                // client certificate.
                if (HandlerSettings.CachedCertificate != null)
                { request.ClientCertificates.Add(HandlerSettings.CachedCertificate); }
            }
            return request;
        }

        public void IgnoreCertification()
        {
            // The OR keeps any protocols already enabled and adds TLS 1.2 and 1.3 for every
            // request in the process.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            // The callback accepts a server certificate only when there are no policy errors. It
            // is removed before it is added, so repeated calls keep one callback for the process.
            ServicePointManager.ServerCertificateValidationCallback -= ValidateServerCertificate;
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }

        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
