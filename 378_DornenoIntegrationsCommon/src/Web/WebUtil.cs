/*
 * Static helpers for HTTP and WCF calls that use client certificates. GetCertificate resolves a
 * location string in one of four forms (repository reference, store path with thumbprint, file, or
 * friendly name), and certificates downloaded from the repository are cached for the life of the
 * process. SendSoapRequest posts raw XML over HttpWebRequest, while GetServiceClient builds a
 * BasicHttpBinding client and installs a process-wide server-certificate validation callback that
 * reads a static skip list. On the receiving side, GetCertificateThumbPrint reads the caller's
 * certificate from the WCF security context, from the ASP.NET request, or from a forwarding
 * header.
 */
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IdentityModel.Claims;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Text;
using System.Web;
using System.Xml;
using Dorneno.Certificates.Client;

namespace Dorneno.Integrations.Common.Web
{
    public class WebUtil
    {
        public const string METHOD_POST = "POST";
        public const string METHOD_GET = "GET";
        public const string CONTENTTYPE_TEXT = "text/xml";

        private static readonly ILog Logger = LogManager.GetLogger(typeof(WebUtil));
        private static ConcurrentDictionary<string, X509Certificate2>
            certificateCache = new ConcurrentDictionary<string, X509Certificate2>();
        /// <summary>
        /// Host names whose server certificates are accepted despite errors, compared
        /// case-insensitively and only ever added to; the list is consulted only while
        /// AcceptServerCertificate is the registered callback.
        /// </summary>
        private static readonly ConcurrentDictionary<string, bool>
            skipValidationHosts = new ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Validate the specified URL.
        /// </summary>
        /// <returns>True if the given URL is valid.</returns>
        public static bool IsValidUrl(Uri url)
        {
            // Probes without a client certificate.
            return IsValidUrl(url, null);
        }

        /// <summary>
        /// Sends a request with HttpWebRequest's default method and returns true only for a 200
        /// status. HttpWebRequest raises WebException for error statuses and connection failures,
        /// and those yield false; a null url throws ArgumentNullException, because only
        /// WebException is caught.
        /// </summary>
        public static bool IsValidUrl(Uri url, X509Certificate2 certificate)
        {
            Logger.Debug("IsValidUrl: Start");
            bool result = false;

            try
            {
                if(url == null){
                    throw new ArgumentNullException("url");
                }
                Logger.DebugFormat("url={0}", url.AbsoluteUri);
                
                // For schemes whose request object is not an HttpWebRequest, such as file: or
                // ftp:, the cast gives null and the result stays false.
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                if (null != request)
                {
                    if(certificate != null)
                    {
                        request.ClientCertificates.Add(certificate);
                        Logger.DebugFormat("Set '{0}' certificate.",
                            certificate.FriendlyName
                        );
                    }
                    using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                    {
                        if (null != response)
                        {
                            result = response.StatusCode == HttpStatusCode.OK;
                        }
                    }
                }
                Logger.DebugFormat("Result={0}", result);
            }
            catch (WebException ex)
            {
                Logger.Debug(ex);
                // does not exists or other error
            }
            
            Logger.Debug("IsValidUrl: End");
            return result;

        }

