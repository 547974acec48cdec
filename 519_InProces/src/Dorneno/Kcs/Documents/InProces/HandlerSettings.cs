/*
 * Gives static, lazily loaded access to this handler's configuration values, read as one string
 * dictionary. The first read through AppSettings calls FillSettings. FillSettings also clears the
 * client certificate cached for BaseWebClient, so each reload forces the certificate to be fetched
 * again. Most properties index the dictionary directly and throw when their key is absent.
 * UseImpersonation, LoggingLevel and the three certificate API properties handle a missing key
 * instead.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using log4net;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Dorneno.Kcs.Documents.InProces
{
    /// <summary>
    /// This class controls of all operations which is related to handler settings
    /// </summary>
    internal static class HandlerSettings
    {
        /// <summary>
        /// Stays null until the first read, and RefreshAppSettings checks it to decide whether to
        /// reload.
        /// </summary>
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Get all handler settings
        /// </summary>
        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        internal static string SearchDocumentListUrl
        {
            get { return AppSettings["SEARCHDOCUMENTLISTURL"]; }
        }

        internal static string SearchDocumentDetailUrl
        {
            get { return AppSettings["SEARCHDOCUMENTDETAILURL"]; }
        }

        internal static string SearchFileListUrl
        {
            get { return AppSettings["SEARCHFILELISTURL"]; }
        }

        internal static string FileDownloadUrl
        {
            get { return AppSettings["FILEDOWNLOADURL"]; }
        }

        internal static string UserName
        {
            get { return AppSettings["USERNAME"]; }
        }

        internal static string Password
        {
            get { return AppSettings["PASSWORD"]; }
        }

        internal static string ClientCertificate
        {
            get { return AppSettings["CLIENTCERTIFICATE"]; }
        }

        internal static string ClientCertificatePassword
        {
            get { return AppSettings["CLIENTCERTIFICATEPASSWORD"]; }
        }

        internal static bool UseImpersonation
        {
            get
            {
                bool readUserFromHeader = false;
                // A missing key, or text other than true or false in any case, leaves the result
                // false.
                if (AppSettings.ContainsKey("USEIMPERSONATION"))
                {
                    bool.TryParse(AppSettings["USEIMPERSONATION"], out readUserFromHeader);
                }
                return readUserFromHeader;
            }
        }


        internal static bool CanPerformAddOperation
        {
            get
            {
                bool canPerformAddOperation;
                // Unlike UseImpersonation there is no key check, so a missing key throws while
                // unparsable text yields false.
                if (!bool.TryParse(AppSettings["IAMRESPONSIBLEFORADDOPERATION"], out canPerformAddOperation))
                { canPerformAddOperation = false; }
                return canPerformAddOperation;
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // Int32.Parse throws on a missing key or non-numeric text, while zero or a
                // negative value such as "-5" falls back to 20 results.
                int resPerr = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                if (resPerr <= 0) { resPerr = 20; }

                return resPerr;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var level = default(LoggingLevel);
                // Any failure, including a missing key, leaves the enum default, which is the
                // value 0; the number is cast without checking that it is a defined member.
                try { level = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]); }
                catch { }
                return level;
            }
        }

        internal static string CertificateApiClientId
        {
            get
            {
                // A missing key is logged as an error and gives an empty string instead of
                // throwing.
                var value = string.Empty;
                // Checks the key through AppSettings, which loads the settings on first access.
                // The same holds for the two properties below.
                if (AppSettings.ContainsKey("CERTIFICATEAPICLIENTID"))
                {
                    value = _settings["CERTIFICATEAPICLIENTID"];
                }
                else
                {
                    _logger.Error("CERTIFICATEAPICLIENTID setting key is not exist");
                }
                return value;
            }
        }

        internal static string CertificateApiClientSecret
        {
            get
            {
                var value = string.Empty;
                if (AppSettings.ContainsKey("CERTIFICATEAPICLIENTSECRET"))
                {
                    value = _settings["CERTIFICATEAPICLIENTSECRET"];
                }
                else
                {
                    _logger.Error("CERTIFICATEAPICLIENTSECRET setting key is not exist");
                }
                return value;
            }
        }

        internal static string CertificateApiClientUrl
        {
            get
            {
                var value = string.Empty;
                if (AppSettings.ContainsKey("CERTIFICATEAPICLIENTURL"))
                {
                    value = _settings["CERTIFICATEAPICLIENTURL"];
                }
                else
                {
                    _logger.Error("CERTIFICATEAPICLIENTURL setting key is not exist");
                }
                return value;
            }
        }
        internal static string ContactHistoryTemplate
        {
            get { return AppSettings["CONTACTHISTORYTEMPLATE"]; }
        }

        internal static string TaskTemplate
        {
            get { return AppSettings["TASKTEMPLATE"]; }
        }

        internal static string UploadFileUrl
        {
            get { return AppSettings["UPLOADFILEURL"]; }
        }

        /// <summary>
        /// Although declared after the properties, this static initializer runs when the type is
        /// initialized, so the logger is set before any member uses it; it logs under the
        /// InProcesClient type name.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(typeof(InProcesClient));

        /// <summary>
        /// FillSettings resets this to null, so a reload makes BaseWebClient build the certificate
        /// again from the current settings.
        /// </summary>
        public static X509Certificate2 CachedCertificate = null;

        private static void FillSettings()
        {
            // The settings are requested under this handler's namespace name.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Documents.InProces");
            CachedCertificate = null;
        }

        internal static void RefreshAppSettings()
        {
            // The old level must be read before reloading, so the logging config can be rewritten
            // from old to new.
            LoggingLevel oldLevel = LoggingLevel;
            // Reading oldLevel above goes through AppSettings and loads the settings if they were
            // not loaded yet, so this check passes unless the configuration source returned null.
            if (_settings != null)
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(oldLevel, LoggingLevel, "logging.config", "");
            }
        }
    }
}
