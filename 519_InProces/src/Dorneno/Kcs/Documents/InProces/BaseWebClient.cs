/*
 * Extends WebClient so that each request it creates can carry a client certificate named in the
 * handler settings. The certificate is loaded on first use, either from a certificate service when
 * the setting starts with repo:/ or repos:/, or from a local file path with an optional password.
 * It is then kept in HandlerSettings.CachedCertificate for later requests. IgnoreCertification
 * changes process-wide ServicePointManager state, so it affects all HTTP traffic in the process,
 * not only this client.
 */
using log4net;
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;


namespace Dorneno.Kcs.Documents.InProces
{
    public class BaseWebClient : System.Net.WebClient
    {
        private ILog _logger = LogManager.GetLogger(typeof(BaseWebClient));

        protected override WebRequest GetWebRequest(Uri address)
        {
            // Only http and https addresses fit here, because the base request is cast to
            // HttpWebRequest and any other request type makes the cast throw.
            HttpWebRequest request = (HttpWebRequest)base.GetWebRequest(address);
            if (!string.IsNullOrEmpty(HandlerSettings.ClientCertificate))
            {
                // The cache is shared static state, so every BaseWebClient instance reuses one
                // certificate until a settings reload clears it.
                if (HandlerSettings.CachedCertificate == null)
                {
                    X509Certificate2 localClientCert = null;
                    // The prefix test ignores case, so for example "REPO:/client-cert" also
                    // selects the certificate service.
                    if (HandlerSettings.ClientCertificate.ToLowerInvariant().StartsWith("repos:/") ||
                        HandlerSettings.ClientCertificate.ToLowerInvariant().StartsWith("repo:/"))
                    {
                        // Splitting "repo:/client-cert" on '/' gives "repo:" and "client-cert", so
                        // element 1 is the stored certificate name and any segments after a second
                        // slash are ignored.
                        var certNameArray = HandlerSettings.ClientCertificate.Split(new char[] { '/' });
                        if (certNameArray != null && certNameArray.Length >= 2)
                        {
                            var certApiClientId = HandlerSettings.CertificateApiClientId;
                            // The secret setting is stored base64-encoded; malformed text throws
                            // FormatException out of GetWebRequest.
                            var certApiClientSecret = Convert.FromBase64String(HandlerSettings.CertificateApiClientSecret);
                            var certApiClientUrl = HandlerSettings.CertificateApiClientUrl;
                            // An empty or blank URL setting falls back to a built-in default
                            // endpoint.
                            if (string.IsNullOrWhiteSpace(certApiClientUrl))
                            { certApiClientUrl = "https://certificates-api.example"; }
                            var certclient = new Dorneno.Certificates.Client.CertificateClientFactory().ForApplication(certApiClientUrl, certApiClientId, certApiClientSecret);
                            // The async calls are blocked on with GetAwaiter().GetResult() because
                            // GetWebRequest is synchronous.
                            var storedCert = certclient.Certificates.GetAsync(certNameArray[1]).GetAwaiter().GetResult();
                            if (storedCert != null)
                            {
                                _logger.Debug("Certificate found under store");
                                using (var localCertificateStream = new MemoryStream())
                                {
                                    // The PFX bytes are exported into memory and then opened with
                                    // the password fetched for the same thumbprint.
                                    certclient.Certificates.ExportPfxAsync(storedCert.Thumbprint, localCertificateStream).GetAwaiter().GetResult();
                                    var credentialsCert = certclient.Certificates.GetPasswordAsync(storedCert.Thumbprint).GetAwaiter().GetResult();
                                    localClientCert = new X509Certificate2(localCertificateStream.ToArray(), credentialsCert.Password);
                                    if (localClientCert != null) { _logger.Debug("Certificate set"); } else { _logger.Debug("Certificate not set"); }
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
                        // Any other value is treated as a path to a certificate file, and the
                        // password overload is used only when a password is configured.
                        if (string.IsNullOrEmpty(HandlerSettings.ClientCertificatePassword))
                        { localClientCert = new X509Certificate2(HandlerSettings.ClientCertificate); }
                        else
                        { localClientCert = new X509Certificate2(HandlerSettings.ClientCertificate, HandlerSettings.ClientCertificatePassword); }
                    }
                    // A null result is cached too, which does not stop a retry because of the null
                    // check above. A null result is not added to ClientCertificates below.
                    HandlerSettings.CachedCertificate = localClientCert;
                }
                // This runs on every request, including those that skipped loading because the
                // cache was already filled.
                if (HandlerSettings.CachedCertificate != null)
                { request.ClientCertificates.Add(HandlerSettings.CachedCertificate); }
            }
            return request;
        }

        /// <summary>
        /// Turns on TLS 1.2 and 1.3 for the whole process. It also adds a validation callback that
        /// accepts only certificates with no policy errors. Repeated calls keep one callback.
        /// </summary>
        public void IgnoreCertification()
        {
            // The |= keeps any protocols already enabled and adds TLS 1.2 and 1.3 to them.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            // Removing first does nothing when the callback was not registered yet.
            ServicePointManager.ServerCertificateValidationCallback -= ValidateServerCertificate;
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }

        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Any chain, name or availability error rejects the server certificate.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
