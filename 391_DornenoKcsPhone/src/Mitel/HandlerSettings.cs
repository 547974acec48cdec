/*
 * Gives the handler typed access to its configuration. A static dictionary is loaded the first
 * time AppSettings is read, using ConfigurationSettings.GetSettingsForHandler, and each property
 * reads one key from it, some with a fallback, parsing or caching. RefreshAppSettings reloads the
 * dictionary, drops the cached VDN map and passes the old and new logging levels on. Most string
 * properties wrap any failure, a missing key included, in a BusinessException with one shared
 * code, while the boolean, list, schedule and VDN members let the exception through unwrapped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using log4net;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Phone.Mitel
{
    internal static class HandlerSettings
    {
        /// <summary>
        /// Null until AppSettings is first read or FillSettings runs, and replaced as a whole by
        /// every FillSettings call.
        /// </summary>
        private static IDictionary<string, string> _settings;
        /// <summary>
        /// Cache built by VDNNumbers on its first read. Null means it must be rebuilt, and
        /// RefreshAppSettings sets it to null to force that.
        /// </summary>
        static Dictionary<string, string> _vdnNumbers = null;
        static ILog _logger = LogManager.GetLogger(typeof(HandlerSettings));

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // Lazy load, so the first property read pays for fetching the settings.
                if (_settings == null)
                {
                    FillSettings();
                }

                return _settings;
            }
        }

        public static void FillSettings()
        {
            // Takes the handler name as a fixed string, which matches this class's namespace.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Phone.Mitel");
        }

        public static void RefreshAppSettings()
        {
            // The current level is read before the reload so the old and new levels can be
            // compared. This read also triggers the first load when nothing is loaded yet, and
            // because LoggingLevel swallows errors, _settings stays null only if that load failed
            // or returned null, which is when the method returns early.
            LoggingLevel currentLogSetting = LoggingLevel;

            if (_settings == null)
                return;

            // The VDN cache is cleared before the reload so the next VDNNumbers read parses the
            // new text.
            _vdnNumbers = null;
            FillSettings();

            Core.Global.XmlFunctions.ChangeLoggingLevel(currentLogSetting, LoggingLevel, "logging.config", "");
        }

        internal static string KcsServiceUrl
        {
            get
            {
                try
                {
                    // The IDictionary indexer throws on a missing key, and that exception is kept
                    // as the inner exception of the BusinessException.
                    return AppSettings["KCSSERVICEURL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }
            }
        }

        internal static string SSLCertificateThumbprint
        {
            get
            {
                try
                {
                    return AppSettings["CERTIFICATETHUMBPRINT"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }
            }
        }
        internal static string MitelOigServer
        {
            get
            {
                try
                {
                    return AppSettings["MITELOIGSERVER"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }
            }
        }

        /// <summary>
        /// Reads MITELVOICEBUSINESSSERVER under a different property name.
        /// </summary>
        internal static string IcpServer
        {
            get
            {
                try
                {
                    return AppSettings["MITELVOICEBUSINESSSERVER"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }
            }
        }

        internal static string MitelApplicationName
        {
            get
            {
                string mitelApplicationName;
                try
                {
                    mitelApplicationName = AppSettings["MITELAPPLICATIONNAME"];
                    // The fallback applies only to null or empty text, so a value of spaces is
                    // returned as it is.
                    if (string.IsNullOrEmpty(mitelApplicationName))
                        mitelApplicationName = "Join Klant Contact";
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }

                return mitelApplicationName;
            }
        }

        internal static string MitelApplicationPassword
        {
            get
            {
                string mitelApplicationPassttext;
                try
                {
                    mitelApplicationPassttext = AppSettings["MITELAPPLICATIONPASSWORD"];
                    // Same rule as the application name: only null or empty text is replaced.
                    if (string.IsNullOrEmpty(mitelApplicationPassttext))
                        mitelApplicationPassttext = "<mitel-application-password>";
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }

                return mitelApplicationPassttext;
            }
        }

        internal static string CompanyName
        {
            get
            {
                try
                {
                    return AppSettings["COMPANYNAME"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }
            }
        }

        internal static string CompanyPassword
        {
            get
            {
                try
                {
                    return AppSettings["COMPANYPASSWORD"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }
            }
        }

        internal static string Certificate
        {
            get
            {
                string certificateFile;
                try
                {
                    certificateFile = AppSettings["CERTIFICATE"];
                    // The configured path is used only when it is non-empty and File.Exists finds
                    // it. A relative path is checked against the current directory.
                    if (!string.IsNullOrEmpty(certificateFile) && File.Exists(certificateFile))
                        return certificateFile;

                    _logger.Debug("Certificate file NOT found through configured setting so using the one which is under executing directory");

                    // The fallback path is returned even if the file is missing, so callers can
                    // receive a path that does not exist, and the only sign of this is a debug log
                    // line.
                    certificateFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "miteloig.cer");
                    if (!File.Exists(certificateFile))
                        _logger.Debug("Certificate file NOT found under executing directory as well");

                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }

                return certificateFile;
            }
        }

        internal static string PrivateKey
        {
            get
            {
                string privateKeyFile;
                try
                {
                    privateKeyFile = AppSettings["RSAPRIVATEKEY"];
                    // Same two-step lookup as Certificate, with miteloig.key as the fallback file.
                    if (!string.IsNullOrEmpty(privateKeyFile) && File.Exists(privateKeyFile))
                        return privateKeyFile;

                    _logger.Debug("Private key file NOT found through configured setting so using the one which is under executing directory");

                    privateKeyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "miteloig.key");
                    if (!File.Exists(privateKeyFile))
                        _logger.Debug("Private key file NOT found under executing directory as well");
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }

                return privateKeyFile;
            }
        }

        internal static string AllowedExtensions
        {
            get
            {
                try
                {
                    return AppSettings["ALLOWEDEXTENSIONS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }
            }
        }

        internal static bool EnablePhoneStatusMonitoring
        {
            get
            {
                bool enablePhoneStatusMonitoring;
                // TryParse ignores case and leaves false on failure. A missing key throws from the
                // indexer, because there is no wrapping here.
                Boolean.TryParse(AppSettings["ENABLEPHONESTATUS"], out enablePhoneStatusMonitoring);
                return enablePhoneStatusMonitoring;
            }
        }
        internal static string ACDGroupNumbers
        {
            get
            {
                try
                {
                    return AppSettings["ACDGROUPNUMBERS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15069", ex);
                }
            }
        }

        internal static List<string> ACDAgentList
        {
            get
            {

                // For example, "a|b|c" gives three items and "a| b" keeps the leading space. An
                // empty value gives a new empty list on every call.
                List<string> ACDAgentList = new List<string>();
                string AgentList = AppSettings["AGENTLIST"];
                if (!string.IsNullOrEmpty(AgentList))
                {
                    ACDAgentList = AgentList.Split('|').ToList();
                }
                return ACDAgentList;
            }
        }
        internal static bool EnableAfterWorkingTime
        {
            get
            {
                bool enableAfterWorkingTime;
                Boolean.TryParse(AppSettings["ENABLEAFTERWORKINGTIME"], out enableAfterWorkingTime);
                return enableAfterWorkingTime;
            }
        }
        internal static string ScheduleTime
        {
            get
            {
                // No try block, so a missing key throws the indexer's exception directly.
                return AppSettings["SCHEDULETIME"];
            }
        }
        public static Dictionary<string, string> VDNNumbers
        {
            get
            {
                // The map is built once, so later reads reuse it until RefreshAppSettings clears
                // it.
                if (_vdnNumbers == null)
                {
                    var vdnMap = new Dictionary<string, string>();
                    string vdnNumbers = AppSettings["VDNNUMBERS"];
                    if (!string.IsNullOrEmpty(vdnNumbers))
                    {
                        // Splitting on the characters of Environment.NewLine splits on each one
                        // separately, so a Windows line break leaves an empty piece between lines,
                        // which has no '=' and is dropped.
                        foreach (string num in vdnNumbers.Split(Environment.NewLine.ToArray()))
                        {
                            // For example, "Sales=4100" gives ["Sales","4100"], while "a=b=c"
                            // gives three parts and is skipped.
                            var vdnEntry = num.Split("=".ToArray());
                            if (vdnEntry.Length == 2)
                            {
                                // A repeated number takes the last name given for it, and the
                                // map is cached only once it is complete.
                                vdnMap[vdnEntry[1].Trim().ToLowerInvariant()] = vdnEntry[0].Trim();
                            }
                        }
                    }
                    
                    _vdnNumbers = vdnMap;
                }
                return _vdnNumbers;
            }

        }
        /// <summary>
        /// Returns string.Empty when the map is empty or the input is null or empty. Otherwise it
        /// looks up the trimmed, lowercased input the same way the keys were stored: with
        /// {"4100":"Sales"}, " 4100 " gives "Sales" and "4200" gives "4200".
        /// </summary>
        public static string GetVDNName(string vdnNumer)
        {
            string vdnName = string.Empty;
          
                if (VDNNumbers.Any() && !string.IsNullOrEmpty(vdnNumer))
                {
                    if (VDNNumbers.ContainsKey(vdnNumer.Trim().ToLowerInvariant()))
                        vdnName = VDNNumbers[vdnNumer.Trim().ToLowerInvariant()];

                    else
                        vdnName = vdnNumer.Trim();
                }
            
            return vdnName;

        }
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // Informational is kept whenever the lookup or conversion below fails.
                LoggingLevel logging = LoggingLevel.Informational;
                try
                {
                    // Convert.ToInt32 returns 0 for null, while non-numeric text or a missing key
                    // throws and is swallowed. The cast accepts any integer, even one outside the
                    // enum's named values.
                    logging = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return logging;
            }
        }
        internal static List<string> MonitoringAgentList
        {
            get
            {
            
                // Same splitting as ACDAgentList: items are split on '|', not trimmed, and an
                // empty value gives an empty list.
                List<string> MonitoringAgentList = new List<string>();
                string AgentList = AppSettings["MONITORINGAGENTLIST"];
                if (!string.IsNullOrEmpty(AgentList))
                {
                    MonitoringAgentList = AgentList.Split('|').ToList();
                }
                return MonitoringAgentList;
            }
        }
    }

}