        /// <summary>
        /// Chooses a source by prefix: 'repo:/name' goes to the repository,
        /// 'cert:/Location/Store/thumbprint' to a store lookup, an existing file path is loaded
        /// directly, and any other text is treated as a friendly name. The password is used only
        /// for the file form. Blank input returns null; every other input either yields a
        /// certificate or throws.
        /// </summary>
        public static X509Certificate2 GetCertificate(string certificateLocation, string password)
        {
            if (string.IsNullOrWhiteSpace(certificateLocation))
            {
                return null;
            }
            X509Certificate2 certificate = null;
            if (certificateLocation.StartsWith("repo:/"))
            {
                // 'repo:/mycert' splits, with empty entries dropped, into ['repo:', 'mycert'], so
                // exactly two chunks are required and a name containing '/' is rejected.
                string[] chunks = certificateLocation.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (chunks.Length != 2)
                {
                    throw new Exception("Certificate location '" + certificateLocation + "' is not valid.");
                }
                certificate = RetrieveCertificateFromRepository(chunks[1]);
            }
            else if (certificateLocation.StartsWith("cert:/"))
            {
                // 'cert:/LocalMachine/My/ABC' yields ['cert:', 'LocalMachine', 'My', 'ABC'].
                // Enum.Parse is case-sensitive here and throws ArgumentException when a name is
                // not a StoreLocation or StoreName member.
                string[] chunks = certificateLocation.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (chunks.Length != 4)
                {
                    throw new Exception("Certificate location '" + certificateLocation + "' is not valid.");
                }
                StoreLocation storeLocation = (StoreLocation)Enum.Parse(typeof(StoreLocation), chunks[1]);
                StoreName storeName = (StoreName)Enum.Parse(typeof(StoreName), chunks[2]);
                string thumbprint = chunks[3];
                certificate = RetrieveCertificateFromStoreByThumbprint(storeName, storeLocation, thumbprint);

            }
            else if (System.IO.File.Exists(certificateLocation))
            {
                certificate = string.IsNullOrWhiteSpace(password) ? new X509Certificate2(certificateLocation) : new X509Certificate2(certificateLocation, password);
            }
            else
            {
                Logger.Debug("Loading certificate from Local Machine store...");
                // Only the My store of each location is searched, and a match in LocalMachine wins
                // over one in CurrentUser.
                certificate = RetrieveCertificateFromStoreByFriendlyName(StoreLocation.LocalMachine, certificateLocation);
                if (certificate == null)
                {
                    Logger.Debug("Loading certificate from Current User store...");
                    certificate = RetrieveCertificateFromStoreByFriendlyName(StoreLocation.CurrentUser, certificateLocation);
                }
            }

            // Only the friendly-name branch can leave this null, because the repository and
            // thumbprint lookups throw on their own when nothing matches.
            if (certificate == null)
            {
                throw new Exception("Certificate location '" + certificateLocation + "' is not valid.");
            }

            return certificate;

        }

        /// <summary>
        /// Downloads a PFX from the certificate repository service and caches it. For 'name@3',
        /// version 3 of 'name' is requested. If no version was given and the lookup by name fails,
        /// the single-argument GetAsync is tried, which the log describes as a thumbprint lookup.
        /// </summary>
        private static X509Certificate2 RetrieveCertificateFromRepository(
            string certificateName)
        {
            if (string.IsNullOrEmpty(certificateName))
            {
                throw new ArgumentNullException("certificateName");
            }

            // A cache hit returns the same X509Certificate2 instance to every caller and skips all
            // environment and network access, including the credential checks below.
            if (certificateCache.ContainsKey(certificateName))
            {
                return certificateCache[certificateName];
            }

            Logger.DebugFormat(
                "Retrieving '{0}' certificate from repository...",
                certificateName);

            int? requestedVersion = null;
            string cacheKey = certificateName;

            // Example: 'signing@2' splits into ['signing', '2'], giving version 2 of 'signing'.
            // 'a@b@3' tries to parse only 'b', fails, and keeps 'a@b@3' as the name with no
            // version.
            if (certificateName.IndexOf("@") != -1)
            {
                var splittedName = certificateName.Split(new[] { '@' });
                if (splittedName.Length > 1 && int.TryParse(
                    splittedName[1], 
                    out var parsedVersion))
                {
                    Logger.DebugFormat(
                        "Certificate version requested: {0}",
                        parsedVersion);
                    requestedVersion = parsedVersion;
                    certificateName = splittedName[0];
                }
            }

            // The client id and secret are required, so a missing or empty value throws. The
            // secret must be Base64, otherwise Convert throws FormatException.
            var clientId = GetEnvironmentVariableValue(
                    "StUF_CertificateRepository_ClientId", true);
            var clientSecret = Convert.FromBase64String(
                GetEnvironmentVariableValue(
                    "StUF_CertificateRepository_ClientSecret", true));
            var certificateBaseAddress = GetEnvironmentVariableValue(
                    "StUF_CertificateRepository_BaseAddress");

            // An unset or blank base address falls back to the built-in default address.
            if (string.IsNullOrWhiteSpace(certificateBaseAddress))
            {
                certificateBaseAddress =
                    "https://certificates-api.example";
            }

            var factory = new CertificateClientFactory();

            var certificateService = factory.ForApplication(
                certificateBaseAddress,
                clientId,
                clientSecret
            );

            // Each async client call is blocked on with GetAwaiter().GetResult(), which rethrows
            // the original exception instead of wrapping it in an AggregateException.
            var certificateInfo = certificateService.Certificates
                .GetAsync(certificateName, requestedVersion)
                .GetAwaiter()
                .GetResult();
            if (certificateInfo == null &&
                requestedVersion == null)
            {
                Logger.DebugFormat(
                    "Did not find certificate by Name '{0}', " +
                    "trying to use name as thumbprint", certificateName);
                certificateInfo = certificateService.Certificates
                    .GetAsync(certificateName)
                    .GetAwaiter()
                    .GetResult();
            }
            if (certificateInfo == null)
            {
                throw new Exception(
                    "Could not find " +
                    certificateName + " in the repository."
                );
            }
            X509Certificate2 certificate = null;

            // The PFX bytes and their password are fetched separately, both by the thumbprint of
            // the certificate that was found, and are combined only in memory.
            using (var ms = new MemoryStream())
            {
                certificateService.Certificates.ExportPfxAsync(
                    certificateInfo.Thumbprint,
                    ms).GetAwaiter().GetResult();
                var certificatePassword =  certificateService.Certificates
                .GetPasswordAsync(certificateInfo.Thumbprint)
                .GetAwaiter()
                .GetResult();
                certificate = new X509Certificate2(ms.ToArray(), certificatePassword.Password);

            }
            // The key is the original reference, so repeating the same '@version' string hits the
            // cache even though the version was split off the name above.
            certificateCache[cacheKey] = certificate;

            Logger.DebugFormat(
                "Retrieved certificate successfully.");
            return certificate;
        }

