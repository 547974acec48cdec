/*
 * Keeps this handler's configuration in a static dictionary and exposes each setting as a typed
 * property. The dictionary is loaded the first time AppSettings is accessed, through
 * ConfigurationSettings.GetSettingsForHandler, using this class's namespace. FillSettings replaces
 * the dictionary as a whole. RefreshAppSettings, which ConfigurationUpdateReceiver calls when a
 * ConfigurationUpdated message arrives, reloads only a dictionary that was already loaded and then
 * passes the old and new logging levels on. Most getters wrap any failure in a BusinessException
 * carrying an error code, while LoggingLevel swallows failures and falls back to Off.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Email.Send
{
    /// <summary>
    /// Handler Configuration Wrapper class.
    /// </summary>
    public static class HandlerSettings
    {
        /// <summary>
        /// Stays null until the first load and is shared by every caller in the process. All
        /// getters read it through AppSettings.
        /// </summary>
        private static IDictionary<string, string> _settings = null;

        public static IDictionary<string, string> AppSettings
        {
            get
            {
                //If the singleton is not initialized yet.
                if (_settings == null)
                {
                    // The first access loads the settings lazily, so no explicit initialisation
                    // call is needed before using a getter.
                    FillSettings();
                }

                return _settings;
            }
        }

        /// <summary>
        /// Assigns a new dictionary reference, so no entry from the previous load is kept.
        /// </summary>
        public static void FillSettings()
        {
            //Get the class name.
            _settings = ConfigurationSettings.GetSettingsForHandler(typeof(HandlerSettings).Namespace);
        }

        public static void RefreshAppSettings()
        {
            // If nothing has been loaded yet, nothing is out of date. The next AppSettings access
            // loads current values anyway.
            if (_settings == null)
            {
                return;
            }

            // The level must be read before reloading, because afterwards LoggingLevel would
            // return the new value and the old one would be lost. Both values go to
            // XmlFunctions.ChangeLoggingLevel together with the logging.config file name.
            var currentLoggingLevel = LoggingLevel;

            FillSettings();

            //Change the Logging level.
            XmlFunctions.ChangeLoggingLevel(currentLoggingLevel, LoggingLevel, "logging.config", string.Empty);
        }

        internal static string MailSenderServer
        {
            get
            {
                try
                {
                    // Any exception raised by the lookup is rethrown as BusinessException BE15031,
                    // with the original as the inner exception.
                    return AppSettings["MAILSENDERSERVER"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
            }
        }

        internal static string MailSenderPortNumber
        {
            get
            {
                try
                {
                    return AppSettings["MAILSENDERPORTNUMBER"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
            }
        }

        internal static bool MailSenderEnableSsl
        {
            get
            {
                try
                {
                    // Trimming and lower-casing make " True " give true, while "1" or "yes" give
                    // false. A null stored value throws inside the try and becomes BE15031.
                    return (AppSettings["MAILSENDERENABLESSL"].Trim().ToLower(CultureInfo.InvariantCulture) == "true");
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
            }
        }

        internal static string MailSenderLogin
        {
            get
            {
                string mailsenderlogin;
                try
                {
                    mailsenderlogin = AppSettings["MAILSENDERLOGIN"];

                    // Maps a null or empty value to an empty string, so callers such as
                    // ConfigureSendMailInformation always receive a non-null login.
                    if (string.IsNullOrEmpty(mailsenderlogin))
                    {
                        mailsenderlogin = "";
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }

                return mailsenderlogin;
            }
        }

        internal static string MailSenderPassword
        {
            get
            {
                string mailsenderpassword;

                try
                {
                    mailsenderpassword = AppSettings["MAILSENDERPASSWORD"];

                    if (string.IsNullOrEmpty(mailsenderpassword))
                    {
                        mailsenderpassword = "";
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }

                return mailsenderpassword;
            }
        }

        internal static string MailSenderFrom
        {
            get
            {
                try
                {
                    return AppSettings["MAILSENDERFROM"];
                }
                catch (Exception ex)
                {
                    // Failures here use code CE15043 rather than the BE15031 used by the other
                    // SMTP getters.
                    throw new BusinessException("CE15043", ex);
                }
            }
        }

        public static bool ExchangeIgnoreSslErrors
        {
            get
            {
                try
                {
                    // bool.Parse ignores case and surrounding whitespace, so "FALSE" parses to
                    // false. "1", "yes" or null throw and become CE15052.
                    return bool.Parse(HandlerSettings.AppSettings["EXCHANGEIGNORESSLERRORS"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
            }
        }

        public static string ExchangeServer
        {
            get
            {
                try
                {
                    // HandlerSettings.AppSettings is the same lazy property used above. All four
                    // Exchange string getters share error code CE15052.
                    return HandlerSettings.AppSettings["EXCHANGESERVER"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
            }
        }

        public static string ExchangeLogOnName
        {
            get
            {
                try
                {
                    return HandlerSettings.AppSettings["EXCHANGELOGONNAME"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
            }
        }

        public static string ExchangePassword
        {
            get
            {
                try
                {
                    return HandlerSettings.AppSettings["EXCHANGEPASSWORD"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
            }
        }

        public static string ExchangeDomain
        {
            get
            {
                try
                {
                    return HandlerSettings.AppSettings["EXCHANGEDOMAIN"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
            }
        }

        internal static bool IsEmailSendThroughExchange
        {
            get
            {
                try
                {
                    // Uses the same rule as MailSenderEnableSsl: only a trimmed, case-insensitive
                    // "true" gives true.
                    return (AppSettings["SENDEMAILTHROUGHEXCHANGE"].Trim().ToLower(CultureInfo.InvariantCulture) == "true");
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
            }
        }

        internal static string SendViaEnternalEmail
        {
            get
            {
                try
                {
                    // Returned as stored, with no empty-string mapping.
                    // ConfigureSendMailInformation uses it as the sender address when external
                    // email is chosen.
                    return AppSettings["SENDVIAEXTERNALEMAIL"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15043", ex);
                }
            }
        }

        internal static string ExternalEmailUserName
        {
            get
            {
                string externalEmailUserName;
                try
                {
                    // Uses the same null-or-empty to empty-string mapping as MailSenderLogin.
                    // ConfigureSendMailInformation uses it as the SMTP or Exchange login for
                    // external sending.
                    externalEmailUserName = AppSettings["EXTERNALEMAILLOGIN"];

                    if (string.IsNullOrEmpty(externalEmailUserName))
                    {
                        externalEmailUserName = "";
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }

                return externalEmailUserName;
            }
        }

        internal static string ExternalEmailPassword
        {
            get
            {
                string externalEmailPassword;

                try
                {
                    // Uses the same mapping as MailSenderPassword, so the external password is
                    // never null.
                    externalEmailPassword = AppSettings["EXTERNALEMAILPASSWORD"];

                    if (string.IsNullOrEmpty(externalEmailPassword))
                    {
                        externalEmailPassword = "";
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }

                return externalEmailPassword;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                // Starts at Off and stays Off when any step below throws. This getter never raises
                // a BusinessException.
                LoggingLevel result = LoggingLevel.Off;
                try
                {
                    
                    // Convert.ToInt32 returns 0 for a null string and throws for non-numeric text.
                    // The enum cast does not check its range, so a number with no matching member
                    // is returned unchanged.
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                    
                }
                catch
                {
                    //For convenience, if no logginglevel is set, a default level of Off is used
                }

                return result;
            }
        }
    }
}
