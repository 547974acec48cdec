namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Text;
    using Dorneno.EvdaBex;

    /// <summary>
    /// Deletes old instances from table ZGW_AUDIT, within a specific time window.
    /// </summary>
    public class ZgwAuditCleanup : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Keep between settings in multiple work cycles.
        /// </summary>
        private const string LASTITERATION = "ZgwAuditCleanupLastIteration";
        /// <summary>
        /// Cutoff date for this run, kept as a field so each per-range delete uses the same
        /// boundary.
        /// </summary>
        private DateTime m_dtMaxAuditDate;
        private string m_sMaxAuditDateSql;
        /// <summary>
        /// Sum over all ranges in one Work call; reset at the start of each run, so it never spans
        /// days.
        /// </summary>
        private int m_iTotalDeleted;
        private string m_sStartTime = string.Empty;
        private string m_sEndTime = string.Empty;

        /// <summary>
        /// Returns the constant name of this background task.
        /// </summary>
        /// <returns>Name</returns>
        public override string GetName()
        {
            return "ZGWAUDITCLEANUP";
        }

        /// <summary>
        /// Indicates the name of this background task.
        /// </summary>
        public override string DisplayName
        {
            get { return "ZGW Audit Clean-up"; }
        }

        /// <summary>
        /// Initializes stuff before the task starts.
        /// </summary>
        public override void Initialize()
        {
            this.CanAddService = this.Application.Config.ZgwAuditCleanupEnabled;
            this.Interval = 15;
            m_sStartTime = this.Application.Config.ZgwAuditCleanupTaskStartTime;
            m_sEndTime = this.Application.Config.ZgwAuditCleanupTaskEndTime;
        }

        /// <summary>
        /// To be called once if the service stops.
        /// </summary>
        public override void OnServiceStop()
        {
             base.OnServiceStop();
        }

        /// <summary>
        /// Each timer event a new thread is started to cleanup events based on the format:
        /// Start: 01:00, stop 2:00 will only run the task between 1 and 2 at night.
        /// </summary>
        public override void Work()
        {
            if (this.Application.Config.ZgwAuditCleanupEnabled && !this.AlreadyCompletedToday())
            {
                string sTimestamp = DornenoGlobal.TimestampString(DateTime.UtcNow);
                m_iTotalDeleted = 0;
                int iKeyRanges = 0;

                // Cutoff is midnight today minus the retention months, e.g. retention 6 on 15
                // March gives 15 September, so only records strictly before that date are deleted.
                m_dtMaxAuditDate = DateTime.Today.AddMonths(-this.Application.Config.ZgwAuditRetentionMonths);

                m_sMaxAuditDateSql = this.Application.DataConn.DateToSql(m_dtMaxAuditDate, false);

                bool bHasWritten = false;

                // Each pass deletes one key range; stops when the time window closes or every
                // range has been visited once in this run.
                while (this.IsInTimeLimit() && iKeyRanges < MAXKEYRANGE)
                {
                    if (!bHasWritten)
                    {
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture,
                            "Deleting ZGW audit records older than {0:d-MMM-yyyy} ", m_dtMaxAuditDate));
                        bHasWritten = true;
                    }

                    int iCurrentIteration = this.GetIteration();
                    this.CleanupAuditRange(iCurrentIteration);

                    // Wraps to 0 after the last range, so a run cut off by the time window resumes
                    // next time at the saved range instead of restarting.
                    iCurrentIteration = (iCurrentIteration + 1) % MAXKEYRANGE;
                    // The next index is persisted before moving on, so a stop mid-run loses at
                    // most the range just done.
                    this.WriteIteration(iCurrentIteration);
                    iKeyRanges++;
                }

                if (iKeyRanges > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    // Only a run that covered all ranges stamps the completion time; a partial run
                    // leaves it, so tomorrow's window continues the cycle.
                    if (iKeyRanges == MAXKEYRANGE)
                    {
                        sb.AppendLine("ZGW Audit clean-up complete. ");
                        this.Application.Config.ZgwAuditCleanupLastRunTimestampUTC = sTimestamp;
                    }
                    else
                    {
                        sb.AppendLine("ZGW Audit clean-up processing ended because the time limit was reached. ");
                        sb.AppendLine(string.Format("Processed ranges {0} - {1}", this.m_sStartKeyRange, this.m_sEndKeyRange));
                    }

                    sb.AppendFormat("Total deleted zgw audit records: {0}", m_iTotalDeleted);

                    Trace.WriteLine(sb.ToString());

                }
            }
        }

        private bool AlreadyCompletedToday()
        {
            string sLastCompleted = this.Application.Config.ZgwAuditCleanupLastRunTimestampUTC;
            return this.AlreadyCompletedToday(sLastCompleted,
                "Zgw audit clean-up was already completed less than 24 hours ago, at {0}");
        }


        private void CleanupAuditRange(int iIteration)
        {
            try
            {
                // Limits the delete to one key range per statement, keeping each transaction
                // small.
                string sWhereRange = this.RangeCond("AUDIT_ID", iIteration);

                string sDeleteSatement = "DELETE FROM ZGW_AUDIT WHERE " + sWhereRange;
                //Delete entries based on the DataRetention Period which the user input in the config UI 
                sDeleteSatement = sDeleteSatement + " AND AUDIT_DATE < " + this.m_sMaxAuditDateSql;

                int iDeleted = this.Application.DataConn.SqlExec(sDeleteSatement);

                if (iDeleted > 0)
                {
                    this.m_iTotalDeleted += iDeleted;
                }
            }
            catch (Exception exeptionToShow)
            {
                Trace.Write(exeptionToShow);
            }
        }


        private void WriteIteration(int i)
        {
            this.PutSetting(LASTITERATION, i.ToString(), false);
        }

        private int GetIteration()
        {
            // A missing or negative stored value starts at range 0.
            return Math.Max(0, DornenoGlobal.ConvertNullToInt32(this.GetSetting(LASTITERATION)));
        }

        private bool IsInTimeLimit()
        {
            return DornenoDate.IsBetweenTimes(this.m_sStartTime, this.m_sEndTime);
        }

        /// <summary>
        /// Cleans up any allocated resources.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // call base class dispose
                base.Dispose();
            }
            catch
            {
                // empty catch
            }
        }
    }
}
