/*
 * Gives the handler typed access to its configuration, which is loaded into one shared static
 * dictionary through ConfigurationSettings.GetSettingsForHandler the first time AppSettings is
 * read. Each property reads a single key: the plain string properties index the dictionary
 * directly, and the boolean, number and logging-level properties parse the text and fall back to a
 * default for some bad values. RefreshAppSettings reloads the dictionary, which also clears the
 * shared CachedCertificate, and hands the logging levels from before and after the reload to
 * XmlFunctions.ChangeLoggingLevel.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;

namespace Dorneno.Kcs.Cases.InProces
{
    internal static class HandlerSettings
    {
        private static ILog _logger = LogManager.GetLogger(typeof(InProcesClient));
        /// <summary>
        /// Null until the first load; after that, FillSettings replaces it as a whole.
        /// </summary>
        static IDictionary<string, string> _settings;

        /// <summary>
        /// Lazy loader: the first read calls FillSettings, and later reads return the same
        /// dictionary until RefreshAppSettings or another FillSettings call swaps it.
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

        /// <summary>
        /// SEARCHLISTURL
        /// </summary>
        internal static string SearchListToPersonUrl
        {
            // Direct indexer access, so this getter and the other plain string getters have no
            // guard of their own for a missing key.
            get { return AppSettings["SEARCHLISTURL"]; }
        }

        /// <summary>
        /// SEARCHLISTTOORGANIZATIONURL
        /// </summary>
        internal static string SearchListToOrganizationUrl
        {
            get { return AppSettings["SEARCHLISTTOORGANIZATIONURL"]; }
        }

        /// <summary>
        /// SEARCHDETAILURL
        /// </summary>
        internal static string SearchDetailUrl
        {
            get { return AppSettings["SEARCHDETAILURL"]; }
        }
        /// <summary>
        /// SEARCHMEMOURL
        /// </summary>
        internal static string SearchMemoUrl
        {
            get { return AppSettings["SEARCHMEMOURL"]; }
        }

        /// <summary>
        /// SEARCHCASETYPELISTURL
        /// </summary>
        internal static string SearchCaseTypeListUrl
        {
            get { return AppSettings["SEARCHCASETYPELISTURL"]; }
        }

        /// <summary>
        /// ADDCASEURL
        /// </summary>
        internal static string AddCaseUrl
        {
            get { return AppSettings["ADDCASEURL"]; }
        }

        /// <summary>
        /// USERNAME
        /// </summary>
        internal static string UserName
        {
            get { return AppSettings["USERNAME"]; }
        }

        /// <summary>
        /// PASSWORD
        /// </summary>
        internal static string Password
        {
            get { return AppSettings["PASSWORD"]; }
        }

        /// <summary>
        /// CLIENTCERTIFICATE
        /// </summary>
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
                bool result = false;
                if (AppSettings.ContainsKey("USEIMPERSONATION"))
                {
                    // A missing key keeps false, and text that fails to parse also leaves false,
                    // since TryParse sets the out value to false on failure; for example "true"
                    // gives true and "yes" gives false.
                    bool.TryParse(AppSettings["USEIMPERSONATION"], out result);
                }
                return result;
            }
        }

        /// <summary>
        /// IAMRESPONSIBLEFORADDOPERATION
        /// </summary>
        internal static bool CanPerformAddOperation
        {
            get
            {
                bool result;
                // Unlike UseImpersonation, there is no ContainsKey check, so only unparseable
                // text, not a missing key, falls back to false.
                if (!bool.TryParse(AppSettings["IAMRESPONSIBLEFORADDOPERATION"], out result))
                {
                    result = false;
                }
                return result;
            }
        }

        internal static int ResultPerResponse
        {
            get
            {
                // int.Parse throws on empty or non-numeric text, so only parsed values are
                // corrected: "50" gives 50, while "0" and "-5" both become 20.
                int result = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                if (result <= 0)
                {
                    result = 20; // error in config -> set default 20
                }
                return result;
            }
        }

        internal static string SourceLocation
        {
            get { return AppSettings["SOURCELOCATION"]; }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel result = LoggingLevel.Off;
                try
                {
                    // Any exception from the lookup or the conversion leaves Off; a number that
                    // parses but is not a defined LoggingLevel is still cast without an error.
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }
                return result;
            }
        }

        internal static string CertificateApiClientId
        {
            get
            {
                string clientId = string.Empty;
                // These three getters check the key through AppSettings, which loads the settings
                // on first access.
                if (AppSettings.ContainsKey("CERTIFICATEAPICLIENTID"))
                {
                    // Reading _settings directly works here because the ContainsKey call just
                    // above went through AppSettings and loaded it.
                    clientId = _settings["CERTIFICATEAPICLIENTID"];
                }
                else
                {
                    // A missing key is logged and turned into string.Empty, so callers get an
                    // empty id rather than an exception.
                    _logger.Error("CERTIFICATEAPICLIENTID setting key is not exist");
                }
                return clientId;
            }
        }

        internal static string CertificateApiClientSecret
        {
            get
            {
                string clientSecret = string.Empty;
                if (AppSettings.ContainsKey("CERTIFICATEAPICLIENTSECRET"))
                {
                    clientSecret = _settings["CERTIFICATEAPICLIENTSECRET"];
                }
                else
                {
                    _logger.Error("CERTIFICATEAPICLIENTSECRET setting key is not exist");
                }
                return clientSecret;
            }
        }

        internal static string CertificateApiClientUrl
        {
            get
            {
                string clientUrl = string.Empty;
                if (AppSettings.ContainsKey("CERTIFICATEAPICLIENTURL"))
                {
                    clientUrl = _settings["CERTIFICATEAPICLIENTURL"];
                }
                else
                {
                    _logger.Error("CERTIFICATEAPICLIENTURL setting key is not exist");
                }
                return clientUrl;

            }
        }

        internal static string SourceApplicationDeeplink
        {
            get { return AppSettings["SOURCEAPPLICATIONDEEPLINK"]; }
        }

        private static void FillSettings()
        {
            // Replaces the whole dictionary at once, so keys that are no longer returned
            // disappear, and the cached certificate is reset in the same step.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Cases.InProces");
            CachedCertificate = null;
        }

        internal static void RefreshAppSettings()
        {
            // The current level is read before the dictionary is reloaded, so the old and new
            // levels can be compared once it has been reloaded.
            LoggingLevel savedLoggingLevel = LoggingLevel;
            // Reading LoggingLevel above goes through AppSettings, so on a first-ever call the
            // dictionary is already loaded by this point and this check passes too.
            if (_settings != null)
            {
                FillSettings();
                // Gets the level from before the reload and the level from the new dictionary.
                XmlFunctions.ChangeLoggingLevel(savedLoggingLevel, LoggingLevel, "logging.config", "");
            }
        }

        /// <summary>
        /// Shared by every caller; each FillSettings run sets it back to null.
        /// </summary>
        public static X509Certificate2 CachedCertificate = null;
    }
}
