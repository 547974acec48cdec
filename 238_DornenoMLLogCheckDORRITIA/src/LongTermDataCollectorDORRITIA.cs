/*
 * Reads the last year of DORNENO_AUDIT records, hands them to the base LongTermDataCollector
 * aggregation, and stores per-user, per-audit-type averages and thresholds in AUDIT_AGGREGATE.
 * AggregateAuditRecords reads the audit table in 4096 slices of AUDIT_KEY. Each non-empty slice
 * becomes AuditRecord objects, which go to UpdateAggregations, and the method then returns
 * AllAggregations. WriteAggregateTable saves each ThresholdRecord by trying an UPDATE and
 * inserting when no row matched. An optional Scheduler receives progress reports.
 */
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.ML.LogCheck.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace Dorneno.ML.LogCheck.DORRITIA
{
    public class LongTermDataCollectorDORRITIA : LongTermDataCollector, IDisposable
    {
        private App _app;
        private Dictionary<string, string> _dbmsConvert;
        private Scheduler _s;
        /// <summary>
        /// -1 means the threshold has not been loaded. The first read copies
        /// ExceptionThresholdPercentage from the configuration and caches it, and a set value of
        /// zero or more overrides it.
        /// </summary>
        private int _threshold = -1;

        public LongTermDataCollectorDORRITIA(App app, Scheduler s = null)
        {
            _app = app;
            _dbmsConvert = new DbmsConverter(_app).DbmsConvert;
            _s = s;
        }

        public override int Threshold 
        {
            get
            {
                if (_threshold < 0)
                    _threshold = _app.Config.ALMThreshold.ExceptionThresholdPercentage;
                return _threshold;
            }
            set 
            { 
                _threshold = value; 
            }
        }

        public override Dictionary<string, Dictionary<string, int[]>> AggregateAuditRecords()
        {
            // 16^3 = 4096 slices, one for each three-digit hex prefix of AUDIT_KEY.
            const int hexX3 = 16 * 16 * 16;
            for (int i = 0; i < hexX3; i++)
            {
                // The percentage is 100*i/4096, so it runs from 0 to 99 and never reports 100
                // inside the loop.
                if (_s != null)
                    _s.IndicateProgress(Scheduler.ScheduledTask.LongTermDataCollector, (100 * i) / hexX3, "AggregateAuditRecords");
                // For example, i = 10 gives the bounds "00A" and "00B", so the slice covers keys
                // from '00A' up to but not including '00B'.
                String columnValueLowerBoundary = i.ToString("X3");
                String columnValueUpperBoundary = (i + 1).ToString("X3");
                // The one-year cutoff is taken from DateTime.Now again for each slice, so it moves
                // forward a little during a long run.
                string query = @"SELECT AUDIT_DATE AS CHECK_DATE, USER_KEY, AUDIT_TYPE, AUDIT_DETAILS_MEMO
          FROM DORNENO_AUDIT
	        WHERE AUDIT_DATE >= " + _app.AuditDataConn.SqlEncode((object)DateTime.Now.AddYears(-1)) +
                 " AND AUDIT_KEY >= '" + columnValueLowerBoundary + "'";
                // The last slice has no upper bound. i = 4095 would give the upper bound "1000",
                // which sorts below "FFF" as text, so that slice would be empty; without the bound
                // it takes every key from "FFF" upward.
                if (i < hexX3 - 1)
                    query += " AND AUDIT_KEY < '" + columnValueUpperBoundary + "'";

                DataSet ds = new DataSet();
                _app.AuditDataConn.SqlQuery(query, ds, "DORNENO_AUDIT");
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    List<AuditRecord> auditRecordList = MakeAuditRecordList(ds.Tables[0]);
                    UpdateAggregations(auditRecordList);
                }
            }
            return AllAggregations;
        }

        /// <summary>
        /// AUDIT_LOGON records whose memo contains the wrong-credentials text are counted as
        /// FAILED_LOGON, so failed logons are aggregated apart from successful ones. Every other
        /// type passes through unchanged.
        /// </summary>
        string GetAuditType(string auditType, string memoText)
        {
            if (auditType == "AUDIT_LOGON")
            {
                if (memoText.Contains("Incorrect user name or password"))
                    return "FAILED_LOGON";
            }
            return auditType;
        }

        /// <summary>
        /// Column names must match the aliases in the query, so AUDIT_DATE is read as CHECK_DATE.
        /// </summary>
        List<AuditRecord> MakeAuditRecordList(DataTable table)
        {
            List<AuditRecord> list = new List<AuditRecord>();

            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                string memoText = DornenoGlobal.ConvertNullAndTrim(row["AUDIT_DETAILS_MEMO"]);
                string auditType = DornenoGlobal.ConvertNullAndTrim(row["AUDIT_TYPE"]);
                AuditRecord record = new AuditRecord
                {
                    AuditDate = DornenoGlobal.ConvertNullToDate(row["CHECK_DATE"]),
                    UserKey = DornenoGlobal.ConvertNullAndTrim(row["USER_KEY"]),
                    AuditContent = memoText,
                    AuditType = GetAuditType(auditType, memoText)
                };
                list.Add(record);
            }
            return list;
        }

        public void WriteAggregateTable(List<ThresholdRecord> thresholdRecordList)
        {
            Trace.WriteLine("Writing aggregated data to table for " + thresholdRecordList.Count.ToString() + " user-day pairs");
            foreach (ThresholdRecord tr in thresholdRecordList)
            {
                string sqlUpdate = UpdateQueryFromRecord(tr);
                int cnt = _app.DataConn.SqlExec(sqlUpdate);
                // The UPDATE matches on AGGR_TYPE, USER_KEY and AUDIT_TYPE, the same values the
                // INSERT writes. A count of zero therefore means there is no row yet for this user
                // and audit type.
                if (cnt == 0) // no row found, so insert
                {
                    string sqlInsert = InsertStatemenetFromRecord(tr);
                    _app.DataConn.SqlExec(sqlInsert);
                }
            }
        }

        private string InsertStatemenetFromRecord(ThresholdRecord tr)
        {
            return "INSERT INTO AUDIT_AGGREGATE (AGGR_TYPE, USER_KEY, AUDIT_TYPE, AV_DAY, THRESHOLD_DAY, AV_NIGHT, THRESHOLD_NIGHT, AV_ALLDAY, THRESHOLD_ALLDAY) VALUES ( 'UserKey_AuditType' , " +
                _app.DataConn.SqlEncode(tr.UserKey) + "," +
                _app.DataConn.SqlEncode(tr.AuditType) + "," +
                _app.DataConn.SqlEncode((object)tr.AvgDaytime) + "," +
                _app.DataConn.SqlEncode((object)tr.ThresholdDaytime) + "," +
                _app.DataConn.SqlEncode((object)tr.AvgNighttime) + "," +
                _app.DataConn.SqlEncode((object)tr.ThresholdNighttime) + "," +
                _app.DataConn.SqlEncode((object)tr.AvgAllDay) + "," +
                _app.DataConn.SqlEncode((object)tr.ThresholdAllDay) +
                ")";
        }

        private string UpdateQueryFromRecord(ThresholdRecord tr)
        {
            return
                "UPDATE AUDIT_AGGREGATE SET " +
                "AV_DAY = " + _app.DataConn.SqlEncode((object)tr.AvgDaytime) +
                ", THRESHOLD_DAY = " + _app.DataConn.SqlEncode((object)tr.ThresholdDaytime) +
                ", AV_NIGHT = " + _app.DataConn.SqlEncode((object)tr.AvgNighttime) +
                ", THRESHOLD_NIGHT = " + _app.DataConn.SqlEncode((object)tr.ThresholdNighttime) +
                ", AV_ALLDAY = " + _app.DataConn.SqlEncode((object)tr.AvgAllDay) +
                ", THRESHOLD_ALLDAY = " + _app.DataConn.SqlEncode((object)tr.ThresholdAllDay) +
                " WHERE " +
                "AGGR_TYPE = 'UserKey_AuditType' " +
                "AND USER_KEY = " + _app.DataConn.SqlEncode(tr.UserKey) +
                " AND AUDIT_TYPE = " + _app.DataConn.SqlEncode(tr.AuditType);
        }

        /// <summary>
        /// Clears the cached dialect dictionary and drops the App and Scheduler references, so the
        /// instance cannot be used afterwards.
        /// </summary>
        public void Dispose()
        {
            if (_dbmsConvert != null)
            {
                _dbmsConvert.Clear();
                _dbmsConvert = null;
            }
            _s = null;
            _app = null;
        }
    }
}
