/*
 * Loads the stored settings for the "Dorneno.Kcs.Reports.Native" namespace into a static
 * dictionary on first use and parses individual values out of it, each with a fixed fallback. Each
 * time the dictionary is loaded, four derived values are copied into
 * Dorneno.Kcs.Reports.DataSource.Helper. AppSettings triggers FillSettings lazily, and
 * RefreshAppSettings reloads the dictionary and passes the old and new logging levels to
 * XmlFunctions.ChangeLoggingLevel. The typed properties read the dictionary again on every access,
 * so only the dictionary and Helper's fields hold loaded values between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// This class caches the handler's stored settings in process-wide statics and pushes the
    /// derived values into Dorneno.Kcs.Reports.DataSource.Helper. It has no locking.
    /// </summary>
    public static class HandlerSettings
    {

        /// <summary>
        /// Null until the first FillSettings call. Every property below reads through AppSettings,
        /// which fills it on demand.
        /// </summary>
        private static IDictionary<string, string> _settings;
        private static string emailSchedulerRunTime;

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
        /// Assigns _settings before the Helper assignments because the properties those assignments
        /// read go through AppSettings. With the field already set, those reads use the new
        /// dictionary instead of starting another fill.
        /// </summary>
        public static void FillSettings()
        {
            _settings = Dorneno.Kcs.Configuration.ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Reports.Native");
            Dorneno.Kcs.Reports.DataSource.Helper.FirstDayAsBusinessDay = FirstDayAsBusinessDay;
            Dorneno.Kcs.Reports.DataSource.Helper.IncludeBulkHandle = IncludeBulkHandle;
            Dorneno.Kcs.Reports.DataSource.Helper.UseCreatedDateAsCallbackDate = UseCreatedDateAsCallbackDate;
            Dorneno.Kcs.Reports.DataSource.Helper.ExcludedExportContactFields = FillExportContactSettings();
        }
       
        public static void RefreshAppSettings()
        {
            // Read before the reload so the level from the dictionary held until now is kept. The
            // read goes through AppSettings, so it loads the settings if none were loaded yet.
            LoggingLevel currentValue = LoggingLevel;
            if (_settings == null)
                return;
            FillSettings();
            // Runs after FillSettings, so LoggingLevel now reflects the reloaded dictionary and
            // the call receives the old and new levels as a pair.
            XmlFunctions.ChangeLoggingLevel(currentValue, LoggingLevel, "logging.config", "");
        }
               
        internal static bool IncludeWeekend
        {
            get
            {
                // A missing key and a value that Boolean.Parse rejects both leave the default
                // false. Boolean.Parse ignores case and surrounding whitespace, so "FALSE" and "
                // True " both parse.
                bool retValue = false;
                if (AppSettings.ContainsKey("INCLUDEWEEKEND"))
                {
                    try
                    {
                        retValue = Boolean.Parse(AppSettings["INCLUDEWEEKEND"]);
                    }
                    catch
                    {
                    }
                }
                return retValue;
            }
        }

        internal static bool FirstDayAsBusinessDay
        {
            get
            {
                // Defaults to true rather than false, so an absent or malformed
                // FIRSTDAYASBUSINESSDAY treats the first day as a business day.
                bool retValue = true;
                if (AppSettings.ContainsKey("FIRSTDAYASBUSINESSDAY"))
                {
                    try
                    {
                        retValue = Boolean.Parse(AppSettings["FIRSTDAYASBUSINESSDAY"]);
                    }
                    catch
                    {
                    }
                }
                return retValue;
            }
        }

        internal static LoggingLevel LoggingLevel
        {
            get 
            {
                // default(LoggingLevel) is the enum's zero value. The indexer is used without a
                // ContainsKey check, so any exception from the lookup or from Convert.ToInt32
                // leaves this zero value in place.
                LoggingLevel retValue = default(LoggingLevel);
                try
                {
                    retValue = (LoggingLevel)Convert.ToInt32(AppSettings["LoggingLevel"]);
                }
                catch
                {
                }
                return retValue;
            }
        }
		
        internal static bool IncludeBulkHandle
        {
            get
            {
                // Defaults to true, matching the stored default "True".
                bool retValue = true;
                if (AppSettings.ContainsKey("INCLUDEBULKHANDLE"))
                {
                    try
                    {
                        retValue = Boolean.Parse(AppSettings["INCLUDEBULKHANDLE"]);
                    }
                    catch
                    {
                    }
                }
                return retValue;
            }
        }

        internal static bool UseCreatedDateAsCallbackDate
        {
            get
            {
                // Defaults to false, so a missing or non-boolean value keeps this option off.
                bool retValue = false;
                if (AppSettings.ContainsKey("USECREATEDDATEASCALLBACKDATE"))
                {
                    try
                    {
                        retValue = Boolean.Parse(AppSettings["USECREATEDDATEASCALLBACKDATE"]);
                    }
                    catch
                    {
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// Maps the Name of each ExportContactSetting element whose IsEnabled is false to its
        /// GetOrder position, leaving enabled fields out. With the stored default, the result is
        /// CustomerRole to 13 and Tags to 14.
        /// </summary>
        private static Dictionary<string, int> FillExportContactSettings()
        {
            Dictionary<string, int> retValue = new Dictionary<string, int>();
            if (AppSettings.ContainsKey("CONFIGUREEXPORTCONTACT"))
            {
                try
                {
                    string exportContactSettings = AppSettings["CONFIGUREEXPORTCONTACT"];
                    if (!string.IsNullOrEmpty(exportContactSettings))
                    {
                        // Descendants matches elements at any depth below the root. Malformed XML
                        // makes Parse throw, the catch swallows the exception, and the method
                        // returns an empty dictionary.
                        var exportContactFields =
                            System.Xml.Linq.XDocument.Parse(exportContactSettings).Root.Descendants("ExportContactSetting");
                        if (exportContactFields != null && exportContactFields.Count() > 0)
                        {
                            foreach (var item in exportContactFields)
                            {
                                // An element missing either attribute is skipped rather than
                                // failing the whole read.
                                if (item.Attribute("Name") != null && item.Attribute("IsEnabled") != null)
                                {
                                    string fieldName = item.Attribute("Name").Value;
                                    // An IsEnabled value that is not a boolean skips only this
                                    // element.
                                    bool exportField;
                                    if (bool.TryParse(item.Attribute("IsEnabled").Value, out exportField) && exportField == false)
                                    {
                                        // A repeated Name keeps a single entry.
                                        retValue[fieldName] = GetOrder(fieldName);
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return retValue;
        }


        private static int GetOrder(string propertyName)
        {

            // Names not matched below get 16, and no name maps to 15.
            int order = 16;

            // Known field names map to 1 through 14 in an order that differs from the element
            // order in the stored XML. For example, DepartmentId gives 3 and HandledOn gives 1,
            // although DepartmentId comes first in the XML.
            switch (propertyName)
            {
                case "HandledOn":
                    order = 1;
                    break;
                case "HandlerId":
                    order = 2;
                    break;
                case "DepartmentId":
                    order = 3;
                    break;
                case "Product":
                    order = 4;
                    break;
                case "Question":
                    order = 5;
                    break;
                case "Channel":
                    order = 6;
                    break;
                case "Id":
                    order = 7;
                    break;
                case "CaseNumber":
                    order = 8;
                    break;
                case "ForwardedToType":
                    order = 9;
                    break;
                case "ForwardedTo":
                    order = 10;
                    break;
                case "HandledOnBehalfType":
                    order = 11;
                    break;
                case "HandledOnBehalf":
                    order = 12;
                    break;
                case "CustomerRole":
                    order = 13;
                    break;
                case "Tags":
                    order = 14;
                    break;
                default:
                    break;
            }
            return order;
        }
    }
}
