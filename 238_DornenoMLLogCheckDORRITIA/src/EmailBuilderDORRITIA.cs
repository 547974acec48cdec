/*
 * Builds the plain-text body of audit warning e-mails and sends it through the App's e-mail
 * service. CombineAllWarnings fetches and deletes the saved reports via
 * ShortTermDataCollectorDORRITIA, then routes them by check period to the hourly or daily
 * combiner, which calls one section writer per warning category and concatenates the results. Each
 * section writer returns an empty string for an empty collection; otherwise it returns a localized
 * title framed by asterisks, followed by formatted messages for the entries. Text resources are
 * loaded in the configured default language, and recipients are read from configuration and cached
 * on first use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorneno.ML.Config;
using Dorneno.DornenoApp.Email;
using Dorneno.DornenoApp;
using Dorneno.ML.LogCheck.Common;

namespace Dorneno.ML.LogCheck.DORRITIA
{
    public class EmailBuilderDORRITIA : EmailBuilder, IDisposable
    {
        private App _app;
        /// <summary>
        /// Filled lazily by Recipients from configuration.
        /// </summary>
        private string _recipients;
        private Scheduler _s;

        public EmailBuilderDORRITIA(App app, Scheduler s = null)
        {
            _app = app;
            _s = s;
        }

        /// <summary>
        /// Placeholders in the message resource are {0} short date, {1} user key and {2} count. No
        /// newline is appended after each entry, so line separation depends on the resource text
        /// itself.
        /// </summary>
        public string WriteLogonWarningsPerDayToString(List<AuditDayCount> warnList)
        {
            StringBuilder s = new StringBuilder();

            if (warnList.Count > 0)
            {
                s.Append("\n\n*** " + _app.LoadString("AUDITCHECK_WARNINGTITLE_LOGONPERDAY", _app.Config.DefaultLanguage) + " ***\n\n");

                foreach (AuditDayCount e in warnList)
                {
                    s.Append(string.Format(_app.LoadString("AUDITCHECK_WARNINGMESSAGE_LOGONPERDAY", _app.Config.DefaultLanguage), e.AuditDate.ToString("d"), e.UserKey, e.CountDay));
                }
            }

            return s.ToString();
        }

        public string WriteLogonWarningsPerHourToString(List<AuditDayCount> warnList)
        {
            StringBuilder s = new StringBuilder();

            if (warnList.Count > 0)
            {
                s.Append("\n\n*** " + _app.LoadString("AUDITCHECK_WARNINGTITLE_LOGONPERHOUR", _app.Config.DefaultLanguage) + " ***\n\n");

                foreach (AuditDayCount e in warnList)
                {
                    // Same as the daily logon section, but the hour of day comes first as {0},
                    // shifting date, user key and count to {1} to {3}.
                    s.Append(string.Format(_app.LoadString("AUDITCHECK_WARNINGMESSAGE_LOGONPERHOUR", _app.Config.DefaultLanguage), e.HourOfDay, e.AuditDate.ToString("d"), e.UserKey, e.CountDay));
                }
            }

            return s.ToString();
        }

        public string WriteWarningsPerDayToString(List<AuditDayCount> warnList)
        {
            StringBuilder s = new StringBuilder();

            if (warnList.Count > 0)
            {
                s.Append("\n\n*** " + _app.LoadString("AUDITCHECK_WARNINGTITLE_ACTIONSPERDAY", _app.Config.DefaultLanguage) + " ***\n\n");

                foreach (AuditDayCount e in warnList)
                {
                    // The audit type becomes a resource key by appending "_REPORT". That lookup
                    // uses the single-argument LoadString, not the default language. Arguments are
                    // {0} date, {1} user, {2} count, {3} audit name and {4} daily average.
                    s.Append(string.Format(_app.LoadString("AUDITCHECK_WARNINGMESSAGE_ACTIONSPERDAY", _app.Config.DefaultLanguage), e.AuditDate.ToString("d"), e.UserKey, e.CountDay, _app.LoadString(e.AuditType + "_REPORT"), e.AvgDay) + "\n");
                }
            }

            return s.ToString();
        }

        public string WriteWarningsPerHourToString(List<AuditDayCount> warnList)
        {
            StringBuilder s = new StringBuilder();

            if (warnList.Count > 0)
            {
                s.Append("\n\n*** " + _app.LoadString("AUDITCHECK_WARNINGTITLE_ACTIONSPERHOUR", _app.Config.DefaultLanguage) + " ***\n\n");

                foreach (AuditDayCount e in warnList)
                {
                    // Same layout as the daily action message, with the hour inserted as {0} and
                    // the remaining arguments shifted by one.
                    s.Append(string.Format(_app.LoadString("AUDITCHECK_WARNINGMESSAGE_ACTIONSPERHOUR", _app.Config.DefaultLanguage), e.HourOfDay, e.AuditDate.ToString("d"), e.UserKey, e.CountDay, _app.LoadString(e.AuditType + "_REPORT"), e.AvgDay) + "\n");
                }
            }

            return s.ToString();
        }

        public string WriteProfileKeyWarningsToString(List<AuditDayCount> warnList)
        {
            StringBuilder s = new StringBuilder();

            if (warnList.Count > 0)
            {
                s.Append("\n\n*** " + _app.LoadString("AUDITCHECK_WARNINGTITLE_PROFILEKEY", _app.Config.DefaultLanguage) + " ***\n\n");

                foreach (AuditDayCount e in warnList)
                {
                    s.Append(string.Format(_app.LoadString("AUDITCHECK_WARNINGMESSAGE_PROFILEKEY", _app.Config.DefaultLanguage), e.UserKey) + "\n");
                }
            }

            return s.ToString();
        }

        /// <summary>
        /// The outer key is the search term and the inner dictionary maps each user key to a count.
        /// For a term searched by 3 users, one header line carrying 3 and the term is written,
        /// followed by 3 user lines.
        /// </summary>
        public string WriteSearchTermWarningsToString(Dictionary<string, Dictionary<string, int>> termUserCounts)
        {
            StringBuilder s = new StringBuilder();

            if (termUserCounts.Count > 0)
            {
                s.Append("\n\n*** " + _app.LoadString("AUDITCHECK_WARNINGTITLE_SEARCHTERMS", _app.Config.DefaultLanguage) + " ***\n\n");

                foreach (KeyValuePair<string, Dictionary<string, int>> item in termUserCounts)
                {
                    // The inner dictionary's entry count is the number of distinct users for this
                    // term.
                    int uniqueUserCount = termUserCounts[item.Key].Count;

                    s.Append(string.Format(_app.LoadString("AUDITCHECK_WARNINGMESSAGE_SEARCHTERMS1", _app.Config.DefaultLanguage), uniqueUserCount, item.Key) + "\n");

                    foreach (KeyValuePair<string, int> searchItem in termUserCounts[item.Key])
                    {
                        s.Append(string.Format(_app.LoadString("AUDITCHECK_WARNINGMESSAGE_SEARCHTERMS2", _app.Config.DefaultLanguage), searchItem.Key, searchItem.Value) + "\n");
                    }
                }
            }

            return s.ToString();
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException if any of the four categories is absent, unlike
        /// the hourly variant. The dynamic casts bind the overload at runtime, so a value of
        /// another type fails with a runtime binder exception. Sections already begin with "\n\n",
        /// so the separator is empty and Trim removes the blank lines before the first section and
        /// after the last.
        /// </summary>
        public override string CombineAllDaylyWarnings(Dictionary<WarningCategory, object> reports)
        {
            const string separator = "";
            string[] allParts = new string[4];

            allParts[0] = WriteLogonWarningsPerDayToString((dynamic)reports[WarningCategory.FailedLogonsPerUser]);
            allParts[1] = WriteProfileKeyWarningsToString((dynamic)reports[WarningCategory.ProfileKeyAdmin]);
            allParts[2] = WriteWarningsPerDayToString((dynamic)reports[WarningCategory.ActionsPerUser]);
            allParts[3] = WriteSearchTermWarningsToString((dynamic)reports[WarningCategory.SearchTerms]);

            return string.Join(separator, allParts).Trim('\n');
        }

        public override string CombineAllHourlyWarnings(Dictionary<WarningCategory, object> reports)
        {
            string allWarnings = "";

            // Missing categories are skipped. The single dynamic variable is reused for each
            // lookup, and section order matches the daily body.
            if (reports.TryGetValue(WarningCategory.FailedLogonsPerUser, out dynamic report))
                allWarnings += WriteLogonWarningsPerHourToString(report);

            if (reports.TryGetValue(WarningCategory.ProfileKeyAdmin, out report))
                allWarnings += WriteProfileKeyWarningsToString(report);

            if (reports.TryGetValue(WarningCategory.ActionsPerUser, out report))
                allWarnings += WriteWarningsPerHourToString(report);

            if (reports.TryGetValue(WarningCategory.SearchTerms, out report))
                allWarnings += WriteSearchTermWarningsToString(report);

            return allWarnings.Trim('\n');
        }

        /// <summary>
        /// Returns null when no reports are saved or when the period is neither Hourly nor Daily;
        /// callers must check for null before sending.
        /// </summary>
        public string CombineAllWarnings()
        {
            AuditLogMonitorCheckPeriod checkPeriodOfSavedReports;
            var reports = ShortTermDataCollectorDORRITIA.GetSavedReports(_app, out checkPeriodOfSavedReports);
            // Deletion happens straight after reading, even when nothing was returned, so a saved
            // set is combined at most once.
            ShortTermDataCollectorDORRITIA.DeleteSavedReports(_app);

            if (reports != null)
            {
                switch (checkPeriodOfSavedReports)
                {
                    case AuditLogMonitorCheckPeriod.Hourly:
                        return CombineAllHourlyWarnings(reports);
                    case AuditLogMonitorCheckPeriod.Daily:
                        return CombineAllDaylyWarnings(reports);
                }
            }

            return null;
        }

        /// <summary>
        /// The subject passes through string.Format with no arguments, so braces in the resource
        /// text must be escaped.
        /// </summary>
        public override void SendEmail(string allWarnings)
        {
            _app.Email.SendEmail(new SendEmailParameter
            {
                From = _app.Email.DornenoMailboxFrom(),
                To = Recipients,
                Subject = string.Format(_app.LoadString("AUDITCHECK_EMAIL_SUBJECT", _app.Config.DefaultLanguage)),
                BodyText = allWarnings,
            });
        }

        /// <summary>
        /// Only drops the references and does not dispose them; any later call that uses _app
        /// throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            _app = null;
            _s = null;
        }

        public override string Recipients
        {
            get
            {
                // An empty configured value is read again on every access, because only a
                // non-empty value stays cached.
                if (string.IsNullOrEmpty(_recipients))
                {
                    _recipients = _app.Config.ALMEmailRecipients;
                }

                return _recipients;
            }
        }

    }

}
