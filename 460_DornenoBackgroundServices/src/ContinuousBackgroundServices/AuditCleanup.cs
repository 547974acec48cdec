/*
 * Deletes old and inconsistent rows from DORNENO_AUDIT as a background task, one audit key range
 * at a time. Work walks the range indexes while the daily time window is open and stores the next
 * index after each range, so a later call resumes where the last one stopped. CleanupAuditRange
 * builds its DELETE statements from the range condition, the retention cutoff set in Work and the
 * type filter from AuditTypeCond. The last-run timestamp is written only after a full pass over
 * all MAXKEYRANGE ranges, and AlreadyCompletedToday checks it before another pass starts.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class AuditCleanup : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Settings key under which the next range index to clean is stored between calls.
        /// </summary>
        const string LASTITERATION = "AudtCleanupLastIteration";
        string m_sStartTime = string.Empty;
        string m_sEndTime = string.Empty;
        /// <summary>
        /// Retention cutoff and its SQL literal, set in Work before any range is cleaned.
        /// </summary>
        DateTime m_dtMaxAuditDate;
        string m_sMaxAuditDateSql;
        /// <summary>
        /// Per-pass counters, reset at the start of each pass; invalid rows are also counted in the
        /// total.
        /// </summary>
        int m_iInvalidDeleted;
        int m_iTotalDeleted;

        public override string GetName()
        {
            return "AUDITCLEANUP";
        }
        
        public override string DisplayName
        {
            get { return "Audit Clean-up"; }
        }

        #region IDornenoBackgroundTask Members

        public override void Initialize()
        {

            CanAddService = Application.Config.AuditCleanupEnabled;

            Interval = 15.0d;
            // Window checked by IsInTimeLimit; the loop in Work stops as soon as the current time
            // falls outside it.
            m_sStartTime = Application.Config.AuditCleanupTaskStartTime;
            m_sEndTime = Application.Config.AuditCleanupTaskEndTime;

        }

        public override void OnServiceStop()
        {
            base.OnServiceStop ();
        }


        public override void Work()
        {
            if (Application.Config.AuditUseExternalDb)
            {
                Dorneno.DornenoApp.Config.AuditCreateTable(Application.AuditDataConn);
            }

            if (Application.Config.AuditCleanupEnabled && !AlreadyCompletedToday())
            {
                string sNow = EvdaBex.DornenoGlobal.TimestampString(DateTime.UtcNow);

                m_iInvalidDeleted = 0;
                m_iTotalDeleted = 0;

                int iDayCount = 0;
                // Records dated before today minus the retention months qualify, e.g. with 6
                // months, anything older than the same calendar day six months back.
                m_dtMaxAuditDate = DateTime.Today.AddMonths(-Application.Config.AuditRetentionMonths);
                m_sMaxAuditDateSql = Application.DataConn.DateToSql(m_dtMaxAuditDate, false);
                bool bJustStarted = false;

                // Each round cleans the stored index and stores the next one modulo MAXKEYRANGE,
                // e.g. with MAXKEYRANGE 10 and stored 7 a run goes 7, 8, 9, 0 and on; iDayCount
                // caps a run at one full cycle.
                while (IsInTimeLimit() && (iDayCount < MAXKEYRANGE))
                {
                    if (!bJustStarted)
                    {
                        Trace.WriteLine(
                            string.Format(CultureInfo.InvariantCulture, "Deleting non-item audit records older than {0:d-MMM-yyyy} of types {1}",
                                          m_dtMaxAuditDate, Application.Config.AuditCleanupTypes.Replace("|", ", ")));
                        bJustStarted = true;
                    }

                    int iDay = GetIteration();
                    CleanupAuditRange(iDay);

                    // The index advances even when a range failed, because CleanupAuditRange
                    // swallows its errors, so that range waits for the next pass.
                    iDay = (iDay + 1) % MAXKEYRANGE;
                    WriteIteration(iDay);

                    iDayCount++;
                }

                if (iDayCount > 0)
                {
                    StringBuilder sbMessage = new StringBuilder();
                    // Only a run that covered every range records completion; a run cut short by
                    // the window leaves the timestamp unchanged so the next call continues the
                    // pass.
                    if (iDayCount == MAXKEYRANGE)
                    {
                        sbMessage.AppendLine("Audit clean-up complete. ");
                        Application.Config.AuditCleanupLastRunTimestampUTC = sNow;
                    }
                    else
                    {
                        sbMessage.AppendLine("Audit clean-up processing ended because the time limit was reached. ");
                        sbMessage.AppendLine(string.Format("Processed ranges {0} - {1}", m_sStartKeyRange, m_sEndKeyRange));
                    }

                    sbMessage.AppendFormat("Total deleted audit records: {0}", m_iTotalDeleted);
                    if (m_iInvalidDeleted > 0)
                    {
                        sbMessage.AppendFormat(" ({0} invalid)", m_iInvalidDeleted);
                    }
                    Trace.WriteLine(sbMessage.ToString());
                }
            }
        }

        private bool AlreadyCompletedToday()
        {
            string sLastRunTime = Application.Config.AuditCleanupLastRunTimestampUTC;
            return AlreadyCompletedToday(sLastRunTime, "Clean-up was already completed less than 24 hours ago, at {0}");
        }

        /// <summary>
        /// Runs two deletes within one key range: first rows with a null AUDIT_DATE or KEY_REF
        /// whatever their age or type, counted as invalid; then rows older than the cutoff, not
        /// from ITEM or ITEMREL, whose type passes AuditTypeCond.
        /// </summary>
        void CleanupAuditRange(int iIteration)
        {
            try
            {
                string sCond = RangeCond("AUDIT_KEY", iIteration);
                string sSql = "DELETE FROM DORNENO_AUDIT WHERE " + sCond;

                // delete any records with a missing AUDIT_DATE or KEY_REF (data inconsistencies) - these will not be visible in Dorneno Client
                int iRows = Application.DataConn.SqlExec(sSql + @" AND (AUDIT_DATE IS NULL OR KEY_REF IS NULL)");
                if (iRows > 0)
                {
                    m_iInvalidDeleted += iRows;
                    m_iTotalDeleted += iRows;
                }

                sSql += @" AND AUDIT_DATE < " + m_sMaxAuditDateSql
                        + @" AND (TABLE_NAME IS NULL OR TABLE_NAME NOT IN ('ITEM','ITEMREL')) AND AUDIT_TYPE" + AuditTypeCond();

                iRows = Application.DataConn.SqlExec(sSql);
                if (iRows > 0)
                {
                    m_iTotalDeleted += iRows;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Builds the comparison after AUDIT_TYPE from the pipe-separated config list, keeping only
        /// types ConfigAuditTypeAllowed accepts, each prefixed with AUDIT_ and SqlEncoded. One
        /// configured type gives "=" plus the value, several give " IN (...)"; the form follows the
        /// configured count, so two configured types with one allowed still give an IN list of one.
        /// </summary>
        private string AuditTypeCond()
        {
            string[] aAuditTypes = Application.Config.AuditCleanupTypes.Split('|');
            StringBuilder sb = new StringBuilder(aAuditTypes.Length > 1 ? " IN (" : "=");
            bool bOk = false;

            foreach (string sAuditTypeName in aAuditTypes)
            {
                string sAuditType = @"AUDIT_" + sAuditTypeName;

                // check that type exists because user might delete existing records of that type
                if (Dorneno.DornenoApp.Config.ConfigAuditTypeAllowed(sAuditType, true))    
                {
                    if (bOk)
                    {
                        sb.Append(',');
                    }

                    sb.Append(Application.DataConn.SqlEncode(sAuditType));
                    bOk = true;
                }
            }

            // No allowed type: a valid condition that matches no rows.
            if (!bOk)
            {
                return " IN (NULL)";
            }

            if (aAuditTypes.Length > 1)
            {
                sb.Append(')');
            }
            return sb.ToString();
        }

        void WriteIteration(int i)
        {
            PutSetting(LASTITERATION, i.ToString(), false);
        }

        /// <summary>
        /// Negative stored values are clamped to 0 so the range index does not start below zero.
        /// </summary>
        int GetIteration()
        {
            return Math.Max(0, DornenoGlobal.ConvertNullToInt32(GetSetting(LASTITERATION)));
        }

        private bool IsInTimeLimit()
        {
            return DornenoDate.IsBetweenTimes(m_sStartTime, m_sEndTime);
        }
        #endregion

        /// <summary>
        /// Any exception from base disposal is discarded, so this override does not throw.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                base.Dispose();
            }
            catch
            {
            }
        }
    }
}
