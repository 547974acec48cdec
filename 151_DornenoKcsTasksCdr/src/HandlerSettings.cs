/*
 * Reads the Cdr handler's configuration and exposes each setting as a typed static property. Two
 * maps are cached in static fields. The general map is loaded on the first read of AppSettings
 * from the handler section "Dorneno.Kcs.Tasks.Cdr". The report map is built by FillReportSettings
 * with the single FIRSTDAYASBUSINESSDAY entry on the first read of AppReportSettings. Most
 * properties look up one fixed key and then either wrap any lookup or conversion failure in a
 * BusinessException with code CE15052, or swallow it and return a built-in default; check which
 * one a property does before changing it. RefreshAppSettings reloads both maps and passes the old
 * and new logging levels to XmlFunctions.ChangeLoggingLevel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;


namespace Dorneno.Kcs.Tasks.Cdr
{
    /// <summary>
    /// All state lives in the two static fields, so every caller in the process shares the same
    /// cached maps, and a refresh or a setter call is seen by all of them.
    /// </summary>
    public static class HandlerSettings
    {
        #region Data Members

        /// <summary>
        /// General settings map; null means not loaded yet, and the next AppSettings read loads it
        /// from configuration.
        /// </summary>
        private static IDictionary<string, string> _settings;
        /// <summary>
        /// Report settings map, built only by FillReportSettings or assigned through the
        /// AppReportSettings setter; null triggers a rebuild on the next read.
        /// </summary>
        private static IDictionary<string, string> _reportHandlerSettings;
        #endregion

        #region Public Properties

        public static IDictionary<string, string> AppSettings
        {
            get
            {
                // The map is loaded lazily on first read; if FillSettings yields null, every later
                // read tries the load again.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
            // Assigning replaces the cached map for all callers; assigning null makes the next
            // read load from configuration again.
            set
            {
                _settings = value;
            }
        }

        public static IDictionary<string, string> AppReportSettings
        {
            get
            {
                // Same lazy rule as AppSettings: a null map is rebuilt on each read until a
                // non-null map is stored.
                if (_reportHandlerSettings == null)
                {
                    FillReportSettings();
                }
                return _reportHandlerSettings;
            }
            set
            {
                _reportHandlerSettings = value;
            }
        }

        /// <summary>
        /// Fills up the data members with the value from config file
        /// </summary>
        public static void FillSettings()
        {
            // The whole map is replaced, not merged, so a key removed from configuration is gone
            // after a refresh.
            _settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Tasks.Cdr");
        }

        /// <summary>
        /// Populate the report settings dictionary.
        /// </summary>        
        public static void FillReportSettings()
        {
            // This string is used both to read configuration and as the dictionary key, so
            // FirstDayAsBusinessDay must look up exactly the same text.
            string firstDayAsBusinessDayKey = "FIRSTDAYASBUSINESSDAY";
            string firstDayAsBusinessDay = ConfigurationSettings.GetSettingValueByKey(firstDayAsBusinessDayKey);

            // The entry is added with whatever value comes back, null included, so ContainsKey in
            // FirstDayAsBusinessDay is true for any map built here.
            _reportHandlerSettings = new Dictionary<string, string>() { { firstDayAsBusinessDayKey, firstDayAsBusinessDay } };
        }

        public static void RefreshAppSettings()
        {
            // The level is captured before reloading so the old and new values can be compared;
            // this read goes through AppSettings and therefore also loads the map if it was still
            // null.
            LoggingLevel orgLoggingLevel = LoggingLevel;

            // Reloading happens only when a map is present; after the read above, that holds
            // whenever the load produced a non-null map.
            if (_settings != null)
            {
                FillSettings();
                // LoggingLevel now reads the reloaded map, so this call receives the old level
                // first and the new level second, for the logging.config file.
                Core.Global.XmlFunctions.ChangeLoggingLevel(orgLoggingLevel, LoggingLevel, "logging.config", "");

                // The report map is rebuilt only inside this branch, after the general settings
                // and the logging change.
                FillReportSettings();
            }
        }

        /// <summary>
        /// Task email subject
        /// </summary>
        public static String EmailSubject
        {
            get
            {
                String strResult;
                String key = "EMAILSUBJECT";
                try
                {
                    // String settings like this one return the raw configured value with no
                    // trimming and no default; any exception from the lookup, such as a missing
                    // key in a Dictionary-backed map, becomes BusinessException CE15052 with the
                    // original as the inner exception.
                    strResult = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return strResult;
            }
        }

        /// <summary>
        /// Appointment email subject
        /// </summary>
        public static String EmailAppointmentSubject
        {
            get
            {
                String strResult;
                String key = "EMAILAPPOINTMENTSUBJECT";
                try
                {
                    // Same lookup-and-wrap rule as EmailSubject: a failed lookup raises CE15052,
                    // and a present value is returned as is.
                    strResult = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return strResult;
            }
        }

        /// <summary>
        /// Task email subject
        /// </summary>
        public static String EmailTaskSubject
        {
            get
            {
                String strResult;

                String key = "EMAILTASKSUBJECT";

                try
                {
                    // Returns the raw text for EMAILTASKSUBJECT; a failed lookup raises CE15052.
                    strResult = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return strResult;
            }
        }

        /// <summary>
        /// Email signature
        /// </summary>
        public static String EmailSignature
        {
            get
            {
                String strResult;
                String key = "EMAILSIGNATURE";
                try
                {
                    // Returns the signature text unchanged; a failed lookup raises CE15052.
                    strResult = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return strResult;
            }
        }

        /// <summary>
        /// Contents the greeting
        /// </summary>
        public static String EMailGreeting
        {
            get
            {
                String strResult;
                String key = "EMAILGREETING";
                try
                {
                    // Returns the greeting text unchanged; a failed lookup raises CE15052.
                    strResult = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return strResult;
            }
        }

        /// <summary>
        /// The default handler type for Task
        /// </summary>
        public static TaskHandlerType DefaultTaskHandlerType
        {
            get
            {
                TaskHandlerType type;
                String key = "DEFAULTTASKHANDLERTYPE";
                try
                {
                    // Convert.ToInt32 turns a null value into 0 and throws FormatException on
                    // non-numeric text, which becomes CE15052; the number is cast to the enum
                    // without checking that it is a defined member, so "7" yields
                    // (TaskHandlerType)7 whatever members exist.
                    type = (TaskHandlerType)Convert.ToInt32(AppSettings[key]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return type;
            }
        }

        /// <summary>
        /// The default handlerId for Task
        /// </summary>
        public static String DefaultTaskHandlerId
        {
            get
            {
                string sHandlerId;
                String key = "DEFAULTTASKHANDLERID";
                try
                {
                    // The handler id is returned as text, not parsed or validated.
                    sHandlerId = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return sHandlerId;
            }
        }

        /// <summary>
        /// If the value is TRUE then only exchange web services are enables
        /// else the exchange web services are disabled
        /// </summary>
        public static bool IsExchangeWebServiceEnabled
        {
            get
            {
                bool isEnabled;
                try
                {
                    // bool.TryParse accepts "true" or "false" in any case, with surrounding
                    // spaces, and leaves false for anything else, null included; so "yes" reads as
                    // false, and only a failing lookup raises CE15052.
                    bool.TryParse(AppSettings["EXCHANGEWEBSERVICESENABLED"], out isEnabled);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return isEnabled;
            }
        }

        /// <summary>
        /// The first reminder email subject
        /// </summary>
        public static string FirstReminderSubject
        {
            get
            {
                string sSubject;
                String key = "EMAILTASKREMINDER1SUBJECT";
                try
                {
                    // Raw subject text for the first reminder; a failed lookup raises CE15052.
                    sSubject = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return sSubject;
            }
        }

        /// <summary>
        /// The second reminder email subject
        /// </summary>
        public static string SecondReminderSubject
        {
            get
            {
                string sSubject;
                String key = "EMAILTASKREMINDER2SUBJECT";
                try
                {
                    // Raw subject text for the second reminder; a failed lookup raises CE15052.
                    sSubject = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return sSubject;
            }
        }

        /// <summary>
        /// Value for Maximum Reminder Count
        /// </summary>
        public static double MaximumReminderCount
        {
            get
            {
                double sCount;
                String key = "MAXIMUMREMINDERCOUNT";

                try
                {
                    // double.TryParse uses the current culture and leaves 0 on failure, so "3"
                    // gives 3 and "three" gives 0 rather than an error; a decimal separator that
                    // the culture does not expect can also make the parse fail.
                    double.TryParse(AppSettings[key], out sCount);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return sCount;
            }
        }

        /// <summary>
        /// Value to enable automatic send task reminders
        /// </summary>
        public static bool IsTaskRemindersSendAutomatically
        {
            get
            {
                bool isEnabled;
                String key = "SENDTASKREMINDERSAUTOMATICALLY";

                try
                {
                    // Same TryParse rule: unrecognised or missing text reads as false, which keeps
                    // automatic reminders off.
                    bool.TryParse(AppSettings[key], out isEnabled);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return isEnabled;
            }
        }

        /// <summary>
        /// The Report Improvement email subject
        /// </summary>
        public static String EmailReportImprovementSubject
        {
            get
            {
                String strResult;
                String key = "EMAILREPORTIMPROVEMENTSUBJECT";

                try
                {
                    // Raw text; a failed lookup raises CE15052.
                    strResult = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return strResult;
            }
        }

        /// <summary>
        /// The Report Improvement email signature
        /// </summary>
        public static String EmailReportImprovementSignature
        {
            get
            {
                String strResult;
                String key = "EMAILREPORTIMPROVEMENTSIGNATURE";
                try
                {
                    // Raw text; a failed lookup raises CE15052.
                    strResult = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return strResult;
            }
        }

        /// <summary>
        /// The Report Improvement greeting
        /// </summary>
        public static String EmailReportImprovementGreeting
        {
            get
            {
                String strResult;
                String key = "EMAILREPORTIMPROVEMENTGREETING";
                try
                {
                    // Raw text; a failed lookup raises CE15052.
                    strResult = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return strResult;
            }
        }

        /// <summary>
        /// The number of result list to be shown.
        /// </summary>
        internal static Int32 ResultPerResponse
        {
            get
            {
                Int32 resultList = 20;
                try
                {
                    // Int32.Parse throws on null, empty or non-numeric text; each of these cases,
                    // and a failing lookup, keeps the default of 20 instead of raising CE15052.
                    resultList = Int32.Parse(AppSettings["RESULTPERRESPONSE"]);
                }
                catch
                {
                    // Fallback on local settings value.
                }
                return resultList;
            }
        }
 
        /// <summary>
        /// The identify value to indicate whether use location based task feature.
        /// </summary>
        public static bool isLocationBasedTasks
        {
            get
            {
                bool value;
                String key = "LOCATIONBASEDTASKS";
                try
                {
                    // Unrecognised text reads as false, so the feature stays off unless the value
                    // parses as true.
                    bool.TryParse(AppSettings[key], out value);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }
                return value;
            }
        }
                     
        /// <summary>
        /// Value to enable automatic send individual task reminders
        /// </summary>
        public static bool IsIndividualReminderEnabled
        {
            get
            {
                bool Enable;
                String key = "ENABLEINDIVIDUALREMINDER";
                try
                {
                    // Same TryParse rule: anything but a parsable "true" disables individual
                    // reminders.
                    bool.TryParse(AppSettings[key], out Enable);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return Enable;
            }
        }

        /// <summary>
        /// Value for First Reminder To Be Sent
        /// </summary>
        public static double FirstReminderDays
        {
            get
            {
                double Days;
                String key = "FIRSTREMINDERDAYS";
                try
                {
                    // A failed parse leaves 0, so a bad value yields a first reminder day count of
                    // 0 rather than an exception.
                    double.TryParse(AppSettings[key], out Days);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return Convert.ToDouble(Days);
            }
        }
        
        /// <summary>
        /// Value to enable automatic handle of callback notes
        /// </summary>
        public static bool AutoHandleCallbackNote
        {
            get
            {
                bool bResult = false;
                String key = "AUTOHANDLECALLBACKNOTE";
                try
                {
                    // Unlike the TryParse flags, Boolean.Parse throws on null or unrecognised
                    // text, so a value such as "yes" raises CE15052 here instead of reading as
                    // false.
                    bResult = Boolean.Parse(AppSettings[key]);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return bResult;
            }
        }

        /// <summary>
        /// The number of failed sending attempts which are allowed for automatic handling.
        /// </summary>
        public static Int32 AllowedNumberOfFailedAttempts
        {
            get
            {
                Int32 iAllowedNumberOfFailedAttempts = 5;
                try
                {
                    // Any parse or lookup failure keeps the default of 5 attempts.
                    iAllowedNumberOfFailedAttempts = Int32.Parse(AppSettings["ALLOWEDNUMBEROFFAILEDATTEMPTS"]);
                }
                catch
                {
                    // Fallback on local settings value.
                }
                return iAllowedNumberOfFailedAttempts;
            }
        }

        /// <summary>
        /// Email subject to be send in case of automatic handle
        /// </summary>
        public static string EmailAutoHandleSubject
        {
            get
            {
                string sResult = string.Empty;
                String key = "EMAILAUTOHANDLESUBJECT";

                try
                {
                    // Failures are swallowed and string.Empty is returned; a key that is present
                    // with a null value still returns null.
                    sResult = AppSettings[key];
                }
                catch
                {
                    // Do nothing.                   
                }

                return sResult;
            }
        }

        /// <summary>
        /// Answer to be set when Task is answered automatically
        /// </summary>
        public static string DefaultAnswerForAutoHandle
        {
            get
            {
                string sResult = string.Empty;
                String key = "DEFAULTANSWERFORAUTOHANDLE";

                try
                {
                    // Same swallow rule: a failed lookup gives string.Empty, and a present value
                    // is returned unchanged.
                    sResult = AppSettings[key];
                }
                catch
                {
                    // Do nothing.                
                }

                return sResult;
            }
        }

        /// <summary>
        /// The Information Request email subject
        /// </summary>
        public static String EmailInformationRequestSubject
        {
            get
            {
                String strResult;
                String key = "EMAILINFORMATIONREQUESTSUBJECT";

                try
                {
                    // Raw text; a failed lookup raises CE15052.
                    strResult = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return strResult;
            }
        }

        /// <summary>
        /// The Department Callback limit
        /// </summary>
        public static string DepartmentCallbackLimit
        {
            get
            {
                string Limit;
                String key = "CONFIGURECBNLIMITTODEPARTMENT";

                try
                {
                    // The limit is returned as text and is not parsed here, so a non-numeric value
                    // passes through.
                    Limit = AppSettings[key];
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return Limit;
            }
        }

        /// <summary>
        /// Value to enable actionable messages
        /// </summary>
        public static bool ActionableMessagesEnabled
        {
            get
            {
                bool isEnabled;
                String key = "ACTIONABLEMESSAGESENABLED";

                try
                {
                    // Unrecognised or missing text reads as false, which keeps actionable messages
                    // disabled.
                    bool.TryParse(AppSettings[key], out isEnabled);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return isEnabled;
            }
        }

        /// <summary>
        /// Value to enable actionable messages test environment
        /// </summary>
        public static bool ActionableMessagesTestEnvironmentEnabled
        {
            get
            {
                bool isEnabled;
                String key = "ACTIONABLEMESSAGESTESTENVIRONMENTENABLED";

                try
                {
                    // Same TryParse rule: only text that parses as true enables the test
                    // environment.
                    bool.TryParse(AppSettings[key], out isEnabled);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return isEnabled;
            }
        }

        /// <summary>
        /// Actionable messages originator id
        /// </summary>
        public static string ActionableMessageOriginatorId
        {
            get
            {
                string retVal = string.Empty;
                String key = "ACTIONABLEMESSAGEORIGINATORID";

                try
                {
                    // A failed lookup gives string.Empty instead of an exception; a null stored
                    // value is returned as null.
                    retVal = AppSettings[key];
                }
                catch
                {
                    // Do nothing.                   
                }

                return retVal;
            }
        }

        /// <summary>
        /// The number of working days available to handle the Actionable Message actions after sending the emails.
        /// </summary>
        public static Int32 ActionableMessageHandleTime
        {
            get
            {
                Int32 iActionableMessageHandleTime = 5;
                try
                {
                    // Any parse or lookup failure keeps the default of 5 working days.
                    iActionableMessageHandleTime = Int32.Parse(AppSettings["ACTIONABLEMESSAGEHANDLETIME"]);
                }
                catch
                {
                    // Fallback on local settings value.
                }
                return iActionableMessageHandleTime;
            }
        }

        /// <summary>
        /// The KCS instance id
        /// </summary>
        public static string KcsInstanceId
        {
            get
            {
                string instanceId = string.Empty;
                String key = "KCSINSTANCEID";

                try
                {
                    // The ALDEVIK_InstanceId environment variable takes precedence; the KCSINSTANCEID
                    // setting is used only when the variable is null or empty. A failure in either
                    // lookup raises CE15052.
                    instanceId = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                    if (string.IsNullOrEmpty(instanceId))
                    {
                        instanceId = AppSettings[key];

                    }
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return instanceId;
            }
        }

        #endregion

        /// <summary>
        /// Task Reminder wait time to schedule (Default is 7PM)
        /// </summary>
        internal static string TaskReminderScheduleTime
        {
            get
            {
                // The default is used only when the lookup throws; a present value is returned as
                // configured without checking that it is a valid time, and Convert.ToString on a
                // string returns it unchanged, null included.
                string retVal = "19:00:00";      //7 PM
                String key = "TASKREMINDERSCHEDULETIME";
                String _TaskReminderScheduleValue;
                try
                {
                    _TaskReminderScheduleValue = Convert.ToString(AppSettings[key]);
                }
                catch
                {
                    // Fallback on local settings value.
                    _TaskReminderScheduleValue = retVal;
                }
                return _TaskReminderScheduleValue;
            }
        }

        /// <summary>
        /// Gets value for FirstDayAsBusinessDay
        /// </summary>
        internal static bool FirstDayAsBusinessDay
        {
            get
            {
                bool retVal = true;
                String key = "FIRSTDAYASBUSINESSDAY";
                // The default true holds when the key is absent, when parsing fails, or when the
                // value is null; for example "false" gives false, while "no" gives true.
                if (AppReportSettings.ContainsKey(key))
                {
                    try
                    {
                        retVal = bool.TryParse(AppReportSettings[key], out retVal) ? retVal : true;
                    }
                    catch
                    {
                        // Fallback on local settings value.
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Gets the value of LoggingLevel
        /// </summary>
        internal static LoggingLevel LoggingLevel
        {
            get
            {
                LoggingLevel retVal = LoggingLevel.Error;

                try
                {
                    // A null value converts to 0 and is cast to LoggingLevel; only an exception,
                    // from non-numeric text or a failing lookup, keeps the Error default.
                    retVal = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                    // Fallback on local settings value.
                }

                return retVal;
            }
        }

        /// <summary>
        /// Returns the LinkTaskToCaseSystem setting
        /// </summary>
        internal static bool LinkTaskToCaseSystem
        {
            get
            {
                bool isEnabled;
                String key = "LINKTASKTOCASESYSTEM";

                try
                {
                    // Missing text, or anything that does not parse as true, reads as false; only
                    // a failing lookup raises CE15052.
                    bool.TryParse(AppSettings[key], out isEnabled);
                }
                catch (Exception ex)
                {
                    throw new BusinessException("CE15052", ex);
                }

                return isEnabled;
            }
        }

        /// <summary>
        /// Returns the ShowClosedTaskWithContactHistory setting
        /// </summary>
        internal static bool ShowClosedTaskWithContactHistory
        {
            get
            {
                bool isEnabled = false;
                String key = "SHOWCLOSEDTASKWITHCONTACTHISTORY";

                try
                {
                    // A failing lookup and unparsable text both give false, so this flag never
                    // raises CE15052.
                    bool.TryParse(AppSettings[key], out isEnabled);
                }
                catch
                {
                    // Do nothing.                   
                }

                return isEnabled;
            }
        }
    }
}
