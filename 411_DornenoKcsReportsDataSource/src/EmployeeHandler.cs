/*
 * Builds employee report rows from cached contact history, employee and status data. The rows
 * cover per-employee and per-location session counts and averages, login-time and channel
 * productivity, top products, questions and themepages, and question-and-answer breakdowns.
 * InitEmployeeList must run first. It stores the contact history, loads product and themepage
 * names through the injected persistence manager, and, when asked, loads status records and the
 * channel list. It then takes the employee list from CacheManager, sorted by name and filtered by
 * department. Each Get method reads only these cached fields, returns an empty list when its
 * caches are empty, and usually appends a total row marked IsTotal.
 */
#region NameSpaces

using System;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Entities;
using log4net;
using NHibernate;
using Dorneno.Kcs.Configuration;

#endregion NameSpaces

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// Holds one report request's filters and caches. An instance is configured by the constructor,
    /// filled once by InitEmployeeList, and then read by any number of Get methods. Apart from
    /// GetLoginTime, which can set LoggedOutTime on a day's last open status record, the report
    /// methods only read the caches and build new row objects.
    /// </summary>
    public class EmployeeHandler
    {
        #region Members

        /// <summary>
        /// Used by InitProductList, InitThemepageList and InitEmployeeStatusList to create their
        /// queries; SetChannelList opens its own persistence manager instead of using this one.
        /// </summary>
        private IPersistenceManager _persistenceManager;
        /// <summary>
        /// Lower bound, inclusive, compared against LoggedInTime in the status query; it is
        /// compared as a full date-time, not as a calendar date.
        /// </summary>
        private DateTime _startDate;
        /// <summary>
        /// Upper bound, inclusive, on LoggedInTime in the status query; a value at midnight admits
        /// only records logged in at exactly that instant on the final day.
        /// </summary>
        private DateTime _endDate;
        /// <summary>
        /// When non-empty, InitEmployeeList keeps only employees whose Department name matches it
        /// ignoring case; employees with no Department object are dropped by that filter.
        /// </summary>
        private string _departmentName;
        private string _location;
        /// <summary>
        /// Starts as an empty list, not null, so a report method called before InitEmployeeList
        /// fails its gate and returns an empty result instead of throwing; InitEmployeeList
        /// replaces it with the caller's list.
        /// </summary>
        private List<ContactHistoryDto> _cachedContactHistoryDtoList = new List<ContactHistoryDto>();
        /// <summary>
        /// Null until InitEmployeeList runs, then CacheManager's employees sorted by FullName and
        /// possibly filtered by department; its order sets the row order of every per-employee
        /// report that walks it.
        /// </summary>
        private IList<EmployeeDto> _cachedEmployeeDtoList;
        /// <summary>
        /// When false, InitEmployeeStatusList removes status records whose LoggedInTime falls on a
        /// Saturday or Sunday, so weekend login and status time never reach the productivity
        /// report.
        /// </summary>
        private bool _includeWeekend;
        private readonly ILog _logger = LogManager.GetLogger(typeof(EmployeeHandler));
        private string _role;
        /// <summary>
        /// Product id to display name, filled by InitProductList; the product reports fall back to
        /// the raw id when a key is missing.
        /// </summary>
        private Dictionary<string, string> _products = new Dictionary<string, string>();
        /// <summary>
        /// Themepage id to display name, filled by InitThemepageList; the themepage reports fall
        /// back to the raw id when a key is missing.
        /// </summary>
        private Dictionary<string, string> _themepages = new Dictionary<string, string>();
        /// <summary>
        /// Starts empty and is filled only when InitEmployeeList is told the productivity section
        /// is enabled; GetEmployeeProductivityData returns no rows while it is empty.
        /// </summary>
        private IList<EmployeeStatusDto> _cachedEmployeeStatusDtoList = new List<EmployeeStatusDto>();
        /// <summary>
        /// Key into CacheManager.LocalGroupList; when present there, status records are limited to
        /// the user ids listed under it.
        /// </summary>
        private string _localGroup;
        /// <summary>
        /// A non-empty value makes InitEmployeeList return at once, so every cache keeps its
        /// starting value and all report methods return empty results.
        /// </summary>
        private string _userRole;
        /// <summary>
        /// At most five channels, added in configuration order by SetChannelList; the n-th key, as
        /// the dictionary enumerates them, decides which contacts feed Column n of the channel
        /// productivity rows.
        /// </summary>
        private Dictionary<ContactTypeOption, string> _cachedChannelList = new Dictionary<ContactTypeOption, string>();

        #endregion Members

        /// <summary>
        /// Leaves every filter at its default and no persistence manager; the caches keep their
        /// starting values until InitEmployeeList runs.
        /// </summary>
        public EmployeeHandler()
        {
        }

        /// <summary>
        /// Only stores the arguments; nothing is queried here, so no data exists until
        /// InitEmployeeList is called.
        /// </summary>
        public EmployeeHandler(IPersistenceManager persistenceManager, DateTime startDate, DateTime endDate,
                               string departmentName, string location, bool includeWeekend, string role,
                               string localGroup, string userRole)
        {
            _persistenceManager = persistenceManager;
            _startDate = startDate;
            _endDate = endDate;
            _departmentName = departmentName;
            _location = location;
            _includeWeekend = includeWeekend;
            _role = role;
            _localGroup = localGroup;
            _userRole = userRole;
        }

        /// <summary>
        /// Produces one row per cached employee who has any phone session, email session or
        /// callback note, in the cached employee order, and then a total row. An employee's records
        /// are found by matching CreatedById to the employee Id ignoring case. The total row is
        /// appended whenever both caches are non-empty, even if no employee qualified; in that case
        /// all its counts are zero and both averages read 00:00.
        /// </summary>
        public List<EmployeeSummary> GetEmployeeSummary()
        {
            var employeeSummaryList = new List<EmployeeSummary>();
            // Both caches must hold data; otherwise the method returns an empty list without even
            // a total row.
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any() &&
                this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any())
            {
                foreach (var employee in this._cachedEmployeeDtoList)
                {
                    // Employees lacking a first name or an id are skipped entirely, so their
                    // contacts never reach the rows or the totals.
                    if (!string.IsNullOrEmpty(employee.FirstName) && !string.IsNullOrEmpty(employee.Id))
                    {
                        // FullName is used for display even though only FirstName is checked for
                        // emptiness above.
                        var employeeSummary = new EmployeeSummary { EmployeeName = employee.FullName };
                        // Scans the whole contact cache once per employee; ToList keeps the
                        // matched records so the several counts below do not rescan the cache.
                        var contactHistoryDtoList =
                            this._cachedContactHistoryDtoList.Where(
                                ch =>
                                string.Compare(ch.CreatedById, employee.Id, StringComparison.OrdinalIgnoreCase) ==
                                0).ToList();
                        if (contactHistoryDtoList.Any())
                        {
                            // Counts every phone record of the employee whatever its source or
                            // handle type; the handled and transferred counts below are subsets of
                            // it.
                            employeeSummary.TotalPhoneSession =
                                contactHistoryDtoList.Count(
                                    ch => ch.ContactType == ContactTypeOption.Phone);

                            // Handled means a phone record that is both manual in source and
                            // direct in handle type; other combinations are counted in
                            // TotalPhoneSession only.
                            employeeSummary.TotalHandledPhoneSession =
                                contactHistoryDtoList.Count(
                                    ch =>
                                    ch.ContactType == ContactTypeOption.Phone &&
                                    ch.ContactSource == ContactSourceOption.Manual &&
                                    ch.HandleType == ContactHandleType.Direct);



                            // A transfer is any phone session whose source is ManualTransfer,
                            // whatever its handle type.
                            employeeSummary.TotalTransferredPhoneSession =
                               contactHistoryDtoList.Count(
                                   ch =>
                                   ch.ContactType == ContactTypeOption.Phone &&
                                   ch.ContactSource == ContactSourceOption.ManualTransfer);



                            // Counted over every contact type, not only phone: any manual record
                            // with an indirect handle adds one.
                            employeeSummary.TotalCallbackNoteCreated = contactHistoryDtoList.Count(
                                   c =>
                                   c.ContactSource == ContactSourceOption.Manual &&
                                   c.HandleType == ContactHandleType.Indirect);

                            // Durations are treated as minutes. The phone durations are summed,
                            // divided by the phone count and rounded to two decimals of a minute
                            // before becoming a TimeSpan. For durations 2.5 and 3 the average is
                            // 2.75 minutes, that is 2 minutes 45 seconds, shown as 02:45. The
                            // guard keeps the division away from a zero count.
                            if (employeeSummary.TotalPhoneSession > 0)
                            {
                                TimeSpan averageTimeSpan =
                                    TimeSpan.FromMinutes(
                                        Math.Round(
                                            Convert.ToDouble(
                                                contactHistoryDtoList.Where(
                                                    ch =>
                                                    ch.ContactType ==
                                                    ContactTypeOption.Phone).Sum(ch => ch.Duration))/
                                            contactHistoryDtoList.Where(
                                                ch => ch.ContactType == ContactTypeOption.Phone).Count(), 2));
                                // Under one hour the average shows as mm:ss; from one hour on it
                                // shows as h:mm:ss, so a 75-minute average prints as 1:15:00.
                                employeeSummary.AveragePhoneSession = FormatAverageTime(averageTimeSpan);
                            }

                            // Email sessions are counted apart from phone sessions; a record
                            // counts in exactly one of the two by its ContactType.
                            employeeSummary.TotalEmailSession =
                                contactHistoryDtoList.Count(
                                    ch => ch.ContactType == ContactTypeOption.Email);
                            // Same averaging as for phone, in minutes rounded to two decimals, but
                            // only over email records.
                            if (employeeSummary.TotalEmailSession > 0)
                            {
                                TimeSpan averageTimeSpan =
                                    TimeSpan.FromMinutes(
                                        Math.Round(
                                            Convert.ToDouble(
                                                contactHistoryDtoList.Where(
                                                    ch =>
                                                    ch.ContactType ==
                                                    ContactTypeOption.Email).Sum(ch => ch.Duration))/
                                            contactHistoryDtoList.Where(
                                                ch => ch.ContactType == ContactTypeOption.Email).Count(), 2));
                                // Email averages use the fixed mm:ss pattern, and the total row
                                // parses them back with that single pattern.
                                employeeSummary.AverageEmailSession = averageTimeSpan.ToString(@"mm\:ss");
                            }
                        }

                        // An employee without phone sessions never entered the averaging block, so
                        // the text is set here; the total row treats exactly 00:00 as having no
                        // average.
                        if (employeeSummary.TotalPhoneSession == 0)
                        {
                            employeeSummary.AveragePhoneSession = "00:00";
                        }
                        // The same placeholder for email, which the total row's email divider
                        // relies on in the same way.
                        if (employeeSummary.TotalEmailSession == 0)
                        {
                            employeeSummary.AverageEmailSession = "00:00";
                        }
                        // An employee with no sessions and no callback notes adds no row and
                        // nothing to the totals; handled and transferred counts need phone
                        // sessions, so they cannot be non-zero alone.
                        if (employeeSummary.TotalPhoneSession != 0 ||
                            employeeSummary.TotalEmailSession != 0 ||
                            employeeSummary.TotalCallbackNoteCreated != 0)
                        {
                            employeeSummaryList.Add(employeeSummary);
                        }
                    }
                }
                // Each employee average is parsed back from its mm:ss or h:mm:ss text. Rows with no phone
                // sessions hold "00:00" and add nothing to the sum.
                var averagePhoneSession =
                     employeeSummaryList.Sum(t => ParseAverageTime(t.AveragePhoneSession).TotalMinutes);
                // The divider counts only employees whose phone average is not 00:00, so the total
                // is an unweighted mean of per-employee averages. With averages 04:00 and 02:00
                // and a third employee at 00:00, the sum is 6 minutes over a divider of 2, giving
                // 03:00. An employee whose true average rounds to 00:00 is also left out of the
                // divider.
                var deviderPhone = employeeSummaryList.Count(t => t.AveragePhoneSession != "00:00");
                // Every row's email text is either a computed mm:ss value or the 00:00
                // placeholder, so this single-pattern parse covers every row.
                var averageMailSession =
                     employeeSummaryList.Sum(t => TimeSpan.ParseExact(t.AverageEmailSession, @"mm\:ss", CultureInfo.InvariantCulture).TotalMinutes);
                // The email divider follows the same rule as the phone one: only rows not showing
                // 00:00 count.
                var deviderMail = employeeSummaryList.Count(t => t.AverageEmailSession != "00:00");

                // Counts in the total row are plain sums of the employee rows, while the two
                // averages are the means worked out above. Each average falls back to 00:00 when
                // its sum or its divider is zero, which also keeps the division from running on a
                // zero divider.
                var summaryTotal = new EmployeeSummary
                {
                    EmployeeName = ReportResources.Total,
                    TotalPhoneSession = employeeSummaryList.Sum(t => t.TotalPhoneSession),
                    TotalHandledPhoneSession = employeeSummaryList.Sum(t => t.TotalHandledPhoneSession),
                    TotalTransferredPhoneSession = employeeSummaryList.Sum(t => t.TotalTransferredPhoneSession),
                    TotalCallbackNoteCreated = employeeSummaryList.Sum(t => t.TotalCallbackNoteCreated),
                    TotalEmailSession = employeeSummaryList.Sum(t => t.TotalEmailSession),
                    AveragePhoneSession = (averagePhoneSession != 0 && deviderPhone != 0)
                    ? FormatAverageTime(TimeSpan.FromMinutes(Math.Round(averagePhoneSession/ deviderPhone, 2))) : "00:00",
                    
                    AverageEmailSession = (averageMailSession != 0 && deviderMail != 0)
                        ? TimeSpan.FromMinutes(Math.Round(averageMailSession / deviderMail,2)).ToString(@"mm\:ss")
                        : "00:00",

                    IsTotal = true
                };
                // The total row always comes last and is marked with IsTotal so a consumer can
                // style it apart from employee rows.
                employeeSummaryList.Add(summaryTotal);
            }
            // Returns an empty list when the caches were empty, otherwise employee rows followed
            // by exactly one total row.
            return employeeSummaryList;
        }

        /// <summary>
        /// Builds the same per-employee rows as GetEmployeeSummary but groups them under location
        /// headings. It walks CacheManager.LocationList in its order and, for each location, the
        /// cached employees whose Location matches ignoring case. Employees whose location is not
        /// in that list never appear, and the location list must be non-empty for anything to be
        /// produced.
        /// </summary>
        public List<EmployeeLocationSummary> GetEmployeeLocationSummary()
        {
            var employeeLocationSummaryList = new List<EmployeeLocationSummary>();
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any() &&
                this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any() &&
                CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
                // Location order here sets the order of the heading blocks; employees inside a
                // block keep the cached name order.
                foreach (var location in CacheManager.LocationList)
                {
                    // Location is read from the cached employee, not from the contact records, so
                    // every contact by that employee is counted under this location.
                    var employeeDtoList = this._cachedEmployeeDtoList.Where(
                                e => string.Compare(e.Location, location, StringComparison.OrdinalIgnoreCase) ==
                                     0).ToList();
                    if (employeeDtoList != null && employeeDtoList.Any())
                    {
                        // isAdd makes each location's heading appear once, just before its first
                        // qualifying employee, so a location with no qualifying employee gets no
                        // heading at all.
                        var isAdd = false;
                        foreach (var employee in employeeDtoList)
                        {
                            // Same skip rule as the plain summary: no first name or no id means no
                            // row for that employee.
                            if (!string.IsNullOrEmpty(employee.FirstName) && !string.IsNullOrEmpty(employee.Id))
                            {
                                var employeeLocationSummary = new EmployeeLocationSummary();
                                employeeLocationSummary.EmployeeName = employee.FullName;
                                // Matches contacts to the employee by CreatedById ignoring case,
                                // exactly as the plain summary does.
                                var contactHistoryDtoList =
                                    this._cachedContactHistoryDtoList.Where(
                                        ch =>
                                        string.Compare(ch.CreatedById, employee.Id, StringComparison.OrdinalIgnoreCase) ==
                                        0).ToList();
                                if (contactHistoryDtoList != null && contactHistoryDtoList.Any())
                                {
                                    employeeLocationSummary.TotalPhoneSession =
                                        contactHistoryDtoList.Count(
                                            ch => ch.ContactType == ContactTypeOption.Phone);

                                    // Handled, transferred and callback counts use the same source
                                    // and handle rules as GetEmployeeSummary, so the two reports
                                    // agree per employee.
                                    employeeLocationSummary.TotalHandledPhoneSession =
                                        contactHistoryDtoList.Count(
                                            ch =>
                                            ch.ContactType == ContactTypeOption.Phone &&
                                            ch.ContactSource == ContactSourceOption.Manual &&
                                            ch.HandleType == ContactHandleType.Direct);

                                    employeeLocationSummary.TotalTransferredPhoneSession =
                                       contactHistoryDtoList.Count(
                                           ch =>
                                           ch.ContactType == ContactTypeOption.Phone &&
                                           ch.ContactSource == ContactSourceOption.ManualTransfer);

                                    // As in the plain summary, callback notes count manual
                                    // indirect records of any contact type.
                                    employeeLocationSummary.TotalCallbackNoteCreated = contactHistoryDtoList.Count(
                                           c =>
                                           c.ContactSource == ContactSourceOption.Manual &&
                                           c.HandleType == ContactHandleType.Indirect);

                                    // Average in minutes over the phone records, rounded to two
                                    // decimals of a minute, then shown as mm:ss under an hour and
                                    // h:mm:ss from an hour.
                                    if (employeeLocationSummary.TotalPhoneSession > 0)
                                    {
                                        TimeSpan averageTimeSpan =
                                            TimeSpan.FromMinutes(
                                                Math.Round(
                                                    Convert.ToDouble(
                                                        contactHistoryDtoList.Where(
                                                            ch =>
                                                            ch.ContactType ==
                                                            ContactTypeOption.Phone).Sum(ch => ch.Duration))/
                                                    contactHistoryDtoList.Where(
                                                        ch => ch.ContactType == ContactTypeOption.Phone).Count(), 2));
                                        employeeLocationSummary.AveragePhoneSession = FormatAverageTime(averageTimeSpan);
                                    }

                                    employeeLocationSummary.TotalEmailSession = contactHistoryDtoList.Count(
                                            ch => ch.ContactType == ContactTypeOption.Email);
                                    // Email average over email records only, always shown as
                                    // mm:ss.
                                    if (employeeLocationSummary.TotalEmailSession > 0)
                                    {
                                        TimeSpan averageTimeSpan =
                                            TimeSpan.FromMinutes(
                                                Math.Round(
                                                    Convert.ToDouble(
                                                        contactHistoryDtoList.Where(
                                                            ch =>
                                                            ch.ContactType ==
                                                            ContactTypeOption.Email).Sum(ch => ch.Duration))/
                                                    contactHistoryDtoList.Where(
                                                        ch => ch.ContactType == ContactTypeOption.Email).Count(), 2));
                                        employeeLocationSummary.AverageEmailSession = averageTimeSpan.ToString(@"mm\:ss");
                                    }
                                }

                                // Placeholders for employees without sessions; the total
                                // calculation counts on exactly 00:00 to skip them in its
                                // dividers.
                                if (employeeLocationSummary.TotalPhoneSession == 0)
                                {
                                    employeeLocationSummary.AveragePhoneSession = "00:00";
                                }
                                if (employeeLocationSummary.TotalEmailSession == 0)
                                {
                                    employeeLocationSummary.AverageEmailSession = "00:00";
                                }

                                // Only employees with some activity produce a row, and only such
                                // an employee can trigger the location heading.
                                if (employeeLocationSummary.TotalPhoneSession != 0 ||
                                    employeeLocationSummary.TotalEmailSession != 0 ||
                                    employeeLocationSummary.TotalCallbackNoteCreated != 0)
                                {
                                    if (!isAdd)
                                    {
                                        // Heading rows carry only the location name, in
                                        // EmployeeName, and the IsLocation flag; their counts stay
                                        // at their defaults and their average texts stay unset.
                                        var locationSummary = new EmployeeLocationSummary
                                        {
                                            EmployeeName = location,
                                            IsLocation = true
                                        };
                                        employeeLocationSummaryList.Add(locationSummary);
                                        isAdd = true;
                                    }

                                    // The employee row follows its heading, so the list reads
                                    // heading, its employees, next heading and so on.
                                    employeeLocationSummaryList.Add(employeeLocationSummary);
                                }
                            }
                        }
                    }
                }

                // Heading rows are removed with IsLocation == false before every sum and count, so
                // headings never touch totals or dividers; the average is again an unweighted mean
                // of employee averages.
                var averagePhoneSession =
                     employeeLocationSummaryList.Where(x => x.IsLocation == false).Sum(t => ParseAverageTime(t.AveragePhoneSession).TotalMinutes);
                // Counts employees with a phone average other than 00:00, excluding headings, to
                // divide the summed minutes.
                var deviderPhone = employeeLocationSummaryList.Where(x => x.IsLocation == false).Count(t => t.AveragePhoneSession != "00:00");
                var averageMailSession =
                     employeeLocationSummaryList.Where(x => x.IsLocation == false).Sum(t => TimeSpan.ParseExact(t.AverageEmailSession, @"mm\:ss", CultureInfo.InvariantCulture).TotalMinutes);
                // Same divider rule for email averages.
                var deviderMail = employeeLocationSummaryList.Where(x => x.IsLocation == false).Count(t => t.AverageEmailSession != "00:00");

                // IsLocation is set false explicitly so the total row can never be taken for a
                // heading; the total row is appended even when no location produced any employee
                // row.
                var summaryTotal = new EmployeeLocationSummary
                {
                    EmployeeName = ReportResources.Total,
                    TotalPhoneSession = employeeLocationSummaryList.Where(x => x.IsLocation == false).Sum(t => t.TotalPhoneSession),
                    TotalHandledPhoneSession = employeeLocationSummaryList.Where(x => x.IsLocation == false).Sum(t => t.TotalHandledPhoneSession),
                    TotalTransferredPhoneSession = employeeLocationSummaryList.Where(x => x.IsLocation == false).Sum(t => t.TotalTransferredPhoneSession),
                    TotalCallbackNoteCreated = employeeLocationSummaryList.Where(x => x.IsLocation == false).Sum(t => t.TotalCallbackNoteCreated),
                    TotalEmailSession = employeeLocationSummaryList.Where(x => x.IsLocation == false).Sum(t => t.TotalEmailSession),
                    AveragePhoneSession = (averagePhoneSession != 0 && deviderPhone != 0)
                        ? FormatAverageTime(TimeSpan.FromMinutes(Math.Round(averagePhoneSession / deviderPhone, 2))) : "00:00",

                    AverageEmailSession = (averageMailSession != 0 && deviderMail != 0)
                        ? TimeSpan.FromMinutes(Math.Round(averageMailSession / deviderMail,2)).ToString(@"mm\:ss")
                        : "00:00",

                    IsTotal = true,
                    IsLocation = false
                };
                employeeLocationSummaryList.Add(summaryTotal);
            }
            return employeeLocationSummaryList;
        }

        /// <summary>
        /// Builds two tables. Status rows split each employee's login time into up to five status
        /// columns plus Unknown. Channel rows split worked session time into up to five channel
        /// columns and compare it with login time. It needs the status cache, which only the
        /// productivity branch of InitEmployeeList fills. Each table gets a total row only if it
        /// holds at least one employee row.
        /// </summary>
        public EmployeeProductivityData GetEmployeeProductivityData()
        {
            // Both lists are created at once, so the caller always receives lists, empty when the
            // gate below fails.
            var employeeProductivity = new EmployeeProductivityData
            {
                ChannelsWiseEmployeeSummary = new List<ChannelsWiseEmployeeSummary>(),
                StatusWiseEmployeeSummary = new List<StatusWiseEmployeeSummary>()
            };


            // Requires contact history, employees and status records; without status records both
            // tables stay empty.
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any() &&
                this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any() &&
                this._cachedEmployeeStatusDtoList.Any())
            {
                foreach (var employee in this._cachedEmployeeDtoList)
                {
                    // Employees without first name or id are skipped here too.
                    if (!string.IsNullOrEmpty(employee.FirstName) && !string.IsNullOrEmpty(employee.Id))
                    {
                        // A failure for one employee is logged and the loop moves to the next; a
                        // status row already added for that employee stays in the result even if
                        // its channel part then throws.
                        try
                        {
                            _logger.DebugFormat("StatusWiseEmployeeSummary for {0}", employee.FullName);

                            // Stays a zero-valued object when the employee has no status records;
                            // the channel part below is skipped in that case, so these zeros are
                            // never shown.
                            var loginTimeWithStatus = new LoginTimeWithStatus();

                            var statusWiseEmployeeSummary = new StatusWiseEmployeeSummary
                            {
                                EmployeeName = employee.FullName
                            };

                            // Status records are matched to the employee by EmployeeId ignoring
                            // case.
                            var employeeStatusList =
                               this._cachedEmployeeStatusDtoList.Where(ch => string.Compare(ch.EmployeeId, employee.Id, StringComparison.OrdinalIgnoreCase) ==
                                                                     0).ToList();

                            // Only employees with status records get a status row.
                            if (employeeStatusList.Any())
                            {
                                Helper.GetStatusList();

                                // Login and status ticks are summed over every day in the status
                                // cache for this employee; see GetLoginTime for how each day is
                                // replayed.
                                loginTimeWithStatus = GetLoginTime(employeeStatusList);

                                // Each column is formatted as total hours, minutes and seconds; a
                                // zero or negative tick count prints as 00:00:00.
                                statusWiseEmployeeSummary.Column1 = GetConvertedTimeIntoString(loginTimeWithStatus.Column1);
                                statusWiseEmployeeSummary.Column2 = GetConvertedTimeIntoString(loginTimeWithStatus.Column2);
                                statusWiseEmployeeSummary.Column3 = GetConvertedTimeIntoString(loginTimeWithStatus.Column3);
                                statusWiseEmployeeSummary.Column4 = GetConvertedTimeIntoString(loginTimeWithStatus.Column4);
                                statusWiseEmployeeSummary.Column5 = GetConvertedTimeIntoString(loginTimeWithStatus.Column5);

                                // The five buckets together are the status time that GetLoginTime
                                // could attribute.
                                var sumStatus = loginTimeWithStatus.Column1 + loginTimeWithStatus.Column2 + loginTimeWithStatus.Column3 +
                                             loginTimeWithStatus.Column4 + loginTimeWithStatus.Column5;

                                // Login time is the summed length of closed sessions across all
                                // days.
                                statusWiseEmployeeSummary.LoginTime = GetConvertedTimeIntoString(loginTimeWithStatus.LoginDuration);
                                // Unknown is the login time not covered by the five status
                                // columns. When the columns add up to more than the login time,
                                // the difference is not positive and prints as 00:00:00.
                                statusWiseEmployeeSummary.Unknown = GetConvertedTimeIntoString(loginTimeWithStatus.LoginDuration - sumStatus);



                                // The row is added only after every column is filled, so a failure
                                // above leaves no half-filled status row.
                                employeeProductivity.StatusWiseEmployeeSummary.Add(statusWiseEmployeeSummary);
                            }
                            _logger.DebugFormat("ChannelsWiseEmployeeSummary for {0}", employee.FullName);

                            var channelsWiseEmployeeSummary = new ChannelsWiseEmployeeSummary
                            {
                                EmployeeName = employee.FullName
                            };

                            // Contacts are matched by CreatedById ignoring case, as in the session
                            // reports.
                            var contactHistoryDtoList =
                                this._cachedContactHistoryDtoList.Where(
                                    ch => string.Compare(ch.CreatedById, employee.Id, StringComparison.OrdinalIgnoreCase) == 0).ToList();

                            // A channel row needs both contacts and status records, because its
                            // login and idle figures come from the status calculation above; an
                            // employee with contacts but no status records gets no channel row.
                            if (contactHistoryDtoList.Any() && employeeStatusList.Any())
                            {
                                // Per-channel tick totals start at zero, so channels beyond the
                                // configured count stay zero in the sum below.
                                long column1 = 0;
                                long column2 = 0;
                                long column3 = 0;
                                long column4 = 0;
                                long column5 = 0;
                                // With no configured channels every column stays zero, so worked
                                // time is 00:00:00 and productivity comes out as 0%.
                                if (this._cachedChannelList.Any())
                                {
                                    // Column n takes the n-th channel key as the dictionary
                                    // enumerates them. Sum runs the query immediately, so the
                                    // captured loop variable still holds this pass's value.
                                    // Session times become ticks through Helper.GetSessionTicks,
                                    // and records with an empty SessionTime are left out.
                                    for (int i = 1; i <= this._cachedChannelList.Count; i++)
                                    {
                                        if (i == 1)
                                        {
                                            column1 = contactHistoryDtoList.Where(ch => ch.ContactType == this._cachedChannelList.Keys.ElementAt(i - 1)
                                                && !string.IsNullOrEmpty(ch.SessionTime)).Sum(t => Helper.GetSessionTicks(t.SessionTime));
                                            channelsWiseEmployeeSummary.Column1 = GetConvertedTimeIntoString(column1);
                                        }

                                        if (i == 2)
                                        {
                                            column2 = contactHistoryDtoList.Where(ch => ch.ContactType == this._cachedChannelList.Keys.ElementAt(i - 1)
                                                && !string.IsNullOrEmpty(ch.SessionTime)).Sum(t => Helper.GetSessionTicks(t.SessionTime));
                                            channelsWiseEmployeeSummary.Column2 = GetConvertedTimeIntoString(column2);
                                        }

                                        if (i == 3)
                                        {
                                            column3 = contactHistoryDtoList.Where(ch => ch.ContactType == this._cachedChannelList.Keys.ElementAt(i - 1)
                                                && !string.IsNullOrEmpty(ch.SessionTime)).Sum(t => Helper.GetSessionTicks(t.SessionTime));
                                            channelsWiseEmployeeSummary.Column3 = GetConvertedTimeIntoString(column3);
                                        }

                                        if (i == 4)
                                        {
                                            column4 = contactHistoryDtoList.Where(ch => ch.ContactType == this._cachedChannelList.Keys.ElementAt(i - 1)
                                                && !string.IsNullOrEmpty(ch.SessionTime)).Sum(t => Helper.GetSessionTicks(t.SessionTime));
                                            channelsWiseEmployeeSummary.Column4 = GetConvertedTimeIntoString(column4);
                                        }

                                        if (i == 5)
                                        {
                                            column5 = contactHistoryDtoList.Where(ch => ch.ContactType == this._cachedChannelList.Keys.ElementAt(i - 1)
                                                && !string.IsNullOrEmpty(ch.SessionTime)).Sum(t => Helper.GetSessionTicks(t.SessionTime));
                                            channelsWiseEmployeeSummary.Column5 = GetConvertedTimeIntoString(column5);
                                        }
                                    }
                                }

                                // Worked time adds only the channel columns, so contacts on a
                                // channel that is not among the configured keys add nothing to it.
                                var sum = column1 + column2 + column3 + column4 + column5;

                                // Formatted like every other duration here, as total hours,
                                // two-digit minutes and two-digit seconds.
                                channelsWiseEmployeeSummary.WorkedTime = GetConvertedTimeIntoString(sum);
                                channelsWiseEmployeeSummary.LoginTime = GetConvertedTimeIntoString(loginTimeWithStatus.LoginDuration);
                                // Idle time is login minus worked; a negative result prints as
                                // 00:00:00.
                                channelsWiseEmployeeSummary.IdleTime = GetConvertedTimeIntoString(loginTimeWithStatus.LoginDuration - sum);

                                // Productivity is worked time as a percentage of login time,
                                // rounded to two decimals and turned to text with the current
                                // culture. Six worked hours in eight logged-in hours give 75%.
                                // With no login time the text is 0%, which avoids a zero divider.
                                channelsWiseEmployeeSummary.Productivity = loginTimeWithStatus.LoginDuration > 0 ?
                                    Math.Round(Convert.ToDouble(sum * 100) / Convert.ToDouble(loginTimeWithStatus.LoginDuration), 2) + "%" : "0%";

                                employeeProductivity.ChannelsWiseEmployeeSummary.Add(channelsWiseEmployeeSummary);
                            }

                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex);
                        }
                    }
                }

                // Totals are rebuilt by parsing each row's h:mm:ss strings back to ticks, so the
                // fractions of a second each row dropped when formatted are missing from the
                // totals too.
                if (employeeProductivity.ChannelsWiseEmployeeSummary.Any())
                {
                    // Summed worked time feeds the total productivity directly instead of
                    // averaging the per-row percentages.
                    var totalWorkedTime = employeeProductivity.ChannelsWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.WorkedTime));
                    // Summed login time is both the total row's login figure and the divisor for
                    // total productivity.
                    var totalLoginTime = employeeProductivity.ChannelsWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.LoginTime));

                    // Total idle is the sum of the rows' idle values, each already floored at
                    // zero, so it need not equal total login minus total worked. Total
                    // productivity uses the summed worked and login times; with 6 of 8 hours for
                    // one employee and 2 of 8 for another it is 8 of 16, or 50%.
                    var channelsWiseEmployeeSummary = new ChannelsWiseEmployeeSummary
                    {
                        EmployeeName = ReportResources.Total,
                        IsTotal = true,
                        Column1 = GetConvertedTimeIntoString(employeeProductivity.ChannelsWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Column1))),
                        Column2 = GetConvertedTimeIntoString(employeeProductivity.ChannelsWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Column2))),
                        Column3 = GetConvertedTimeIntoString(employeeProductivity.ChannelsWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Column3))),
                        Column4 = GetConvertedTimeIntoString(employeeProductivity.ChannelsWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Column4))),
                        Column5 = GetConvertedTimeIntoString(employeeProductivity.ChannelsWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Column5))),
                        IdleTime = GetConvertedTimeIntoString(employeeProductivity.ChannelsWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.IdleTime))),
                        WorkedTime = GetConvertedTimeIntoString(totalWorkedTime),
                        LoginTime = GetConvertedTimeIntoString(totalLoginTime),
                        Productivity = totalLoginTime > 0 ?
                                    Math.Round(Convert.ToDouble(totalWorkedTime * 100) / Convert.ToDouble(totalLoginTime), 2) + "%" : "0%"
                    };

                    // The channel total row is appended after all employee channel rows.
                    employeeProductivity.ChannelsWiseEmployeeSummary.Add(channelsWiseEmployeeSummary);
                }

                // The status total row exists only when at least one status row was produced.
                if (employeeProductivity.StatusWiseEmployeeSummary.Any())
                {
                    // Each status column total is parsed back from the rows' formatted strings and
                    // summed in ticks.
                    var column1 = employeeProductivity.StatusWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Column1));
                    var column2 = employeeProductivity.StatusWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Column2));
                    var column3 = employeeProductivity.StatusWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Column3));
                    var column4 = employeeProductivity.StatusWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Column4));
                    var column5 = employeeProductivity.StatusWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Column5));
                    // Total login time is summed from the rows' login strings the same way.
                    var loginTime = employeeProductivity.StatusWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.LoginTime));
                    // Unknown in the total row sums the rows' Unknown values, each floored at
                    // zero, rather than subtracting the column totals from total login time.
                    var stsstusWiseEmployeeSummary = new StatusWiseEmployeeSummary
                    {
                        EmployeeName = ReportResources.Total,
                        IsTotal = true,
                        Column1 = GetConvertedTimeIntoString(column1),
                        Column2 = GetConvertedTimeIntoString(column2),
                        Column3 = GetConvertedTimeIntoString(column3),
                        Column4 = GetConvertedTimeIntoString(column4),
                        Column5 = GetConvertedTimeIntoString(column5),

                        Unknown = GetConvertedTimeIntoString(employeeProductivity.StatusWiseEmployeeSummary.Sum(x => GetTicksFromTimeString(x.Unknown))),
                        LoginTime = GetConvertedTimeIntoString(loginTime)
                    };

                    // The status total row is appended after all employee status rows.
                    employeeProductivity.StatusWiseEmployeeSummary.Add(stsstusWiseEmployeeSummary);
                }
            }

            // Returns both tables, empty when the gate failed.
            return employeeProductivity;
        }

        /// <summary>
        /// Turns one employee's status records into total login ticks and five status-duration
        /// buckets. Records are grouped by the calendar date of LoggedInTime, and each day is
        /// replayed in time order. A record with a logout closes the session and adds its length to
        /// the login time. A change of status adds the time since the previous change to the bucket
        /// of the status being left. A bucket is chosen by that status's position among the keys of
        /// Helper.GetStatusList, and statuses past the fifth add nothing. Day results are summed
        /// into one LoginTimeWithStatus.
        /// </summary>
        private LoginTimeWithStatus GetLoginTime(List<EmployeeStatusDto> employeeStatusList)
        {
            // A fresh result object starts with zero totals; each processed day adds to it.
            var loginTimeWithStatus = new LoginTimeWithStatus();
            _logger.Debug(">> GetLoginTime employeewise");
            // Only whether this setting is non-empty matters below: it enables closing the last
            // open session of a day. Its value is never parsed.
            var workingHoursEndTime = Dorneno.Kcs.Configuration.ConfigurationSettings.GetSettingValueByKey("WORKINGHOURENDTIME");
            if (employeeStatusList.Any())
            {
                // The order of these keys decides which bucket each status fills.
                var dictFreeBusyStatus = Helper.GetStatusList();
                // Grouping by the date part of LoggedInTime puts a session that runs past midnight
                // entirely under the day it started.
                var employeeStatussListByLogin = employeeStatusList.GroupBy(x => x.LoggedInTime.Date)
                   .Select(g => new { Day = g.Key, StatusList = g.ToList() }).ToList();

                foreach (var employeeStatusByLogin in employeeStatussListByLogin)
                {
                    if (employeeStatusByLogin.StatusList != null && employeeStatusByLogin.StatusList.Any())
                    {
                        // Sorting by login time, then status change time, then logout time replays
                        // each session in order. A null logout sorts before any value, so an open
                        // record comes before a closed one with the same two earlier times.
                        var empStatusList = employeeStatusByLogin.StatusList.OrderBy(x => x.LoggedInTime).ThenBy(x => x.StatusChangeTime).ThenBy(x => x.LoggedOutTime).ToList();

                        // Day-level accumulators in ticks; they are added to the result only after
                        // the whole day has been replayed.
                        long loginTime = 0;
                        long status1 = 0;
                        long status2 = 0;
                        long status3 = 0;
                        long status4 = 0;
                        long status5 = 0;

                        // prevStatus, startTime and statusStartTime are the open-session markers;
                        // null means no session is open yet.
                        FreeBusyStatus? prevStatus = null;
                        DateTime? startTime = null;
                        DateTime? statusStartTime = null;
                        // Holds the most recent logout of this day, used to skip records that fall
                        // inside an already closed session.
                        DateTime? previousLoggedOutTime = null;

                        // The last record of the sorted day is the only one a missing logout can
                        // be supplied for.
                        var lastStatus = empStatusList.Last();

                        foreach (var status in empStatusList)
                        {
                            // A record whose login precedes the previous logout belongs to a
                            // session already closed, so it is ignored rather than counted twice.
                            if (previousLoggedOutTime != null && previousLoggedOutTime > status.LoggedInTime)
                            {
                                continue;
                            }

                            // If the day's last record is still open and the working-hour setting
                            // exists, its logout is set to 30 minutes after the later of its
                            // status change and channel change times. This writes LoggedOutTime on
                            // the record itself. Without the setting, an open final session adds
                            // no login time.
                            if (status.Equals(lastStatus) && status.LoggedOutTime == null && !string.IsNullOrEmpty(workingHoursEndTime))
                            {
                                // When the two times are equal the else branch runs, which gives
                                // the same result.
                                if (status.StatusChangeTime > status.ChannelChangeTime)
                                {
                                    status.LoggedOutTime = status.StatusChangeTime.AddMinutes(30);
                                }
                                else
                                {
                                    status.LoggedOutTime = status.ChannelChangeTime.AddMinutes(30);
                                }
                            }

                            // The session start is taken from the first record after a reset;
                            // later records of the same session leave it alone.
                            if (startTime == null)
                            {
                                startTime = status.LoggedInTime;
                            }

                            // The first record of a session supplies the status whose time is
                            // being measured.
                            if (prevStatus == null)
                            {
                                prevStatus = status.CurrentStatus;
                            }

                            // The first record's status change time marks when that status began.
                            if (statusStartTime == null)
                            {
                                statusStartTime = status.StatusChangeTime;
                            }


                            // A record with a logout closes the session here, before any
                            // status-change accounting for that record.
                            if (status.LoggedOutTime != null)
                            {
                                // Session length runs from the LoggedInTime of the session's first
                                // record to this logout. Trace: one record logged in at 9:00 with
                                // status A changed at 9:00, a second with status B changed at
                                // 9:40, and a third with a logout at 10:00 give 60 minutes of
                                // login time and 40 minutes in A's bucket. B's 20 minutes are not
                                // added.
                                loginTime += (status.LoggedOutTime.Value - startTime.Value).Ticks;

                                startTime = null;
                                prevStatus = null;
                                statusStartTime = null;
                                // Remembered so that overlapping records that follow are skipped
                                // by the check at the top of the loop.
                                previousLoggedOutTime = status.LoggedOutTime.Value;
                                continue;
                            }

                            // After a logout the loop moves on, so the markers stay cleared and no
                            // interval is added when a session closes. Otherwise, on a change, this
                            // record's status and change time become the new markers.
                            if (status.CurrentStatus != prevStatus)
                            {
                                // Finds the one-based position of the status being left among the
                                // dictionary keys; the switch then adds the interval since the
                                // last change to that position's bucket.
                                for (var i = 1; i <= dictFreeBusyStatus.Count; i++)
                                {
                                    // Compares the previous status, not the current one, because
                                    // the interval being closed belongs to the status that was in
                                    // force.
                                    if (prevStatus == dictFreeBusyStatus.Keys.ElementAt(i - 1))
                                    {
                                        switch (i)
                                        {
                                            case 1:
                                                status1 += (status.StatusChangeTime - statusStartTime.Value).Ticks;
                                                break;
                                            case 2:
                                                status2 += (status.StatusChangeTime - statusStartTime.Value).Ticks;
                                                break;
                                            case 3:
                                                status3 += (status.StatusChangeTime - statusStartTime.Value).Ticks;
                                                break;
                                            case 4:
                                                status4 += (status.StatusChangeTime - statusStartTime.Value).Ticks;
                                                break;

                                            case 5:
                                                status5 += (status.StatusChangeTime - statusStartTime.Value).Ticks;
                                                break;
                                        }
                                    }
                                }

                                prevStatus = status.CurrentStatus;
                                statusStartTime = status.StatusChangeTime;
                            }
                        }

                        // Debug output of the day's login ticks before they are added to the
                        // totals.
                        _logger.DebugFormat("Login time {0} for date {1}", loginTime, employeeStatusByLogin.Day);
                        // The date slot uses placeholder {5}, so it prints the day.
                        _logger.DebugFormat("Status time {0} {1} {2} {3} {4}  for date {5}", status1, status2, status3, status4, status5, employeeStatusByLogin.Day);

                        // Each day adds to the running totals, so a range of several days returns
                        // the sum over all of them.
                        loginTimeWithStatus.LoginDuration = loginTimeWithStatus.LoginDuration + loginTime;
                        loginTimeWithStatus.Column1 = loginTimeWithStatus.Column1 + status1;
                        loginTimeWithStatus.Column2 = loginTimeWithStatus.Column2 + status2;
                        loginTimeWithStatus.Column3 = loginTimeWithStatus.Column3 + status3;
                        loginTimeWithStatus.Column4 = loginTimeWithStatus.Column4 + status4;
                        loginTimeWithStatus.Column5 = loginTimeWithStatus.Column5 + status5;

                    }
                }
            }
            _logger.Debug("<< GetLoginTime employeewise");
            // Returns zeros when the list is empty or when every record was skipped.
            return loginTimeWithStatus;
        }

        /// <summary>
        /// Reports, for one contact type, each cached employee with at least one contact of that
        /// type, and then a total row over all contacts of that type in the cache. The total row is
        /// not a sum of employee rows: it also covers contacts by employees who were filtered out
        /// or have no first name. Errors are logged, and the rows built so far are returned.
        /// </summary>
        public List<ChannelWiseEmployeeSummary> GetChannelWiseEmployeeSummary(ContactTypeOption contactTypeOption)
        {
            var channelWiseEmployeeSummaryList = new List<ChannelWiseEmployeeSummary>();
            // The outer try logs anything the inner block does not catch, so the method always
            // returns its list.
            try
            {
                // Needs both caches; otherwise an empty list comes back with no total row.
                if (this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any() &&
                    this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any())
                {
                    try
                    {
                        foreach (var employee in this._cachedEmployeeDtoList)
                        {
                            if (!string.IsNullOrEmpty(employee.FirstName) && !string.IsNullOrEmpty(employee.Id))
                            {
                                var channelWiseEmployeeSummary = new ChannelWiseEmployeeSummary
                                {
                                    EmployeeName = employee.FullName
                                };
                                // Contacts are matched by creator id, ignoring case, and by the
                                // requested type.
                                var contactHistoryDtoList =
                                    this._cachedContactHistoryDtoList.Where(
                                        ch =>
                                        string.Compare(ch.CreatedById, employee.Id, StringComparison.OrdinalIgnoreCase) ==
                                        0 && ch.ContactType == contactTypeOption).ToList();
                                // Employees without a contact of this type get no row, which also
                                // keeps the averages from running on an empty sequence.
                                if (contactHistoryDtoList.Any())
                                {
                                    channelWiseEmployeeSummary.TotalSession = contactHistoryDtoList.Count;
                                    // Duration and SessionTimeInMinutes are both averaged in
                                    // minutes and formatted by Helper; parked time is the gap
                                    // between these two averages.
                                    var averageSessionTime =
                                        contactHistoryDtoList.Average(ch => ch.Duration);
                                    channelWiseEmployeeSummary.AverageTotalTime = Helper.GetFormattedTimeStringFromMinutes(averageSessionTime);

                                    var avgSessionTimeInMin =
                                       contactHistoryDtoList.Average(ch => ch.SessionTimeInMinutes);
                                    channelWiseEmployeeSummary.AverageHandlingTime =
                                      Helper.GetFormattedTimeStringFromMinutes(avgSessionTimeInMin);

                                    // With an average duration of 10 minutes and an average
                                    // session time of 7, the parked time is 3 minutes.
                                    channelWiseEmployeeSummary.AverageParkedTime =
                                      Helper.GetFormattedTimeStringFromMinutes((averageSessionTime - avgSessionTimeInMin));

                                    // Despite its name, inMin holds total duration in hours, since
                                    // each duration is converted from minutes to hours before
                                    // summing.
                                    var inMin =
                                      contactHistoryDtoList.Sum(ch => TimeSpan.FromMinutes(ch.Duration).TotalHours);

                                    // Sessions per hour is the count divided by those hours,
                                    // rounded to two places and turned to text with the current
                                    // culture. Six sessions totalling 90 minutes give 1.5 hours
                                    // and 4 per hour. A zero total duration gives 0 instead of
                                    // dividing.
                                    channelWiseEmployeeSummary.AveragePerHour = inMin > 0
                                        ? Math.Round(contactHistoryDtoList.Count/inMin, 2).ToString()
                                        : "0";
                                    channelWiseEmployeeSummaryList.Add(channelWiseEmployeeSummary);
                                }
                            }
                        }

                        // The total row is created up front but added only if the type has at
                        // least one contact in the whole cache.
                        var channelWiseEmployeeSummaryTotal = new ChannelWiseEmployeeSummary
                        {
                            EmployeeName = ReportResources.Total,
                            IsTotal = true
                        };
                        // Unlike the employee rows, this takes every contact of the type, whoever
                        // created it.
                        var totalSessionList = this._cachedContactHistoryDtoList.Where(
                                       ch =>
                                       ch.ContactType == contactTypeOption).ToList();
                        if (totalSessionList.Any())
                        {
                            channelWiseEmployeeSummaryTotal.TotalSession = totalSessionList.Count;
                            // Total averages are over all matching contacts, so they weight each
                            // contact equally rather than each employee.
                            var averageSessionTime = totalSessionList.Average(ch => ch.Duration);
                            channelWiseEmployeeSummaryTotal.AverageTotalTime = Helper.GetFormattedTimeStringFromMinutes(averageSessionTime);

                            var avgSessionTimeInMin =
                               totalSessionList.Average(ch => ch.SessionTimeInMinutes);
                            channelWiseEmployeeSummaryTotal.AverageHandlingTime =
                              Helper.GetFormattedTimeStringFromMinutes(avgSessionTimeInMin);

                            channelWiseEmployeeSummaryTotal.AverageParkedTime =
                              Helper.GetFormattedTimeStringFromMinutes((averageSessionTime - avgSessionTimeInMin));

                            var inMin =
                              totalSessionList.Sum(ch => TimeSpan.FromMinutes(ch.Duration).TotalHours);

                            channelWiseEmployeeSummaryTotal.AveragePerHour = inMin > 0
                                ? Math.Round(totalSessionList.Count/inMin, 2).ToString()
                                : "0";
                            channelWiseEmployeeSummaryList.Add(channelWiseEmployeeSummaryTotal);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the failure; rows already added remain in the returned list.
                        _logger.Error(ex);
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            // Returns employee rows and, when any contact of the type exists, the total row last.
            return channelWiseEmployeeSummaryList;
        }

        /// <summary>
        /// Reports, for each cached employee whose email session times sum above zero, the email
        /// count, the emails per active hour and the session seconds per email. A total row follows
        /// when any employee row exists.
        /// </summary>
        public List<EmployeeWiseEmailHandlingSummary> GetEmployeeWiseEmailHandlingData()
        {
            var employeeWiseEmailHandlingList = new List<EmployeeWiseEmailHandlingSummary>();
            // Needs both caches; otherwise the list comes back empty.
            if (this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any() &&
                this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any())
            {
                foreach (var employee in this._cachedEmployeeDtoList)
                {
                    // An exception for one employee is swallowed without logging, and that
                    // employee is left out.
                    try
                    {
                        if (!string.IsNullOrEmpty(employee.FirstName) && !string.IsNullOrEmpty(employee.Id))
                        {
                            var employeeWiseEmailHandling = new EmployeeWiseEmailHandlingSummary
                            {
                                EmployeeName = employee.FullName
                            };
                            // This query is deferred, so each Any and Count call below runs it
                            // again over the cache.
                            var employeeWiseEmailHandlingList1 =
                                this._cachedContactHistoryDtoList.Where(
                                    ch =>
                                    string.Compare(ch.CreatedById, employee.Id, StringComparison.OrdinalIgnoreCase) ==
                                    0 && ch.ContactType == ContactTypeOption.Email);


                            if (employeeWiseEmailHandlingList1.Any())
                            {
                                // Active time adds only emails with a SessionTime, while the count
                                // below includes every email of the employee, so emails without a
                                // session time still raise the count.
                                var sum = employeeWiseEmailHandlingList1.Where(
                                        ch => ch.ContactType == ContactTypeOption.Email && !string.IsNullOrEmpty(ch.SessionTime))
                                        .Sum(t => Helper.GetSessionTicks(t.SessionTime));

                                // An employee whose emails carry no session time adds no row at
                                // all.
                                if (sum > 0)
                                {
                                    // Active time in hours decides whether a per-hour rate is
                                    // shown.
                                    var active = TimeSpan.FromTicks(sum).TotalHours;
                                    employeeWiseEmailHandling.HandledEmailCountInDouble = employeeWiseEmailHandlingList1.Count();
                                    employeeWiseEmailHandling.HandledEmailCount = employeeWiseEmailHandlingList1.Count().ToString();
                                    // Under one active hour the per-hour value is 0 and its text
                                    // is a dash. Ten emails over two active hours give 5 per hour.
                                    employeeWiseEmailHandling.HandlingPerHourInDouble = (active >= 1)
                                        ? Math.Round(employeeWiseEmailHandlingList1.Count() / TimeSpan.FromTicks(sum).TotalHours, 2)
                                        : 0.00;
                                    employeeWiseEmailHandling.HandlingPerHour = (active >= 1) ? employeeWiseEmailHandling.HandlingPerHourInDouble.ToString() : "-";
                                    // Total session seconds divided by the email count: 7200
                                    // seconds over ten emails gives 720.
                                    employeeWiseEmailHandling.HandlingPerSecondInDouble = Math.Round(TimeSpan.FromTicks(sum).TotalSeconds / employeeWiseEmailHandlingList1.Count(), 2);
                                    employeeWiseEmailHandling.HandlingPerSecond = employeeWiseEmailHandling.HandlingPerSecondInDouble.ToString();
                                    employeeWiseEmailHandlingList.Add(employeeWiseEmailHandling);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (employeeWiseEmailHandlingList.Any())
                {
                    // The total sums the per-hour values and counts but averages the per-second
                    // values across rows. Employees with under one active hour add 0 to the summed
                    // per-hour figure.
                    EmployeeWiseEmailHandlingSummary summaryTotal = new EmployeeWiseEmailHandlingSummary
                    {
                        EmployeeName = ReportResources.Total,
                        HandlingPerHourInDouble = employeeWiseEmailHandlingList.Sum(x => x.HandlingPerHourInDouble),
                        HandlingPerSecondInDouble = employeeWiseEmailHandlingList.Average(x => x.HandlingPerSecondInDouble),
                        HandledEmailCountInDouble = employeeWiseEmailHandlingList.Sum(x => x.HandledEmailCountInDouble)
                    };

                    // The total's texts come from its numeric values, formatted with the current
                    // culture.
                    summaryTotal.HandledEmailCount = summaryTotal.HandledEmailCountInDouble.ToString();
                    summaryTotal.HandlingPerHour = summaryTotal.HandlingPerHourInDouble.ToString();
                    summaryTotal.HandlingPerSecond = summaryTotal.HandlingPerSecondInDouble.ToString();
                    summaryTotal.IsTotal = true;

                    employeeWiseEmailHandlingList.Add(summaryTotal);
                }
            }
            // Empty when the gate fails or no employee qualifies; otherwise employee rows followed
            // by the total row.
            return employeeWiseEmailHandlingList;
        }

        /// <summary>
        /// Works like GetChannelWiseEmployeeSummary for phone contacts, with two differences. Only
        /// contacts whose PhoneId appears among the given phone records count, and parked time
        /// comes from those records' TotalHoldingTime rather than from the duration gap. A phone
        /// record belongs to an employee when HandlerId equals the employee Id exactly, with case
        /// mattering. The method returns an empty list when the argument is null or empty.
        /// </summary>
        public List<ChannelWiseEmployeeSummary> GetPhoneChannelWiseEmployeeSummary(List<PhoneDto> phoneDtos)
        {
            var channelWiseEmployeeSummaryList = new List<ChannelWiseEmployeeSummary>();
            try
            {
                if (this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any() &&
                    this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any() &&
                    phoneDtos != null && phoneDtos.Any())
                {
                    try
                    {
                        // Only the Ids are kept; each contact's PhoneId is looked up in this list.
                        var phoneIds = phoneDtos.Select(x => x.Id).ToList();
                        foreach (var employee in this._cachedEmployeeDtoList)
                        {
                            if (!string.IsNullOrEmpty(employee.FirstName) && !string.IsNullOrEmpty(employee.Id))
                            {
                                var channelWiseEmployeeSummary = new ChannelWiseEmployeeSummary
                                {
                                    EmployeeName = employee.FullName
                                };
                                // A contact must have this creator, be a phone contact, and refer
                                // to one of the given phone records.
                                var contactHistoryDtoList =
                                    this._cachedContactHistoryDtoList.Where(
                                        ch =>
                                        string.Compare(ch.CreatedById, employee.Id, StringComparison.OrdinalIgnoreCase) ==
                                        0 && ch.ContactType == ContactTypeOption.Phone && phoneIds.Contains(ch.PhoneId)).
                                        ToList();
                                // An employee with no matching phone contact gets no row.
                                if (contactHistoryDtoList.Any())
                                {
                                    // Total session, average total time and average handling time
                                    // follow the same minute-based rules as the generic channel
                                    // report.
                                    channelWiseEmployeeSummary.TotalSession = contactHistoryDtoList.Count;
                                    var averageSessionTime =
                                        contactHistoryDtoList.Average(ch => ch.Duration);
                                    channelWiseEmployeeSummary.AverageTotalTime = Helper.GetFormattedTimeStringFromMinutes(averageSessionTime);

                                    var avgSessionTimeInMin =
                                       contactHistoryDtoList.Average(ch => ch.SessionTimeInMinutes);
                                    channelWiseEmployeeSummary.AverageHandlingTime =
                                      Helper.GetFormattedTimeStringFromMinutes(avgSessionTimeInMin);


                                    // If no phone record has this employee as handler, the parked
                                    // time is zero.
                                    channelWiseEmployeeSummary.AverageParkedTime =
                                        Helper.GetFormattedTimeStringFromTicks(Convert.ToInt64(phoneDtos.Where(a => a.HandlerId == employee.Id).Select(x => x.TotalHoldingTime).DefaultIfEmpty().Average()));


                                    // Total duration in hours, used as the divisor for sessions
                                    // per hour.
                                    var inMin =
                                      contactHistoryDtoList.Sum(ch => TimeSpan.FromMinutes(ch.Duration).TotalHours);

                                    // A zero total duration gives 0 instead of dividing.
                                    channelWiseEmployeeSummary.AveragePerHour = inMin > 0
                                        ? Math.Round(contactHistoryDtoList.Count/inMin, 2).ToString()
                                        : "0";
                                    channelWiseEmployeeSummaryList.Add(channelWiseEmployeeSummary);
                                }
                            }
                        }

                        // The total row is added only when some phone contact matches the given
                        // phone records.
                        var channelWiseEmployeeSummaryTotal = new ChannelWiseEmployeeSummary
                        {
                            EmployeeName = ReportResources.Total,
                            IsTotal = true
                        };
                        // Every phone contact tied to the given records counts, whoever created
                        // it.
                        var totalSessionList = this._cachedContactHistoryDtoList.Where(
                                       ch =>
                                       ch.ContactType == ContactTypeOption.Phone && phoneIds.Contains(ch.PhoneId)).
                                        ToList();
                        if (totalSessionList.Any())
                        {
                            channelWiseEmployeeSummaryTotal.TotalSession = totalSessionList.Count;
                            var averageSessionTime = totalSessionList.Average(ch => ch.Duration);
                            channelWiseEmployeeSummaryTotal.AverageTotalTime = Helper.GetFormattedTimeStringFromMinutes(averageSessionTime);

                            var avgSessionTimeInMin =
                               totalSessionList.Average(ch => ch.SessionTimeInMinutes);
                            channelWiseEmployeeSummaryTotal.AverageHandlingTime =
                              Helper.GetFormattedTimeStringFromMinutes(avgSessionTimeInMin);

                            // The total parked time averages TotalHoldingTime over every given
                            // phone record, including those whose handler has no employee row;
                            // Convert.ToInt64 rounds the average to whole ticks.
                            channelWiseEmployeeSummaryTotal.AverageParkedTime =
                              Helper.GetFormattedTimeStringFromTicks(Convert.ToInt64(phoneDtos.Average(x => x.TotalHoldingTime)));

                            var inMin =
                              totalSessionList.Sum(ch => TimeSpan.FromMinutes(ch.Duration).TotalHours);

                            channelWiseEmployeeSummaryTotal.AveragePerHour = inMin > 0
                                ? Math.Round(totalSessionList.Count/inMin, 2).ToString()
                                : "0";
                            channelWiseEmployeeSummaryList.Add(channelWiseEmployeeSummaryTotal);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the failure; the rows built so far are still returned.
                        _logger.Error(ex);
                    }

                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return channelWiseEmployeeSummaryList;
        }

        /// <summary>
        /// Lists up to five products per employee, those with the most contacts. Employees come
        /// from grouping the contact cache by CreatedById, not from the cached employee list.
        /// Anyone who created a contact with a product appears, even outside the department filter,
        /// and the employee list only has to be non-empty. Groups are sorted by the full name taken
        /// from each group's first record.
        /// </summary>
        public List<TopicWiseEmployeeSummary> GetProductWiseEmployeeSummanry()
        {
            var topicWiseEmployeeSummaryList = new List<TopicWiseEmployeeSummary>();
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any()
                && this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any())
            {
                // Only contacts with a non-blank ProductId are grouped. CreatedById keys are
                // compared exactly, so ids that differ only in case form separate groups.
                var employeeWiseProductGrouping =
                    (from chs in this._cachedContactHistoryDtoList where !string.IsNullOrWhiteSpace(chs.ProductId)
                     group chs by chs.CreatedById
                         into employeeWiseGrp
                         select new
                                    {
                                        EmployeeId = employeeWiseGrp.Key,
                                        ContactHistory = employeeWiseGrp.ToList(),
                                        EmployeeFullName = employeeWiseGrp.First().CreatedBy.FullName
                                    }).OrderBy(grp => grp.EmployeeFullName).ToList();

                if (employeeWiseProductGrouping != null && employeeWiseProductGrouping.Any())
                {
                    foreach (var product in employeeWiseProductGrouping)
                    {
                        // OrderByDescending is a stable sort, so products with equal counts keep
                        // the order in which they first appear in the employee's records; Take(5)
                        // then keeps the first five.
                        var empGroupByProdList =
                            (from hl in product.ContactHistory
                             group hl by hl.ProductId
                                 into prodGrp
                                 select new { ProductId = prodGrp.Key, ContactHistory = prodGrp.ToList(), Count = prodGrp.Count() }).
                                OrderByDescending(grp => grp.Count).Take(5).
                                ToList();

                        // Only each employee's first row carries the name, so the report shows it
                        // once above that employee's products.
                        bool isEmployeeName = true;
                        foreach (var item in empGroupByProdList)
                        {
                            var topicWiseEmployeeSummary = new TopicWiseEmployeeSummary();
                            if (isEmployeeName)
                            {
                                topicWiseEmployeeSummary.Name = product.EmployeeFullName;
                                isEmployeeName = false;
                            }

                            string prodName;
                            // Falls back to the raw product id when InitProductList found no name
                            // for it.
                            topicWiseEmployeeSummary.TopicName = _products.TryGetValue(item.ProductId, out prodName) ? prodName : item.ProductId;
                            // Direct handling counts manual, direct records of this product, of
                            // any contact type.
                            topicWiseEmployeeSummary.DirectHandling =
                                item.ContactHistory.Count(
                                    ch =>
                                    ch.ContactSource == ContactSourceOption.Manual &&
                                    ch.HandleType == ContactHandleType.Direct);

                            // Transfers count every record with source ManualTransfer, whatever
                            // its handle type.
                            topicWiseEmployeeSummary.Transfer =
                                item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.ManualTransfer);

                            // Callback notes count manual records with an indirect handle.
                            topicWiseEmployeeSummary.CallbackNote =
                                item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.Manual &&
                                                       ch.HandleType == ContactHandleType.Indirect);
                            // Total adds only the three counted categories, so records with other
                            // source and handle combinations are in the group but not in Total.
                            topicWiseEmployeeSummary.Total = topicWiseEmployeeSummary.DirectHandling +
                                                               topicWiseEmployeeSummary.Transfer +
                                                               topicWiseEmployeeSummary.CallbackNote;

                            // The percentage divides by all of the product's records, not by
                            // Total. Seven direct records out of eight give 87.5.
                            topicWiseEmployeeSummary.PercentageDirectHandling = Math.Round((Convert.ToDouble(topicWiseEmployeeSummary.DirectHandling * 100) /
                                   Convert.ToDouble(item.ContactHistory.Count())), 2);

                            // Average duration is in minutes, rounded to two places, then shown as
                            // mm:ss; 2.75 minutes shows as 02:45.
                            var averageTime = TimeSpan.FromMinutes(Math.Round(item.ContactHistory.Average(x => x.Duration), 2));
                            topicWiseEmployeeSummary.AverageCallDuration = averageTime.ToString(@"mm\:ss");

                            topicWiseEmployeeSummaryList.Add(topicWiseEmployeeSummary);
                        }
                    }
                }
            }

            // Rows come grouped per employee in name order, each group headed by the row carrying
            // the name.
            return topicWiseEmployeeSummaryList;

        }
        /// <summary>
        /// Builds the same top-five product rows, repeated for each location in
        /// CacheManager.LocationList. Each location takes only contacts whose creator's Location
        /// matches ignoring case, and each location block is led by a heading row with IsLocation
        /// set. A location with no matching contacts gets no heading.
        /// </summary>
        public List<TopicWiseEmployeeSummary> GetProductWiseLocationEmployeeSummanry()
        {
            var topicWiseEmployeeSummaryList = new List<TopicWiseEmployeeSummary>();
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any()
                && this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any()
                && CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
                foreach (var location in CacheManager.LocationList)
                {
                    // The location comes from the creator record attached to each contact, not
                    // from the cached employee list.
                    var employeeWiseProductGrouping =
                        (from chs in this._cachedContactHistoryDtoList
                         where !string.IsNullOrWhiteSpace(chs.ProductId) && String.Compare(chs.CreatedBy.Location, location, StringComparison.OrdinalIgnoreCase) == 0
                         group chs by chs.CreatedById
                             into employeeWiseGrp
                             select new
                             {
                                 EmployeeId = employeeWiseGrp.Key,
                                 ContactHistory = employeeWiseGrp.ToList(),
                                 EmployeeFullName = employeeWiseGrp.First().CreatedBy.FullName
                             }).OrderBy(grp => grp.EmployeeFullName).ToList();

                    if (employeeWiseProductGrouping != null && employeeWiseProductGrouping.Any())
                    {

                        // The heading holds only Name and IsLocation and is added before any
                        // employee row of the location.
                        var topicWiseEmployeeSummarylocation = new TopicWiseEmployeeSummary();

                        topicWiseEmployeeSummarylocation.Name = location;
                        topicWiseEmployeeSummarylocation.IsLocation = true;

                        topicWiseEmployeeSummaryList.Add(topicWiseEmployeeSummarylocation);

                        // Inside a location, employees are in name order, each with up to five
                        // products by descending count.
                        foreach (var product in employeeWiseProductGrouping)
                        {
                            var empGroupByProdList =
                                (from hl in product.ContactHistory
                                 group hl by hl.ProductId
                                     into prodGrp
                                     select new { ProductId = prodGrp.Key, ContactHistory = prodGrp.ToList(), Count = prodGrp.Count() }).
                                    OrderByDescending(grp => grp.Count).Take(5).
                                    ToList();

                            bool isEmployeeName = true;
                            foreach (var item in empGroupByProdList)
                            {
                                var topicWiseEmployeeSummary = new TopicWiseEmployeeSummary();
                                if (isEmployeeName)
                                {
                                    topicWiseEmployeeSummary.Name = product.EmployeeFullName;
                                    isEmployeeName = false;
                                }

                                string prodName;
                                // Same name lookup with fallback to the raw product id.
                                topicWiseEmployeeSummary.TopicName = _products.TryGetValue(item.ProductId, out prodName) ? prodName : item.ProductId;
                                topicWiseEmployeeSummary.DirectHandling =
                                    item.ContactHistory.Count(
                                        ch =>
                                        ch.ContactSource == ContactSourceOption.Manual &&
                                        ch.HandleType == ContactHandleType.Direct);

                                topicWiseEmployeeSummary.Transfer =
                                    item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.ManualTransfer);

                                topicWiseEmployeeSummary.CallbackNote =
                                    item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.Manual &&
                                                           ch.HandleType == ContactHandleType.Indirect);
                                // As in the non-location report, Total adds only direct, transfer
                                // and callback records.
                                topicWiseEmployeeSummary.Total = topicWiseEmployeeSummary.DirectHandling +
                                                                   topicWiseEmployeeSummary.Transfer +
                                                                   topicWiseEmployeeSummary.CallbackNote;

                                topicWiseEmployeeSummary.PercentageDirectHandling = ((topicWiseEmployeeSummary.DirectHandling * 100) /
                                                                                       item.ContactHistory.Count());

                                // Average duration in minutes, rounded to two places, shown as
                                // mm:ss.
                                var averageTime = TimeSpan.FromMinutes(Math.Round(item.ContactHistory.Average(x => x.Duration), 2));
                                topicWiseEmployeeSummary.AverageCallDuration = averageTime.ToString(@"mm\:ss");

                                topicWiseEmployeeSummaryList.Add(topicWiseEmployeeSummary);
                            }
                        }
                    }
                }
            }
            // Returns heading and employee rows in location order.
            return topicWiseEmployeeSummaryList;
        }

        /// <summary>
        /// Same shape as the product report, but topics are the contacts' Question text. Grouping
        /// uses the exact string, so questions that differ in case or spacing become separate
        /// topics.
        /// </summary>
        public List<TopicWiseEmployeeSummary> GetQuestionWiseEmployeeSummanry()
        {
            var topicWiseEmployeeSummaryList = new List<TopicWiseEmployeeSummary>();
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any()
                && this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any())
            {
                // Only contacts with a non-blank Question are grouped, by exact creator id, then
                // sorted by the first record's creator name.
                var employeeWiseProductGrouping =
                    (from chs in this._cachedContactHistoryDtoList
                     where !string.IsNullOrWhiteSpace(chs.Question)
                     group chs by chs.CreatedById
                         into employeeWiseGrp
                         select new
                                    {
                                        EmployeeId = employeeWiseGrp.Key,
                                        ContactHistory = employeeWiseGrp.ToList(),
                                        EmployeeFullName = employeeWiseGrp.First().CreatedBy.FullName
                                    }).OrderBy(grp => grp.EmployeeFullName).ToList();

                if (employeeWiseProductGrouping != null && employeeWiseProductGrouping.Any())
                {
                    foreach (var product in employeeWiseProductGrouping)
                    {
                        // Up to five questions per employee by descending count; ties keep
                        // first-appearance order.
                        var empGroupByProdList =
                            (from hl in product.ContactHistory
                             group hl by hl.Question
                                 into prodGrp
                                 select new { Question = prodGrp.Key, ContactHistory = prodGrp.ToList(), Count = prodGrp.Count() }).
                                OrderByDescending(grp => grp.Count).Take(5).
                                ToList();

                        var isEmployeeName = true;
                        foreach (var item in empGroupByProdList)
                        {
                            var topicWiseEmployeeSummary = new TopicWiseEmployeeSummary();
                            if (isEmployeeName)
                            {
                                topicWiseEmployeeSummary.Name = product.EmployeeFullName;
                                isEmployeeName = false;
                            }
                            // Question text is shown as it is; no name lookup applies.
                            topicWiseEmployeeSummary.TopicName = item.Question;
                            topicWiseEmployeeSummary.DirectHandling =
                                item.ContactHistory.Count(
                                    ch =>
                                    ch.ContactSource == ContactSourceOption.Manual &&
                                    ch.HandleType == ContactHandleType.Direct);

                            topicWiseEmployeeSummary.Transfer =
                                item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.ManualTransfer);

                            topicWiseEmployeeSummary.CallbackNote =
                                item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.Manual &&
                                                       ch.HandleType == ContactHandleType.Indirect);
                            topicWiseEmployeeSummary.Total = topicWiseEmployeeSummary.DirectHandling +
                                                               topicWiseEmployeeSummary.Transfer +
                                                               topicWiseEmployeeSummary.CallbackNote;

                            // Direct records as a share of all records for the question, rounded
                            // to two decimals.
                            topicWiseEmployeeSummary.PercentageDirectHandling = Math.Round((Convert.ToDouble(topicWiseEmployeeSummary.DirectHandling * 100) /
                                   Convert.ToDouble(item.ContactHistory.Count())), 2);

                            var averageTime = TimeSpan.FromMinutes(Math.Round(item.ContactHistory.Average(x => x.Duration), 2));
                            topicWiseEmployeeSummary.AverageCallDuration = averageTime.ToString(@"mm\:ss");

                            topicWiseEmployeeSummaryList.Add(topicWiseEmployeeSummary);
                        }
                    }
                }
            }

            return topicWiseEmployeeSummaryList;

        }

        /// <summary>
        /// Per-location version of the question report: contacts are filtered by their creator's
        /// Location and each non-empty location gets a heading row first.
        /// </summary>
        public List<TopicWiseEmployeeSummary> GetQuestionWiseLocationEmployeeSummanry()
        {
            var topicWiseEmployeeSummaryList = new List<TopicWiseEmployeeSummary>();
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any()
                && this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any()
                && CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
                foreach (var location in CacheManager.LocationList)
                {
                    // Contacts need both a non-blank Question and a creator whose Location matches
                    // the current location ignoring case.
                    var employeeWiseProductGrouping =
                        (from chs in this._cachedContactHistoryDtoList
                         where !string.IsNullOrWhiteSpace(chs.Question) && String.Compare(chs.CreatedBy.Location, location, StringComparison.OrdinalIgnoreCase) == 0
                         group chs by chs.CreatedById
                             into employeeWiseGrp
                             select new
                             {
                                 EmployeeId = employeeWiseGrp.Key,
                                 ContactHistory = employeeWiseGrp.ToList(),
                                 EmployeeFullName = employeeWiseGrp.First().CreatedBy.FullName
                             }).OrderBy(grp => grp.EmployeeFullName).ToList();

                    if (employeeWiseProductGrouping != null && employeeWiseProductGrouping.Any())
                    {
                        // Heading row with the location name, added only when the location has at
                        // least one grouped employee.
                        var topicWiseEmployeeSummarylocation = new TopicWiseEmployeeSummary();

                        topicWiseEmployeeSummarylocation.Name = location;
                        topicWiseEmployeeSummarylocation.IsLocation = true;

                        topicWiseEmployeeSummaryList.Add(topicWiseEmployeeSummarylocation);

                        foreach (var product in employeeWiseProductGrouping)
                        {
                            var empGroupByProdList =
                                (from hl in product.ContactHistory
                                 group hl by hl.Question
                                     into prodGrp
                                     select new { Question = prodGrp.Key, ContactHistory = prodGrp.ToList(), Count = prodGrp.Count() }).
                                    OrderByDescending(grp => grp.Count).Take(5).
                                    ToList();

                            var isEmployeeName = true;
                            foreach (var item in empGroupByProdList)
                            {
                                var topicWiseEmployeeSummary = new TopicWiseEmployeeSummary();
                                if (isEmployeeName)
                                {
                                    topicWiseEmployeeSummary.Name = product.EmployeeFullName;
                                    isEmployeeName = false;
                                }
                                topicWiseEmployeeSummary.TopicName = item.Question;
                                topicWiseEmployeeSummary.DirectHandling =
                                    item.ContactHistory.Count(
                                        ch =>
                                        ch.ContactSource == ContactSourceOption.Manual &&
                                        ch.HandleType == ContactHandleType.Direct);

                                topicWiseEmployeeSummary.Transfer =
                                    item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.ManualTransfer);

                                topicWiseEmployeeSummary.CallbackNote =
                                    item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.Manual &&
                                                           ch.HandleType == ContactHandleType.Indirect);
                                topicWiseEmployeeSummary.Total = topicWiseEmployeeSummary.DirectHandling +
                                                                   topicWiseEmployeeSummary.Transfer +
                                                                   topicWiseEmployeeSummary.CallbackNote;

                                topicWiseEmployeeSummary.PercentageDirectHandling = ((topicWiseEmployeeSummary.DirectHandling * 100) /
                                                                                       item.ContactHistory.Count());

                                var averageTime = TimeSpan.FromMinutes(Math.Round(item.ContactHistory.Average(x => x.Duration), 2));
                                topicWiseEmployeeSummary.AverageCallDuration = averageTime.ToString(@"mm\:ss");

                                topicWiseEmployeeSummaryList.Add(topicWiseEmployeeSummary);
                            }
                        }
                    }
                }
            }

            return topicWiseEmployeeSummaryList;

        }


        /// <summary>
        /// Same shape as the product report, keyed by ThemepageId and named through the themepage
        /// map, with up to five themepages per employee by descending count.
        /// </summary>
        public List<TopicWiseEmployeeSummary> GetThemepageWiseEmployeeSummanry()
        {
            var topicWiseEmployeeSummaryList = new List<TopicWiseEmployeeSummary>();
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any()
                && this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any())
            {
                var employeeWiseProductGrouping =
                    (from chs in this._cachedContactHistoryDtoList
                     where !string.IsNullOrWhiteSpace(chs.ThemepageId)
                     group chs by chs.CreatedById
                         into employeeWiseGrp
                         select new
                                    {
                                        EmployeeId = employeeWiseGrp.Key,
                                        ContactHistory = employeeWiseGrp.ToList(),
                                        EmployeeFullName = employeeWiseGrp.First().CreatedBy.FullName
                                    }).OrderBy(grp => grp.EmployeeFullName).ToList();

                if (employeeWiseProductGrouping != null && employeeWiseProductGrouping.Any())
                {
                    foreach (var product in employeeWiseProductGrouping)
                    {
                        // Ties in count keep the order in which the themepages first appear in the
                        // employee's records.
                        var empGroupByThemepageList =
                            (from hl in product.ContactHistory
                             group hl by hl.ThemepageId
                                 into prodGrp
                                 select new { ThemepageId = prodGrp.Key, ContactHistory = prodGrp.ToList(), Count = prodGrp.Count() })
                                .OrderByDescending(grp => grp.Count).Take(5)
                                .ToList();

                        var isEmployeeName = true;
                        foreach (var item in empGroupByThemepageList)
                        {
                            var topicWiseEmployeeSummary = new TopicWiseEmployeeSummary();
                            if (isEmployeeName)
                            {
                                topicWiseEmployeeSummary.Name = product.EmployeeFullName;
                                isEmployeeName = false;
                            }

                            string themepageName;
                            // Falls back to the raw themepage id when InitThemepageList found no
                            // name for it.
                            topicWiseEmployeeSummary.TopicName = _themepages.TryGetValue(item.ThemepageId, out themepageName)
                                                                     ? themepageName
                                                                     : item.ThemepageId;
                            topicWiseEmployeeSummary.DirectHandling =
                                item.ContactHistory.Count(
                                    ch =>
                                    ch.ContactSource == ContactSourceOption.Manual &&
                                    ch.HandleType == ContactHandleType.Direct);

                            topicWiseEmployeeSummary.Transfer =
                                item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.ManualTransfer);

                            topicWiseEmployeeSummary.CallbackNote =
                                item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.Manual &&
                                                       ch.HandleType == ContactHandleType.Indirect);
                            topicWiseEmployeeSummary.Total = topicWiseEmployeeSummary.DirectHandling +
                                                               topicWiseEmployeeSummary.Transfer +
                                                               topicWiseEmployeeSummary.CallbackNote;

                            // Direct records as a share of all records for the themepage, rounded
                            // to two decimals.
                            topicWiseEmployeeSummary.PercentageDirectHandling = Math.Round((Convert.ToDouble(topicWiseEmployeeSummary.DirectHandling * 100) /
                                   Convert.ToDouble(item.ContactHistory.Count())), 2);

                            var averageTime = TimeSpan.FromMinutes(Math.Round(item.ContactHistory.Average(x => x.Duration), 2));
                            topicWiseEmployeeSummary.AverageCallDuration = averageTime.ToString(@"mm\:ss");

                            topicWiseEmployeeSummaryList.Add(topicWiseEmployeeSummary);
                        }
                    }
                }
            }

            return topicWiseEmployeeSummaryList;

        }
        /// <summary>
        /// Per-location version of the themepage report, filtering contacts by their creator's
        /// Location and placing a heading row before each non-empty location block.
        /// </summary>
        public List<TopicWiseEmployeeSummary> GetThemepageWiseLocationEmployeeSummanry()
        {
            var topicWiseEmployeeSummaryList = new List<TopicWiseEmployeeSummary>();
           if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any()
                && this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any()
                && CacheManager.LocationList != null && CacheManager.LocationList.Any())
            {
                foreach (var location in CacheManager.LocationList)
                {
                    // Contacts need a non-blank ThemepageId and a creator at the current location,
                    // compared ignoring case.
                    var employeeWiseProductGrouping =
                        (from chs in this._cachedContactHistoryDtoList
                         where !string.IsNullOrWhiteSpace(chs.ThemepageId) && String.Compare(chs.CreatedBy.Location, location, StringComparison.OrdinalIgnoreCase) == 0
                         group chs by chs.CreatedById
                             into employeeWiseGrp
                             select new
                             {
                                 EmployeeId = employeeWiseGrp.Key,
                                 ContactHistory = employeeWiseGrp.ToList(),
                                 EmployeeFullName = employeeWiseGrp.First().CreatedBy.FullName
                             }).OrderBy(grp => grp.EmployeeFullName).ToList();

                    if (employeeWiseProductGrouping != null && employeeWiseProductGrouping.Any())
                    {
                        var topicWiseEmployeeSummarylocation = new TopicWiseEmployeeSummary();

                        topicWiseEmployeeSummarylocation.Name = location;
                        topicWiseEmployeeSummarylocation.IsLocation = true;

                        topicWiseEmployeeSummaryList.Add(topicWiseEmployeeSummarylocation);

                        foreach (var product in employeeWiseProductGrouping)
                        {
                            var empGroupByThemepageList =
                                (from hl in product.ContactHistory
                                 group hl by hl.ThemepageId
                                     into prodGrp
                                     select new { ThemepageId = prodGrp.Key, ContactHistory = prodGrp.ToList(), Count = prodGrp.Count() })
                                    .OrderByDescending(grp => grp.Count).Take(5)
                                    .ToList();

                            bool isEmployeeName = true;
                            foreach (var item in empGroupByThemepageList)
                            {
                                var topicWiseEmployeeSummary = new TopicWiseEmployeeSummary();
                                if (isEmployeeName)
                                {
                                    topicWiseEmployeeSummary.Name = product.EmployeeFullName;
                                    isEmployeeName = false;
                                }

                                string themepageName;
                                // Name lookup with fallback to the raw id, as in the non-location
                                // themepage report.
                                topicWiseEmployeeSummary.TopicName = _themepages.TryGetValue(item.ThemepageId, out themepageName)
                                                                         ? themepageName
                                                                         : item.ThemepageId;
                                topicWiseEmployeeSummary.DirectHandling =
                                    item.ContactHistory.Count(
                                        ch =>
                                        ch.ContactSource == ContactSourceOption.Manual &&
                                        ch.HandleType == ContactHandleType.Direct);

                                topicWiseEmployeeSummary.Transfer =
                                    item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.ManualTransfer);

                                topicWiseEmployeeSummary.CallbackNote =
                                    item.ContactHistory.Count(ch => ch.ContactSource == ContactSourceOption.Manual &&
                                                           ch.HandleType == ContactHandleType.Indirect);
                                topicWiseEmployeeSummary.Total = topicWiseEmployeeSummary.DirectHandling +
                                                                   topicWiseEmployeeSummary.Transfer +
                                                                   topicWiseEmployeeSummary.CallbackNote;

                                topicWiseEmployeeSummary.PercentageDirectHandling = ((topicWiseEmployeeSummary.DirectHandling * 100) /
                                                                                       item.ContactHistory.Count());

                                var averageTime = TimeSpan.FromMinutes(Math.Round(item.ContactHistory.Average(x => x.Duration), 2));
                                topicWiseEmployeeSummary.AverageCallDuration = averageTime.ToString(@"mm\:ss");

                                topicWiseEmployeeSummaryList.Add(topicWiseEmployeeSummary);
                            }
                        }
                    }
                }
            }
            return topicWiseEmployeeSummaryList;

        }

        /// <summary>
        /// Flattens all contacts that have a question into a question row followed by one row per
        /// distinct answer. Questions are sorted by their text. Only the contact cache is used, so
        /// the employee list is not required.
        /// </summary>
        public List<QuestionWiseAnswer> GetQuestionWiseAnswerSummary()
        {
            var questionWiseAnswerList = new List<QuestionWiseAnswer>();
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any())
            {
                // OrderBy uses the default string comparer, which follows the current culture's
                // ordering rules.
                var contactHistoryGroupByUser =
                    (from chs in this._cachedContactHistoryDtoList
                     where !string.IsNullOrWhiteSpace(chs.Question)
                     group chs by chs.Question into quesGrp
                         select
                             new
                                 {
                                     Question = quesGrp.Key,
                                     Total = quesGrp.Count(),
                                     Answers = quesGrp.Select(a => a.Answer).ToList()
                                 })
                        .OrderBy(grp => grp.Question).ToList();

                // Contacts exist but none with a question gives an empty list.
                if (contactHistoryGroupByUser.Count > 0 && contactHistoryGroupByUser.Any())
                {
                    foreach (var item in contactHistoryGroupByUser)
                    {
                        //Add question
                        questionWiseAnswerList.Add(new QuestionWiseAnswer { QuestionAnswer = item.Question, Total = item.Total, IsQuestion = true, Percentage = "" });

                        // Answers are grouped by their exact value, in the order they first
                        // appear; a null answer forms its own group.
                        if (item.Answers.Count > 0 && item.Answers.Any())
                        {
                            //Add all the answer
                            var contactHistoryAnswerGroupByUser =
                                (from answer in item.Answers
                                 group answer by answer
                                     into answerGrp
                                     select new { Answer = answerGrp.Key, Total = answerGrp.Count() }).ToList();

                            foreach (var answer in contactHistoryAnswerGroupByUser)
                            {
                                // Each answer's share of its question: 3 of 8 answers gives 37.50,
                                // written with two decimals in the current culture. The shares of
                                // one question add up to about 100.
                                questionWiseAnswerList.Add(new QuestionWiseAnswer

                                {
                                    QuestionAnswer = answer.Answer,
                                    Total = answer.Total,
                                    IsQuestion = false,
                                    Percentage = (Math.Round(Convert.ToDouble(answer.Total*100)/Convert.ToDouble(item.Total), 2)).ToString("0.00")
                                });
                            }
                        }
                    }
                }
            }
            // Question rows have IsQuestion set and an empty Percentage; answer rows follow their
            // question.
            return questionWiseAnswerList;
        }

        /// <summary>
        /// Per-location version of the question and answer report. Contacts are filtered by their
        /// own Location field, unlike the topic reports, which read the creator's location.
        /// </summary>
        public List<QuestionWiseAnswer> GetQuestionWiseAnswerLocationSummary()
        {

            var questionWiseAnswerList = new List<QuestionWiseAnswer>();
                if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any()
                && CacheManager.LocationList != null && CacheManager.LocationList.Any())
                {
                    // Locations are walked in CacheManager's order; one with no questioned
                    // contacts adds nothing.
                    foreach (var location in CacheManager.LocationList)
                    {
                        var contactHistoryGroupByUser =
                            (from chs in this._cachedContactHistoryDtoList
                             where !string.IsNullOrWhiteSpace(chs.Question) && string.Compare(chs.Location, location, StringComparison.OrdinalIgnoreCase) == 0
                             group chs by chs.Question into quesGrp
                             select
                                 new
                                 {
                                     Question = quesGrp.Key,
                                     Total = quesGrp.Count(),
                                     Answers = quesGrp.Select(a => a.Answer).ToList()
                                 })
                                .OrderBy(grp => grp.Question).ToList();

                        // The heading row's Total is the number of distinct questions at the
                        // location, not the number of contacts.
                        if (contactHistoryGroupByUser.Count > 0 && contactHistoryGroupByUser.Any())
                        {
                            //Add location
                            questionWiseAnswerList.Add(new QuestionWiseAnswer { QuestionAnswer = location, Total = contactHistoryGroupByUser.Count, IsQuestion = false, Percentage = "", IsLocation = true });

                            foreach (var item in contactHistoryGroupByUser)
                            {
                                //Add question
                                questionWiseAnswerList.Add(new QuestionWiseAnswer { QuestionAnswer = item.Question, Total = item.Total, IsQuestion = true, Percentage = "", IsLocation = false });

                                if (item.Answers.Count > 0 && item.Answers.Any())
                                {
                                    //Add all the answer
                                    var contactHistoryAnswerGroupByUser =
                                        (from answer in item.Answers
                                         group answer by answer
                                             into answerGrp
                                             select new { Answer = answerGrp.Key, Total = answerGrp.Count() }).ToList();


                                    // Answer shares are taken against the question's count within
                                    // this location only.
                                    foreach (var answer in contactHistoryAnswerGroupByUser)
                                    {
                                        questionWiseAnswerList.Add(new QuestionWiseAnswer

                                        {
                                            QuestionAnswer = answer.Answer,
                                            Total = answer.Total,
                                            IsQuestion = false,
                                            Percentage = (Math.Round(Convert.ToDouble(answer.Total * 100) / Convert.ToDouble(item.Total), 2)).ToString("0.00"),
                                            IsLocation = false
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
            // Rows come in location order: heading, then each question and its answers.
            return questionWiseAnswerList;
        }

        /// <summary>
        /// For each given employee with questioned contacts, emits an employee row with the count
        /// and average duration over all those contacts. Then, for each question, it emits a row
        /// with the question's count and average duration, followed by its answers with count,
        /// share of the question and average duration. Rows are told apart by IsEmployee and
        /// IsQuestion, and answer rows leave EmployeeName unset.
        /// </summary>
        private List<QuestionAnswerWiseEmployee> GetQuestionAnswerWiseEmployeeSummary(IList<EmployeeDto> employeeList)
        {
            var questionAnswerWiseEmployeeList = new List<QuestionAnswerWiseEmployee>();
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any()
                && employeeList != null && employeeList.Any())
            {
                // The given list, not the cache, decides which employees appear and in what order.
                foreach (var employee in employeeList)
                {
                    if (!string.IsNullOrEmpty(employee.FirstName) && !string.IsNullOrEmpty(employee.Id))
                    {
                        // Per employee, questioned contacts matched by creator id ignoring case,
                        // grouped by exact question text and sorted by it.
                        var contactHistoryGroupByUser =
                            (from chs in this._cachedContactHistoryDtoList
                             where !string.IsNullOrWhiteSpace(chs.Question) &&
                                   string.Compare(chs.CreatedById, employee.Id, StringComparison.OrdinalIgnoreCase) == 0
                             group chs by chs.Question
                                 into quesGrp
                                 select
                                     new
                                         {
                                             Question = quesGrp.Key,
                                             Total = quesGrp.Count(),
                                             ContactHistoryDtos = quesGrp.Select(a => a).ToList()
                                         })
                                .OrderBy(grp => grp.Question).ToList();

                        if (contactHistoryGroupByUser.Count > 0 && contactHistoryGroupByUser.Any())
                        {
                            // Repeats the employee's filter over the cache to average the duration
                            // across all of that employee's questions, in minutes rounded to two
                            // places.
                            var averageTimeSpan =
                                TimeSpan.FromMinutes(
                                    Math.Round(
                                        this._cachedContactHistoryDtoList.Where(x => !string.IsNullOrWhiteSpace(x.Question) &&
                                                                                     string.Compare(x.CreatedById, employee.Id,
                                                                                                    StringComparison.OrdinalIgnoreCase)
                                                                                     == 0).Average(x => x.Duration), 2));

                            // The sum of group sizes equals the employee's number of questioned
                            // contacts.
                            var total = contactHistoryGroupByUser.Sum(x => x.ContactHistoryDtos.Count);
                            //Add employee
                            questionAnswerWiseEmployeeList.Add(new QuestionAnswerWiseEmployee
                                                                   {
                                                                       EmployeeName = employee.FullName,
                                                                       QuestionAnswer = string.Empty,
                                                                       Total = total,
                                                                       IsQuestion = false,
                                                                       IsLocation = false,
                                                                       IsEmployee = true,
                                                                       Percentage = "",
                                                                       AverageDuration = averageTimeSpan.ToString(@"mm\:ss")
                                                                   });
                            foreach (var item in contactHistoryGroupByUser)
                            {
                                // Per-question average duration in minutes, rounded to two places
                                // and shown as mm:ss.
                                var averageTimeSpan1 =
                               TimeSpan.FromMinutes(Math.Round(item.ContactHistoryDtos.Average(x => x.Duration), 2));
                                //Add question
                                questionAnswerWiseEmployeeList.Add(new QuestionAnswerWiseEmployee
                                                                       {
                                                                           EmployeeName = string.Empty,
                                                                           QuestionAnswer = item.Question,
                                                                           Total = item.Total,
                                                                           IsQuestion = true,
                                                                           IsEmployee = false,
                                                                           Percentage = string.Empty,
                                                                           AverageDuration =
                                                                               averageTimeSpan1.ToString(@"mm\:ss")
                                                                       });

                                // Every group holds at least one record, so this branch runs for
                                // every question.
                                if (item.ContactHistoryDtos.Count > 0 && item.ContactHistoryDtos.Any())
                                {
                                    //Add all the answer
                                    var contactHistoryAnswerGroupByUser =
                                        (from answers in item.ContactHistoryDtos
                                         group answers by answers.Answer
                                             into quesAnsGrp
                                             select new
                                                        {
                                                            Answer = quesAnsGrp.Key,
                                                            Total = quesAnsGrp.Count(),
                                                            Duration = quesAnsGrp.Average(x => x.Duration)
                                                        }).ToList();

                                    foreach (var answer in contactHistoryAnswerGroupByUser)
                                    {
                                        // Each answer's average duration is rounded to two
                                        // decimals of a minute and shown as mm:ss.
                                        var averageTime = TimeSpan.FromMinutes(Math.Round(answer.Duration, 2));

                                        questionAnswerWiseEmployeeList.Add
                                            (
                                                new QuestionAnswerWiseEmployee
                                                    {
                                                        QuestionAnswer = answer.Answer,
                                                        Total = answer.Total,
                                                        IsQuestion = false,
                                                        IsEmployee = false,
                                                        Percentage =
                                                            (Math.Round(
                                                                Convert.ToDouble(answer.Total*100)/
                                                                Convert.ToDouble(item.Total), 2)).ToString("0.00"),
                                                        AverageDuration = averageTime.ToString(@"mm\:ss")
                                                    });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Empty when the cache, the given list or every employee's questioned contacts are
            // empty.
            return questionAnswerWiseEmployeeList;
        }

        /// <summary>
        /// Runs the shared builder over the whole cached employee list.
        /// </summary>
        public List<QuestionAnswerWiseEmployee> GetQuestionAnswerWiseEmployeeSummary()
        {
            return GetQuestionAnswerWiseEmployeeSummary(this._cachedEmployeeDtoList);
        }

        /// <summary>
        /// For each location in CacheManager.LocationList that some contact's Location matches,
        /// adds a heading row and then the shared builder's rows for employees whose Location
        /// matches. The heading test counts every contact at the location, with or without a
        /// question, so a heading can appear with nothing under it. Rows under a heading depend on
        /// the employee's Location, while the heading depends on the contacts' Location.
        /// </summary>
        public List<QuestionAnswerWiseEmployee> GetQuestionAnswerWiseLocationEmployeeSummary()
        {
            var questionAnswerWiseEmployeeList = new List<QuestionAnswerWiseEmployee>();
            if (this._cachedContactHistoryDtoList != null && this._cachedContactHistoryDtoList.Any()
                && CacheManager.LocationList != null && CacheManager.LocationList.Any()
                && this._cachedEmployeeDtoList != null && this._cachedEmployeeDtoList.Any())
            {
                foreach (var location in CacheManager.LocationList)
                {
                    if (this._cachedContactHistoryDtoList.Count(ch => string.Compare(ch.Location, location, StringComparison.OrdinalIgnoreCase) == 0) != 0)
                    {
                        //Add location
                        questionAnswerWiseEmployeeList.Add(new QuestionAnswerWiseEmployee
                        {
                            EmployeeName = location,
                            QuestionAnswer = string.Empty,
                            Total = 0,
                            IsQuestion = false,
                            IsLocation = true,
                            IsEmployee = false,
                            Percentage = "",
                            AverageDuration = string.Empty
                        });

                        // Employees of this location keep the cached name order; the shared
                        // builder then skips those without first name or id.
                        var employeeList = this._cachedEmployeeDtoList.Where(e => string.Compare(e.Location, location, StringComparison.OrdinalIgnoreCase) == 0).ToList();

                        // The shared builder reads the whole contact cache per employee, so that
                        // employee's contacts at every location are included.
                        var questionAnswerWiseEmployeeList1 = GetQuestionAnswerWiseEmployeeSummary(employeeList);
                        if (questionAnswerWiseEmployeeList1 != null && questionAnswerWiseEmployeeList1.Count > 0)
                        {
                            questionAnswerWiseEmployeeList.AddRange(questionAnswerWiseEmployeeList1);
                        }
                    }
                }
            }
            return questionAnswerWiseEmployeeList;

        }

        #region Private Methods

        /// <summary>
        /// Below one hour gives mm:ss, for example 02:45; from one hour on it gives h:mm:ss.
        /// ParseAverageTime accepts both, so the total rows can read the text back.
        /// </summary>
        private static string FormatAverageTime(TimeSpan timeSpan)
        {
            return timeSpan.TotalHours >= 1 ? timeSpan.ToString(@"h\:mm\:ss") : timeSpan.ToString(@"mm\:ss");
        }

        /// <summary>
        /// Tries mm:ss and then h:mm:ss with the invariant culture; text matching neither throws a
        /// FormatException.
        /// </summary>
        private static TimeSpan ParseAverageTime(string averageTime)
        {
            return TimeSpan.ParseExact(averageTime, new[] { @"mm\:ss", @"h\:mm\:ss" }, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Loads every cache the report methods read and must run before any of them. The contact
        /// list is stored as given, and product and themepage names load through the persistence
        /// manager. Status records, and with them the channel list, load only when
        /// isEmployeeProductivitySectionEnabled is true. A second call adds to the name maps rather
        /// than replacing them.
        /// </summary>
        internal void InitEmployeeList(List<ContactHistoryDto> contactHistoryDtoList, bool isEmployeeProductivitySectionEnabled)
        {
            // The check comes before any assignment, so with a user role set even the supplied
            // contact list is ignored.
            if (!string.IsNullOrEmpty(_userRole)) return;
            this._cachedContactHistoryDtoList = contactHistoryDtoList;
            InitProductList();
            InitThemepageList();
            if (isEmployeeProductivitySectionEnabled)
            {
                InitEmployeeStatusList();
            }

            // When CacheManager has no employee list the cache stays null and every report method
            // returns empty.
            this._cachedEmployeeDtoList = CacheManager.EmployeeList;
            if (this._cachedEmployeeDtoList != null)
            {
                // Sorting before the department filter keeps the filtered list in name order;
                // OrderBy and ToList build a new list and leave CacheManager's list as it was.
                this._cachedEmployeeDtoList = this._cachedEmployeeDtoList.OrderBy(emp => emp.FullName).ToList();
                if (!(string.IsNullOrEmpty(this._departmentName)))
                {
                    this._cachedEmployeeDtoList = this._cachedEmployeeDtoList.Where(e =>
                        e.Department != null &&
                        string.Compare(e.Department.Name, this._departmentName, StringComparison.OrdinalIgnoreCase) == 0).ToList();
                }
            }
        }

        /// <summary>
        /// Queries every product with a ProductId and keeps the first name seen for each id in the
        /// product map.
        /// </summary>
        private void InitProductList()
        {
            IQuery query = this._persistenceManager.Session.CreateQuery("select p from Dorneno.Kcs.Reports.Entities.Product p where p.ProductId is not null");
            query.SetTimeout(-1);
            // Distinct compares id and name together, so one id with two different names yields
            // two items; the ContainsKey check below keeps the first one.
            var products = HqlQueryFunctions.GetList<Product>(query).Select(p => new { p.ProductId, ProductName = p.Detail }).Distinct();
            if (products != null && products.Any())
            {
                foreach (var item in products)
                {
                    // Empty ids are skipped, and ids already in the map, including ones from an
                    // earlier call, are not overwritten.
                    if (!string.IsNullOrEmpty(item.ProductId))
                        if (!(_products.ContainsKey(item.ProductId)))
                            _products.Add(item.ProductId, item.ProductName);
                }
            }
        }

        /// <summary>
        /// Queries every themepage with a ThemepageId and keeps the first name seen for each id in
        /// the themepage map.
        /// </summary>
        private void InitThemepageList()
        {
            IQuery query = this._persistenceManager.Session.CreateQuery("select p from Dorneno.Kcs.Reports.Entities.Themepage p where p.ThemepageId is not null");
            query.SetTimeout(-1);
            // As for products, Distinct compares id and name together and the ContainsKey check
            // keeps the first name per id.
            var themepages = HqlQueryFunctions.GetList<Themepage>(query).Select(p => new { p.ThemepageId, ThemepageName = p.Detail }).Distinct();
            if (themepages != null && themepages.Any())
            {
                foreach (var item in themepages)
                {
                    if (!string.IsNullOrEmpty(item.ThemepageId))
                        if (!(_themepages.ContainsKey(item.ThemepageId)))
                            _themepages.Add(item.ThemepageId, item.ThemepageName);
                }
            }

        }
        /// <summary>
        /// Loads status records whose LoggedInTime lies within the request range and converts them
        /// to DTOs. It then drops weekends unless they are included, limits the records to the
        /// local group's users, and loads the channel list. Any exception is logged and leaves the
        /// status cache as it was; when the failure happens before SetChannelList, the channel list
        /// also stays as it was.
        /// </summary>
        private void InitEmployeeStatusList()
        {
            try
            {
                _logger.Debug("InitEmployeeStatusList: Started");
                IQuery query =
                  this._persistenceManager.Session.CreateQuery(
                      "select t from Dorneno.Kcs.Reports.Entities.EmployeeStatus t where t.LoggedInTime >= :StartDate and t.LoggedInTime <= :EndDate and t.EmployeeId <> :EmployeeId");
                query.SetParameter("StartDate", _startDate);
                query.SetParameter("EndDate", _endDate);
                // The query leaves out the records of one fixed employee id.
                query.SetParameter("EmployeeId", "ac47b52f48d749168362245833f47307");
                query.SetTimeout(-1);

                var employeeStatusList = HqlQueryFunctions.GetList<EmployeeStatus>(query);

                // When nothing is found the cache keeps its earlier value, an empty list at first,
                // but SetChannelList still runs.
                if (employeeStatusList != null && employeeStatusList.Count > 0)
                {
                    this._cachedEmployeeStatusDtoList = EmployeeStatus.ToDto(employeeStatusList);

                    // The weekend test uses LoggedInTime's day of week, so a session that starts
                    // on Friday and runs into Saturday stays.
                    if (!_includeWeekend && this._cachedEmployeeStatusDtoList != null && this._cachedEmployeeStatusDtoList.Any())
                    {
                        this._cachedEmployeeStatusDtoList =
                            this._cachedEmployeeStatusDtoList.Where(
                                t => t.LoggedInTime.DayOfWeek != DayOfWeek.Saturday && t.LoggedInTime.DayOfWeek != DayOfWeek.Sunday).ToList();
                    }


                    // User ids are compared exactly; a group key missing from CacheManager leaves
                    // the list unfiltered.
                    if (!string.IsNullOrEmpty(_localGroup) && CacheManager.LocalGroupList.ContainsKey(_localGroup))
                    {
                        var userIdList = CacheManager.LocalGroupList[_localGroup];
                        this._cachedEmployeeStatusDtoList =
                            this._cachedEmployeeStatusDtoList.Where(e => userIdList.Any(u => u == e.EmployeeId)).ToList();
                    }
                }

                // Placed inside the try, so a failing channel lookup is logged by the same
                // handler.
                SetChannelList();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            _logger.Debug("InitEmployeeStatusList: Completed");
        }

        /// <summary>
        /// Formats ticks as total hours, two-digit minutes and two-digit seconds, so 26 hours 5
        /// minutes 3.7 seconds prints as 26:05:03. Zero or negative ticks give 00:00:00, and
        /// fractions of a second are dropped.
        /// </summary>
        private string GetConvertedTimeIntoString(long ticks)
        {
            string time = "00:00:00";

            if (ticks <= 0)
            {
                return time;
            }

            var t = new TimeSpan(ticks);
            // Days are folded into the hour count so values over a day still read as hours, which
            // GetTicksFromTimeString can parse back.
            time = ((t.Days * 24) + t.Hours).ToString() + ":" + t.Minutes.ToString("D2") + ":" + t.Seconds.ToString("D2");

            return time;
        }

        /// <summary>
        /// Reverses GetConvertedTimeIntoString. The first three colon-separated parts are read as
        /// hours, minutes and seconds, so 26:05:03 returns the ticks of 26 hours 5 minutes 3
        /// seconds. Null, empty or fewer than three parts give 0, and non-numeric parts make
        /// int.Parse throw.
        /// </summary>
        private long GetTicksFromTimeString(string dateTimeString)
        {
            if (string.IsNullOrEmpty(dateTimeString))
            {
                return 0;
            }
            String[] twoParts = dateTimeString.Split(':');
            if (twoParts.Length < 3) return 0;
            var t = new TimeSpan(int.Parse(twoParts[0]), int.Parse(twoParts[1]), int.Parse(twoParts[2]));

            return t.Ticks;
        }

        /// <summary>
        /// Rebuilds the channel list from the AVAILABILITYCHANNELS configuration variable, read
        /// through its own persistence manager rather than the injected one. The value is split on
        /// '|' and each part parsed as a ContactTypeOption name. Recognised channels are added in
        /// order with a display label until five are held.
        /// </summary>
        public void SetChannelList()
        {
            // A new dictionary replaces the old one first, so a missing or empty configuration
            // value leaves no channels rather than stale ones.
            this._cachedChannelList = new Dictionary<ContactTypeOption, string>();
            using (var ufManager = new PersistenceManager())
            {
                using (var manager = ufManager.NativePersistenceManager())
                {

                    // The stored name is upper-cased before the comparison, so its case does not
                    // matter; the parameter is already upper case.
                    var query = manager.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) = :Name");
                    query.SetParameter("Name", "AVAILABILITYCHANNELS");
                    query.SetTimeout(-1);

                    var item = query.List<Dorneno.Kcs.Configuration.Entities.ConfigurationVariable>();

                    // Only the first matching configuration row is read; an empty value leaves the
                    // channel list empty.
                    if (item != null && item.Count > 0 && !string.IsNullOrEmpty(item[0].Value))
                    {
                        var channels = item[0].Value.Split('|');

                        if (channels != null && channels.Any())
                        {
                            foreach (var channel in channels)
                            {
                                ContactTypeOption contactOption;

                                // Enum.TryParse is case-sensitive here, so a part whose case
                                // differs from the enum name is skipped.
                                if (Enum.TryParse(channel, out contactOption))
                                {
                                    switch (contactOption)
                                    {
                                        case ContactTypeOption.Phone:
                                            // Add throws if the same channel appears twice in the
                                            // value; when called from InitEmployeeStatusList, that
                                            // exception is logged by its catch block.
                                            this._cachedChannelList.Add(ContactTypeOption.Phone, ReportResources.Phone);
                                            break;
                                        case ContactTypeOption.Email:
                                            this._cachedChannelList.Add(ContactTypeOption.Email, ReportResources.Email);
                                            break;
                                        case ContactTypeOption.Letter:
                                            this._cachedChannelList.Add(ContactTypeOption.Letter, ReportResources.Letter);
                                            break;
                                        case ContactTypeOption.Counter:
                                            this._cachedChannelList.Add(ContactTypeOption.Counter, ReportResources.Counter);
                                            break;
                                        case ContactTypeOption.SocialMedia:
                                            this._cachedChannelList.Add(ContactTypeOption.SocialMedia, ReportResources.SocialMedia);
                                            break;
                                        case ContactTypeOption.Voicemail:
                                            // Voicemail and Chat get fixed labels, while the other
                                            // channels take theirs from ReportResources.
                                            this._cachedChannelList.Add(ContactTypeOption.Voicemail, "Voicemail");
                                            break;
                                        case ContactTypeOption.Chat:
                                            this._cachedChannelList.Add(ContactTypeOption.Chat, "Chat");
                                            break;
                                    }

                                    // The limit matches the five channel columns of the
                                    // productivity report. The check runs after every successful
                                    // parse, so a parsed value outside the switch adds nothing but
                                    // still reaches the check.
                                    if (this._cachedChannelList.Count >= 5)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion Private Methods
    }
}
