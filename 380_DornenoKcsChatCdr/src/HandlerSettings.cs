/*
 * Lazily loads this handler's key/value settings from central configuration, keyed by this class's
 * namespace, and exposes typed accessors over them. Every accessor wraps its lookup in an empty
 * catch, so a missing key, an unloaded dictionary or an unparsable value yields the hard-coded
 * default instead of an exception. RefreshAppSettings reloads the dictionary and passes the old
 * and new logging levels on, together with the logging configuration file name.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Chat.Cdr
{
    internal static class HandlerSettings
    {
        /// <summary>
        /// Null until the first read of AppSettings or a call to FillSettings; shared by every
        /// accessor.
        /// </summary>
        private static IDictionary<string, string> _settings;

        internal static IDictionary<string, string> AppSettings
        {
            get
            {
                // If the configuration source hands back null, this check stays true and every
                // read tries to load again.
                if (_settings == null)
                {
                    FillSettings();
                }
                return _settings;
            }
        }

        internal static string ChatBusyMessage
        {
            get
            {
                var type = string.Empty;
                // The same pattern repeats in each string accessor below: any exception from the
                // lookup is swallowed and the initial value is returned.
                try
                {
                    type = AppSettings["CHATBUSYMESSAGE"];
                }
                catch { }
                return type;
            }
        }

        internal static string MaximumAttemptMessage
        {
            get
            {
                var type = string.Empty;
                try
                {
                    type = AppSettings["MAXIMUMATTEMPTMESSAGE"];
                }
                catch { }
                return type;
            }
        }

        internal static string FailureMessage
        {
            get
            {
                var type = string.Empty;
                try
                {
                    type = AppSettings["CHATFAILUREMESSAGE"];
                }
                catch { }
                return type;
            }
        }

        internal static string OfflineMessage
        {
            get
            {
                var type = string.Empty;
                try
                {
                    type = AppSettings["CHATOFFLINEMESSAGE"];
                }
                catch { }
                return type;
            }
        }

        internal static string EmailAccountForOfflineMessage
        {
            get
            {
                var type = string.Empty;
                try
                {
                    type = AppSettings["EMAILACCOUNTFOROFFLINEMESSAGE"];
                }
                catch { }
                return type;
            }
        }

        internal static string EmailSubjectForOfflineMessage
        {
            get
            {
                var type = string.Empty;
                try
                {
                    type = AppSettings["EMAILSUBJECTFOROFFLINEMESSAGE"];
                }
                catch { }
                return type;
            }
        }

        internal static int MaximumAttemptCount
        {
            get
            {
                // Integer accessors fall back to their default both when the lookup fails and when
                // int.Parse rejects the text: a stored "five" gives 5 here, a stored "7" gives 7.
                int type = 5;
                try
                {
                    type = int.Parse(AppSettings["MAXIMUMATTEMPTCOUNT"]);
                }
                catch { }
                return type;
            }
        }

        internal static int QueueAllocationTimeInSeconds
        {
            get
            {
                // QueueAllocationHandler uses this as the number of seconds before the next
                // allocation pass.
                int type = 10;
                try
                {
                    type = int.Parse(AppSettings["QUEUEALLOCATIONTIMEINSECONDS"]);
                }
                catch { }
                return type;
            }
        }

        internal static int MaximumAssignedTime
        {
            get
            {
                // Used as seconds: an assigned chat older than this is put back to Idle.
                int type = 20;
                try
                {
                    type = int.Parse(AppSettings["MAXIMUMASSIGNEDTIME"]);
                }
                catch { }
                return type;
            }
        }

        internal static int MaximumWaitingTimeInQueue
        {
            get
            {
                // Used as seconds a chat may wait in the queue before it is deleted; 300 is five
                // minutes.
                int type = 300;
                try
                {
                    type = int.Parse(AppSettings["MAXIMUMWAITINGTIMEINQUEUE"]);
                }
                catch { }
                return type;
            }
        }

        internal static string SystemMessageAccountName
        {
            get
            {
                // The default survives only when the lookup throws; a key that exists replaces it
                // with whatever value is stored, even an empty one.
                var type = "JOIN-KLANTCONTACT";
                try
                {
                    type = AppSettings["SYSTEMMESSAGEACCOUNTNAME"];
                }
                catch { }
                return type;
            }
        }

        internal static string ChatHistoryTemplate
        {
            get
            {
                var type = "";
                try
                {
                    type = AppSettings["CHATHISTORYTEMPLATE"];
                }
                catch { }
                return type;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get
            {
                var type = LoggingLevel.Off;

                try
                {
                    // Convert.ToInt32 turns a null value into 0, and any integer is cast to the
                    // enum without a range check; only a failed lookup or unparsable text leaves
                    // Off.
                    type = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch { }

                return type;
            }
        }

        internal static void FillSettings()
        {
            // Replaces the whole dictionary reference in one assignment, so a reader gets either
            // the old set or the new one.
            _settings = ConfigurationSettings.GetSettingsForHandler(typeof(HandlerSettings).Namespace);
        }

        /// <summary>
        /// The previous level is read before reloading, so the logging change can be applied from
        /// old to new. The first call, before anything is loaded, does nothing.
        /// </summary>
        internal static void RefreshAppSettings()
        {
            // Reading LoggingLevel goes through AppSettings, so if nothing is loaded yet this line
            // itself loads the settings, and the check below then sees them loaded and reads them
            // once more.
            LoggingLevel prevLoggingLevel = LoggingLevel;

            if (_settings != null) //only if reload
            {
                FillSettings();
                XmlFunctions.ChangeLoggingLevel(prevLoggingLevel, LoggingLevel, "logging.config");
            }
        }
    }
}