        /// <summary>
        /// Tries the Process, User and Machine scopes in that order and stops at the first non-null
        /// value, so an empty value in an earlier scope hides later ones. With required set, null
        /// or empty throws; otherwise null is returned when no scope defines the name. The logged
        /// scope is the last one tried, even when nothing was found.
        /// </summary>
        private static string GetEnvironmentVariableValue(string name, bool required = false)
        {
            var target = EnvironmentVariableTarget.Process;
            var value = Environment.GetEnvironmentVariable(name, target);
            if (value == null)
            {
                target = EnvironmentVariableTarget.User;
                value = Environment.GetEnvironmentVariable(name, target);
            }
            if (value == null)
            {
                target = EnvironmentVariableTarget.Machine;
                value = Environment.GetEnvironmentVariable(name, target);
            }
            Logger.DebugFormat("Retrieved {1} environment variable '{0}'", name, target);
            if (required && string.IsNullOrEmpty(value))
            {
                throw new Exception("Didn't found '" + name + "' EnvironmentVariable.");
            }
            return value;
        }

        /// <summary>
        /// Exactly one match is required; zero or several matches throw. Passing false for
        /// validOnly means expired or untrusted certificates are still returned.
        /// </summary>
        private static X509Certificate2 RetrieveCertificateFromStoreByThumbprint(StoreName storeName, StoreLocation storeLocation, string thumbprint)
        {
            X509Certificate2 certificate = null;

            X509Store store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection certCollection = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
            store.Close();
            if (certCollection.Count == 1)
            {
                certificate = certCollection[0];
            }
            if (certCollection.Count > 1)
            {
                throw new Exception(string.Format("More than one certificate with thumbprint {0} found", thumbprint));
            }
            if (certCollection.Count == 0)
            {
                throw new Exception(string.Format("No certificate with thumbprint {0} found", thumbprint));
            }

            return certificate;

        }

        /// <summary>
        /// Compares FriendlyName with an ordinal, case-sensitive Equals across the whole My store.
        /// Later matches overwrite earlier ones, so with duplicates the last certificate enumerated
        /// is returned, and null when none matches.
        /// </summary>
        private static X509Certificate2 RetrieveCertificateFromStoreByFriendlyName(StoreLocation storeLocation, string friendlyName)
        {
            X509Certificate2 certificate = null;

            X509Store store = new X509Store(StoreName.My, storeLocation);
            store.Open(OpenFlags.ReadOnly);

            X509Certificate2Enumerator en = store.Certificates.GetEnumerator();
            while (en.MoveNext())
            {
                X509Certificate2 cert = en.Current;
                if (cert.FriendlyName.Equals(friendlyName))
                {
                    certificate = cert;
                }
            }
            store.Close();
            return certificate;
        }

