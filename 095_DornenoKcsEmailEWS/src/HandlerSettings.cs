/*
 * Keeps a lazily loaded, process-wide cache of string settings for this handler and exposes typed
 * accessors over it. The first read of AppSettings, or an explicit FillSettings call, loads the
 * dictionary from ConfigurationSettings using this class's namespace as the handler key. Each
 * accessor looks up one key and returns it raw or parsed as bool, int, double, enum or a split
 * array. A lookup or parse failure either becomes a BusinessException carrying a fixed code, or
 * falls back to a default. RefreshAppSettings reloads the cache and passes the old and new logging
 * levels to XmlFunctions so the logging configuration follows the change.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.Email.EWS
{
    public static class HandlerSettings
    {
        #region Private Member(s)
        /// <summary>
        /// Cached settings shared by every accessor. It is null until the first AppSettings read or
        /// FillSettings call, and it is replaced as a whole on each reload.
        /// </summary>
        private static IDictionary<string, string> _settings;
        #endregion

        #region Public Property(ies)
        public static IDictionary<string, string> AppSettings
        {
            get {
                // Loads on first use, so callers need no explicit initialisation; later reads
                // reuse the cached dictionary until FillSettings or RefreshAppSettings assigns a
                // new one.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }
        #endregion

        #region Public Method(s)
       /// <summary>
       /// Fill settings in a library from DB
       /// </summary>
        public static void FillSettings()
        {
            // The key passed is the namespace string "Dorneno.Kcs.Email.EWS". Whatever comes back
            // is stored as is; if it is null, the next AppSettings read calls this again.
            _settings = ConfigurationSettings.GetSettingsForHandler(typeof(HandlerSettings).Namespace);
        }
        /// <summary>
        /// refreshes the _settings if it is not null
        /// </summary>
        public static void RefreshAppSettings()
        {
            if (_settings != null)
            {
                // The level is read from the old dictionary before reloading, so both the previous
                // and the new level reach ChangeLoggingLevel. When nothing has been loaded yet,
                // the block is skipped and the next read loads lazily instead.
                var iLoggingLevel = LoggingLevel;
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(iLoggingLevel, LoggingLevel, "logging.config", "");
            }
        }
        #endregion

        #region Internal Property
        internal static string MailReceiverBox 
        { 
            get 
            {
                try
                {
                    // Any exception from the lookup is rethrown as a BusinessException with the
                    // inner exception attached, for example a missing key when the dictionary's
                    // indexer throws. A stored null is returned unchanged. Most string accessors
                    // below follow this same wrap-and-rethrow shape with their own codes.
                    return AppSettings["MAILRECEIVERBOX"]; 
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15030", ex);
                }
            } 
        }
        internal static string MessageFormat 
        { 
            get 
            {
                try
                {
                    return AppSettings["MESSAGEFORMAT"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15050", ex);
                }
            } 
        }
        internal static string ArchiveFolderName 
        { 
            get 
            {
                try
                {
                    return AppSettings["ARCHIVEFOLDERNAME"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15030", ex);
                }
            } 
        }
        internal static string MailReceiverLogin
        {
            get
            {
                try
                {
                    return AppSettings["MAILRECEIVERLOGIN"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15030", ex);
                }
            }
        }
        internal static string MailReceiverPassword
        {
            get
            {
                try
                {
                    return AppSettings["MAILRECEIVERPASSWORD"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15050", ex);
                }
            }
        }
        internal static bool EnableLog
        {
            get
            {
                // A missing or non-boolean value leaves logging disabled instead of throwing; for
                // example "yes" gives false.
                bool enable = false;
                try
                {
                    enable = bool.Parse(AppSettings["ENABLELOG"]);
                }
                catch
                { }                
                return enable;
            }
        }
       
        internal static string MailReceiverServer
        {
            get
            {
                try
                {
                    return AppSettings["MAILRECEIVERSERVER"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15030", ex);
                }
            }
        }
        internal static bool EnableSsl
        {
            get
            {
                try
                {
                    // Unlike EnableLog, an unparsable value here, such as "yes" or an empty
                    // string, throws instead of defaulting.
                    return bool.Parse(AppSettings["MAILRECEIVERENABLESSL"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15050", ex);
                }
            }
        }
       
        internal static string CallbackNoteFolderName
        {
            get
            {
                try
                {
                    return AppSettings["CALLBACKNOTEFOLDERNAME"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15030", ex);
                }
            }
        }
        internal static string SentBoxFolderName
        {
            get
            {
                try
                {
                    return AppSettings["SENTBOXFOLDERNAME"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15030", ex);
                }
            }
        }
        internal static string EmailReplyPatterns
        {
            get
            {
                try
                {
                    return AppSettings["EMAILREPLYPATTERNS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15050", ex);
                }
            }
        }  
        
        public static int ResultPerResponse 
        { 
            get 
            {
                // Falls back to 10 on any failure: "25" gives 25, while "abc", an empty value or a
                // missing key gives 10.
                int resultPerResponse = 10;
                try
                {
                    resultPerResponse = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch 
                { }
                return resultPerResponse;
            }
        }
        public static double ViewArchiveEmailsFromLastDays
        {
            get
            {
                try
                {
                    // double.Parse uses the current culture, so the decimal separator in the
                    // stored text must match it. For example, "7" gives 7.0 days.
                    return double.Parse(AppSettings["VIEWARCHIVEEMAILSFROMLASTDAYS"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15050", ex);
                }
            }
        }
        public static string ConfigureMultipleEmailAccount
        {
            get
            {
                // The initial empty string is always overwritten or replaced by the exception;
                // failures use code BE15031 instead of the BE15030 used by the folder-name
                // accessors.
                string isMultipleEmailAccountConfigured = string.Empty;
                try
                {
                    isMultipleEmailAccountConfigured = AppSettings["MULTIPLEEMAILCONFIGURATION"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
                return isMultipleEmailAccountConfigured;
            }
        }

        internal static string AutoEmailFolderName 
        { 
            get 
            {
                try
                {
                    return AppSettings["AUTOEMAILFOLDERNAME"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15030", ex);
                }
            } 
        }

        internal static string AutoEmailSubjects
        {
            get
            {
                string autoEmailSubjects = string.Empty;
                try
                {
                    autoEmailSubjects = AppSettings["AUTOEMAILSUBJECTS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15030", ex);
                }
                return autoEmailSubjects;
            }
        }

        internal static bool IsHandlerEnabled
        {
            get
            {
                bool isHandlerEnabled = false;
                try
                {
                    // A missing or non-boolean value throws, so callers cannot treat an absent key
                    // as "disabled".
                    isHandlerEnabled = bool.Parse(AppSettings["HANDLERENABLED"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15045", ex);
                }
                return isHandlerEnabled;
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
                    throw new BusinessException("CE15045", ex);
                }
            }
        }

        internal static string SendViaEnternalEmail
        {
            get
            {
                try
                {
                    // Returns the raw string from the SENDVIAEXTERNALEMAIL key without parsing it
                    // as a boolean.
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
                string externalEmailLogin;
                try
                {
                    externalEmailLogin = AppSettings["EXTERNALEMAILLOGIN"];
                    // A null or empty stored value is normalised to "", so callers get a non-null
                    // string.
                    if (string.IsNullOrEmpty(externalEmailLogin))
                        externalEmailLogin = "";
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }

                return externalEmailLogin;
            }
        }

        internal static string ExternalEmailPassword
        {
            get
            {
                string externalEmailPassword;
                try
                {
                    externalEmailPassword = AppSettings["EXTERNALEMAILPASSWORD"];
                    // Same normalisation as the login: null becomes "".
                    if (string.IsNullOrEmpty(externalEmailPassword))
                        externalEmailPassword = "";
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }

                return externalEmailPassword;
            }
        }
        internal static bool IgnoreSslErrors
        {
            get 
            {
                bool enableLogging = false;
                // TryParse protects only against a badly formatted value. The indexer lookup sits
                // outside any try, so an exception from it surfaces as is rather than as a
                // BusinessException. "True" or "true" gives true; anything else unparsable gives
                // false.
                return (bool.TryParse(AppSettings["IGNORESSLERRORS"], out enableLogging) && enableLogging);
            }
        }
        internal static bool ShowRepliedTaskEmail {
            get {
                bool showRepliedTaskEmail = false;
                string showRepliedTaskEmailValue;
                // Only a parsable true enables it; a missing key yields false.
                return (AppSettings.TryGetValue("SHOWREPLIEDTASKEMAIL", out showRepliedTaskEmailValue) && bool.TryParse(showRepliedTaskEmailValue, out showRepliedTaskEmail) && showRepliedTaskEmail);
            }
        }
        #endregion

        #region Internal Config Property(ies)
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel iLoggingLevel = LoggingLevel.OFF;
                try
                {
                    // The text is converted to an integer and cast to the enum without a range
                    // check, so "2" gives (LoggingLevel)2. Non-numeric text throws inside the try
                    // and leaves OFF; Convert.ToInt32 of a null string returns 0.
                    iLoggingLevel = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {

                }
                return iLoggingLevel;
            }
        }
        internal static bool SendViaSystemEmail
        {
            get
            {
                bool sendViaSystemEmail = false;
                try
                {
                    // Throws BE15031 when the key is missing or the value is not "true" or
                    // "false".
                    sendViaSystemEmail = bool.Parse(AppSettings["SENDVIASYSTEMEMAIL"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
                return sendViaSystemEmail;
            }
        }
        internal static AuthenticationMode AuthenticationMode
        {
            get
            {
                AuthenticationMode iAuthenticationMode = AuthenticationMode.BASIC;
                try
                {
                    // Same integer-to-enum cast as LoggingLevel. Non-numeric text keeps BASIC, and
                    // numeric values are not checked against the enum members.
                    iAuthenticationMode = (AuthenticationMode)Convert.ToInt32(AppSettings["AUTHENTICATIONMODE"]);
                }
                catch
                {

                }
                return iAuthenticationMode;
            }
        }
        internal static string OAuthApplicationId
        {
            get
            {
                try
                {
                    return AppSettings["OAUTHAPPLICATIONID"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
            }
        }
        internal static string OAuthTenantId
        {
            get
            {
                try
                {
                    return AppSettings["OAUTHTENANTID"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
            }
        }
        internal static string OAuthClientSecret
        {
            get
            {
                try
                {
                    return AppSettings["OAUTHCLIENTSECRET"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
            }
        }

        internal static string[] OAuthScopeUrls
        {
            get
            {
                // An empty or null value yields an empty array rather than null.
                string[] scopeUrls = new string[0];
                try
                {
                    string urls = AppSettings["OAUTHSCOPEURLS"];
                    if (!string.IsNullOrEmpty(urls))
                    {
                        // Scopes are pipe-separated: "a|b" gives ["a","b"]. Empty segments are
                        // kept, so "a||b" gives three entries.
                        scopeUrls = urls.Split('|');
                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }

                return scopeUrls;
            }
        }

        internal static string SecureServer
        {
            get
            {
                try
                {
                    return AppSettings["SECURESERVER"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
            }
        }
        public static string SecureUserName
        {
            get
            {
                try
                {
                    return AppSettings["SECUREUSERNAME"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
            }
        }
        public static string SecurePassword
        {
            get
            {
                try
                {
                    return AppSettings["SECUREPASSWORD"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
            }
        }
        public static int SecurePortNumber
        {
            get
            {
                try
                {
                    // Int32.Parse rejects empty or non-numeric text, which becomes BE15031; a
                    // value like "443" gives 443.
                    return Int32.Parse(AppSettings["SECUREPORTNUMBER"]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("BE15031", ex);
                }
            }
        }
        internal static bool EnableSecureEmail
        {
            get
            {
                bool isSecureEmailEnabled = false;
                // Same shape as IgnoreSslErrors: a bad format gives false, but a failing lookup is
                // not wrapped.
                return (bool.TryParse(AppSettings["ENABLESECUREEMAIL"], out isSecureEmailEnabled) && isSecureEmailEnabled);
            }
        }
        internal static string SecureFromEmailAddress
        {
            get
            {
                string fromEmailAddress = string.Empty;
                try
                {
                    fromEmailAddress = AppSettings["SECUREFROMEMAILADDRESS"];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
                return fromEmailAddress;
            }
        }
       
        internal static bool EnableExternalLink
        {
            get
            {
                // This is the only boolean setting here that defaults to true when the key is
                // missing or unparsable.
                bool enableExternalLink = true;
                try
                {
                    enableExternalLink = bool.Parse(AppSettings["ENABLEEXTERNALLINK"]);
                }
                catch
                {
                   
                }
                return enableExternalLink;
            }
        }
     
        /// <summary>
        /// Checks whether to respect the mailbox while accessing an email
        /// </summary>
        internal static bool IsMailboxWiseAccessEnabled
        {
            get
            {
                bool isEnabled = false;
                try
                {
                    // A missing or bad value leaves this false. GetMailDto in
                    // LinkReplyEmailHandler reads it to decide whether the encrypted mailbox is
                    // appended to archived email ids.
                    isEnabled = bool.Parse(AppSettings["MAILBOXWISEACCESSENABLED"]);
                }
                catch
                { }
                return isEnabled;
            }
        }
        #endregion
        
    }
}
