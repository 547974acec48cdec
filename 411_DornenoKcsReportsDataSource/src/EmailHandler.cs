/*
 * Builds the e-mail sections of a report from data loaded once and then kept in fields.
 * InitEmailList queries handled e-mails for the date range through NHibernate. It fills each one
 * with employee, department, location and local-group data from CacheManager and filters them. It
 * then calls SetUserMailboxs to build the mailbox map and SetEmailCountList to load the
 * per-mailbox count records. The period methods group the cached e-mails by weekday, week or month
 * according to the report type. The summary methods turn the count records and contact-history
 * rows into one row per mailbox followed by a Total row. Methods that read the cached lists return
 * empty lists until the matching loader has run, and SetEmailAnswers must run before
 * GetEmailContactSummary for the answer columns to be filled.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// Email Handler
    /// </summary>
    public class EmailHandler
    {
        #region Fields

        /// <summary>
        /// One logger per class, shared by the instance methods; the static GetEmailAnswers fetches
        /// the same logger itself because it cannot reach this instance field.
        /// </summary>
        private readonly ILog _logger = LogManager.GetLogger(typeof(EmailHandler));
        /// <summary>
        /// Supplies the NHibernate session for the e-mail and e-mail count queries; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private IPersistenceManager persistenceManager;
        /// <summary>
        /// Inclusive bounds for both queries and for the week and month buckets; HandledDate and
        /// OnDateTime are compared with &gt;= and &lt;= against them.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        private string departmentName;
        private string location;
        /// <summary>
        /// Stays null until InitEmailList finds at least one row, so readers check for null as well
        /// as for emptiness.
        /// </summary>
        public List<EmailDto> cachedEmailDtoList;
        /// <summary>
        /// Starts empty and is replaced only when the count query returns rows; it is kept newest
        /// first, which GetEmailWorkingData relies on.
        /// </summary>
        public List<EmailCountDto> cachedEmailCountDtoList = new List<EmailCountDto>();
        /// <summary>
        /// Appended to by SetEmailAnswers and never cleared, so calling it twice repeats every
        /// entry; the list order decides which answer feeds Column1 to Column5.
        /// </summary>
        private List<EmailAnswer> emailAnswerList = new List<EmailAnswer>();
        /// <summary>
        /// Maps a lower-cased mailbox login to its display name, with the Other and Total keys
        /// added by SetUserMailboxs only when at least one real mailbox was found.
        /// </summary>
        private Dictionary<string, string> cachedMailboxList = new Dictionary<string, string>();
        /// <summary>
        /// Controls whether Saturday and Sunday buckets exist in the weekday grouping and is passed
        /// to Helper.GetWeeks for the week grouping.
        /// </summary>
        private bool _includeWeekend;
        private string _localGroup;
        private string _userRole;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailHandler"/> class.
        /// </summary>
        public EmailHandler() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailHandler"/> class.
        /// </summary>
        /// <param name="persistenceManager">The persistence manager.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="departmentName">Name of the department.</param>
        /// <param name="location">The location.</param>
        /// <param name="includeWeekend">if set to <c>true</c> [include weekend].</param>
        /// <param name="localGroup">The local group.</param>
        /// <param name="userRole">The user role.</param>
        public EmailHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate,
            string departmentName, string location, bool includeWeekend, string localGroup, string userRole)
        {
            // The constructor only stores its arguments; nothing is queried until InitEmailList is
            // called.
            this.persistenceManager = persistenceManager;
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this.location = location;
            this._includeWeekend = includeWeekend;
            this._localGroup = localGroup;
            this._userRole = userRole;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Get Emails Per period
        /// </summary>
        /// <param name="reportType">Report Type</param>
        /// <returns>Emails per period</returns>
        public List<EmailsPerPeriod> GetEmailsPerPeriod(ReportType reportType)
        {
            // The result is empty rather than null when no e-mails are cached, so callers can add
            // it straight into a report.
            var emailsPerPeriodList = new List<EmailsPerPeriod>();

            // The null check is needed because cachedEmailDtoList is only assigned when the query
            // returned rows.
            if ((this.cachedEmailDtoList != null) && this.cachedEmailDtoList.Any())
            {
                // Groups all cached e-mails, ignoring location; each bucket becomes one row
                // holding the number of e-mails in it.
                var emailPerPeriod = GetEmailsPerPeriod(this.cachedEmailDtoList, reportType);

                // Empty buckets still produce rows with Value 0, because the grouping methods
                // create every period key before counting.
                if ((emailPerPeriod != null) && (emailPerPeriod.Count > 0))
                {
                    // Rows follow the key order of the grouping dictionary, which is the order the
                    // grouping method added its periods.
                    foreach (var keyValuePair in emailPerPeriod)
                    {
                        // Example: a Weekly report with three Monday e-mails and none on Tuesday
                        // yields the rows Monday 3, Tuesday 0 and so on through Friday.
                        emailsPerPeriodList.Add(new EmailsPerPeriod
                        {
                            Period = keyValuePair.Key,
                            Value = keyValuePair.Value.Count(),
                        });
                    }
                }
            }

            // Daily reports give a single row whose Period is the Total resource string, from
            // GetEmails.
            return emailsPerPeriodList;
        }

        /// <summary>
        /// Get Emails Per Location Period
        /// </summary>
        /// <param name="reportType">Report Type</param>
        /// <returns>Emails Per Locaion Period</returns>
        public List<LocationPerPeriod> GetEmailsPerLocationPeriod(ReportType reportType)
        {
            // One block of rows per location in CacheManager.LocationList, each ending in a Total
            // row for that location.
            var emailLocationPerPeriodList = new List<LocationPerPeriod>();

            // Both the cached e-mails and the location list must be non-empty, or the result is
            // empty.
            if ((this.cachedEmailDtoList != null) && this.cachedEmailDtoList.Any() && (CacheManager.LocationList != null) && CacheManager.LocationList.Any())
            {
                // The loop covers locations from the cache, not locations found on the e-mails, so
                // e-mails whose location is not in the list appear in no row.
                foreach (var location in CacheManager.LocationList)
                {
                    // Location matching ignores case; e-mails whose handler was not found carry an
                    // empty location and match only an empty list entry.
                    var emailLocationList = this.cachedEmailDtoList.Where(e => string.Compare(e.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    // The same grouping as the all-locations report, applied to this location's
                    // e-mails alone.
                    var emailPerPeriod = GetEmailsPerPeriod(emailLocationList, reportType);

                    // Every period row for the location is added before its Total row.
                    if ((emailPerPeriod != null) && (emailPerPeriod.Count > 0))
                    {
                        foreach (var keyValuePair in emailPerPeriod)
                        {
                            // Each row carries the location name so the rows can be laid out as a
                            // location-by-period table.
                            var emailLocationPerPeriod = new LocationPerPeriod
                            {
                                Location = location,
                                Period = keyValuePair.Key,
                                Value = keyValuePair.Value.Count(),
                            };

                            emailLocationPerPeriodList.Add(emailLocationPerPeriod);
                        }
                    }

                    // Appended for every location, even with no e-mails, when the count is 0; for
                    // a Daily report this follows the Total row that GetEmails already produced.
                    var locationPerPeriod = new LocationPerPeriod
                    {
                        Location = location,
                        Period = ReportResources.Total,
                        Value = emailLocationList == null ? 0 : emailLocationList.Count,
                    };

                    // Example: a location with 4 e-mails in a Weekly report yields the weekday
                    // rows followed by Total 4.
                    emailLocationPerPeriodList.Add(locationPerPeriod);
                }
            }

            return emailLocationPerPeriodList;
        }

        /// <summary>
        /// Get Emails Per Period
        /// </summary>
        /// <param name="list">Email Dtos.</param>
        /// <param name="reportType">Reort type</param>
        /// <returns>Emails per period</returns>
        private Dictionary<string, List<EmailDto>> GetEmailsPerPeriod(List<EmailDto> list, ReportType reportType)
        {
            // Any report type not listed in the switch returns this empty dictionary.
            var emailsPerPeriod = new Dictionary<string, List<EmailDto>>();

            // Each report type is grouped by the next finer unit: a daily report shows one total,
            // a weekly one weekdays, a monthly one weeks.
            switch (reportType)
            {
                // A daily report has no sub-periods, so all e-mails fall into a single Total
                // bucket.
                case ReportType.Daily:
                    emailsPerPeriod = this.GetEmails(list);
                    break;
                // Weekly reports are split into weekday buckets.
                case ReportType.Weekly:
                    emailsPerPeriod = this.GetEmailsPerDay(list);
                    break;
                // Monthly reports are split into the week ranges that Helper.GetWeeks builds from
                // the start and end dates.
                case ReportType.Monthly:
                    emailsPerPeriod = this.GetEmailsPerWeek(list);
                    break;
                case ReportType.Quarterly:
                    // The quarterly report and the custom-date report are both bucketed by the month
                    // names for the start-to-end range.
                    emailsPerPeriod = this.GetEmailsPerQuarterMonths(list);
                    break;
                // Same grouping as Quarterly, keyed by the month names that
                // Helper.GetQuarterMonthNames returns for the range.
                case ReportType.Custom:
                    emailsPerPeriod = this.GetEmailsPerQuarterMonths(list);
                    break;
            }

            return emailsPerPeriod;
        }

        /// <summary>
        /// Get emails
        /// </summary>
        /// <param name="list">Email Dtos</param>
        /// <returns>Emails</returns>
        private Dictionary<string, List<EmailDto>> GetEmails(List<EmailDto> list)
        {
            // The caller's list becomes the bucket itself, so the Total count is simply the list
            // length.
            var emailCommunicationList = new Dictionary<string, List<EmailDto>>() { { ReportResources.Total, list } };
            return emailCommunicationList;
        }

        /// <summary>
        /// Get Emails per day.
        /// </summary>
        /// <param name="list">Email Dtos</param>
        /// <returns>Emails Per Day</returns>
        private Dictionary<string, List<EmailDto>> GetEmailsPerDay(List<EmailDto> list)
        {
            // The names are indexed by the integer value of DayOfWeek, as the lookups by
            // DayOfWeek.Saturday and by HandledDate.DayOfWeek below require.
            var weekdayNames = Helper.GetWeekDayNames();
            // Keys are added Monday to Friday and then, if included, Saturday and Sunday, which
            // fixes the row order of the weekly report.
            var emailPerEachWeekDay = new Dictionary<string, List<EmailDto>>();

            // Indices 1 to 5 are Monday to Friday as DayOfWeek values; Sunday is 0 and Saturday is
            // 6.
            for (int i = 1; i <= 5; i++)
            {
                string name = weekdayNames[i];
                emailPerEachWeekDay.Add(name, new List<EmailDto>());
            }

            // Without this step there are no weekend keys, and weekend e-mails are dropped by the
            // ContainsKey check below.
            if (this._includeWeekend)
            {
                emailPerEachWeekDay.Add(weekdayNames[(int)DayOfWeek.Saturday], new List<EmailDto>());
                emailPerEachWeekDay.Add(weekdayNames[(int)DayOfWeek.Sunday], new List<EmailDto>());
            }

            // Count the emails for each week day.
            if ((list != null) && list.Any())
            {
                // Every e-mail must have a HandledDate, since .Value throws on a null one.
                list.ForEach(ch =>
                {
                    // Example: an e-mail handled on a Saturday looks up index 6 and lands in the
                    // Saturday bucket only when weekends are included.
                    var weekDay = weekdayNames[(int)ch.HandledDate.Value.DayOfWeek];

                    // This check is what silently drops weekend e-mails when the weekend keys were
                    // not added.
                    if (emailPerEachWeekDay.ContainsKey(weekDay))
                    {
                        emailPerEachWeekDay[weekDay].Add(ch);
                    }
                });
            }

            // Every day key is present even with no e-mails, so the report always shows a full
            // week.
            return emailPerEachWeekDay;
        }

        /// <summary>
        /// Get Emails per quarter months
        /// </summary>
        /// <param name="list">Email Dtos</param>
        /// <returns>Emails per quarter months</returns>
        private Dictionary<string, List<EmailDto>> GetEmailsPerQuarterMonths(List<EmailDto> list)
        {
            // The helper returns a map from month number to month name covering the start-to-end
            // range.
            var monthsInDateRange = Helper.GetQuarterMonthNames(this.startDate, this.endDate);
            // Buckets are keyed by month name, so the number-to-name map is consulted once per
            // e-mail.
            var emailPerMonths = new Dictionary<string, List<EmailDto>>();

            // Initialize dictionary with month names.
            foreach (var keyValuePair in monthsInDateRange)
            {
                // Seeding every month first keeps months without e-mails in the output with a
                // count of 0.
                string name = keyValuePair.Value;
                emailPerMonths.Add(name, new List<EmailDto>());
            }

            // Count the emails for each month.
            if ((list != null) && list.Any())
            {
                list.ForEach(ch =>
                {
                    // Only the month number of HandledDate is checked, so e-mails in months
                    // outside the map are left out.
                    if (monthsInDateRange.ContainsKey(ch.HandledDate.Value.Month))
                    {
                        // The name is looked up from the same map that seeded the buckets, so the
                        // key below exists for any month that passed the previous check.
                        var monthName = monthsInDateRange[ch.HandledDate.Value.Month];

                        // A second guard before adding the e-mail to its month bucket.
                        if (emailPerMonths.ContainsKey(monthName))
                        {
                            emailPerMonths[monthName].Add(ch);
                        }
                    }
                });
            }

            return emailPerMonths;
        }

        /// <summary>
        /// Get Emails Per Week
        /// </summary>
        /// <param name="list">Email Dtos</param>
        /// <returns>Emails Per Week</returns>
        private Dictionary<string, List<EmailDto>> GetEmailsPerWeek(List<EmailDto> list)
        {
            // Holds the week name of the last matching week; it is only read right after it is
            // set.
            string key = string.Empty;
            // Weeks are built from the report range and respect the weekend flag, so week
            // boundaries may change with _includeWeekend.
            var weeksInDateRange = Helper.GetWeeks(this.startDate, this.endDate, this._includeWeekend);
            var emailPerWeeks = new Dictionary<string, List<EmailDto>>();

            // Initialize dictionary with week ranges.
            foreach (var weeksInDate in weeksInDateRange)
            {
                // Week names are dictionary keys, so two weeks with the same name would make Add
                // throw.
                emailPerWeeks.Add(weeksInDate.WeekName, new List<EmailDto>());
            }

            // Count the emails for each week.
            if ((list != null) && list.Any())
            {
                // Every e-mail is tested against every week, so the cost grows as e-mails times
                // weeks.
                list.ForEach(ch =>
                {
                    // The loop does not stop at the first match, so an e-mail that falls inside
                    // more than one week range is counted in each of them.
                    foreach (var week in weeksInDateRange)
                    {
                        // Both bounds are inclusive; with a null HandledDate the lifted
                        // comparisons are false, so such an e-mail is skipped.
                        if ((week.StartDate <= ch.HandledDate) && (week.EndDate >= ch.HandledDate))
                        {
                            key = week.WeekName;

                            // The key always exists because the buckets were seeded from the same
                            // list of weeks.
                            if (emailPerWeeks.ContainsKey(key))
                            {
                                emailPerWeeks[key].Add(ch);
                            }
                        }
                    }
                });
            }

            return emailPerWeeks;
        }

        /// <summary>
        /// Sets the email answers.
        /// </summary>
        /// <param name="reportSectionSetting">The report section setting.</param>
        internal void SetEmailAnswers(ReportSectionSetting reportSectionSetting)
        {
            // An empty condition leaves the answer list unchanged, and the contact summary columns
            // then stay unset.
            if (!string.IsNullOrEmpty(reportSectionSetting.Condition))
            {
                try
                {
                    XmlDocument xDoc = new XmlDocument();
                    // The cleaned condition is written back into the setting, so later readers of
                    // the same setting see the cleaned text.
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    // Malformed XML throws here and is logged by the catch, leaving the answer
                    // list as it was.
                    xDoc.LoadXml(reportSectionSetting.Condition);
                    // The path is relative to the document, so the root element must be
                    // EmailAnswerTitles.
                    XmlNodeList nodes = xDoc.SelectNodes("EmailAnswerTitles/EmailAnswerTitle");

                    // Entries are appended in document order, which later decides which of Column1
                    // to Column5 each answer group fills.
                    if ((nodes != null) && (nodes.Count > 0))
                    {
                        foreach (XmlNode node in nodes)
                        {
                            // An entry needs a non-empty Title and an Answers attribute; entries
                            // without them are skipped and do not take up a column.
                            if ((node.Attributes["Title"] != null) && !string.IsNullOrEmpty(node.Attributes["Title"].Value) &&
                                (node.Attributes["Answers"] != null))
                            {
                                // Answers "Yes;No" become ["Yes","No"]; an empty attribute becomes
                                // a one-element list holding the empty string. A PresentationMode
                                // that is not a valid enum name throws, so earlier entries are
                                // kept and the rest are skipped.
                                this.emailAnswerList.Add(new EmailAnswer
                                {
                                    Title = node.Attributes["Title"].Value,
                                    Answers = (!string.IsNullOrEmpty(node.Attributes["Answers"].Value)) ? node.Attributes["Answers"].Value.Split(';').ToList() : new List<string> { node.Attributes["Answers"].Value },
                                    PresentationMode = (node.Attributes["PresentationMode"] != null) ? (PresentationMode)Enum.Parse(typeof(PresentationMode), node.Attributes["PresentationMode"].Value, true) : PresentationMode.Both
                                });
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Errors are logged but not rethrown, so a bad condition only leaves the
                    // answer columns partly or fully empty.
                    _logger.Error(exception);
                }
            }
        }

        /// <summary>
        /// Gets the email answers.
        /// </summary>
        /// <param name="reportSectionSetting">The report section setting.</param>
        /// <returns>Email answer</returns>
        public static List<EmailAnswer> GetEmailAnswers(ReportSectionSetting reportSectionSetting)
        {
            // Static version of the same parsing that returns a new list instead of appending to
            // the instance field.
            var emailAnswerList = new List<EmailAnswer>();

            try
            {
                // An empty condition returns an empty list.
                if (!string.IsNullOrEmpty(reportSectionSetting.Condition))
                {
                    XmlDocument xDoc = new XmlDocument();
                    // Like SetEmailAnswers, the cleaned text is written back into the caller's
                    // setting.
                    reportSectionSetting.Condition = Helper.RemoveSpecialCharacter(reportSectionSetting.Condition);
                    xDoc.LoadXml(reportSectionSetting.Condition);
                    XmlNodeList nodes = xDoc.SelectNodes("EmailAnswerTitles/EmailAnswerTitle");

                    if ((nodes != null) && (nodes.Count > 0))
                    {
                        foreach (XmlNode node in nodes)
                        {
                            if ((node.Attributes["Title"] != null) && !string.IsNullOrEmpty(node.Attributes["Title"].Value) &&
                                (node.Attributes["Answers"] != null))
                            {
                                // The same rules as SetEmailAnswers apply: Answers are split on
                                // ';', and PresentationMode is parsed ignoring case and defaults
                                // to Both.
                                emailAnswerList.Add(new EmailAnswer
                                {
                                    Title = node.Attributes["Title"].Value,
                                    Answers = (!string.IsNullOrEmpty(node.Attributes["Answers"].Value)) ? node.Attributes["Answers"].Value.Split(';').ToList() : new List<string> { node.Attributes["Answers"].Value },
                                    PresentationMode = (node.Attributes["PresentationMode"] != null) ?
                                        (PresentationMode)Enum.Parse(typeof(PresentationMode), node.Attributes["PresentationMode"].Value, true) : PresentationMode.Both
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // On failure the entries parsed before the bad node are still returned.
                LogManager.GetLogger(typeof(EmailHandler)).Error(exception);
            }

            // The result may be partial if parsing failed midway.
            return emailAnswerList;
        }

        /// <summary>
        /// Total Handled Emails.
        /// </summary>
        /// <param name="locationPerPeriodList">The emails per location period list.</param>
        /// <returns>Total Emails</returns>
        public int TotalHandledEmails(List<LocationPerPeriod> locationPerPeriodList)
        {
            // Adds up only the rows whose Period is the Total resource string, compared ignoring
            // case; with no such rows the sum is 0.
            return !locationPerPeriodList.Any() ? 0 :
                locationPerPeriodList.Where(locationPerPeriod => string.Compare(locationPerPeriod.Period, ReportResources.Total, StringComparison.OrdinalIgnoreCase) == 0)
                .Sum(locationPerPeriod => locationPerPeriod.Value);
        }

        /// <summary>
        /// Total Handled Emails.
        /// </summary>
        /// <param name="emailPerPeriodList">The emails per period list.</param>
        /// <returns>Total Emails</returns>
        public int TotalHandledEmails(List<EmailsPerPeriod> emailPerPeriodList)
        {
            // Same rule for rows without a location, again counting only the Total rows.
            return !emailPerPeriodList.Any() ? 0 :
                emailPerPeriodList.Where(locationPerPeriod => string.Compare(locationPerPeriod.Period, ReportResources.Total, StringComparison.OrdinalIgnoreCase) == 0)
                .Sum(locationPerPeriod => locationPerPeriod.Value);
        }

        /// <summary>
        /// Gets the email working data.
        /// </summary>
        /// <returns>Email Working data</returns>
        public List<EmailWorkingData> GetEmailWorkingData()
        {
            List<EmailWorkingData> emailWorkingDataList = new List<EmailWorkingData>();

            // Requires both the mailbox map and the count records, so with no mailboxes configured
            // the result is empty.
            if (this.cachedMailboxList.Any() && this.cachedEmailCountDtoList.Any())
            {
                EmailWorkingData emailWorkingData = null;

                foreach (var cacheUserMailbox in this.cachedMailboxList)
                {
                    // Other and Total are labels added to the map, not real mailboxes, so they get
                    // no count row here.
                    if ((cacheUserMailbox.Key != ReportResources.Other) && (cacheUserMailbox.Key != ReportResources.Total))
                    {
                        emailWorkingData = new EmailWorkingData();
                        // The count list is sorted newest first, so FirstOrDefault takes the
                        // latest count record for the mailbox; the match ignores case.
                        var emailData = this.cachedEmailCountDtoList.FirstOrDefault(x => x.Mailbox.ToLowerInvariant() == cacheUserMailbox.Key.ToLowerInvariant());

                        emailWorkingData.Mailbox = cacheUserMailbox.Value;
                        // A mailbox with no count record still gets a row, with zeros.
                        if (emailData != null)
                        {
                            emailWorkingData.TotalInbox = emailData.TotalCount;
                            emailWorkingData.TotalParked = emailData.TotalParkCount;
                        }
                        else
                        {
                            emailWorkingData.TotalInbox = 0;
                            emailWorkingData.TotalParked = 0;
                        }

                        emailWorkingDataList.Add(emailWorkingData);
                    }
                }

                // The closing Total row sums the mailbox rows built above.
                emailWorkingData = new EmailWorkingData()
                {
                    Mailbox = ReportResources.Total,
                    TotalInbox = emailWorkingDataList.Sum(x => x.TotalInbox),
                    TotalParked = emailWorkingDataList.Sum(x => x.TotalParked)
                };
                emailWorkingDataList.Add(emailWorkingData);
            }

            return emailWorkingDataList;
        }

        /// <summary>
        /// Gets the completed in duration data.
        /// </summary>
        /// <returns>Get completed in duration data.</returns>
        public List<EmailCompletedInDurationData> GetCompletedInDurationData()
        {
            List<EmailCompletedInDurationData> emailWorkingDataList = new List<EmailCompletedInDurationData>();

            // Same preconditions as GetEmailWorkingData.
            if (this.cachedMailboxList.Any() && this.cachedEmailCountDtoList.Any())
            {
                EmailCompletedInDurationData emailWorkingData = null;

                foreach (var cacheUserMailbox in this.cachedMailboxList)
                {
                    // Skips the Other and Total labels, as in the working data.
                    if ((cacheUserMailbox.Key != ReportResources.Other) && (cacheUserMailbox.Key != ReportResources.Total))
                    {
                        emailWorkingData = new EmailCompletedInDurationData();
                        // Unlike the working data, all count records for the mailbox in the range
                        // are taken, not only the latest.
                        var emailData = this.cachedEmailCountDtoList.Where(x => x.Mailbox.ToLowerInvariant() == cacheUserMailbox.Key.ToLowerInvariant()).ToList();

                        emailWorkingData.Mailbox = cacheUserMailbox.Value;
                        // Each count below is summed over every record for the mailbox in the
                        // range.
                        if (emailData.Any())
                        {
                            emailWorkingData.ReceivedInboxCount = emailData.Sum(x => x.ReceivedInboxCount);
                            emailWorkingData.TotalInbox = emailData.Sum(x => x.InboxCount);
                            emailWorkingData.TotalHandled = emailData.Sum(x => x.ArchiveCount);
                            emailWorkingData.TotalDeleted = emailData.Sum(x => x.DeleteCount);
                            // Derived as received minus still in inbox; for example 40 received
                            // with 12 left in the inbox gives 28 handled on the same day.
                            emailWorkingData.TotalHandledOnSameDay = emailWorkingData.ReceivedInboxCount - emailWorkingData.TotalInbox;
                        }
                        else
                        {
                            emailWorkingData.ReceivedInboxCount = 0;
                            emailWorkingData.TotalInbox = 0;
                            emailWorkingData.TotalHandled = 0;
                            emailWorkingData.TotalDeleted = 0;
                            emailWorkingData.TotalHandledOnSameDay = 0;
                        }

                        emailWorkingDataList.Add(emailWorkingData);
                    }
                }

                // The Total row sums each column over the mailbox rows, including the derived
                // same-day figure.
                emailWorkingData = new EmailCompletedInDurationData()
                {
                    Mailbox = ReportResources.Total,
                    ReceivedInboxCount = emailWorkingDataList.Sum(x => x.ReceivedInboxCount),
                    TotalInbox = emailWorkingDataList.Sum(x => x.TotalInbox),
                    TotalHandled = emailWorkingDataList.Sum(x => x.TotalHandled),
                    TotalDeleted = emailWorkingDataList.Sum(x => x.TotalDeleted),
                    TotalHandledOnSameDay = emailWorkingDataList.Sum(x => x.TotalHandledOnSameDay),
                };
                emailWorkingDataList.Add(emailWorkingData);
            }

            return emailWorkingDataList;
        }

        /// <summary>
        /// Gets the email contact summary.
        /// </summary>
        /// <param name="contactHistoryDtos">The contact history dto.</param>
        /// <returns>Email Contact Summary.</returns>
        public List<EmailContactSummary> GetEmailContactSummary(List<ContactHistoryDto> contactHistoryDtos)
        {
            List<EmailContactSummary> emailContactSummaryList = new List<EmailContactSummary>();

            try
            {
                // Without configured mailboxes there are no rows at all.
                if (this.cachedMailboxList.Any())
                {
                    // Keys are lower-cased logins plus the Other and Total labels; the Other
                    // filter tests lower-cased sources against this list.
                    List<string> mailboxList = this.cachedMailboxList.Keys.ToList();

                    foreach (var cacheUserMailbox in this.cachedMailboxList)
                    {
                        var emailData = new List<ContactHistoryDto>();
                        var emailWorkingData = new EmailContactSummary();
                        // The Total row covers every contact passed in, whatever its source.
                        if (cacheUserMailbox.Key == ReportResources.Total)
                        {
                            // Total
                            emailData = contactHistoryDtos.ToList();
                            // IsTotal marks this row apart from the mailbox rows.
                            emailWorkingData.IsTotal = true;
                        }
                        else if (cacheUserMailbox.Key == ReportResources.Other)
                        {
                            // Other
                            emailData = contactHistoryDtos.Where(x => string.IsNullOrEmpty(x.ContactTypeSource) ||
                                !mailboxList.Contains(x.ContactTypeSource.ToLowerInvariant())).ToList();

                            // The Other row is left out when every contact belongs to a known
                            // mailbox, while real mailboxes always get a row.
                            if (!emailData.Any())
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Mailboxes
                            emailData = contactHistoryDtos.Where(x => !string.IsNullOrEmpty(x.ContactTypeSource) &&
                                x.ContactTypeSource.ToLowerInvariant() == cacheUserMailbox.Key.ToLowerInvariant()).ToList();
                        }

                        // The display name is shown, not the login key.
                        emailWorkingData.Mailbox = cacheUserMailbox.Value;

                        // The answer columns divide by totalCount, and this check keeps it above
                        // zero.
                        if (emailData.Any())
                        {
                            // totalCount is the number of contacts for this row and is the
                            // denominator of every percentage.
                            int totalCount = emailData.Count();
                            emailWorkingData.Worked = totalCount.ToString();

                            // Without answer groups only Worked is filled, and the columns stay
                            // unset rather than "0".
                            if (this.emailAnswerList.Any())
                            {
                                // Only the first five answer groups have a column; any further
                                // ones are ignored.
                                for (int i = 1; i <= this.emailAnswerList.Count; i++)
                                {
                                    switch (i)
                                    {
                                        case 1:
                                            // Counts contacts whose Answer equals one of the
                                            // group's answers exactly, with case, then formats the
                                            // count by the group's presentation mode.
                                            emailWorkingData.Column1 = this.GetPresentionData(this.emailAnswerList[0].PresentationMode, emailData.Count(x => this.emailAnswerList[0].Answers.Any(t => t == x.Answer)), totalCount);
                                            break;
                                        case 2:
                                            emailWorkingData.Column2 = this.GetPresentionData(this.emailAnswerList[1].PresentationMode, emailData.Count(x => this.emailAnswerList[1].Answers.Any(t => t == x.Answer)), totalCount);
                                            break;
                                        case 3:
                                            emailWorkingData.Column3 = this.GetPresentionData(this.emailAnswerList[2].PresentationMode, emailData.Count(x => this.emailAnswerList[2].Answers.Any(t => t == x.Answer)), totalCount);
                                            break;
                                        case 4:
                                            emailWorkingData.Column4 = this.GetPresentionData(this.emailAnswerList[3].PresentationMode, emailData.Count(x => this.emailAnswerList[3].Answers.Any(t => t == x.Answer)), totalCount);
                                            break;
                                        case 5:
                                            emailWorkingData.Column5 = this.GetPresentionData(this.emailAnswerList[4].PresentationMode, emailData.Count(x => this.emailAnswerList[4].Answers.Any(t => t == x.Answer)), totalCount);
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A mailbox with no contacts shows "0" in every column whatever the
                            // presentation mode.
                            emailWorkingData.Worked = "0";
                            emailWorkingData.Column1 = "0";
                            emailWorkingData.Column2 = "0";
                            emailWorkingData.Column3 = "0";
                            emailWorkingData.Column4 = "0";
                            emailWorkingData.Column5 = "0";
                        }

                        // Rows follow the mailbox map's order, including the Other and Total
                        // entries.
                        emailContactSummaryList.Add(emailWorkingData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the caller gets the rows built before the failure.
                _logger.Error(ex);
            }

            return emailContactSummaryList;
        }

        /// <summary>
        /// Gets the presentation data.
        /// </summary>
        /// <param name="presentationMode">The presentation mode.</param>
        /// <param name="titleCount">The title count.</param>
        /// <param name="totalCount">The total count.</param>
        /// <returns>Presentation data.</returns>
        private string GetPresentionData(PresentationMode presentationMode, int titleCount, int totalCount)
        {
            // A mode not covered below yields an empty string.
            string presentionData = string.Empty;

            // totalCount must be non-zero; the callers only pass counts from non-empty lists.
            switch (presentationMode)
            {
                case PresentationMode.Both:
                    // Example: 3 of 8 contacts gives 3 * 100 / 8 = 37.5, shown as "3(37.5%)"; the
                    // percentage is rounded to two decimals.
                    presentionData = titleCount.ToString() + "(" + Math.Round(Convert.ToDouble(titleCount * 100) / Convert.ToDouble(totalCount), 2).ToString() + "%)";
                    break;
                case PresentationMode.Data:
                    // Plain count only.
                    presentionData = titleCount.ToString();
                    break;
                case PresentationMode.Percentage:
                    // Percentage only; the same 3 of 8 gives "37.5%".
                    presentionData = Math.Round(Convert.ToDouble(titleCount * 100) / Convert.ToDouble(totalCount), 2).ToString() + "%";
                    break;
            }

            // The string goes straight into a report column.
            return presentionData;
        }

        /// <summary>
        /// Gets the email handling summary.
        /// </summary>
        /// <param name="contactHistoryDtos">The contact history dto.</param>
        /// <param name="averageHandlingTime">The standard average handling time.</param>
        /// <param name="contactAnswers">The contact answers.</param>
        /// <returns>Email mailbox summary.</returns>
        public List<EmailMailboxSummary> GetEmailHandlingSummary(List<ContactHistoryDto> contactHistoryDtos, int averageHandlingTime,
            List<string> contactAnswers)
        {
            List<EmailMailboxSummary> emailMailboxSummaryList = new List<EmailMailboxSummary>();

            try
            {
                // With no configured mailboxes there are no rows.
                if (this.cachedMailboxList.Any())
                {
                    // Same lower-cased key list used by the Other filter in the contact summary.
                    List<string> mailboxList = this.cachedMailboxList.Keys.ToList();

                    foreach (var cacheUserMailbox in this.cachedMailboxList)
                    {
                        // The Total label gets no row in this summary; only mailboxes and Other
                        // do.
                        if (cacheUserMailbox.Key != ReportResources.Total)
                        {
                            var emailMailboxSummary = new EmailMailboxSummary();
                            var contactHistoryList = new List<ContactHistoryDto>();

                            if (cacheUserMailbox.Key == ReportResources.Total)
                            {
                                // Total
                                contactHistoryList = contactHistoryDtos.ToList();
                            }
                            else if (cacheUserMailbox.Key == ReportResources.Other)
                            {
                                // Other
                                contactHistoryList = contactHistoryDtos.Where(x => string.IsNullOrEmpty(x.ContactTypeSource) ||
                                    !mailboxList.Contains(x.ContactTypeSource.ToLowerInvariant())).ToList();

                                // As in the contact summary, the Other row is left out when it
                                // would be empty.
                                if (!contactHistoryList.Any())
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // Mailboxes
                                contactHistoryList = contactHistoryDtos.Where(x => !string.IsNullOrEmpty(x.ContactTypeSource) &&
                                    x.ContactTypeSource.ToLowerInvariant() == cacheUserMailbox.Key.ToLowerInvariant()).ToList();
                            }

                            // Rows for mailboxes and for answers share this column; IsMailbox
                            // tells them apart.
                            emailMailboxSummary.MailboxPerAnswer = cacheUserMailbox.Value;

                            // Mailboxes without contacts fall to the else branch and get a zero
                            // row; answer rows are only made under mailboxes that have contacts.
                            if (contactHistoryList.Any())
                            {
                                int totalCount = contactHistoryList.Count();
                                // Average minutes from receipt to start; a contact missing either
                                // date throws, and the catch then returns the rows built so far.
                                emailMailboxSummary.TimeInInbox = Helper.GetFormattedTimeStringFromMinutes(contactHistoryList.Average(t => (t.StartDate - t.ReceivedDate).Value.TotalMinutes));
                                // Mailbox rows use averages per contact, unlike the answer rows
                                // below, which use sums.
                                double totalDuration = contactHistoryList.Average(t => t.Duration);
                                emailMailboxSummary.TotalDuration = Helper.GetFormattedTimeStringFromMinutes(totalDuration);
                                // Handling time is taken from each contact's session time through
                                // Helper.GetSessionMinutes.
                                double handlingTime = contactHistoryList.Average(t => Helper.GetSessionMinutes(t.SessionTime));
                                emailMailboxSummary.HandlingTime = Helper.GetFormattedTimeStringFromMinutes(handlingTime);
                                // Parked time is whatever part of the average duration is not
                                // handling time.
                                emailMailboxSummary.ParkedTime = Helper.GetFormattedTimeStringFromMinutes((totalDuration - handlingTime));

                                // A contact counts as outside the standard only when TotalDuration
                                // is strictly greater; equal counts as within.
                                int totalOutsideStandard = contactHistoryList.Count(x => x.TotalDuration > averageHandlingTime);
                                // Example: 3 of 10 contacts over the standard gives "3(30%)" here
                                // and "7(70%)" for within.
                                emailMailboxSummary.OutsideStandard = totalOutsideStandard.ToString() + "(" + Math.Round(Convert.ToDouble(totalOutsideStandard * 100) / Convert.ToDouble(totalCount), 2).ToString() + "%)";
                                // Within is the complement of outside, so the two percentages add
                                // up to 100 before rounding.
                                int totalWithInStardard = totalCount - totalOutsideStandard;
                                emailMailboxSummary.WithInStardard = totalWithInStardard.ToString() + "(" + Math.Round(Convert.ToDouble(totalWithInStardard * 100) / Convert.ToDouble(totalCount), 2).ToString() + "%)";
                                emailMailboxSummary.IsMailbox = true;

                                // The mailbox row is added before its answer rows, so each group
                                // of answer rows follows its mailbox.
                                emailMailboxSummaryList.Add(emailMailboxSummary);

                                // Each answer in contactAnswers may add one row under this
                                // mailbox.
                                if (contactAnswers.Any())
                                {
                                    foreach (string contactAnswer in contactAnswers)
                                    {
                                        // Answer matching ignores case; contacts with no answer
                                        // never match.
                                        var contactHistory = contactHistoryList.Where(t => !string.IsNullOrEmpty(t.Answer) && t.Answer.ToLowerInvariant() == contactAnswer.ToLowerInvariant()).ToList();

                                        // A new object is made for each answer because the mailbox
                                        // row already added to the list must keep its values.
                                        emailMailboxSummary = new EmailMailboxSummary();
                                        emailMailboxSummary.MailboxPerAnswer = contactAnswer;
                                        emailMailboxSummary.IsMailbox = false;

                                        // Answers with no matching contacts get no row.
                                        if (contactHistory.Any())
                                        {
                                            totalCount = contactHistory.Count();
                                            // Answer rows hold totals over the matching contacts
                                            // rather than averages.
                                            emailMailboxSummary.TimeInInbox = Helper.GetFormattedTimeStringFromMinutes(contactHistory.Sum(t => (t.StartDate - t.ReceivedDate).Value.TotalMinutes));
                                            totalDuration = contactHistory.Sum(t => t.Duration);
                                            emailMailboxSummary.TotalDuration = Helper.GetFormattedTimeStringFromMinutes(totalDuration);
                                            handlingTime = contactHistory.Sum(t => Helper.GetSessionMinutes(t.SessionTime));
                                            emailMailboxSummary.HandlingTime = Helper.GetFormattedTimeStringFromMinutes(handlingTime);
                                            emailMailboxSummary.ParkedTime = Helper.GetFormattedTimeStringFromMinutes((totalDuration - handlingTime));

                                            totalOutsideStandard = contactHistory.Count(x => x.TotalDuration > averageHandlingTime);
                                            // Answer rows put a space before the parenthesis,
                                            // unlike mailbox rows.
                                            emailMailboxSummary.OutsideStandard = totalOutsideStandard.ToString() + " (" + Math.Round(Convert.ToDouble(totalOutsideStandard * 100) / Convert.ToDouble(totalCount), 2).ToString() + "%)";
                                            totalWithInStardard = totalCount - totalOutsideStandard;
                                            emailMailboxSummary.WithInStardard = totalWithInStardard.ToString() + " (" + Math.Round(Convert.ToDouble(totalWithInStardard * 100) / Convert.ToDouble(totalCount), 2).ToString() + "%)";

                                            emailMailboxSummaryList.Add(emailMailboxSummary);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Zero row for a mailbox without contacts, kept so every
                                // configured mailbox appears.
                                emailMailboxSummary.TimeInInbox = "00:00:00";
                                emailMailboxSummary.WithInStardard = "0 (0%)";
                                emailMailboxSummary.OutsideStandard = "0 (0%)";
                                emailMailboxSummary.TotalDuration = "00:00:00";
                                emailMailboxSummary.ParkedTime = "00:00:00";
                                emailMailboxSummary.HandlingTime = "00:00:00";
                                emailMailboxSummary.IsMailbox = true;
                                emailMailboxSummaryList.Add(emailMailboxSummary);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the caller gets the rows built so far.
                _logger.Error(ex);
            }

            return emailMailboxSummaryList;
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Initialize the Email List.
        /// </summary>
        internal void InitEmailList()
        {
            try
            {
                // The Completed message below is logged after the try block, so the early return
                // for a user role skips it.
                _logger.Debug("InitEmailList: Started");
                // With a user role set nothing is loaded: the e-mail list stays null and the
                // mailbox map and count list stay as they were.
                if (!string.IsNullOrEmpty(_userRole))
                {
                    return;
                }

                // The handled-date bounds are inclusive, and rows handled by one fixed handler id
                // are excluded.
                IQuery q = persistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Reports.Entities.Email t where t.HandledDate >= :StartDate and t.HandledDate <= :EndDate and t.HandlerId <> :HandlerId");
                q.SetParameter<DateTime>("StartDate", startDate);
                q.SetParameter<DateTime>("EndDate", endDate);
                // The excluded handler id is bound as a parameter, not built into the query text.
                q.SetParameter<string>("HandlerId", "ac47b52f48d749168362245833f47307");
                q.SetTimeout(-1);
                // The query result is copied into a List for the DTO conversion below.
                List<Email> emailList = HqlQueryFunctions.GetList<Dorneno.Kcs.Reports.Entities.Email>(q);

                // With no rows the e-mail list is left untouched, but the mailbox map and counts
                // are still loaded below.
                if ((emailList != null) && (emailList.Count > 0))
                {
                    // DTOs replace any earlier cached list, so repeated calls do not accumulate.
                    this.cachedEmailDtoList = Email.ToDto(emailList);

                    foreach (EmailDto emailDto in this.cachedEmailDtoList)
                    {
                        // Each DTO is filled from the employee cache before filtering, because the
                        // filters test these filled values.
                        emailDto.User = CacheManager.GetEmployeeById(emailDto.HandlerId);
                        emailDto.DepartmentName = Helper.GetDepartmentName(emailDto.User);
                        // E-mails whose handler is not in the cache get an empty location, so a
                        // location filter removes them.
                        emailDto.Location = emailDto.User == null ? string.Empty : emailDto.User.Location;
                        // All local groups of the handler are joined with ", " for display.
                        emailDto.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(emailDto.HandlerId));
                    }

                    // The filters apply in turn to location, department and local group, each
                    // ignoring case where strings are compared.
                    if (!string.IsNullOrEmpty(this.location))
                    {
                        this.cachedEmailDtoList = this.cachedEmailDtoList.Where(x => string.Compare(x.Location, this.location, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }

                    if (!string.IsNullOrEmpty(this.departmentName))
                    {
                        this.cachedEmailDtoList = this.cachedEmailDtoList.Where(x => string.Compare(x.DepartmentName, this.departmentName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                    }

                    // A local group unknown to the cache leaves the list unfiltered rather than
                    // emptying it.
                    if (!string.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup))
                    {
                        var userIdList = CacheManager.LocalGroupList[_localGroup];
                        // Keeps only e-mails whose handler id is a member of the chosen local
                        // group.
                        this.cachedEmailDtoList = this.cachedEmailDtoList.Where(e => userIdList.Any(u => u == e.HandlerId)).ToList();
                    }
                }

                // The mailbox map must be filled before the count list, and a duplicate mailbox
                // login throwing here skips the count load as well.
                this.SetUserMailboxs();
                this.SetEmailCountList();
            }
            catch (Exception ex)
            {
                // Any failure is logged and leaves the fields as far as they got.
                _logger.Error(ex);
            }
            _logger.Debug("InitEmailList: Completed");
        }

        /// <summary>
        /// Sets the Email Count List.
        /// </summary>
        private void SetEmailCountList()
        {
            // Count records are selected by OnDateTime inside the same inclusive range as the
            // e-mails.
            IQuery q = persistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Reports.Entities.EmailCount t where t.OnDateTime >= :StartDate and t.OnDateTime <= :EndDate");
            q.SetParameter<DateTime>("StartDate", startDate);
            q.SetParameter<DateTime>("EndDate", endDate);
            q.SetTimeout(-1);
            List<EmailCount> emailCountList = HqlQueryFunctions.GetList<Dorneno.Kcs.Reports.Entities.EmailCount>(q);

            if ((emailCountList != null) && (emailCountList.Count > 0))
            {
                // An empty result keeps the previous count list.
                this.cachedEmailCountDtoList = EmailCount.ToDto(emailCountList);
                // Newest first, so a FirstOrDefault per mailbox gets its latest record.
                this.cachedEmailCountDtoList = this.cachedEmailCountDtoList.OrderByDescending(x => x.OnDateTime).ToList();
            }
        }

        /// <summary>
        /// Sets the User Mailboxs
        /// </summary>
        public void SetUserMailboxs()
        {
            // Rebuilt from scratch on each call, so earlier entries do not linger.
            this.cachedMailboxList = new Dictionary<string, string>();

            // A separate persistence manager is opened and disposed here instead of using the
            // injected one.
            using (PersistenceManager manager = new PersistenceManager())
            {
                // The handler setting is lower-cased before the comparison, so any casing of
                // "true" takes the multi-mailbox path.
                if (Configuration.ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Email.EWS", "HANDLERENABLED").ToLowerInvariant() == "true")
                {
                    using (IPersistenceManager nativeManager = manager.NativePersistenceManager())
                    {
                        // The configuration variable is found by upper-cased name, so the stored
                        // name's casing does not matter.
                        IQuery q = nativeManager.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) = :Name");
                        // Only the first matching variable is read.
                        q.SetParameter<string>("Name", "MULTIPLEEMAILCONFIGURATION");
                        q.SetTimeout(-1);
                        IList<ConfigurationVariable> variables = q.List<ConfigurationVariable>();

                        // An empty value leaves the map empty, and then the Other and Total labels
                        // are not added either.
                        if ((variables != null) && (variables.Count > 0) && !string.IsNullOrEmpty(variables[0].Value))
                        {
                            XmlDocument xDoc = new XmlDocument();
                            xDoc.LoadXml(variables[0].Value);
                            // The // path finds MAILBOX elements at any depth in the document.
                            XmlNodeList nodes = xDoc.SelectNodes("//MAILBOX");

                            if ((nodes != null) && (nodes.Count > 0))
                            {
                                foreach (XmlNode node in nodes)
                                {
                                    // Nodes missing either child element are skipped.
                                    if (node.HasChildNodes && (node["MAILBOXLOGINNAME"] != null) && (node["MAILBOXNICENAME"] != null))
                                    {
                                        // Both login and display name are lower-cased; a repeated
                                        // login makes Add throw, which ends the whole load.
                                        this.cachedMailboxList.Add(node["MAILBOXLOGINNAME"].InnerText.ToLowerInvariant(), node["MAILBOXNICENAME"].InnerText.ToLowerInvariant());
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Single-mailbox setup: the receiver login is the only mailbox.
                    string mailReceiverLogin = Configuration.ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Email.Receive", "MAILRECEIVERLOGIN");
                    if (!string.IsNullOrEmpty(mailReceiverLogin))
                    {
                        // The key is lower-cased to match the lower-cased sources in the Other
                        // filter, and the raw login stays as the display name.
                        this.cachedMailboxList.Add(mailReceiverLogin.ToLowerInvariant(), mailReceiverLogin);
                    }
                }
            }

            // The labels are added last and only when there is at least one real mailbox, so they
            // follow the real mailboxes in the map.
            if (this.cachedMailboxList.Any())
            {
                // The ContainsKey checks avoid an Add exception if a configured login equals one
                // of the labels.
                if (!this.cachedMailboxList.ContainsKey(ReportResources.Other))
                {
                    this.cachedMailboxList.Add(ReportResources.Other, ReportResources.Other);
                }
                if (!this.cachedMailboxList.ContainsKey(ReportResources.Total))
                {
                    this.cachedMailboxList.Add(ReportResources.Total, ReportResources.Total);
                }
            }
        }
        #endregion
    }
}
