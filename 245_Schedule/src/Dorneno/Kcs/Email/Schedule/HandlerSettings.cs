/*
 * Exposes settings from two configuration sections, "Dorneno.Kcs.Email.Receive" and
 * "Dorneno.Kcs.Email.Schedule", as typed static properties over two cached dictionaries.
 * FillSettings always loads both together. AppSettings or ScheduleSettings triggers it when its
 * own dictionary is still null, so a first read of one also reloads the other. Mail receiver,
 * folder and logging values come from the receive section, while defer times, the timeout and the
 * count time come from the schedule section. Depending on the property, a failure either becomes a
 * BusinessException or falls back to a default.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Email.Schedule
{
    public static class HandlerSettings
    {
        private static IDictionary<string, string> _settings;

        /// <summary>
        /// Holds values from the schedule section, kept apart from _settings but always reassigned
        /// at the same moment.
        /// </summary>
        private static IDictionary<string, string> _scheduleSettings;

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

        public static IDictionary<string, string> ScheduleSettings
        {
            get
            {
                // Loads both sections, which also reassigns _settings even if it was already
                // populated.
                if (_scheduleSettings == null)
                {
                    FillSettings();
                }
                return _scheduleSettings;
            }
        }

        internal static bool EnableLog
        {
            get
            {
                bool result = false;
                try
                {
                    // Any failure is swallowed, including a missing key or text other than
                    // "true"/"false", so logging stays off unless the value parses as true.
                    result = bool.Parse(AppSettings["ENABLELOG"]);
                }
                catch
                {
                }
                return result;
            }
        }

        internal static string EmailReplyPatterns
        {
            get
            {
                try
                {
                    // A missing key or an unloaded dictionary is wrapped in a BusinessException.
                    // The receiver and folder getters below repeat this pattern, each with its own
                    // error code.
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

        internal static string MailReceiverAuthenticationMode
        {
            get
            {
                try
                {
                    // Returned as raw text, with no conversion to an authentication mode here.
                    return AppSettings["MAILRECEIVERAUTHENTICATIONMODE"];
                }
                catch (Exception baseException)
                {
                    throw new BusinessException("BE15030", baseException);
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
                    throw new BusinessException("CE15050", baseException);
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

        internal static string MailReceiverPortNumber
        {
            get
            {
                try
                {
                    // The port is returned as unparsed text, so a non-numeric value is not
                    // detected here.
                    return AppSettings["MAILRECEIVERPORTNUMBER"];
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
                    // bool.Parse rejects anything other than case-insensitive true/false text, so
                    // a missing, null or malformed value ends in a BusinessException.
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

        internal static int HandlingEmailRelatedDeferTime
        {
            get
            {
                int result = 0;
                try
                {
                    // Reads the schedule section. A missing key, a null value or non-integer text
                    // gives 0, and so does a number outside the Int32 range, because int.Parse
                    // throws on it.
                    result = int.Parse(ScheduleSettings["HANDLINGEMAILRELATEDDEFERTIME"]);
                }
                catch
                {
                }
                return result;
            }
        }

        internal static int HandlingEmailRelatedType
        {
            get
            {
                // Defaults to 1 rather than 0, so an absent or malformed entry selects type 1. For
                // example, "abc" leaves 1, while "2" returns 2.
                int result = 1;
                try
                {
                    result = int.Parse(ScheduleSettings["HANDLINGEMAILRELATEDTYPE"]);
                }
                catch
                {
                }
                return result;
            }
        }

        internal static int FetchEmailTimeout
        {
            get
            {
                int result = 0;
                try
                {
                    // Falls back to 0 on any lookup or parse failure, the same as
                    // HandlingEmailRelatedDeferTime.
                    result = int.Parse(ScheduleSettings["FETCHEMAILTIMEOUT"]);
                }
                catch
                {
                }
                return result;
            }
        }

        internal static string ScheduleEmailCountTime
        {
            get
            {
                string result = string.Empty;
                try
                {
                    // Returned as raw text. A missing key gives an empty string, but a stored null
                    // value comes back as null.
                    result = ScheduleSettings["SCHEDULEEMAILCOUNTTIME"];
                }
                catch
                {
                }
                return result;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel result = default(LoggingLevel);
                try
                {
                    // Read from the receive section only, so the schedule section's values do not
                    // affect the logging level. Non-numeric text or a missing key yields the enum
                    // default.
                    result = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return result;
            }
        }

        public static void FillSettings()
        {
            // The receive section is loaded first, then the schedule section. Both fields are
            // reassigned on every call that completes, so neither dictionary is left older than
            // the other.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Email.Receive");
            _scheduleSettings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Email.Schedule");
        }

        public static void RefreshAppSettings()
        {
            // Reading LoggingLevel loads both sections when _settings is empty. The null check
            // therefore normally passes, and FillSettings loads both sections again.
            LoggingLevel loggingLevel = LoggingLevel;
            if (_settings != null)
            {
                FillSettings();
                // Both levels are read from the receive section, the second one after the reload.
                // They are passed to ChangeLoggingLevel with the "logging.config" file name.
                XmlFunctions.ChangeLoggingLevel(loggingLevel, LoggingLevel, "logging.config", "");
            }
        }
    }
}
