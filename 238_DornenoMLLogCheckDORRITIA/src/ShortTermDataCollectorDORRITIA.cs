/*
 * Scans the audit table for activity over the last hour or day, turns per-user counts into
 * warnings for several categories, and stores the reports as JSON in global memo variables so that
 * runs for the same check period add up. The constructor fixes the time windows, widens them back
 * to the timestamp saved by the previous run, and then stores the current time, so each
 * construction moves that marker forward. GenerateReports() drives the flow. The period overload
 * builds one query per included category, and the chunked executors run it over AUDIT_KEY ranges
 * and sum the counts per user and audit type. The filter methods compare those sums against
 * configured or aggregate thresholds, and the result is merged with the saved reports and written
 * back. Thresholds are read from configuration on first use and cached in fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.ML.Config;
using Dorneno.ML.LogCheck.Common;

namespace Dorneno.ML.LogCheck.DORRITIA
{
    /// <summary>
    /// Implements the base collector's report generation and threshold properties. After Dispose
    /// the instance holds no App, so any further call that reads _app fails.
    /// </summary>
    public class ShortTermDataCollectorDORRITIA : ShortTermDataCollector, IDisposable
    {
        /// <summary>
        /// Moment of construction. Every query window ends here, and its hour decides the day or
        /// night threshold columns for hourly checks.
        /// </summary>
        private DateTime _date;
        private DateTime _dayStart;
        private DateTime _hourStart;
        /// <summary>
        /// Hour boundaries for hourly checks: hours 7 through 18 count as day, and all others count
        /// as night.
        /// </summary>
        private const int _dayStartTime = 7;
        private const int _nightStartTime = 19;
        private App _app;
        private Dictionary<string, string> _dbmsConvert;
        private Dictionary<string, int> _allAuditDayCounts;
        private Scheduler _s;
        /// <summary>
        /// Matched exactly and case-sensitively against USER_KEY. The prefixes below are matched
        /// with StartsWith.
        /// </summary>
        private readonly string[] _excludedUsers = { "TFS Sync", "Ztc Sync Service", "SAAS" };
        private readonly string[] _excludedUserPrefixes = { "CONNECT-", "CONTINUOUSBACKGROUNDSERVICE_" };
        /// <summary>
        /// Global variable that holds the time of the last construction. It carries the window
        /// start from one run to the next.
        /// </summary>
        private const string ALMSHORTTERMDATACOLLECTIONTIMESTAMP = "ALM.SHORTTERMDATACOLLECTIONTIMESTAMP";

        /// <summary>
        /// -1 means "not yet loaded". The matching property then reads the configured value on its
        /// next get.
        /// </summary>
        private int _minEvents = -1;
        private int _minLogonEvents = -1;
        private int _minFreqSearch = -1;
        private string _excludedAuditTypes = string.Empty;

        public ShortTermDataCollectorDORRITIA(App app, Scheduler s = null)
        {
            _app = app;
            _dbmsConvert = new DbmsConverter(_app).DbmsConvert;
            _date = DateTime.Now;
            _dayStart = _date.AddDays(-1);
            _hourStart = _date.AddHours(-1);
            _allAuditDayCounts = new Dictionary<string, int>();
            _s = s;

            // Widens the default windows back to the previous run. The day window takes any
            // earlier saved time. The hour window takes it only if it lies within the 24 hours
            // before _hourStart. For example, a saved time three hours ago starts the hour window
            // three hours ago, but one two days ago leaves the hour window at one hour and starts
            // the day window two days ago.
            DateTime startTimestamp = DornenoGlobal.TimestampToDate(_app.Config.GetGlobalVar(ALMSHORTTERMDATACOLLECTIONTIMESTAMP, string.Empty, true));
            if (startTimestamp > DateTime.MinValue)
            {
                if (startTimestamp < _dayStart) _dayStart = startTimestamp;
                if (startTimestamp < _hourStart && startTimestamp > _hourStart.AddDays(-1)) _hourStart = startTimestamp;
            }
            // Written immediately, so a second construction shortly after sees only a short gap
            // and gets the default windows.
            _app.Config.SetGlobalVar(ALMSHORTTERMDATACOLLECTIONTIMESTAMP, DornenoGlobal.TimestampString(_date));
        }

        // Generate all queries to execute
        private string ActionsPerUserQuery(DateTime minDateTime, DateTime maxDateTime)
        {
            // Groups by user and audit type over the half-open window [min, max). The literal
            // [AUDIT_KEY CONDITION] placeholder must be replaced before the query runs, which
            // ExecuteQueryInChunks does.
            string query = $@" SELECT USER_KEY, AUDIT_TYPE, COUNT(*) AS NUMBER
                      FROM DORNENO_AUDIT
                      WHERE AUDIT_DATE >= {_app.AuditDataConn.SqlEncode(minDateTime)} 
                        AND AUDIT_DATE < {_app.AuditDataConn.SqlEncode(maxDateTime)} AND [AUDIT_KEY CONDITION] GROUP BY USER_KEY, AUDIT_TYPE";
            return query;
        }

        private string FailedLogonsPerUserQuery(DateTime minDateTime, DateTime maxDateTime)
        {
            // Counts only AUDIT_LOGON rows whose memo contains "Incorrect", grouped per user,
            // using the same window and placeholder as the other count queries.
            string query = $@"
           SELECT USER_KEY, AUDIT_TYPE, COUNT(*) AS NUMBER
              FROM DORNENO_AUDIT
              WHERE AUDIT_DATE >= {_app.AuditDataConn.SqlEncode(minDateTime)} 
                AND AUDIT_DATE < {_app.AuditDataConn.SqlEncode(maxDateTime)}     
                AND AUDIT_TYPE = 'AUDIT_LOGON' AND AUDIT_DETAILS_MEMO like '%Incorrect%' AND [AUDIT_KEY CONDITION] GROUP BY USER_KEY, AUDIT_TYPE";
            return query;
        }
        private string SearchTermsQuery(DateTime minDateTime, DateTime maxDateTime)
        {
            // Returns raw rows rather than counts and has no placeholder. SearchTermsWarnings
            // appends its own AUDIT_KEY range to the end of this text.
            string query = $@"
        SELECT AUDIT_TYPE, USER_KEY, AUDIT_DETAILS_MEMO from DORNENO_AUDIT 
            WHERE AUDIT_DATE >= {_app.AuditDataConn.SqlEncode(minDateTime)} 
            AND AUDIT_DATE < {_app.AuditDataConn.SqlEncode(maxDateTime)} 
            AND AUDIT_TYPE in ('AUDIT_FILTER', 'AUDIT_FULLTEXT')";
            return query;
        }

        private string ProfileKeyAdminQuery(DateTime minDateTime, DateTime maxDateTime)
        {
            // Counts AUDIT_ADMIN rows whose memo contains "<Right>", grouped per user and audit
            // type.
            string query = $@"
        SELECT USER_KEY, AUDIT_TYPE, COUNT(*) AS NUMBER FROM DORNENO_AUDIT 
          WHERE AUDIT_DATE >= {_app.AuditDataConn.SqlEncode(minDateTime)} AND AUDIT_DATE < {_app.AuditDataConn.SqlEncode(maxDateTime)} AND AUDIT_TYPE = 'AUDIT_ADMIN' 
            AND AUDIT_DETAILS_MEMO like '%<Right>%' AND [AUDIT_KEY CONDITION] GROUP BY USER_KEY, AUDIT_TYPE";
            return query;
        }

        // Helper function that creates a list of AuditDayCounts for set of users
        private List<AuditDayCount> MakeAuditDayCountList(DataTable table)
        {
            // Copies only the columns present in the result. NUMBER, AV_ALLDAY and
            // THRESHOLD_ALLDAY are optional, and a missing one leaves that property at its
            // default.
            List<AuditDayCount> AuditDayCounts = new List<AuditDayCount>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow currRow = table.Rows[i];
                AuditDayCount dayCount = new AuditDayCount()
                {
                    UserKey = DornenoGlobal.ConvertNullAndTrim(currRow["USER_KEY"]),
                    AuditType = DornenoGlobal.ConvertNullAndTrim(currRow["AUDIT_TYPE"])
                };
                if (table.Columns.Contains("NUMBER"))
                {
                    dayCount.CountDay = DornenoGlobal.ConvertNullToInt32(currRow["NUMBER"]);
                }
                if (table.Columns.Contains("AV_ALLDAY"))
                {
                    dayCount.AvgDay = DornenoGlobal.ConvertNullToInt32(currRow["AV_ALLDAY"]);
                }
                if (table.Columns.Contains("THRESHOLD_ALLDAY"))
                {
                    dayCount.ThresholdDay = DornenoGlobal.ConvertNullToInt32(currRow["THRESHOLD_ALLDAY"]);
                }
                AuditDayCounts.Add(dayCount);
            }
            return AuditDayCounts;
        }

        /// <summary>
        /// Adds each chunk row into the running totals under the key "user|type" and returns the
        /// same dictionary it was given. For example, (alice, AUDIT_LOGON, 3) from one chunk and
        /// (alice, AUDIT_LOGON, 2) from a later chunk give "alice|AUDIT_LOGON" = 5. Excluded users
        /// never get an entry.
        /// </summary>
        public Dictionary<string, int> UpdateAuditDayCounts(List<AuditDayCount> chunkCounts, Dictionary<string, int> SummedAuditDayCounts)
        {
            foreach (AuditDayCount dayCount in chunkCounts)
            {
                if (_excludedUsers.Contains(dayCount.UserKey) || _excludedUserPrefixes.Any(dayCount.UserKey.StartsWith)) continue;

                var pairKey = $"{dayCount.UserKey}|{dayCount.AuditType}";
                int summedCount;
                if (SummedAuditDayCounts.TryGetValue(pairKey, out summedCount))
                {
                    SummedAuditDayCounts[pairKey] = summedCount + dayCount.CountDay;
                }
                else
                {
                    SummedAuditDayCounts[pairKey] = dayCount.CountDay;
                }
            }
            return SummedAuditDayCounts;
        }

        // Execution routines
        private Dictionary<string, int> ExecuteQueryFull(string query)
        {
            // Runs the query exactly as given in a single round trip, so the caller must already
            // have substituted any placeholder.
            Dictionary<string, int> shortTermCounts = new Dictionary<string, int>();
            DataSet set = new DataSet();
            _app.AuditDataConn.SqlQuery(query, set, "DORNENO_AUDIT");
            if (set.Tables.Count > 0 && set.Tables[0].Rows.Count > 0)
            {
                List<AuditDayCount> chunkCounts = MakeAuditDayCountList(set.Tables[0]);
                shortTermCounts = UpdateAuditDayCounts(chunkCounts, shortTermCounts);
            }
            return shortTermCounts;
        }

        private Dictionary<string, int> ExecuteQueryInChunks(string queryBase)
        {
            Dictionary<string, int> shortTermCounts = new Dictionary<string, int>();
            // Splits the work into 4096 AUDIT_KEY ranges by string comparison on three-digit
            // uppercase hex prefixes. For example, i = 10 gives '00A' up to but not including
            // '00B'. Progress is reported as integer percent, so i = 2048 reports 50.
            for(int i=0; i<4096; i++)
            {
                if (_s != null) _s.IndicateProgress(Scheduler.ScheduledTask.ShortTermDataCollector, (100*i)/4096, null);
                string start = i.ToString("X3");
                string end = (i+1).ToString("X3");
                string chunkCondition = $"AUDIT_KEY >= '{start}'";
                // For the last range (i = 4095) the upper bound would be "1000", which sorts below
                // "FFF". That range is therefore left open-ended and catches every key from 'FFF'
                // upward.
                if (i < 4095)
                {
                    chunkCondition += $" AND AUDIT_KEY < '{end}'";
                }
                string query = queryBase.Replace("[AUDIT_KEY CONDITION]", chunkCondition);
                DataSet set = new DataSet();
                _app.AuditDataConn.SqlQuery(query, set, "DORNENO_AUDIT");
                if (set.Tables.Count > 0 && set.Tables[0].Rows.Count > 0)
                {
                    List<AuditDayCount> chunkCounts = MakeAuditDayCountList(set.Tables[0]);
                    // Totals from all chunks go into one dictionary, so a user and type pair
                    // spread over several key ranges still ends up as a single sum.
                    shortTermCounts = UpdateAuditDayCounts(chunkCounts, shortTermCounts);
                }
            }
            return shortTermCounts;
        }

        // Short Term Warnings
        // Get a list of audit counts that pass the day thresholds.
        private List<AuditDayCount> FilterWarningsActions(Dictionary<string, int> shortTermCounts, AuditLogMonitorCheckPeriod term)
        {
            List<AuditDayCount> dayCount = new List<AuditDayCount>();
            //GetResults
            int hour = _date.Hour;
            string cat;
            if (term == AuditLogMonitorCheckPeriod.Hourly)
            {
                // Hourly checks pick the day or night columns from the hour of _date. For example,
                // 20:00 uses THRESHOLD_NIGHT and AV_NIGHT. Daily checks always use the _ALLDAY
                // columns.
                cat = hour >= _dayStartTime && hour < _nightStartTime ? "_DAY" : "_NIGHT";
            } else
            {
                cat = "_ALLDAY";
            }
            string threshSuffix = "THRESHOLD" + cat;
            string avSuffix = "AV" + cat;
            foreach (KeyValuePair<string, int> shortTermResult in shortTermCounts)
            {
                int cnt = shortTermResult.Value;
                // First gate: the pair must reach the global MinEvents before the per-user
                // aggregate is looked up.
                if (cnt >= MinEvents)
                {
                    string curUser = shortTermResult.Key.Split('|')[0];
                    string curAudit = shortTermResult.Key.Split('|')[1];
                    int average = 0;
                    int threshold = 0;

                    //Query for (i) Average in the day category (7-19/19-7) (ii) Threshold in the day category (7-19/19-7)	(iii) Check if Total count of audit type in Short Term > (ii)
                    DataSet userSet = new DataSet();
                    // Single quotes are doubled so the user and audit type can sit inside SQL
                    // string literals. Only the first matching aggregate row is used.
                    string userQuery = $"SELECT * FROM AUDIT_AGGREGATE WHERE AUDIT_TYPE = '{curAudit.Replace("'", "''")}' AND USER_KEY = '{curUser.Replace("'", "''")}'";
                    _app.DataConn.SqlQuery(userQuery, userSet, "DORNENO_AUDIT");

                    if (userSet.Tables.Count > 0 && userSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow userRow = userSet.Tables[0].Rows[0];
                        threshold = userRow[threshSuffix].ConvertNullToInt32();
                        // The count must also reach the user's own threshold for this time
                        // category. For example, 50 events against a threshold of 80 are skipped.
                        // A pair with no aggregate row skips this check and is reported with an
                        // average of 0.
                        if (cnt < threshold) continue;
                        average = userRow[avSuffix].ConvertNullToInt32();
                    }

                    AuditDayCount warning = new AuditDayCount()
                    {
                        AuditDate = _date,
                        UserKey = ConvertUserName(curUser),
                        AuditType = curAudit,
                        AvgDay = average,
                        CountDay = cnt,
                        HourOfDay = hour
                    };
                    dayCount.Add(warning);
                }
            }

            return dayCount;
        }

        // For short term: if warning is greater than hardcoded threshold warning
        private List<AuditDayCount> FilterWarningsFixedThreshold(Dictionary<string, int> shortTermCounts, int threshold)
        {
            List<AuditDayCount> dayCount = new List<AuditDayCount>();
            foreach (KeyValuePair<string, int> shortTermResult in shortTermCounts)
            {
                int cnt = shortTermResult.Value;
                // The same limit applies to every pair, and AuditType is not set on these
                // warnings. With a threshold of 0, as ProfileKeyAdminWarnings passes, every
                // grouped pair becomes a warning.
                if (cnt >= threshold)
                {
                    string curUser = shortTermResult.Key.Split('|')[0];
                    int hour = _date.Hour;
                    AuditDayCount warning = new AuditDayCount()
                    {
                        AuditDate = _date,
                        UserKey = ConvertUserName(curUser),
                        CountDay = cnt,
                        HourOfDay = hour
                    };
                    dayCount.Add(warning);
                }
            }
            return dayCount;
        }

        // Get counts for last day based on query and create AuditDayCounts from those
        private Dictionary<string, int> GetShortTermCounts(string query)
        {
            // Count queries always run chunked, and the placeholder is replaced per chunk.
            Dictionary<string, int> shortTermCounts = ExecuteQueryInChunks(query);
            return shortTermCounts;
        }

        private List<AuditDayCount> ActionsPerUserWarnings(AuditLogMonitorCheckPeriod period)
        {
            // Daily checks use the day window and all other periods use the hour window. The same
            // choice is repeated in each category method below.
            DateTime minDate = period == AuditLogMonitorCheckPeriod.Daily ? _dayStart : _hourStart;
            string query = ActionsPerUserQuery(minDate, _date);
            Dictionary<string, int> shortTermCounts = GetShortTermCounts(query);
            return FilterWarningsActions(shortTermCounts, period);
        }

        private List<AuditDayCount> FailedLogonsPerUserWarnings(AuditLogMonitorCheckPeriod period)
        {
            DateTime minDate = period == AuditLogMonitorCheckPeriod.Daily ? _dayStart : _hourStart;
            string query = FailedLogonsPerUserQuery(minDate, _date);
            Dictionary<string, int> shortTermCounts = GetShortTermCounts(query);

            // Failed logons bypass the aggregate thresholds and are compared only with the
            // configured MinLogonEvents.
            return FilterWarningsFixedThreshold(shortTermCounts, MinLogonEvents);
        }

        private List<AuditDayCount> ProfileKeyAdminWarnings(AuditLogMonitorCheckPeriod period)
        {
            DateTime minDate = period == AuditLogMonitorCheckPeriod.Daily ? _dayStart : _hourStart;
            string query = ProfileKeyAdminQuery(minDate, _date);
            Dictionary<string, int> shortTermCounts = GetShortTermCounts(query);
            return FilterWarningsFixedThreshold(shortTermCounts, 0);
        }

        // For search terms
        private MatchCollection FindSearchTerms(DataRow dataRow)
        {
            // The first pattern takes text made of letters, digits, spaces and hyphens found
            // between '% and %'. Only if that finds nothing does the second pattern run. It is
            // greedy, so a memo with several SearchFor elements yields one match from the first
            // opening tag to the last closing tag.
            Regex filterQueryRegex = new Regex(@"(?<='%)[a-zA-Z0-9 -]*(?=%')");
            Regex fulltextQueryRegex = new Regex(@"(?<=\<SearchFor\>).*(?=\<\/SearchFor\>)");
            string memo = DornenoGlobal.ConvertNullAndTrim(dataRow["AUDIT_DETAILS_MEMO"]);
            MatchCollection matches = filterQueryRegex.Matches(memo);
            if(matches.Count == 0)
            {
                matches = fulltextQueryRegex.Matches(memo);
            }
            if(matches.Count == 0)
            {
                // No match in either form gives null rather than an empty collection, and the
                // caller tests for that.
                return null;
            }
            return matches;
        }

        private Dictionary<string, Dictionary<string, int>> FilterFrequentSearchTerms(Dictionary<string, Dictionary<string, int>> searchTermsPerUser)
        {
            Dictionary<string, Dictionary<string, int>> filteredSearchTermsPerUser = new Dictionary<string, Dictionary<string, int>>();
            foreach(KeyValuePair<string, Dictionary<string, int>> searchTermsPerUserResult in searchTermsPerUser)
            {
                // Compares the number of distinct terms stored for the user, not the sum of their
                // counts. With MinFreqSearch = 3, a user with terms {a:10, b:1} is dropped.
                if (searchTermsPerUser[searchTermsPerUserResult.Key].Count >= MinFreqSearch)
                {
                    filteredSearchTermsPerUser.Add(searchTermsPerUserResult.Key, searchTermsPerUserResult.Value);
                }
            }
            return filteredSearchTermsPerUser;
        }

        // Returns a list of users and their search terms
        private Dictionary<string, Dictionary<string, int>> SearchTermsWarnings(AuditLogMonitorCheckPeriod period)
        {
            DateTime minDate = period == AuditLogMonitorCheckPeriod.Daily ? _dayStart : _hourStart;
            Dictionary<string, Dictionary<string, int>> searchTermsPerUser = new Dictionary<string, Dictionary<string, int>>();
            string query = SearchTermsQuery(minDate, _date);
            // Uses 256 two-digit hex ranges, from '00' to 'FF', with the last range open-ended
            // like the count queries. Unlike the count paths, the user key is turned into a
            // display name before the per-user terms are grouped.
            for (int i = 0; i < 256; i++)
            {
                if (_s != null) _s.IndicateProgress(Scheduler.ScheduledTask.ShortTermDataCollector, (100 * i) / 256, nameof(SearchTermsWarnings));
                string start = i.ToString("X2");
                string end = (i + 1).ToString("X2");
                string chunkQuery = query + $" AND AUDIT_KEY >= '{start}' ";
                if(i < 255)
                {
                    chunkQuery += $" AND AUDIT_KEY < '{end}' ";
                }
                DataSet rawData = new DataSet();
                _app.AuditDataConn.SqlQuery(chunkQuery, rawData, "DORNENO_AUDIT");
                if (rawData.Tables.Count > 0 && rawData.Tables[0].Rows.Count > 0)
                {
                    for (int j = 0; j < rawData.Tables[0].Rows.Count; j++)
                    {
                        DataRow dataRow = rawData.Tables[0].Rows[j];
                        string userKey = ConvertUserName(DornenoGlobal.ConvertNullAndTrim(dataRow["USER_KEY"]));
                        MatchCollection matches = FindSearchTerms(dataRow);
                        if(matches != null)
                        {
                            // Each matched term found in the row is passed in with the user's
                            // display name, and the returned dictionary replaces the running one.
                            searchTermsPerUser = UpdateTermUserDict(searchTermsPerUser, matches, userKey);
                        }
                    }
                }
            }
            return FilterFrequentSearchTerms(searchTermsPerUser);
        }

        // Generates the report for the terms where the threshold has been passed
        public override Dictionary<WarningCategory, object> GenerateReports(AuditLogMonitorCheckPeriod period)
        {
            Dictionary<WarningCategory, object> reports = new Dictionary<WarningCategory, object>();
            // Only enum values whose names appear exactly, case-sensitively, in the pipe-separated
            // configuration list are computed. SearchTerms yields a nested term dictionary, and
            // every other category yields a List<AuditDayCount>.
            foreach(WarningCategory category in Enum.GetValues(typeof(WarningCategory)))
            {
                if (!IncludedWarningCategories.Contains(category.ToString())) continue;

                switch (category)
                {
                    case WarningCategory.ActionsPerUser:
                        reports[category] = ActionsPerUserWarnings(period);
                        break;
                    case WarningCategory.FailedLogonsPerUser:
                        reports[category] = FailedLogonsPerUserWarnings(period);
                        break;
                    case WarningCategory.ProfileKeyAdmin:
                        reports[category] = ProfileKeyAdminWarnings(period);
                        break;
                    case WarningCategory.SearchTerms:
                        reports[category] = SearchTermsWarnings(period);
                        break;
                    default:
                        continue;
                }
            }
            return reports;
        }

        // Generates report objects and combines multiple-hour reports into the report object.
        public void GenerateReports()
        {
            Dictionary<WarningCategory, Object> reports = GenerateReports(_app.Config.ALMCheckPeriod);

            AuditLogMonitorCheckPeriod period;
            // The returned period is the one parsed from the saved memos. Saved reports are merged
            // only when it matches the configured check period. Otherwise they are overwritten
            // below.
            Dictionary<WarningCategory, Object> savedReports = GetSavedReports(_app, out period);
            if (period == _app.Config.ALMCheckPeriod && savedReports != null && savedReports.Count > 0)
            {
                foreach (WarningCategory category in Enum.GetValues(typeof(WarningCategory)))
                {
                    // A failure while merging one category is traced and leaves that category with
                    // the current run only, while the other categories still merge.
                    try
                    {
                        object savedReportComponent;
                        object reportComponent;
                        if (reports.TryGetValue(category, out reportComponent) && savedReports.TryGetValue(category, out savedReportComponent))
                        {
                            if (category == WarningCategory.SearchTerms)
                            {
                                reports[category] = CombineSearchTermReports(savedReportComponent, reportComponent);
                            }
                            else
                            {
                                reports[category] = CombineAuditCountLists(savedReportComponent, reportComponent);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.Write(ex);
                    }
                }
            }
            // Saves the merged reports, replacing the memos of the categories that were computed.
            SaveReports(reports);
        }

        /// <summary>
        /// Adds the previous counts into the current report and returns it. For example, previous
        /// {bob:{x:2}} and current {bob:{x:1, y:1}} give {bob:{x:3, y:1}}. Users found only in the
        /// previous report are added as they are.
        /// </summary>
        private Dictionary<string, Dictionary<string, int>> CombineSearchTermReports(object oPreviousReport, object oReport)
        {
            var previousReport = oPreviousReport as Dictionary<string, Dictionary<string, int>>;
            var currentReport = oReport as Dictionary<string, Dictionary<string, int>>;
            foreach(var user in previousReport)
            {
                Dictionary<string, int> terms;
                if (currentReport.TryGetValue(user.Key, out terms))
                {
                    AppendToSearchTermValue(terms, user.Value);
                }
                else
                {
                    currentReport.Add(user.Key, user.Value);
                }
            }
            return currentReport;
        }

        private void AppendToSearchTermValue(Dictionary<string, int> dicValue, Dictionary<string, int> dicPreviousValue)
        {
            foreach (var term in dicPreviousValue)
            {
                int count;
                if (dicValue.TryGetValue(term.Key, out count))
                {
                    // Sums the counts of a term found in both reports. Terms found only in the
                    // previous report are added with their old count.
                    dicValue[term.Key] = term.Value + count;
                }
                else
                {
                    dicValue.Add(term.Key, term.Value);
                }
            }
        }

        private List<AuditDayCount> CombineAuditCountLists(object oPreviousReport, object oReport)
        {
            var previousReport = oPreviousReport as List<AuditDayCount>;
            var currentReport = oReport as List<AuditDayCount>;
            // Mutates the previous list, putting the saved warnings first and then this run's
            // warnings. If either object is not a List<AuditDayCount>, the call throws, and the
            // caller's catch keeps the current report.
            previousReport.AddRange(currentReport);
            return previousReport;
        }

        private void SaveReports(Dictionary<WarningCategory, object> reports)
        {
            try
            {
                // Each memo is stored as "<period>|<json>", for example "Hourly|[...]".
                // GetSavedReports splits on the first pipe to read the period back.
                string period = $"{_app.Config.ALMCheckPeriod.ToString()}|";
                foreach (WarningCategory category in Enum.GetValues(typeof(WarningCategory)))
                {
                    string sVarName = GlobalMemoVariableName(_app, category);
                    object oReport;
                    // Categories missing from the reports leave their existing memo untouched.
                    if (reports.TryGetValue(category, out oReport))
                    {
                        StringBuilder sbReport = new StringBuilder(period);
                        string sReport = SerializeReportComponent(oReport);
                        if (!string.IsNullOrEmpty(sReport))
                        {
                            sbReport.Append(sReport);
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("Unexpected object type: " + oReport.GetType().Name, "WARNING");
                            // An unrecognised report type stops the whole save, so categories
                            // later in enum order are not written for this run.
                            return;
                        }
                        _app.Config.SetGlobalMemo(sVarName, sbReport.ToString(), false);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Serialize one component of the reports dictionary.
        /// </summary>
        public static string SerializeReportComponent(object oReport)
        {
            // Recognises only the two report shapes produced by GenerateReports. Any other object
            // gives null, which SaveReports treats as an error.
            if (oReport is List<AuditDayCount>)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(oReport, typeof(List<AuditDayCount>), null);
            }
            else if (oReport is Dictionary<string, Dictionary<string, int>>)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(oReport, typeof(Dictionary<string, Dictionary<string, int>>), null);
            }
            return null;
        }

        // This function assumes the reports are joined together with a '|' and all reports are in the json objects that we use
        public static Dictionary<WarningCategory, object> GetSavedReports(Dorneno.DornenoApp.App app, out AuditLogMonitorCheckPeriod period)
        {
            period = default(AuditLogMonitorCheckPeriod);
            try
            {
                Dictionary<WarningCategory, object> loadedreports = new Dictionary<WarningCategory, object>();
                foreach (WarningCategory category in Enum.GetValues(typeof(WarningCategory)))
                {
                    string sVarName = GlobalMemoVariableName(app, category);
                    string sSavedReport = app.Config.GetGlobalMemo(sVarName, true);
                    if (!string.IsNullOrEmpty(sSavedReport))
                    {
                        // iPos > 0 requires a non-empty prefix. The period is parsed
                        // case-insensitively, and memos that fail either test are skipped. The out
                        // period keeps the value from the last memo parsed.
                        int iPos = sSavedReport.IndexOf('|');
                        if (iPos > 0 && Enum.TryParse(sSavedReport.Substring(0, iPos), true, out period))
                        {
                            var sSavedReportJson = sSavedReport.Substring(iPos + 1);

                            var loadedreport = DeserializeReportComponent(category, sSavedReportJson);
                            loadedreports[category] = loadedreport;
                        }
                    }
                }

                if (loadedreports.Count > 0)
                {
                    return loadedreports;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including bad JSON in one memo, discards everything loaded so far
                // and yields null, the same as when no memo is found.
                System.Diagnostics.Trace.Write(ex);
            }
            return null;
        }

        public static object DeserializeReportComponent(WarningCategory category, string sSavedReportJson)
        {
            object loadedreport;
            // Mirrors SerializeReportComponent: SearchTerms is read back as the nested dictionary,
            // and every other category as a list of AuditDayCount.
            if (category == WarningCategory.SearchTerms)
            {
                loadedreport = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, int>>>(sSavedReportJson);
            }
            else
            {
                loadedreport = Newtonsoft.Json.JsonConvert.DeserializeObject<List<AuditDayCount>>(sSavedReportJson);
            }

            return loadedreport;
        }

        public static void DeleteSavedReports(Dorneno.DornenoApp.App app)
        {
            try
            {
                // Removes the memo for every enum value. An exception stops the loop, so the
                // remaining memos are left in place.
                foreach (WarningCategory category in Enum.GetValues(typeof(WarningCategory)))
                {
                    app.Config.DeleteGlobalMemo(GlobalMemoVariableName(app, category));
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        private static string GlobalMemoVariableName(Dorneno.DornenoApp.App app, WarningCategory category)
        {
            // Gives a fixed name per category, such as "ALM.REPORTS.SearchTerms", so every run
            // reads and writes the same memos.
            return $"ALM.REPORTS.{category.ToString()}";
        }


        private string ConvertUserName(string userKey)
        {
            // Looks up the trimmed key. When there is no full name, it returns the original key in
            // lower case.
            var sFullName = new DornenoUser(_app, userKey.ConvertNullAndTrim()).FullName;
            if (string.IsNullOrEmpty(sFullName))
            {
                return userKey.ToLower();
            }
            else
            {
                return sFullName;
            }
        }

        // Helper function for converting a pipe-separated string of audit types into a list
        private List<string> PipeToList(string sPipe)
        {
            // Prefixes every pipe-separated entry with "AUDIT_". For example, "LOGON|ADMIN"
            // becomes ["AUDIT_LOGON", "AUDIT_ADMIN"], and an empty string gives the single entry
            // "AUDIT_".
            return new List<string>(("AUDIT_" + sPipe.Replace("|", "|AUDIT_")).Split('|'));
        }

        public void Dispose()
        {
            if (_dbmsConvert != null)
            {
                _dbmsConvert.Clear();
                _dbmsConvert = null;
            }
            if (_allAuditDayCounts != null)
            {
                _allAuditDayCounts.Clear();
                _allAuditDayCounts = null;
            }
            _s = null;
            _app = null;
        }

        // Property accessors
        public List<string> ExcludedAuditTypes
        {
            get => PipeToList(_app.Config.ALMExcludeAuditTypes);
        }

        public List<string> IncludedWarningCategories
        {
            // Re-read and re-split from configuration on every access, which GenerateReports does
            // once per enum value.
            get => new List<string>(_app.Config.ALMIncludedWarningCategories.Split('|'));
        }

        public override int MinEvents
        {
            get
            {
                // Loads the configured value on first use. Setting a negative value makes the next
                // get read the configuration again. MinLogonEvents and MinFreqSearch below follow
                // the same pattern.
                if (_minEvents < 0)
                {
                    _minEvents = _app.Config.ALMThreshold.MinEvents;
                }
                return _minEvents;
            }
            set => _minEvents = value;
        }

        public override int MinLogonEvents
        {
            get
            {
                if(_minLogonEvents < 0)
                {
                    _minLogonEvents = _app.Config.ALMThreshold.FailedLogons;
                }
                return _minLogonEvents;
            }
            set => _minLogonEvents = value;
        }

        public override int MinFreqSearch
        {
            get
            {
                if(_minFreqSearch < 0)
                {
                    _minFreqSearch = _app.Config.ALMThreshold.SearchTermFrequency;
                }
                return _minFreqSearch;
            }
            set => _minFreqSearch = value;
        }
    }
}
