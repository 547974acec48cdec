/*
 * Reads the contact history auto-deletion settings from the "PrivacySetting" application setting
 * XML. It also turns the configured schedule time into a delay that callers use to defer bulk
 * deletions. GetScheduleTime calls GetContactHistoryPrivacySetting on every call, so the settings
 * are read fresh each time instead of being cached. A failure while reading or parsing them leaves
 * a fixed 24-hour delay.
 */
using System;
using System.Security.Cryptography;
using System.Xml;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Messages;
using log4net;
using Rebus.Bus;
using System.Globalization;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.ITOps;
using NHibernate;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Repository;
using Rebus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Notes.Messages;
namespace Dorneno.Kcs.ContactHistory.Cdr
{
    class PrivacySettings
    {
        internal bool FeatureEnabled { get; set; }
        internal int DeleteAfterNumberOfDays { get; set; }
        internal string DeleteType { get; set; }
        internal string ScheduleTime { get; set; }
        internal NotificationFrequency NotificationFrequency { get; set; }
        internal string NotificationMessage { get; set; }
        /// <summary>
        /// Returns how long to wait from now until the next occurrence of the configured time of
        /// day.
        /// </summary>
        internal static TimeSpan GetScheduleTime()
        {
            // This 24-hour value is returned whenever the code below throws, for example on
            // malformed XML or an unparsable time; the empty catch swallows the error.
            TimeSpan selectTime = DateTime.Now.AddHours(24) - DateTime.Now;
            try
            {
                string schedule = string.Empty;
                PrivacySettings privacySetting = GetContactHistoryPrivacySetting();
                if (!string.IsNullOrWhiteSpace(privacySetting.ScheduleTime))
                {
                    schedule = privacySetting.ScheduleTime;
                }

                // When the feature is disabled, ScheduleTime is never filled, so the 19:00:00
                // default is used.
                if (string.IsNullOrEmpty(schedule))
                {
                    schedule = "19:00:00";
                }
                else
                {
                    // An "HH:mm" value is padded, for example "21:30" becomes "21:30:00". Any
                    // other format fails ParseExact and falls back to the 24-hour default.
                    if (schedule.Split(':').Length == 2)
                        schedule += ":00";
                }

                // Parsing only a time yields today's date at that time, so the difference below
                // can be negative.
                DateTime spTime = DateTime.ParseExact(schedule, "HH:mm:ss", CultureInfo.InvariantCulture);
                selectTime = spTime - DateTime.Now;
                // At 14:30 with 19:00, the difference is 4h30m and is kept. At 20:00 it is -1h
                // (Hours -1, Minutes 0), so the next day's 19:00 gives 23h. Under a minute before
                // 19:00, both Hours and Minutes are 0, so the next day is also chosen.
                if (selectTime.Hours <= 0 && selectTime.Minutes <= 0)
                {
                    selectTime = spTime.AddHours(24) - DateTime.Now;//For Next Day
                }
            }
            catch
            {
            }
            return selectTime;
        }

        /// <summary>
        /// The PrivacyPropertyList/ContactHistoryAutoDeletion node must exist, since its children
        /// are read without a null check. Malformed bool, int or enum text throws out of this
        /// method.
        /// </summary>
        internal static PrivacySettings GetContactHistoryPrivacySetting()
        {
            PrivacySettings privacySetting = new PrivacySettings();
            using (ApplicationSettings appSettings = new ApplicationSettings())
            {
                string privacySettingXMLv2 = appSettings.GetApplicationSetting("PrivacySetting");
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(privacySettingXMLv2);
                if (xmlDoc != null)
                {
                    XmlNode contactHistoryGroupNodeV2 = xmlDoc.SelectSingleNode("PrivacyPropertyList/ContactHistoryAutoDeletion");
                    // A missing FeatureEnabled element means disabled. While disabled, the
                    // remaining properties keep their type defaults (0, null, and the enum's
                    // default value).
                    privacySetting.FeatureEnabled = contactHistoryGroupNodeV2["FeatureEnabled"] != null ? bool.Parse(contactHistoryGroupNodeV2["FeatureEnabled"].InnerText) : false;
                    if (privacySetting.FeatureEnabled)
                    {
                        privacySetting.DeleteAfterNumberOfDays = contactHistoryGroupNodeV2["DeleteAfterNumberOfDays"] != null ? int.Parse(contactHistoryGroupNodeV2["DeleteAfterNumberOfDays"].InnerText) : 0;
                        privacySetting.DeleteType = contactHistoryGroupNodeV2["DeleteType"] != null ? contactHistoryGroupNodeV2["DeleteType"].InnerText : string.Empty;
                        privacySetting.ScheduleTime = contactHistoryGroupNodeV2["ScheduleTime"] != null ? contactHistoryGroupNodeV2["ScheduleTime"].InnerText : string.Empty;
                        // A missing element defaults to Daily. Present text must match an enum
                        // name exactly (Enum.Parse is case-sensitive here) or be a numeric value.
                        privacySetting.NotificationFrequency = contactHistoryGroupNodeV2["NotificationFrequency"] != null ? (NotificationFrequency)Enum.Parse(typeof(NotificationFrequency), contactHistoryGroupNodeV2["NotificationFrequency"].InnerText) : NotificationFrequency.Daily;
                        privacySetting.NotificationMessage = contactHistoryGroupNodeV2["NotificationMessage"] != null ? contactHistoryGroupNodeV2["NotificationMessage"].InnerText : string.Empty;
                    }
                }

                return privacySetting;
            }
        }
    }
}
