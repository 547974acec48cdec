/*
 * Exposes the mail receiver's configuration as typed static properties over a settings dictionary.
 * The dictionary is loaded on first use from the configuration for the "Dorneno.Kcs.Email.Receive"
 * handler and cached in a static field. Most properties turn a failed lookup, such as a missing
 * key or an unparsable value, into a BusinessException carrying an error code. EnableLog,
 * ResultPerResponse, LoggingLevel and ShowRepliedTaskEmail instead fall back to a default.
 * RefreshAppSettings reloads the cache and passes the logging level before and after the reload to
 * ChangeLoggingLevel.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Email.Receive
{
    public static class HandlerSettings
    {
        #region Private/Static Fields

        /// <summary>
        /// Null until the first AppSettings access or FillSettings call, after which every property
        /// reads from this one cached dictionary until RefreshAppSettings replaces it.
        /// </summary>
        private static IDictionary<string, string> _settings;

        #endregion

        #region Properties

        /// <summary>
        /// Receiver mail server post     
        /// </summary>
        internal static string MailReceiverServer
        {
            get
            {
                try
                {
                    // A missing key makes the dictionary indexer throw, and that exception becomes
                    // the inner exception of the BusinessException below.
                    return AppSettings["MAILRECEIVERSERVER"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15030" , ex);
                }
            }
        }

        /// <summary>
        /// Inbox box name
        /// </summary>
        internal static string MailReceiverBox
        {
            get
            {
                try
                {
                    return AppSettings["MAILRECEIVERBOX"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15030" , ex);
                }
            }
        }
        
        /// <summary>
        /// Message format
        /// </summary>
        internal static string MessageFormat
        {
            get
            {
                try
                {
                    return AppSettings["MESSAGEFORMAT"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("CE15050" , ex);
                }
            }
        }
        
        /// <summary>
        /// Archive box name;
        /// </summary>
        internal static string ArchiveFolderName
        {
            get
            {
                try
                {
                    return AppSettings["ARCHIVEFOLDERNAME"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15030" , ex);
                }
            }
        }

        /// <summary>
        ///mail Server  Authentication Mode
        /// </summary>
        internal static string MailReceiverAuthenticationMode
        {
            get
            {
                try
                {
                    return AppSettings["MAILRECEIVERAUTHENTICATIONMODE"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15030" , ex);
                }
            }
        }

        /// <summary>
        /// Email Login Id
        /// </summary>
        internal static string MailReceiverLogin
        {
            get
            {
                try
                {
                    return AppSettings["MAILRECEIVERLOGIN"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15030" , ex);
                }
            }
        }

        /// <summary>
        /// Email Login password
        /// </summary>
        internal static string MailReceiverPassword
        {
            get
            {
                try
                {
                    return AppSettings["MAILRECEIVERPASSWORD"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("CE15050" , ex);
                }
            }
        }

        /// <summary>
        ///     Whether logging is enabled.
        /// </summary>
        internal static bool EnableLog
        {
            get
            {
                bool enableLogs = false;

                try
                {
                    // Any failure, whether a missing key or text other than true or false, leaves
                    // logging off.
                    enableLogs = bool.Parse(AppSettings["ENABLELOG"]);
                }
                catch
                {
                }

                return enableLogs;
            }
        }

        /// <summary>
        /// Receiver mail server port
        /// </summary>
        internal static string MailReceiverPortNumber
        {
            get
            {
                try
                {
                    // Returned as text and converted to an integer only when Global connects.
                    return AppSettings["MAILRECEIVERPORTNUMBER"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15030" , ex);
                }
            }
        }

        /// <summary>
        /// mail receiver mail Enable SSL 
        /// </summary>
        internal static bool EnableSsl
        {
            get
            {
                try
                {
                    // bool.Parse accepts "true" or "false" in any case with surrounding spaces, so
                    // a value such as "1" ends in a BusinessException.
                    return bool.Parse(AppSettings["MAILRECEIVERENABLESSL"]);
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("CE15050" , ex);
                }
            }
        }

        /// <summary>
        /// Callback email folder name
        /// </summary>
        internal static string CallbackNoteFolderName
        {
            get
            {
                try
                {
                    return AppSettings["CALLBACKNOTEFOLDERNAME"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15030" , ex);
                }
            }
        }

        /// <summary>
        /// Sent box name
        /// </summary>
        internal static string SentBoxFolderName
        {
            get
            {
                try
                {
                    return AppSettings["SENTBOXFOLDERNAME"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15030" , ex);
                }
            }
        }

        /// <summary>
        /// Email Reply patterns
        /// </summary>
        internal static string EmailReplyPatterns
        {
            get
            {
                try
                {
                    return AppSettings["EMAILREPLYPATTERNS"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("CE15050" , ex);
                }
            }
        }

        /// <summary>
        /// The dictionary is loaded lazily on the first read and is returned as the live cached
        /// instance.
        /// </summary>
        public static IDictionary<string, string> AppSettings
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
        /// Result per response you want to show (in mailbox screen)
        /// </summary>
        public static int ResultPerResponse
        {
            get
            {
                // 10 is kept when the key is missing or its text is not an integer.
                int resultPerResponse = 10;
                try
                {
                    resultPerResponse = int.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                }

                return resultPerResponse;
            }
        }

        public static double ViewArchiveEmailsFromLastDays
        {
            get
            {
                try
                {
                    // Parsed with the current culture's number format, and any failure becomes a
                    // BusinessException.
                    return double.Parse(AppSettings["VIEWARCHIVEEMAILSFROMLASTDAYS"]);
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("CE15050" , ex);
                }
            }
        }

        /// <summary>
        /// Receiver mail server details to configure multiple email id
        /// </summary>
        public static string ConfigureMultipleEmailAccount
        {
            get
            {
                string xmlVal = string.Empty;
                try
                {
                    // This XML is handed to ConfigureReceiveMailInformation as ConfiguredXmlValue
                    // before the account for a location is looked up.
                    xmlVal = AppSettings["MULTIPLEEMAILCONFIGURATION"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15031" , ex);
                }

                return xmlVal;
            }
        }

        /// <summary>
        /// Email ToBeArchived FolderName
        /// </summary>
        internal static string AutoEmailFolderName
        {
            get
            {
                try
                {
                    return AppSettings["AUTOEMAILFOLDERNAME"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15030" , ex);
                }
            }
        }

        /// <summary>
        /// Email ToBeArchived Subjects
        /// </summary>
        internal static string AutoEmailSubjects
        {
            get
            {
                string xmlVal = string.Empty;
                try
                {
                    xmlVal = AppSettings["AUTOEMAILSUBJECTS"];
                }
                catch (System.Exception ex)
                {
                    throw new Core.Exceptions.BusinessException("BE15030" , ex);
                }

                return xmlVal;
            }
        }

        /// <summary>
        /// Show Task email if user has replied to a task
        /// </summary>
        internal static bool ShowRepliedTaskEmail
        {
            get
            {
                bool showReplyTask = false;
                string showReplyValue;

                // The non-short-circuit & runs all three parts every time. When the key is
                // missing, showReplyValue is null and TryParse fails, so the result is true only
                // when the key exists, parses as a boolean and is true.
                return (AppSettings.TryGetValue("SHOWREPLIEDTASKEMAIL" , out showReplyValue) & bool.TryParse(showReplyValue , out showReplyTask) & showReplyTask);
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel loggingLevel = 0;

                try
                {
                    // Convert.ToInt32 turns a null value into 0, and the cast accepts any integer
                    // without checking it against the enum; a missing key or non-numeric text
                    // leaves the level at 0.
                    loggingLevel = (LoggingLevel)System.Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }

                return loggingLevel;
            }
        }

        #endregion Properties

        #region Private/Static Methods

        /// <summary>
        /// Replaces the whole cache with a fresh read; any dictionary a caller got from AppSettings
        /// before keeps the old values.
        /// </summary>
        public static void FillSettings()
        {
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Email.Receive");
        }

        /// <summary>
        /// Reloads only a cache that is already loaded; before the first read there is nothing
        /// stale, so the next AppSettings access will load fresh values anyway.
        /// </summary>
        public static void RefreshAppSettings()
        {
            //Check that we've already read the configuration values.
            if (_settings == null)
            {
                return; //If the settings are not initialized, there is no need to reload them.
            }

            #region get current logginglevel

            // The old level must be read before the settings are reloaded, so a change can be
            // detected afterwards.
            var oldLoggingLevel = LoggingLevel;

            #endregion get current logginglevel

            FillSettings(); //Re-read configuration values.

            #region if loggingLevel was changed, then change it in the config file

            var newLoggingLevel = LoggingLevel;

            // Receives the old and new levels together, so a change in the reloaded settings is
            // written to logging.config.
            Core.Global.XmlFunctions.ChangeLoggingLevel(oldLoggingLevel, newLoggingLevel, "logging.config", "");

            #endregion if loggingLevel was changed, then change it in the config file
        }
        #endregion Private/Static Methods
    }
}
