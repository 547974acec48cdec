/*
 * Holds this handler's configuration as a lazily loaded, process-wide dictionary fetched by the
 * handler name, and exposes one property per fixed key. RefreshAppSettings reloads the dictionary
 * and passes the old and new logging levels to XmlFunctions.ChangeLoggingLevel.
 * GetClientCertificate builds the client certificate in one of two ways: from a certificate
 * service when the setting starts with repo:/ or repos:/, or otherwise from a file path with an
 * optional password.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using Dorneno.Certificates.Client;
using Dorneno.Kcs.Core.Global;
using log4net;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Documents.Corsa
{
    internal static class HandlerSettings
    {
        private static ILog logger = LogManager.GetLogger(typeof(HandlerSettings));
        /// <summary>
        /// Stays null until first read, and is shared across all callers with no locking.
        /// </summary>
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            // The first access loads the settings, and later reads return the cached dictionary
            // until FillSettings replaces it.
            get { if (_settings == null) FillSettings(); return _settings; }
        }

        /// <summary>
        /// Replaces the whole dictionary rather than merging, so keys absent from the new load
        /// disappear.
        /// </summary>
        internal static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Documents.Corsa");
        }

        /// <summary>
        /// The old logging level is captured before the reload so that both levels can be handed to
        /// ChangeLoggingLevel afterwards.
        /// </summary>
        internal static void RefreshAppSettings()
        {
            // Remember our current logging level
            LoggingLevel loggingLevelOld = LoggingLevel;

            // Reload our cached settings
            if (_settings == null)
            {
                // Nothing has been loaded yet, so there is nothing to refresh, and the next
                // property read loads the current settings anyway.
                return;
            }

            // Fill from config
            FillSettings();

            // If we have a new logging level, update the config
            XmlFunctions.ChangeLoggingLevel(loggingLevelOld, LoggingLevel, "logging.config", "");
        }



        /// <summary>
        /// These getters use the IDictionary indexer, which throws KeyNotFoundException when a key
        /// is absent.
        /// </summary>
        internal static string ApiUrl { get { return AppSettings["APIURL"]; } }
        internal static string ConnectionId { get { return AppSettings["CONNECTIONID"]; } }
        internal static string ApplicationId { get { return AppSettings["APPLICATIONID"]; } }
        internal static string UserName { get { return AppSettings["USERNAME"]; } }
        internal static string Password { get { return AppSettings["PASSWORD"]; } }
        internal static string ClientCertificate { get { return AppSettings["CLIENTCERTIFICATE"]; } }
        internal static string CertificatePassword { get { return AppSettings["CLIENTCERTIFICATEPASSWORD"]; } }
        internal static string CertificateApiClientId { get { return AppSettings["CERTIFICATEAPICLIENTID"]; } }
        internal static string CertificateApiClientSecret { get { return AppSettings["CERTIFICATEAPICLIENTSECRET"]; } }
        internal static string CertificateApiClientUrl { get { return AppSettings["CERTIFICATEAPICLIENTURL"]; } }
        /// <summary>
        /// A missing key or an unparsable value is swallowed, and the default of 20 is used; for
        /// example "abc" or an absent RESULTPERRESPONSE gives 20.
        /// </summary>
        internal static int ResultPerResponse
        {
            get
            {
                int result = 20;
                try
                {
                    result = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch { }
                return result;
            }
        }

        /// <summary>
        /// Falls back to default(LoggingLevel) when the key is missing or not numeric, and
        /// Convert.ToInt32 of a null value also gives 0; any integer is cast without checking that
        /// it names a defined level.
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel res = default(LoggingLevel);
                try
                {
                    res = (LoggingLevel)Convert.ToInt32(AppSettings["LOGGINGLEVEL"]);
                }
                catch { }
                return res;
            }
        }
        internal static X509Certificate2 GetClientCertificate()
        {
            X509Certificate2 res = null;
            if (!string.IsNullOrEmpty(ClientCertificate))
            {
                HandlerSettings.logger.Debug(("Client certificate: " + ClientCertificate));
                // The prefix check ignores case, so "Repo:/name" and "REPOS:/name" both take the
                // certificate-service path.
                if (ClientCertificate.ToLowerInvariant().StartsWith("repos:/") || ClientCertificate.ToLowerInvariant().StartsWith("repo:/"))
                {
                    // Splitting "repo:/MyCert" on '/' gives ["repo:", "MyCert"], so array[1] is
                    // the certificate name; with "repo:/a/b" only "a" is used.
                    string[] array = ClientCertificate.Split(new char[]
                    {
                        '/'
                    });
                    if (array != null && array.Length > 1)
                    {
                        string clientId = CertificateApiClientId;
                        // The client secret must be stored as base64, and an invalid or missing
                        // value throws out of this method to the caller.
                        byte[] clientSecret = Convert.FromBase64String(CertificateApiClientSecret);
                        string url = CertificateApiClientUrl;
                        if (string.IsNullOrWhiteSpace(url))
                        {
                            // When no service URL is configured, a built-in default endpoint is
                            // used.
                            url = "https://certificates-api.example";
                        }
                        CertificateClient client = new CertificateClientFactory().ForApplication(url, clientId, clientSecret);
                        // The certificate is looked up by name with a blocking wait, and a null
                        // result means it is not in the store.
                        var certificateDetails = client.Certificates.GetAsync(array[1], null, System.Threading.CancellationToken.None).GetAwaiter().GetResult();
                        if (certificateDetails != null)
                        {
                            HandlerSettings.logger.Debug("Certificate found under store");
                            using (MemoryStream memoryStream = new MemoryStream())
                            {
                                // The PFX is exported into memory, the matching password is
                                // fetched by the same thumbprint, and both are then used to build
                                // the certificate.
                                client.Certificates.ExportPfxAsync(certificateDetails.Thumbprint, memoryStream, System.Threading.CancellationToken.None).GetAwaiter().GetResult();

                                var privateKeyDetails = client.Certificates.GetPasswordAsync(certificateDetails.Thumbprint, System.Threading.CancellationToken.None).GetAwaiter().GetResult();

                                res = new X509Certificate2(memoryStream.ToArray(), privateKeyDetails.Password);
                                if (res != null)
                                {
                                    HandlerSettings.logger.Debug("Certificate set");
                                }
                                else
                                {
                                    HandlerSettings.logger.Debug("Certificate not set");
                                }
                            }
                        }
                        else
                        {
                            HandlerSettings.logger.Debug("Certificate not found under store");
                        }
                    }
                }
                else
                {
                    // Otherwise the setting is treated as a certificate file path, and a password
                    // is passed only when one is configured.
                    if (string.IsNullOrEmpty(CertificatePassword))
                    {
                        res = new X509Certificate2(ClientCertificate);
                    }
                    else
                    {
                        res = new X509Certificate2(ClientCertificate, CertificatePassword);
                    }
                }
            }
            else
            {
                HandlerSettings.logger.Debug("Client certificate is empty");
            }
            // Null when no certificate is configured or the named one is not found in the store.
            return res;
        }

    }
}
