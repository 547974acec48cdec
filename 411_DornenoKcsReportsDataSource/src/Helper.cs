/*
 * Static helpers for reports that load lookup data from application settings, format dates, split
 * date ranges into week rows, measure durations and cut count tables down to a top list. Holidays,
 * tags, availability statuses and channels come from setting strings, either XML or
 * pipe-separated, and most XML loaders log parse errors and return whatever they read before the
 * failure. HolidayList and FirstDayAsBusinessDay are shared static state that GetTotalDuration,
 * and through it GetDuration and GetTotalDurationInDays, hands to
 * StringFunctions.GetNonBusinessDays, so SetHolidayList should run before any duration is
 * measured. GetMonthWiseWeeks builds on GetWeeks and renumbers its rows, and GetMonthWiseWeekName
 * then looks dates up in that list.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// Every member is static, so the fields below hold one state per application domain that every
    /// report reading them shares.
    /// </summary>
    public static class Helper
    {
        #region "Variables.."

        static ILog logger = LogManager.GetLogger(typeof(Helper));

        /// <summary>
        /// Null until SetHolidayList first runs, and then replaced by a new list on each call, so a
        /// reference taken earlier keeps the old dates.
        /// </summary>
        public static List<DateTime> HolidayList;

        /// <summary>
        /// Passed unchanged to StringFunctions.GetNonBusinessDays by GetTotalDuration; how it
        /// changes the day count is decided there.
        /// </summary>
        public static bool FirstDayAsBusinessDay;

        public static bool IncludeBulkHandle;
        public static bool UseCreatedDateAsCallbackDate;

        #endregion

        #region "Public Methods"

        public static void SetHolidayList()
        {
            // Creating the list before reading the setting means a missing setting or a failed
            // parse still leaves an empty, non-null list, and holidays from an earlier call are
            // dropped.
            HolidayList = new List<DateTime>();
            try
            {
                string strListDate;
                using (ApplicationSettings objApplicationSettings = new ApplicationSettings())
                {
                    strListDate = objApplicationSettings.GetApplicationSetting("CONFIGUREHOLIDAYLIST"); ;
                }

                if (!string.IsNullOrEmpty(strListDate))
                {
                    XmlDocument xmlurllist = new XmlDocument();
                    // Malformed XML throws here and goes to the catch, which leaves the list
                    // empty.
                    xmlurllist.LoadXml(strListDate);
                    // The descendant path matches Holiday elements under a HolidayList element at
                    // any depth; nodes without a non-empty Date attribute are skipped.
                    XmlNodeList xmlnodelist = xmlurllist.SelectNodes("//HolidayList/Holiday");
                    if (xmlnodelist != null)
                    {
                        foreach (XmlNode xn in xmlnodelist)
                        {
                            if (xn.Attributes != null && xn.Attributes.Count > 0)
                            {
                                if (xn.Attributes["Date"] != null && !string.IsNullOrEmpty(xn.Attributes["Date"].Value))
                                {
                                    // Convert.ToDateTime parses with the current culture; a date
                                    // it cannot parse throws and ends the loop, so only the
                                    // holidays before that node are kept.
                                    HolidayList.Add(Convert.ToDateTime(xn.Attributes["Date"].Value));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);  
            }
        }

        /// <summary>
        /// Maps each TAGSETTING element's ID attribute to its NAME attribute, skipping nodes where
        /// either is missing or empty. A repeated ID makes Add throw, and after the catch logs it
        /// the tags read up to that point are returned. Without a setting, or with bad XML, the
        /// result is an empty dictionary, never null.
        /// </summary>
        public static Dictionary<string, string> GetTagsList()
        {
            Dictionary<string, string> configuredTags = new Dictionary<string, string>();
            try
            {
                string tagSettings = string.Empty;
                using (ApplicationSettings objApplicationSettings = new ApplicationSettings())
                {
                    tagSettings = objApplicationSettings.GetApplicationSetting("ConfigureTags");
                }

                if (!string.IsNullOrEmpty(tagSettings))
                {
                    XmlDocument xmlurllist = new XmlDocument();
                    xmlurllist.LoadXml(tagSettings);
                    XmlNodeList xmlnodelist = xmlurllist.SelectNodes("//TAGSETTINGS/TAGSETTING");
                    if (xmlnodelist != null)
                    {
                        foreach (XmlNode xn in xmlnodelist)
                        {
                            if (xn.Attributes != null && xn.Attributes.Count > 0)
                            {
                                if (xn.Attributes["ID"] != null && !string.IsNullOrEmpty(xn.Attributes["ID"].Value) && xn.Attributes["NAME"] != null && !string.IsNullOrEmpty(xn.Attributes["NAME"].Value))
                                {
                                    configuredTags.Add(xn.Attributes["ID"].Value, xn.Attributes["NAME"].Value);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return configuredTags;
        }

        /// <summary>
        /// Turns a semicolon-separated list of tag IDs into display names, each prefixed with "#"
        /// and joined by ", ". Example: "1;3;9" with tags {1: Urgent, 3: VIP} gives "#Urgent,
        /// #VIP"; the unknown ID 9 is skipped. A null or empty ID string, or an empty map, returns
        /// an empty string.
        /// </summary>
        public static string GetTagNamesFromId(string chTagIds, Dictionary<string, string> configuredTags)
        {
            var chTagName = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(chTagIds) && configuredTags != null && configuredTags.Count > 0)
                {
                    // Split keeps empty entries, so "1;;3" yields an empty ID, which finds no
                    // match and adds nothing.
                    string[] tags = chTagIds.Split(new char[] { ';' });
                    foreach (string tag in tags)
                    {
                        if (configuredTags.ContainsKey(tag))
                        {
                            chTagName += "#" + configuredTags[tag] + ", ";
                        }
                    }

                    // TrimEnd drops the trailing ", " left by the loop; it would also strip commas
                    // or spaces that end the last tag name itself. When no ID matched, the string
                    // stays empty.
                    chTagName = chTagName.TrimEnd(new char[] { ',', ' ' });
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
            return chTagName;
        }

        /// <summary>
        /// Integer division maps months to quarters: month 8 gives (8 - 1) / 3 + 1 = 3, so "Q3".
        /// Months always run from 1 to 12, so one of the four cases always matches.
        /// </summary>
        public static string GetQuarter(this DateTime dateTime)
        {
            string quarter = "";
            switch ((dateTime.Month - 1) / 3 + 1)
            {
                case 1:
                    quarter = "Q1";
                    break;
                case 2:
                    quarter = "Q2";
                    break;
                case 3:
                    quarter = "Q3";
                    break;
                case 4:
                    quarter = "Q4";
                    break;
            }

            return quarter;
        }


        /// <summary>
        /// Always the full Dutch weekday name, whatever the thread culture is.
        /// </summary>
        public static string GetDayName(this DateTime date)
        {
            return date.ToString("dddd", CultureInfo.GetCultureInfo("nl-NL"));
        }

        public static string GetMonthYear(this DateTime date)
        {
            // Abbreviated Dutch month name and two-digit year joined by a hyphen, whatever the
            // thread culture is.
            return date.ToString("MMM-yy", CultureInfo.GetCultureInfo("nl-NL"));
        }

        /// <summary>
        /// Uses the rows from GetWeeks but renames them "Week 1", "Week 2" and so on in list order,
        /// replacing the year-based week numbers that GetWeeks assigns.
        /// </summary>
        public static List<WeekDateRange> GetMonthWiseWeeks(DateTime startDate, DateTime endDate, bool includeWeekend)
        {
            var weekDayRangeList = GetWeeks(startDate, endDate, includeWeekend);
            int wkcnt = 1;
            if (weekDayRangeList != null && weekDayRangeList.Count > 0)
            {
                foreach (var item in weekDayRangeList)
                {
                    item.WeekName = "Week " + wkcnt++;
                }
            }
            return weekDayRangeList;
        }

        /// <summary>
        /// Returns the name of the first range whose start and end, both inclusive, enclose the
        /// value, or an empty string when none does or the list is null or empty.
        /// </summary>
        public static string GetMonthWiseWeekName(List<WeekDateRange> weekDayRangeList, DateTime value)
        {
            string weekName = string.Empty;
            if (weekDayRangeList != null && weekDayRangeList.Count > 0)
            {
                foreach (var d in weekDayRangeList)
                {
                    if (d != null && value >= d.StartDate && value <= d.EndDate)
                    {
                        weekName = d.WeekName;
                        break;
                    }
                }
            }
            return weekName;
        }

        /// <summary>
        /// Counts which week of its month a date falls in, with weeks starting on the current
        /// culture's FirstDayOfWeek. Example with Sunday as first day: Wednesday 6 March 2024 moves
        /// forward to Saturday 9 March, which is 8 days after 1 March, so 8 / 7 truncates to 1 and
        /// the result is 2.
        /// </summary>
        public static int GetWeekNumberOfMonth(this DateTime date)
        {
            DateTime beginningOfMonth = new DateTime(date.Year, date.Month, 1);

            // Moves the date forward to the last day of its week, the day before FirstDayOfWeek; a
            // date already on that day is not moved.
            while (date.Date.AddDays(1).DayOfWeek != CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)
                date = date.AddDays(1);

            // The time of day stays in date, so TotalDays can carry a fraction; the truncation
            // removes it before the 1 is added.
            return (int)Math.Truncate((double)date.Subtract(beginningOfMonth).TotalDays / 7f) + 1;
        }

        /// <summary>
        /// Maps month numbers to full month names for every month from startDate to endDate.
        /// Example: 15 January to 10 March adds January and February, stops because 15 March is not
        /// before 10 March, and then adds March. Keys are month numbers only, so a range over more
        /// than a year lists each month once.
        /// </summary>
        public static Dictionary<int, string> GetQuarterMonthNames(DateTime startDate, DateTime endDate)
        {
            Dictionary<int, string> dictQMNames = new Dictionary<int, string>();

            // The do-while adds startDate's month even when startDate is already on or after
            // endDate.
            do
            {
                if (!dictQMNames.ContainsKey(startDate.Month))
                    dictQMNames.Add(startDate.Month, startDate.ToString("MMMM"));

                startDate = startDate.AddMonths(1);
            } while (startDate < endDate);

            if (!dictQMNames.ContainsKey(endDate.Month))
                dictQMNames.Add(endDate.Month, endDate.ToString("MMMM"));

            return dictQMNames;
        }

        /// <summary>
        /// Searches the management console's physical path and all subfolders for a file whose name
        /// contains "kcs_logo" and returns whichever one Directory.GetFiles lists first. When the
        /// folder or a matching file is missing, it logs an error and returns an empty string.
        /// </summary>
        public static string GetCustomerLogoPath()
        {
            string path = "";
            string logopath = StringFunctions.GetPhysicalPathForManagementConsole();
            if (Directory.Exists(logopath))
            {
                string[] files = Directory.GetFiles(logopath, "*kcs_logo*", SearchOption.AllDirectories);
                if (files.Any() && File.Exists(files[0]))
                {
                    path = files[0];
                }
            }
            if (string.IsNullOrEmpty(path))
            {
                logger.Error("GetCustomerLogoPath: image path for logo is empty, report may throw error");
            }
            return path;
        }

        /// <summary>
        /// Orders the counts from high to low, keeps the first maxRecords entries and adds their
        /// remaining total under the key "Overig". Example: {a: 5, b: 3, c: 2, d: 1} with
        /// maxRecords 2 gives {a: 5, b: 3, Overig: 3}. A maxRecords of zero or less puts everything
        /// under "Overig"; a kept key already named "Overig" makes the last Add throw.
        /// </summary>
        public static Dictionary<string, int> Summarize(Dictionary<string, int> original, int maxRecords)
        {
            var sortedDict = original.OrderByDescending(entry => entry.Value).ToDictionary(pair => pair.Key, pair => pair.Value);

            // When no entries have to be folded together, the sorted copy comes back without an
            // "Overig" entry.
            if (sortedDict.Count <= maxRecords)
                return sortedDict;

            var summarizedResults = new Dictionary<string, int>();
            for (int j = 0; j < maxRecords; j++)
            {
                var key = sortedDict.Keys.ElementAt(j);
                var value = sortedDict[key];

                summarizedResults.Add(key, value);
            }

            var remainderSum = 0;
            for (int k = maxRecords; k < sortedDict.Count; k++)
            {
                remainderSum = remainderSum + sortedDict[sortedDict.Keys.ElementAt(k)];
            }
            summarizedResults.Add("Overig", remainderSum);

            return summarizedResults;
        }

        /// <summary>
        /// Same cut as Summarize but without sorting: it keeps the first maxRecords entries in the
        /// dictionary's enumeration order and sums the rest under "Overig". A null or empty input
        /// returns a new empty dictionary, and an input no larger than maxRecords is returned as
        /// the same instance.
        /// </summary>
        public static Dictionary<string, int> SummarizeTopItems(Dictionary<string, int> originalDict, int maxRecords)
        {
            var summarizedResults = new Dictionary<string, int>();
            
            if(originalDict != null && originalDict.Count > 0)
            {
                if (originalDict.Count <= maxRecords)
                    return originalDict;

                for (int j = 0; j < maxRecords; j++)
                {
                    var key = originalDict.Keys.ElementAt(j);
                    var value = originalDict[key];

                    summarizedResults.Add(key, value);
                }

                var remainderSum = 0;
                for (int k = maxRecords; k < originalDict.Count; k++)
                {
                    remainderSum = remainderSum + originalDict[originalDict.Keys.ElementAt(k)];
                }
                summarizedResults.Add("Overig", remainderSum);
            }
                       
            return summarizedResults;
        }

        /// <summary>
        /// Sunday comes first, matching the numbering of DayOfWeek, so (int)date.DayOfWeek indexes
        /// the name for a date.
        /// </summary>
        public static string[] GetWeekDayNames()
        {
            return new string[] { ReportResources.Sunday, ReportResources.Monday, ReportResources.Tuesday, ReportResources.Wedensday, ReportResources.Thursday, ReportResources.Friday, ReportResources.Saturday };
        }

        /// <summary>
        /// Splits a date range into week rows whose end times are set to 23:59:59. With weekends,
        /// rows run Monday to Sunday; without them, Monday to Friday. The first row starts at
        /// startDate and the last ends at endDate. Example without weekends, Wednesday 3 to
        /// Wednesday 17 January 2024: 3–5 January, 8–12 January and 15–17 January, numbered onward
        /// from WeekOfYear of the first day.
        /// </summary>
        public static List<WeekDateRange> GetWeeks(DateTime startDate, DateTime endDate, bool includeWeekEnd)
        {
            List<WeekDateRange> result = new List<WeekDateRange>();

            // The invariant culture's calendar is Gregorian, so this gives the same weekday as
            // startDate.DayOfWeek.
            DayOfWeek dow = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(startDate);

            DayOfWeek endDayOfWeek = DayOfWeek.Sunday;
            int incByDay = 1;
            int incByDayEnd = 6;
            // In weekday mode a start on Saturday or Sunday moves to the next Monday. Each row
            // then ends on a Friday, the next one starts three days later on Monday and spans four
            // more days.
            if (!includeWeekEnd)
            {
                if (dow == DayOfWeek.Saturday)
                {
                    startDate = startDate.AddDays(2);
                }
                else if (dow == DayOfWeek.Sunday)
                {
                    startDate = startDate.AddDays(1);
                }

                endDayOfWeek = DayOfWeek.Friday;
                incByDay = 3;
                incByDayEnd = 4;
            }

            // Taken from the adjusted startDate, so a weekend start counts under the week of the
            // Monday it moved to.
            int weekNumber = WeekOfYear(startDate);

            DateTime firstDosw;
            // Empty-bodied loop that finds the first row's end day, the first endDayOfWeek on or
            // after startDate; a startDate already on that day ends the first row at once.
            for (firstDosw = startDate; firstDosw.DayOfWeek != endDayOfWeek; firstDosw = firstDosw.AddDays(1)) ;

            result.Add(new WeekDateRange()
            {
                WeekName = "Week " + weekNumber,
                StartDate = startDate,
                EndDate = firstDosw.AddHours(23).AddMinutes(59).AddSeconds(59)
            });

            DateTime d;
            // Each pass starts a row on the Monday after the previous row ended, stepping a week
            // at a time while that Monday is before endDate; weekNumber simply counts up once per
            // row.
            for (d = firstDosw.AddDays(incByDay); d < endDate; d = d.AddDays(7))
            {
                weekNumber++;
                // A full week fits only if its last day is before endDate; otherwise the row is
                // cut off at endDate.
                if (d.AddDays(incByDayEnd) < endDate)
                {
                    result.Add(new WeekDateRange()
                    {
                        WeekName = "Week " + weekNumber,
                        StartDate = d,
                        EndDate = d.AddDays(incByDayEnd).AddHours(23).AddMinutes(59).AddSeconds(59)
                    });
                }
                else
                {
                    result.Add(new WeekDateRange()
                    {
                        WeekName = "Week " + weekNumber,
                        StartDate = d,
                        EndDate = endDate.AddHours(23).AddMinutes(59).AddSeconds(59)
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Computes the week of the year from the day's offset within the year plus an offset
        /// chosen by the weekday of 1 January, divided by 7. Example: 1 January 2024 is a Monday
        /// (index 1), so (0 + 7) / 7 = 1.
        /// </summary>
        public static int WeekOfYear(DateTime date)
        {
            int[] firstDateWk = { 6, 7, 8, 9, 10, 4, 5 };
            DateTime beginYear = new DateTime(date.Year, 1, 1);
            DateTime endYear = new DateTime(date.Year, 12, 31);

            int woy = (date.Subtract(beginYear).Days + firstDateWk[(int)beginYear.DayOfWeek]) / 7;
            switch (woy)
            {
                case 0:
                    // Week 0 means the date counts under the previous year's last week, which is
                    // computed again from 31 December of that year.
                    woy = WeekOfYear(beginYear.AddDays(-1));
                    break;
                case 53:
                    // A week 53 is reported as week 1 when 31 December falls on Sunday through
                    // Wednesday (DayOfWeek values 0 to 3).
                    if ((int)endYear.DayOfWeek < 4)
                    {
                        woy = 1;
                    }
                    break;
            }

            return woy;
        }

        /// <summary>
        /// Returns the employee's department name, or an empty string when the employee or its
        /// department is null.
        /// </summary>
        public static string GetDepartmentName(EmployeeDto employeeDto)
        {
            var departmentName = string.Empty;
            if (employeeDto is object && employeeDto.Department is object)
            {
                departmentName = employeeDto.Department.Name;
            }
            return departmentName;
        }

        /// <summary>
        /// Finds the department for a task handler by its HandlerType: an employee's department,
        /// the department itself, or, for a mailbox, a department looked up in CacheManager by ID.
        /// Any other handler type, a null handler or a failed cast returns an empty string.
        /// </summary>
        public static string GetDepartmentName(TaskHandlerDto taskHandlerDto)
        {
            var departmentName = string.Empty;

            if (taskHandlerDto is object && taskHandlerDto.Handler is object)
            {
                if (taskHandlerDto.HandlerType == ForwardToEntityType.Employee)
                {
                    var employeeDto = taskHandlerDto.Handler as EmployeeDto;
                    if (employeeDto is object && employeeDto.Department is object)
                    {
                        departmentName = employeeDto.Department.Name;
                    }
                }
                else if (taskHandlerDto.HandlerType == ForwardToEntityType.Department)
                {
                    var depDto = taskHandlerDto.Handler as DepartmentDto;
                    if (depDto is object)
                    {
                        departmentName = depDto.Name;
                    }
                }
                else if (taskHandlerDto.HandlerType == ForwardToEntityType.Mailbox)
                {
                    // For a mailbox, the DepartmentId set on the task handler is used first; the
                    // mailbox's own Department ID is only read when that is empty.
                    if (!string.IsNullOrEmpty(taskHandlerDto.DepartmentId))
                    {
                        var dtp = CacheManager.GetDepartmentById(taskHandlerDto.DepartmentId);
                        if (dtp is object)
                        {
                            departmentName = dtp.Name;
                        }
                    }
                    else
                    {
                        var taskHandler = taskHandlerDto.Handler as TaskMailboxDto;
                        if (taskHandler is object && !string.IsNullOrEmpty(taskHandler.Department))
                        {
                            var dtp = CacheManager.GetDepartmentById(taskHandler.Department);
                            if (dtp is object)
                            {
                                departmentName = dtp.Name;
                            }
                        }
                    }
                }
            }
            return departmentName;
        }

        /// <summary>
        /// Returns the business-time duration from GetTotalDuration, in minutes, with the snapping
        /// described below; a zero or negative sessionTimeInMinute turns the snapping off.
        /// </summary>
        public static double GetDuration(DateTime? startDate, DateTime? endDate, double sessionTimeInMinute)
        {
            var totalDuration = GetTotalDuration(startDate, endDate);
            // Snaps a duration that is at most 0.08 minutes (about 5 seconds) away from the
            // session time onto the session time. Example: total 10.05 with session 10 returns 10.
            // Durations further away from the session time, below or above it, are kept as they
            // are.
            if (sessionTimeInMinute > 0 && totalDuration > 0 && totalDuration != sessionTimeInMinute && Math.Abs(totalDuration - sessionTimeInMinute) <= 0.08)
            {
                totalDuration = sessionTimeInMinute;
            }

            return totalDuration;
        }

        /// <summary>
        /// Returns the minutes between two times, minus one full day for each non-business day that
        /// GetNonBusinessDays counts. Example: Friday 10:00 to Monday 10:00 is 4320 minutes, and if
        /// two days are counted the result is 4320 - 2880 = 1440. A missing date gives 0, and an
        /// end before the start gives a negative value.
        /// </summary>
        public static double GetTotalDuration(DateTime? startDate, DateTime? endDate)
        {
            double dblDuration = 0;
            if (startDate.HasValue && endDate.HasValue)
            {
                dblDuration = endDate.Value.Subtract(startDate.Value).TotalMinutes;
                // Times on the same calendar date never have days subtracted, so the holiday list
                // is not consulted for them.
                if (endDate.Value.Date != startDate.Value.Date)
                {
                    int daysToBeSubtracted = StringFunctions.GetNonBusinessDays(startDate.Value, endDate.Value, HolidayList, FirstDayAsBusinessDay);
                    if (daysToBeSubtracted > 0)
                    {
                        dblDuration = dblDuration - TimeSpan.FromDays(daysToBeSubtracted).TotalMinutes;
                    }
                }
            }

            return dblDuration;
        }

        /// <summary>
        /// Converts the GetTotalDuration minutes to days, for example 2160 minutes to 1.5. Zero and
        /// negative durations both give 0, and an exception from the calculation is logged and also
        /// gives 0.
        /// </summary>
        public static double GetTotalDurationInDays(DateTime? startDate, DateTime? endDate)
        {
            double returnValue = 0;
            try
            {
                double dblDuration = GetTotalDuration(startDate, endDate);
                if (dblDuration > 0)
                {
                    returnValue = dblDuration / 60 / 24;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Raw elapsed ticks between the two times, with no business-day adjustment; negative when
        /// the end is before the start, and 0 when either is missing.
        /// </summary>
        public static long GetTicks(DateTime? startDate, DateTime? endDate)
        {
            long ticks = 0;
            if (startDate.HasValue && endDate.HasValue)
            {
                ticks = endDate.Value.Subtract(startDate.Value).Ticks;
            }

            return ticks;
        }

        /// <summary>
        /// Formats minutes as hours:minutes:seconds with hours not wrapped at 24, e.g. 1530.5
        /// minutes gives "25:30:30". Hours are not zero-padded, so 5 minutes gives "0:05:00", while
        /// zero or negative input gives "00:00:00".
        /// </summary>
        public static string GetFormattedTimeStringFromMinutes(double totalMinutes)
        {
            string returnValue = "00:00:00";

            var ticks = TimeSpan.FromMinutes(totalMinutes).Ticks;
            if (ticks <= 0)
            {
                return returnValue;
            }

            var ts = new TimeSpan(ticks);
            // Days are folded into the hours, and any fraction of a second is dropped.
            returnValue = ((ts.Days * 24) + ts.Hours) + ":" + ts.Minutes.ToString("D2") + ":" + ts.Seconds.ToString("D2");
            return returnValue;
        }

        /// <summary>
        /// Reads the pipe-separated AVAILABILITYCHANNELS setting and maps each channel to its
        /// display text, keeping at most five. Enum.TryParse accepts member names,
        /// case-sensitively, or numeric values. There is no catch here, so a channel listed twice
        /// makes Add throw to the caller.
        /// </summary>
        public static Dictionary<ContactTypeOption, string> GetChannelList()
        {
            Dictionary<ContactTypeOption, string> channelList = new Dictionary<ContactTypeOption, string>();

            var settingValue = Dorneno.Kcs.Configuration.ConfigurationSettings.GetSettingValueByKey("AVAILABILITYCHANNELS");
            if (!string.IsNullOrEmpty(settingValue))
            {
                foreach (var channelIndex in settingValue.Split('|'))
                {
                    // A number that is not a defined member still parses, but no case matches it,
                    // so it is skipped.
                    if (Enum.TryParse(channelIndex, out ContactTypeOption channelType))
                    {
                        switch (channelType)
                        {
                            case ContactTypeOption.Email:
                                channelList.Add(ContactTypeOption.Email, ReportResources.Email);
                                break;
                            case ContactTypeOption.Phone:
                                channelList.Add(ContactTypeOption.Phone, ReportResources.Phone);
                                break;
                            case ContactTypeOption.Letter:
                                channelList.Add(ContactTypeOption.Letter, ReportResources.Letter);
                                break;
                            case ContactTypeOption.Counter:
                                channelList.Add(ContactTypeOption.Counter, ReportResources.Counter);
                                break;
                            case ContactTypeOption.SocialMedia:
                                channelList.Add(ContactTypeOption.SocialMedia, ReportResources.SocialMedia);
                                break;
                            case ContactTypeOption.Voicemail:
                                channelList.Add(ContactTypeOption.Voicemail, "Voicemail");
                                break;
                            case ContactTypeOption.Chat:
                                channelList.Add(ContactTypeOption.Chat, "Chat");
                                break;
                        }
                    }
                    // Checked after each token, so the list stops growing once five channels are
                    // in it, and later tokens are never read.
                    if (channelList.Count >= 5)
                    {
                        break;
                    }
                }
            }

            return channelList;
        }
        
        /// <summary>
        /// Maps availability statuses from the EMPLOYEESAVAILABILITYTATUS XML setting to their
        /// display texts, skipping nodes whose index does not parse as FreeBusyStatus or whose text
        /// is empty. Errors are logged and the statuses read so far are returned.
        /// </summary>
        public static Dictionary<FreeBusyStatus, string> GetStatusList()
        {
            Dictionary<FreeBusyStatus, string> statusList = new Dictionary<FreeBusyStatus, string>();
            try
            {
                var availabilityStatuses = Dorneno.Kcs.Configuration.ConfigurationSettings.GetSettingValueByKey("EMPLOYEESAVAILABILITYTATUS");
                if (!string.IsNullOrEmpty(availabilityStatuses))
                {
                    XmlDocument xmlurllist = new XmlDocument();
                    xmlurllist.LoadXml(availabilityStatuses);
                    XmlNodeList xmlnodelist = xmlurllist.SelectNodes("//EmployeeAvailabilityStatuses/EmployeeAvailabilityStatus");
                    if (xmlnodelist != null)
                    {
                        FreeBusyStatus statusType;
                        foreach (XmlNode xn in xmlnodelist)
                        {
                            if (xn.Attributes != null && xn.Attributes.Count > 0)
                            {
                                if (xn.Attributes["AvailabilityStatusIndex"] != null && xn.Attributes["AvailabilityStatusText"] != null && !string.IsNullOrEmpty(xn.Attributes["AvailabilityStatusText"].Value))
                                {
                                    if (Enum.TryParse(xn.Attributes["AvailabilityStatusIndex"].Value, out statusType))
                                    {
                                        // When a status appears twice, the first text is kept and
                                        // later ones are ignored, unlike GetTagsList, where a
                                        // repeat ends the load.
                                        if (!statusList.ContainsKey(statusType))
                                        {
                                            statusList.Add(statusType, xn.Attributes["AvailabilityStatusText"].Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return statusList;
        }

        /// <summary>
        /// Turns escaped entities back into their plain characters, so the result is no longer
        /// escaped for XML. Null or empty input is returned as it is.
        /// </summary>
        public static string RemoveSpecialCharacter(string xmlString)
        {
            if (!string.IsNullOrEmpty(xmlString))
            {
                // Repeated passes undo multiple encoding, such as "&amp;amp;lt;", down to one
                // level before the other entities are decoded.
                while (xmlString.IndexOf("&amp;") != -1)
                {
                    xmlString = xmlString.Replace("&amp;", "&");
                }

                // Each entity is replaced in the order listed, once the loop above has removed
                // every "&amp;" present in the input.
                xmlString = xmlString.Replace("&#x27;", "'")
                    .Replace("&quot;", "\"")
                    .Replace("&apos;", "'")
                    .Replace("&lt;", "<")
                    .Replace("&gt;", ">")
                    .Replace("&amp;", "&")
                    .Replace("&#x2F;", "/");
            }

            return xmlString;
        }

        /// <summary>
        /// Parses a "minutes:seconds" string into fractional minutes, e.g. "12:30" gives 12.5.
        /// "00:00", an empty string or any string without exactly two parts gives 0; a part that is
        /// not an integer makes Convert.ToInt32 throw.
        /// </summary>
        public static double GetSessionMinutes(string sessionTime)
        {
            double result = 0;
            if (!string.IsNullOrEmpty(sessionTime) && sessionTime != "00:00")
            {
                string[] sessionTimes = sessionTime.Split(':');
                if (sessionTimes.Length == 2)
                {
                    TimeSpan ts = TimeSpan.FromMinutes(Convert.ToInt32(sessionTimes[0]));
                    ts = ts.Add(TimeSpan.FromSeconds(Convert.ToInt32(sessionTimes[1])));
                    result = ts.TotalMinutes;
                }
            }

            return result;
        }

        /// <summary>
        /// Same parsing as GetSessionMinutes but returns ticks, e.g. "01:30" is 90 seconds, which
        /// is 900,000,000 ticks.
        /// </summary>
        public static long GetSessionTicks(string sessionTime)
        {
            long result = 0;
            if (!string.IsNullOrEmpty(sessionTime) && sessionTime != "00:00")
            {
                string[] sessionTimes = sessionTime.Split(':');
                if (sessionTimes.Length == 2)
                {
                    TimeSpan ts = TimeSpan.FromMinutes(Convert.ToInt32(sessionTimes[0]));
                    ts = ts.Add(TimeSpan.FromSeconds(Convert.ToInt32(sessionTimes[1])));
                    result = ts.Ticks;
                }
            }

            return result;
        }

        /// <summary>
        /// Same hours:minutes:seconds format as GetFormattedTimeStringFromMinutes, with hours not
        /// wrapped at 24 and not padded; zero or negative ticks give "00:00:00".
        /// </summary>
        public static string GetFormattedTimeStringFromTicks(long ticks)
        {
            string returnValue = "00:00:00";
            if (ticks <= 0)
            {
                return returnValue;
            }

            var ts = new TimeSpan(ticks);
            returnValue = ((ts.Days * 24) + ts.Hours) + ":" + ts.Minutes.ToString("D2") + ":" + ts.Seconds.ToString("D2");
            return returnValue;
        }

        #endregion

        /// <summary>
        /// Created once, empty, when the class loads; every reader and writer shares this one
        /// instance for the life of the process.
        /// </summary>
        public static Dictionary<string, int> ExcludedExportContactFields = new Dictionary<string, int>();
    }

}