        /// <summary>
        /// Unlike the string overload, loading failures here (null or malformed bytes, a wrong
        /// password) are logged and give null, which GetServiceClient then reports as 'Failed to
        /// load certificate.'
        /// </summary>
        public static X509Certificate2 GetCertificate(byte[] certificate, string password)
        {
            X509Certificate2 x509Certificate2 = null;

            try
            {
                if (string.IsNullOrWhiteSpace(password))
                {
                    x509Certificate2 = new X509Certificate2(certificate);
                }
                else
                {
                    x509Certificate2 = new X509Certificate2(certificate, password);
                }
            }
            catch (Exception err)
            {
                Logger.Error(err, err);
            }

            return x509Certificate2;
        }

        /// <summary>
        /// Sized for large messages: 10-minute timeouts, with message size and reader quotas at
        /// Int32.MaxValue, except for an XML nesting depth of 32.
        /// </summary>
        public static BasicHttpBinding CreateBasicBinding(bool isHttps, bool mtom)
        {
            Logger.Debug("Start : CreateBasicBinding()");

            var basicHttpBinding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                CloseTimeout = new TimeSpan(0, 10, 0),
                OpenTimeout = new TimeSpan(0, 10, 0),
                ReceiveTimeout = new TimeSpan(0, 10, 0),
                SendTimeout = new TimeSpan(0, 10, 0),
                MaxBufferPoolSize = 1, // Mono refuses 0 (no pooling); one byte pools nothing either
                MessageEncoding = mtom ? WSMessageEncoding.Mtom : WSMessageEncoding.Text,
                TextEncoding = Encoding.UTF8,

                ReaderQuotas = new XmlDictionaryReaderQuotas
                {
                    MaxArrayLength = Int32.MaxValue,
                    MaxBytesPerRead = Int32.MaxValue,
                    MaxDepth = 32,
                    MaxStringContentLength = Int32.MaxValue,
                    MaxNameTableCharCount = Int32.MaxValue
                }
            };

            if (isHttps)
            {
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                // In transport mode with Certificate credentials, the client must present
                // ClientCredentials.ClientCertificate during the TLS handshake; GetServiceClient
                // assigns it after creating the client.
                basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
            }

            Logger.Debug("End : CreateBasicBinding()");

            return basicHttpBinding;
        }

        /// <summary>
        /// Same as the full overload, with no extra headers.
        /// </summary>
        public static string SendSoapRequest(string requestXml, string serviceUrl, string action, string method, string contentType, string certificateFilePath, string certificatePassword)
        {
            return SendSoapRequest(requestXml, serviceUrl, action, method, contentType, certificateFilePath, certificatePassword, null);
        }

        /// <summary>
        /// Writes requestXml and a trailing line break as the body, and returns the response text
        /// read by GetWebResponseContent. The certificate path accepts every location form
        /// GetCertificate understands, so a bad location throws there. WebExceptions, which include
        /// error HTTP statuses, are logged in detail and rethrown; other exceptions propagate
        /// without logging.
        /// </summary>
        public static string SendSoapRequest(string requestXml, string serviceUrl, string action, string method, string contentType, string certificateFilePath, string certificatePassword, Dictionary<string, string> headers)
        {
            Logger.Debug("SendSoapRequest : Starts");
            string retVal;

            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(serviceUrl);
                httpWebRequest.Method = method;
                httpWebRequest.ContentType = contentType;

                if (action != null)
                {
                    httpWebRequest.Headers.Add("SOAPAction", action);
                }
                else
                {
                    Logger.Debug("No soap action provided");
                }

                if (headers != null && headers.Any())
                {
                    foreach (var header in headers)
                    {
                        // HttpWebRequest headers reject restricted names such as Content-Type or
                        // Host with ArgumentException, so those must come through the request
                        // properties instead.
                        httpWebRequest.Headers.Add(header.Key, header.Value);
                    }
                }

                //Note: ignore if certificateFilePath is blank or null
                if (!string.IsNullOrWhiteSpace(certificateFilePath))
                {
                    X509Certificate2 x509Certificate2 = GetCertificate(certificateFilePath, certificatePassword);
                    if (x509Certificate2 != null)
                    {
                        httpWebRequest.ClientCertificates.Add(x509Certificate2);
                        Logger.Debug("Certificate is added successfully.");
                        Logger.DebugFormat("Certificate thumbprint is {0}", x509Certificate2.Thumbprint);
                    }
                    else
                    {
                        Logger.ErrorFormat("Failed to assign certificate.");
                    }
                }

                // Disposing the writer flushes the body and closes the request stream, which has
                // to happen before GetResponse is called.
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    Logger.Debug("Sending the request...");

                    streamWriter.Flush();
                    streamWriter.WriteLine(requestXml);

                    Logger.Debug("Request sent successfully.");
                }

