/*
 * Exposes the settings of the "Dorneno.Kcs.Email.EWS" handler section as typed static properties
 * over one cached string dictionary. The dictionary is loaded on first access through AppSettings
 * and reassigned whenever FillSettings or RefreshAppSettings runs, so every property reads the
 * most recently loaded values. Each property looks up one fixed key. They differ in how a missing
 * or bad value is handled: some wrap the failure in a BusinessException, some return a default
 * such as false, 0 or an empty string, and IgnoreSslErrors lets a missing key escape unwrapped.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Email.Schedule
{
    public static class EwsHandlerSettings
    {
        /// <summary>
        /// Cached key/value pairs for the section. It is null until the first load and is
        /// reassigned as a whole on each reload, not updated entry by entry.
        /// </summary>
        private static IDictionary<string, string> _settings;

        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // Loads lazily on the first read. If the loader returns null, this check repeats
                // the load on every later read.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        public static void FillSettings()
        {
            // Overwrites the cache unconditionally, so calling this directly forces a reload
            // without the logging-level update that RefreshAppSettings performs.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Email.EWS");
        }

        /// <summary>
        /// The old logging level is read before the cache is reloaded, so it can be compared with
        /// the newly loaded one. If nothing has been loaded yet, this does nothing, and the logging
        /// config is not touched either.
        /// </summary>
        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, which loads the cache when it is
            // empty. By the null check below, _settings is therefore normally already set, and
            // FillSettings then loads the section a second time.
            LoggingLevel loggingLevel = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();
                // Runs after FillSettings so that this second LoggingLevel read sees the reloaded
                // value.
                XmlFunctions.ChangeLoggingLevel(loggingLevel, LoggingLevel, "logging.config", "");
            }
        }

        internal static string EmailReplyPatterns
        {
            get
            {
                try
                {
                    // A missing key makes the dictionary indexer throw KeyNotFoundException, and
                    // an unloaded (null) dictionary throws NullReferenceException. Either is
                    // wrapped in a BusinessException with the code below, as in the other wrapped
                    // getters.
                    return AppSettings["EMAILREPLYPATTERNS"];
                }
                catch (Exception baseException)
                {
                    throw new BusinessException("CE15050", baseException);
                }
            }
        }

        internal static string ConfigureMultipleEmailAccount
        {
            get
            {
                // This empty string is never returned: the lookup either assigns a value or the
                // catch throws.
                string result = string.Empty;
                try
                {
                    result = AppSettings["MULTIPLEEMAILCONFIGURATION"];
                }
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15031", baseException);
                }
                return result;
            }
        }

        internal static string MailReceiverBox
        {
            get
            {
                try
                {
                    return AppSettings["MAILRECEIVERBOX"];
                }
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15030", baseException);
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
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15030", baseException);
                }
            }
        }

        internal static string AutoEmailSubjects
        {
            get
            {
                // As in ConfigureMultipleEmailAccount, the empty initial value is only a
                // placeholder, because a failure throws instead of falling back to it.
                string result = string.Empty;
                try
                {
                    result = AppSettings["AUTOEMAILSUBJECTS"];
                }
                catch (Exception baseException)
                {
                    throw new BusinessException("CE15050", baseException);
                }
                return result;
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
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15030", baseException);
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
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15030", baseException);
                }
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
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15030", baseException);
                }
            }
        }

        internal static bool EnableSsl
        {
            get
            {
                try
                {
                    // bool.Parse accepts "true" or "false" in any letter case, with surrounding
                    // whitespace. Other text throws FormatException and a null value throws
                    // ArgumentNullException, and both are wrapped below, so "yes" or "1" fail
                    // rather than mean false.
                    return bool.Parse(AppSettings["MAILRECEIVERENABLESSL"]);
                }
                catch (Exception baseException)
                {
                    throw new BusinessException("CE15050", baseException);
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
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15030", baseException);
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
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15030", baseException);
                }
            }
        }

        internal static bool IsHandlerEnabled
        {
            get
            {
                bool result = false;
                try
                {
                    // The key check makes an absent entry mean false, while an entry that is
                    // present but not a valid boolean still throws a BusinessException.
                    if (AppSettings.ContainsKey("HANDLERENABLED"))
                    {
                        result = bool.Parse(AppSettings["HANDLERENABLED"]);
                    }
                }
                catch (Exception baseException)
                {
                    throw new BusinessException("CE15050", baseException);
                }
                return result;
            }
        }

        internal static string MailSenderFrom
        {
            get
            {
                string result = string.Empty;
                try
                {
                    // An absent MAILSENDERFROM yields an empty string. Only a failing lookup, such
                    // as on an unloaded dictionary, reaches the catch.
                    if (AppSettings.ContainsKey("MAILSENDERFROM"))
                    {
                        result = AppSettings["MAILSENDERFROM"];
                    }
                }
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15030", baseException);
                }
                return result;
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
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15030", baseException);
                }
            }
        }

        internal static bool IgnoreSslErrors
        {
            get
            {
                bool result = false;
                // There is no try block, so a missing key throws KeyNotFoundException to the
                // caller unwrapped. A present value counts as true only when TryParse succeeds and
                // yields true, so "false", "1" or null all give false.
                return bool.TryParse(AppSettings["IGNORESSLERRORS"], out result) && result;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel result = default(LoggingLevel);
                try
                {
                    // Convert.ToInt32 turns a null value into 0 and throws FormatException on
                    // non-numeric text. That exception and a missing key are swallowed, leaving
                    // the enum default. The cast does not check that the number is a defined
                    // LoggingLevel member, so "2" simply becomes (LoggingLevel)2.
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return result;
            }
        }

        internal static bool SendViaSystemEmail
        {
            get
            {
                bool result = false;
                try
                {
                    // TryParse leaves result false on text it cannot parse. The catch only matters
                    // for a missing key or an unloaded dictionary, which also yield false.
                    bool.TryParse(AppSettings["SENDVIASYSTEMEMAIL"], out result);
                }
                catch
                {
                }
                return result;
            }
        }

        internal static AuthenticationMode AuthenticationMode
        {
            get
            {
                AuthenticationMode result = default(AuthenticationMode);
                try
                {
                    // Uses the same conversion as LoggingLevel: numeric text is cast to the enum
                    // without a range check, and any failure returns the enum default.
                    result = (AuthenticationMode)Convert.ToInt32(AppSettings["AUTHENTICATIONMODE"]);
                }
                catch
                {
                }
                return result;
            }
        }

        internal static string OAuthApplicationId
        {
            get
            {
                // A missing key leaves this empty string, but a key stored with a null value
                // returns null, so callers may see either for an unset value. The two OAuth
                // getters below behave the same way.
                string result = string.Empty;
                try
                {
                    result = AppSettings["OAUTHAPPLICATIONID"];
                }
                catch
                {
                }
                return result;
            }
        }

        internal static string OAuthTenantId
        {
            get
            {
                string result = string.Empty;
                try
                {
                    result = AppSettings["OAUTHTENANTID"];
                }
                catch
                {
                }
                return result;
            }
        }

        internal static string OAuthClientSecret
        {
            get
            {
                string result = string.Empty;
                try
                {
                    result = AppSettings["OAUTHCLIENTSECRET"];
                }
                catch
                {
                }
                return result;
            }
        }

        internal static string[] OAuthScopeUrls
        {
            get
            {
                // A null, empty or missing value yields a zero-length array rather than null.
                string[] result = new string[0];
                try
                {
                    string text = AppSettings["OAUTHSCOPEURLS"];
                    if (!string.IsNullOrEmpty(text))
                    {
                        // Splits on '|' without trimming or dropping empty entries. For example,
                        // "a|b" gives two entries, "a||b" gives three with an empty middle one,
                        // and a trailing '|' adds a trailing empty string.
                        result = text.Split('|');
                    }
                }
                catch
                {
                }
                return result;
            }
        }
    }
}