                Logger.Debug("Receiving the response...");
                // GetWebResponseContent reads and disposes the response stream.
                var response = httpWebRequest.GetResponse();
                Logger.Debug("Received response successfully.");

                retVal = GetWebResponseContent(response);
            }
            catch (WebException webEx)
            {
                
                Logger.ErrorFormat("WebException StackTrace {0}", webEx.StackTrace);
                Logger.ErrorFormat("Error ={0}", webEx);
                Logger.ErrorFormat("WebException Source {0}", webEx.Source);
                Logger.ErrorFormat("WebException InnerException {0}", webEx.InnerException);

                throw;
            }

            Logger.Debug("SendSoapRequest : Ends");

            return retVal;
        }

        /// <summary>
        /// Returns the whole body as text, decoded by StreamReader's default UTF-8 with
        /// byte-order-mark detection. A null response, a null stream or a read error gives an empty
        /// string, with the error logged rather than thrown, so an empty result may mean any of
        /// these.
        /// </summary>
        public static string GetWebResponseContent(WebResponse response)
        {
            string retVal = string.Empty;

            try
            {
                if (response != null)
                {
                    using (var responseStream = response.GetResponseStream())
                    {
                        if (responseStream != null)
                        {
                            using (var streamReader = new StreamReader(responseStream))
                            {
                                Logger.Debug("Reading the response...");

                                retVal = streamReader.ReadToEnd();

                                Logger.Debug("Read the response successfully.");
                            }
                        }
                    }
                }
                else
                {
                    Logger.Error("Null response received");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Creates the client through T's (Binding, EndpointAddress) constructor, which T must
        /// have. For https URLs a client certificate with a private key is mandatory, taken from
        /// the first source set among CertificatePath, Certificate bytes and the X509Certificate2
        /// object; http URLs ignore every certificate setting. Any failure is logged and replaced
        /// by an exception that names only T, so the cause appears only in the log.
        /// </summary>
        public static T GetServiceClient<T, TChannel>(ServiceParameters serviceParams) where T : ClientBase<TChannel> where TChannel : class
        {
            X509Certificate2 cert = null;
            T retVal = null;

            try
            {
                Logger.DebugFormat("Initializing {0}...", typeof(T).Name);

                if (string.IsNullOrEmpty(serviceParams.ServiceURL))
                {
                    throw new ArgumentNullException("service url is empty.");
                }

                bool isHttps = serviceParams.ServiceURL.StartsWith("https", StringComparison.OrdinalIgnoreCase);

                if (isHttps)
                {
                    if (!string.IsNullOrEmpty(serviceParams.CertificatePath))
                    {
                        cert = GetCertificate(serviceParams.CertificatePath, serviceParams.CertificatePassword);
                    }
                    else if (serviceParams.Certificate != null)
                    {
                        cert = GetCertificate(serviceParams.Certificate, serviceParams.CertificatePassword);
                    }
                    else if (serviceParams.X509Certificate2 != null)
                    {
                        cert = serviceParams.X509Certificate2;
                    }
                    else
                    {
                        throw new Exception("No certificate provided.");
                    }

                    // Reached with null only through the byte-array source, whose loader returns
                    // null instead of throwing.
                    if (cert == null)
                    {
                        throw new Exception("Failed to load certificate.");
                    }

                    // A certificate without a private key cannot authenticate the client side of
                    // TLS, so it is rejected before any callback or client is set up.
                    if (!cert.HasPrivateKey)
                    {
                        throw new Exception("Loaded certificate does not have private key and is unusable as client certificate.");

                    }

                    // Each callback is removed before it is added, so repeated calls keep one copy.
                    ServicePointManager.ServerCertificateValidationCallback -= AcceptServerCertificate;
                    // The callback is held by ServicePointManager and applies to every
                    // HttpWebRequest in the process, not just this client; the flag of the most
                    // recent https client decides which of the two is active.
                    ServicePointManager.ServerCertificateValidationCallback -= AllowAksProxy;
                    if (serviceParams.SkipServerCertificateValidation)
                    {
                        skipValidationHosts[new Uri(serviceParams.ServiceURL).Host] = true;
                        ServicePointManager.ServerCertificateValidationCallback += AcceptServerCertificate;
                    }
                    else
                    {
                        ServicePointManager.ServerCertificateValidationCallback += AllowAksProxy;
                    }

                    Logger.DebugFormat("Certificate loaded successfully. Thumbprint='{0}'", cert.Thumbprint);
                }

                EndpointAddress endpointAddress = new EndpointAddress(serviceParams.ServiceURL);
                BasicHttpBinding basicHttpBinding = CreateBasicBinding(isHttps, serviceParams.MtomEnabled);

                retVal = Activator.CreateInstance(typeof(T), basicHttpBinding, endpointAddress) as T;
                // For http URLs cert is still null here, so no client certificate is set.
                retVal.ClientCredentials.ClientCertificate.Certificate = cert;
                if (serviceParams.EndpointBehavior != null)
                {
                    retVal.Endpoint.EndpointBehaviors.Add(serviceParams.EndpointBehavior);
                }

                Logger.DebugFormat("Successfully initialized {0}.", typeof(T).Name);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
                throw new Exception(string.Format("Failed to initiate {0}", typeof(T).Name));
            }

            return retVal;
        }

        /// <summary>
        /// Skips the validation only for the hosts of the clients created with the skip flag.
        /// </summary>
        private static bool AcceptServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Any certificate error is accepted for a flagged host. For other hosts, and for
            // senders that are not HttpWebRequest, the decision falls to AllowAksProxy.
            return (sender is HttpWebRequest request && skipValidationHosts.ContainsKey(request.RequestUri.Host))
                || AllowAksProxy(sender, certificate, chain, sslPolicyErrors);
        }

        /// <summary>
        /// Validate the SSL Server Certificale for aks proxy and self signed certificates.
        /// </summary>
        /// <returns>True if SSL Server Certificate is valid.</returns>
        private static bool AllowAksProxy(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors
        )
        {
            if (!(sender is HttpWebRequest request))
            {
                // Senders that are not HttpWebRequest get standard validation, where any
                // SslPolicyErrors flag rejects.
                return sslPolicyErrors == SslPolicyErrors.None;
            }

            var url = request.RequestUri;

            // A host must both contain 'aksproxy' and end with the fixed suffix to be accepted
            // regardless of certificate errors; a host matching only one of these tests still
            // needs a clean certificate.
            if (url.Host.Contains("aksproxy") &&
                url.Host.EndsWith(".dorneno"))
            {
                return true;
            }

            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Looks for the calling client's certificate in a fixed order: WCF claim sets (the first
        /// X509 claim set that holds a certificate), then the ASP.NET client certificate, then
        /// forwarded-certificate headers. It returns an empty string when nothing is found or when
        /// an error occurs (the error is logged), and null when a header value is too short to
        /// parse.
        /// </summary>
        public static string GetCertificateThumbPrint()
        {
            Logger.Debug("Getting certificate thumb print...");
            string thumbPrint = string.Empty;

            try
            {
                // If claim sets exist but none is an X509CertificateClaimSet holding a
                // certificate, the other sources are not tried and the result stays empty.
                if (OperationContext.Current != null && OperationContext.Current.ServiceSecurityContext != null && OperationContext.Current.ServiceSecurityContext.AuthorizationContext.ClaimSets != null && OperationContext.Current.ServiceSecurityContext.AuthorizationContext.ClaimSets.Count > 0)
                {
                    Logger.Debug("If we have a claimset, we are directly published to IIS with Certificate authentication enabled.");
                    Logger.Debug("Getting certificate thumbprint using claimset...");

                    foreach (ClaimSet claimSet in OperationContext.Current.ServiceSecurityContext.AuthorizationContext.ClaimSets)
                    {
                        if (claimSet is X509CertificateClaimSet)
                        {
                            X509Certificate2 x509Certificate2 = ((X509CertificateClaimSet)claimSet).X509Certificate;
                            if (x509Certificate2 != null)
                            {
                                thumbPrint = x509Certificate2.Thumbprint;
                                break;
                            }
                        }
                    }
                }
                else if (HttpContext.Current != null && HttpContext.Current.Request != null && HttpContext.Current.Request.ClientCertificate.IsPresent)
                {
                    //Note: we can get certificate details from http context if service has aspNetCompatibilityEnabled to true
                    Logger.Debug("we can get certificate details from http context if service has aspNetCompatibilityEnabled to true");

                    X509Certificate2 x509Certificate2 = new X509Certificate2(HttpContext.Current.Request.ClientCertificate.Certificate);
                    if (x509Certificate2 != null)
                    {
                        thumbPrint = x509Certificate2.Thumbprint;
                    }
                }
                else
                {
                    Logger.Debug("Claimset is not found, assume that we are reverse proxied by ARR (Application Request Routing).");
                    Logger.Debug("If this is the case, we expect the certificate to be in the X-ARR-CLIENTCERT header");

                    // Headers from WebOperationContext take precedence; the ASP.NET request
                    // headers are used only when there is no WebOperationContext or incoming
                    // request.
                    NameValueCollection headers =
                        WebOperationContext.Current?.IncomingRequest?.Headers ??
                        HttpContext.Current?.Request?.Headers;

                    if (headers != null)
                    {
                        string certBase64Encoded = null;

                        if (headers.AllKeys.Contains("X-Forwarded-Tls-Client-Cert"))
                        {
                            certBase64Encoded = headers["X-Forwarded-Tls-Client-Cert"];
                        }

                        // When both headers are present, X-Arr-ClientCert overwrites the value
                        // read from X-Forwarded-Tls-Client-Cert. AllKeys.Contains is an exact,
                        // case-sensitive match on the header name.
                        if (headers.AllKeys.Contains("X-Arr-ClientCert"))
                        {
                            certBase64Encoded = headers["X-Arr-ClientCert"];
                        }

                        if (string.IsNullOrEmpty(certBase64Encoded))
                        {
                            return string.Empty;
                        }

                        // A '%' marks the value as URL-encoded, for example 'ab%2Bcd' becomes
                        // 'ab+cd'.
                        if (certBase64Encoded.IndexOf('%') != -1)
                        {
                            certBase64Encoded = HttpUtility.UrlDecode(certBase64Encoded);
                        }

                        thumbPrint = ParseBase64Certificate(certBase64Encoded)?.Thumbprint;
                    }
                }

                Logger.DebugFormat("Certificate thumbprint = {0}", thumbPrint);
                Logger.Debug("finished fetching certificate thumb print.");
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }

            return thumbPrint;
        }

        /// <summary>
        /// Returns null for values shorter than 4 characters. A comma-separated value is treated as
        /// several Base64 certificates, each wrapped in BEGIN/END CERTIFICATE markers with
        /// 64-character lines, and the combined PEM text goes to a single X509Certificate2
        /// constructor; a single value is decoded as raw Base64 bytes.
        /// </summary>
        private static X509Certificate2 ParseBase64Certificate(string certBase64)
        {
            if (string.IsNullOrEmpty(certBase64))
            {
                return null;
            }

            if (certBase64.Length < 4)
            {
                return null;
            }

            X509Certificate2 cert = null;
            if (certBase64.Contains(','))
            {
                var certificates = certBase64.Split(',');

                var builder = new StringBuilder();
                foreach (var certificate in certificates)
                {
                    builder.AppendLine("-----BEGIN CERTIFICATE-----");
                    var i = 0;
                    var j = 64;
                    // For a 150-character entry, i and j run 0/64, 64/128 and 128/192, with j
                    // clamped to 150 on the last step, giving lines of 64, 64 and 22 characters.
                    while (i < certificate.Length)
                    {
                        if (j > certificate.Length)
                        {
                            j = certificate.Length;
                        }
                        builder.AppendLine(certificate.Substring(i, j - i));
                        i = i + 64;
                        j = j + 64;
                    }
                    builder.AppendLine("-----END CERTIFICATE-----");
                }

                cert = new X509Certificate2(Encoding.UTF8.GetBytes(builder.ToString()));
            }
            else
            {
                // Convert.FromBase64String throws FormatException on invalid input; the caller's
                // catch logs it and the thumbprint stays empty.
                cert = new X509Certificate2(Convert.FromBase64String(certBase64));
            }

            return cert;
        }


    }
}
