/*
 * Runs a daily clean-up of deleted items inside a configured time window. Each Work call first
 * removes outdated nonces, then, unless a full pass finished in the last 24 hours, deletes orphan
 * ITEMPROFILE_USER rows and walks the ITEM_KEY range one slice per loop pass. For each slice,
 * CleanupItem resolves failed BLOB uploads, destroys deleted items older than the retention cutoff
 * and then deletes old deleted ITEMREL rows. The next slice index is saved in a setting after
 * every pass, so a run cut off by the time window resumes where it stopped. The last-run timestamp
 * is written only after all slices are done within one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class DornenoBackgroundProcessItemsCleanup : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Start and end of the daily window, read from config in Initialize and checked by
        /// IsInTimeLimit before each slice.
        /// </summary>
        private string m_sStartTime = string.Empty;
        private string m_sEndTime = string.Empty;
        /// <summary>
        /// Setting name under which the index of the next slice to process is saved between runs.
        /// </summary>
        private const string LASTITERATION = "ITEMCLEANUPLASTRUNTIMESTAMPUTC";
        /// <summary>
        /// Retention cutoff, recomputed on each daily run; its SQL form is built once and spliced
        /// into the item and ITEMREL queries.
        /// </summary>
        private DateTime m_dtMaxItemDate;
        private string m_sMaxItemDateSql = string.Empty;
        private SortedDictionary<string, string> m_sdProcessData;
        /// <summary>
        /// Counters reset at the start of each daily run and reported in the trace summary; only
        /// m_iTotalDeleted is exposed through ProcessData.
        /// </summary>
        private int m_iTotalDeleted;
        private int m_iTotalOrphanItemrelDeleted;

        public override string GetName()
        {
            return "DELETEDITEMCLEANUP";
        }

        public override string DisplayName
        {
            get { return "Deleted item clean-up"; }
        }

        public override void Initialize()
        {
            // Work is polled at this interval; nonce removal runs on every call, while the rest is
            // held back by AlreadyCompletedToday and the time window.
            Interval = 30;
            m_sStartTime = Application.Config.DeletedItemCleanupStartTime;
            m_sEndTime = Application.Config.DeletedItemCleanupEndTime;
        }

        public override void OnServiceStop()
        {
            base.OnServiceStop();
        }

        public override void Work()
        {
            try
            {
                // Doesn't have to be done daily, but it doesn't hurt
                DornenoNonce.RemoveOutdatedNonces(Application);

                // The gate is a rolling 24 hours from the recorded start of the last completed
                // run, not a calendar day.
                if (!AlreadyCompletedToday())
                {
                    // Once per day cleanup
                    CleanupItemProfileUser();

                    // Captured before the loop so the stored completion time is the start of this
                    // run; AlreadyCompletedToday measures its 24 hours from this value.
                    string sRunTime = DornenoGlobal.TimestampString(DateTime.UtcNow);
                    m_iTotalDeleted = 0;
                    m_iTotalOrphanItemrelDeleted = 0;
                    int iCount = 0;

                    // Calculate the item date to compare with, beyond which to delete items
                    m_dtMaxItemDate = DateTime.Today.AddMonths(-Application.Config.DeletedItemCleanUpRetentionMonths);
                    // The cutoff is local midnight today minus the retention months. With a
                    // 6-month retention, a run on the 15th gives a cutoff of 00:00 on the 15th six
                    // months earlier, and only records deleted before that instant qualify.
                    m_sMaxItemDateSql = m_App.DataConn.DateToSql(m_dtMaxItemDate, false);

                    // Set after the first pass so the cutoff is traced only once per run.
                    bool bFirstTime = false;

                    // Go through the entire ITEM_KEY range :( speeds it up to do ranges)
                    while (IsInTimeLimit() && iCount < MAXKEYRANGE)
                    {
                        if (!bFirstTime)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture,
                                "Deleting records older than {0:d-MMM-yyyy}", m_dtMaxItemDate));
                            bFirstTime = true;
                        }
                        // The slice is read from the stored setting on every pass, so a later Work
                        // call continues at the slice after the last one processed.
                        int iIteration = GetIteration();
                        // Failures inside CleanupItem are caught there, so the index still
                        // advances and a failing slice is not retried until the walk wraps round.
                        CleanupItem(iIteration);

                        // The key range is processed incrementally,
                        // so each pass we delete anything inside the key range
                        iIteration = ++iIteration % MAXKEYRANGE;

                        // Each time save our last iteration, so it can be resumed next time
                        WriteIteration(iIteration);
                        // iCount counts slices done in this call only. A stored index of 7
                        // processes slice 7 and stores 8, while index MAXKEYRANGE-1 stores 0, so
                        // the walk wraps round and completion needs MAXKEYRANGE slices within one
                        // call.
                        iCount++;
                    }

                    // Send to diagnostics which ranges were run
                    if (iCount > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        // Completion is recorded only when every slice ran in this call. A call
                        // cut short by the window leaves the timestamp alone, so the next call
                        // reruns CleanupItemProfileUser and starts a fresh count from the stored
                        // index.
                        if (iCount == MAXKEYRANGE)
                        {
                            StatusText = "Item clean-up completed.";
                            sb.AppendLine(StatusText);
                            Application.Config.DeletedItemCleanupLastRunTimestampUTC = sRunTime;
                        }
                        else
                        {
                            sb.AppendLine("Item clean-up processing ended because the time limit was reached. ");
                            sb.AppendLine(string.Format("Processed ranges {0} - {1}. ", m_sStartKeyRange, m_sEndKeyRange));
                        }

                        sb.AppendFormat("Total deleted Item records: {0}", m_iTotalDeleted);
                        sb.AppendFormat("\r\nTotal deleted orphan itemrel records: {0}", m_iTotalOrphanItemrelDeleted);
                        System.Diagnostics.Trace.WriteLine(sb.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends this call without recording completion; the stored slice index
                // keeps the last value written.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void WriteIteration(int iIteration)
        {
            PutSetting(LASTITERATION, iIteration.ToString(), false);
        }

        private int GetIteration()
        {
            // A negative stored value is clamped to 0, so the walk restarts from the first slice.
            return Math.Max(0, DornenoGlobal.ConvertNullToInt32(GetSetting(LASTITERATION)));
        }

        private bool IsInTimeLimit()
        {
            // Checked only before each slice, so a slice already started always finishes even if
            // the window closes during it.
            return DornenoDate.IsBetweenTimes(m_sStartTime, m_sEndTime);
        }

        public override SortedDictionary<string, string> ProcessData
        {
            get
            {
                try
                {
                    // The same dictionary is reused and cleared on every read, so a reference
                    // obtained earlier changes too; null is returned if building it fails.
                    if (m_sdProcessData == null)
                    {
                        m_sdProcessData = new SortedDictionary<string, string>();
                    }
                    m_sdProcessData.Clear();
                    if (StatusText.Length > 0)
                    {
                        m_sdProcessData.Add("NOTIFICATION_CLEANUPSTATUS", StatusText);
                    }
                    // The total comes from the latest daily run, including a run that the time
                    // window cut short.
                    m_sdProcessData.Add("NOTIFICATION_TOTALRECORDS_DELETED", m_iTotalDeleted.ToString());
                    return m_sdProcessData;

                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                    return null;
                }
            }
        }

        private void CleanupItem(int iIteration)
        {
            // Check for failed uploads and delete them
            // Any item that has file versions after failed upload is no longer a failed upload,
            // but a versioned file, and so we can undelete it so it doesn't get purged.
            // So in that case, removing the delete flag from the item
            try
            {
                // Reader columns are, in order, the BLOB key, the link deletion date, and the
                // parent key and type, as selected by GetFailedBlobUploadItems.
                using (IDataReader rdr = GetFailedBlobUploadItems(iIteration))
                {
                    if (rdr != null)
                    {
                        while (rdr.Read())
                        {
                            string sItemKey = DornenoGlobal.ConvertNullAndTrim(rdr[0]);
                            DateTime dtLinkDeleted = DornenoGlobal.ConvertNullToDate(rdr[1]);

                            // Rows whose link date does not convert to a value after
                            // DateTime.MinValue are skipped.
                            if (dtLinkDeleted > DateTime.MinValue)
                            {
                                IGaltaNiaBlob diBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, Application, "BLOB") as IGaltaNiaBlob;
                                if (diBlob != null)
                                {
                                    if (diBlob.FileVersionsExist)
                                    {
                                        diBlob.UndeleteItem(true);
                                        System.Diagnostics.Trace.WriteLine(string.Format(
                                            "Undeleted failed BLOB upload item {0} because it has file versions.", sItemKey));
                                    }
                                    else
                                    {
                                        // Passes the link's deletion date to DeleteItem rather
                                        // than the current time.
                                        diBlob.DeleteItem(dtLinkDeleted);
                                        string sParentKey = DornenoGlobal.ConvertNullAndTrim(rdr[2]);
                                        string sParentType = DornenoGlobal.ConvertNullAndTrim(rdr[3]);

                                        System.Diagnostics.Trace.WriteLine(string.Format(
                                            "Marked failed BLOB upload item {0} as deleted at {1} (parent item {2} of type {3})",
                                            sItemKey, dtLinkDeleted, sParentKey, sParentType
                                            ), "WARNING");
                                    }
                                }
                            }
                        }
                    }
                }

                // Delete items that qualify for removal
                using (IDataReader rdrItems = GetRecordToDelete(iIteration))
                {
                    if (rdrItems != null)
                    {
                        while (rdrItems.Read())
                        {
                            IGaltaNia obItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(
                                DornenoGlobal.ConvertNullAndTrim(rdrItems["ITEM_KEY"]), Application);

                            // IsDeleted is tested on the loaded item as well as in the query.
                            // Checks and checklists are never destroyed here, which matches the
                            // CHECK/CHECKLIST exclusion in DeleteOrphanItemrelRecords.
                            if (obItem != null && obItem.IsDeleted
                                && !(obItem is IGaltaNiaCheck)
                                && !(obItem is IGaltaNiaChecklist))
                            {
                                // Only destroys that report success count toward the total.
                                if (obItem.DestroyItem())
                                    m_iTotalDeleted++;
                            }
                        }
                    }
                    else
                    {
                        // A null reader means the item query failed, so the orphan ITEMREL delete
                        // for this slice is skipped as well.
                        return;
                    }
                }

                // Do this only after item deletes were done first, because these link records are referenced for ML (See CR-01-2011-013123)
                // Delete any orphan ItemRel records
                m_iTotalOrphanItemrelDeleted += DeleteOrphanItemrelRecords(iIteration);
            }
            catch (Exception ex)
            {
                // Errors are only traced; Work still advances to the next slice.
                System.Diagnostics.Trace.Write(ex);
            }
        }

        private IDataReader GetRecordToDelete(int iIteration)
        {
            try
            {
                string sCond = RangeCond("ITEM_KEY", iIteration);
                // Selects only deleted, non-archived items (ARCHIVED null, '0' or 'N') whose
                // deletion date is before the retention cutoff.
                string sbSql = "SELECT ITEM_KEY FROM ITEM WHERE " + sCond
                    + " AND ITEM_DELETED IS NOT NULL AND (ARCHIVED IS NULL OR ARCHIVED = '0' OR ARCHIVED = 'N') AND ITEM_DELETED < " + m_sMaxItemDateSql;
                DornenoBackgroundProcess.WriteToProfiler("Query to get items to be permanently deleted: " + sbSql, "GetRecordToDelete");
                return Application.DataConn.SqlQueryDataReader(sbSql);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // Null tells CleanupItem that the query failed.
            return null;
        }

        private IDataReader GetFailedBlobUploadItems(int iIteration)
        {
            try
            {
                // Query for BLOB Items that qualify as failed uploads.  
                // (Must not be deleted already, must not have a child CHECK record or a Primary BLOB link record, have no parent container,
                // must be at least one day old)
                string sCond = RangeCond("ITEM_KEY", iIteration);
                // The column order matters because CleanupItem reads the columns by index 0 to 3.
                string sbSql = "SELECT I.ITEM_KEY, R.ITEMREL_DELETED, R.PARENT_KEY, R.PARENT_TYPE"
                    + " FROM ITEM I, ITEMREL R WHERE " + sCond + " AND I.ITEMTYPE_KEY='BLOB'"
                    + " AND I.ITEM_DELETED IS NULL AND I.ITEM_KEY=R.CHILD_KEY AND I.IT_PARENT_KEY=R.PARENT_KEY"
                    + " AND R.CHILD_TYPE='BLOB' AND I.IT_PARENT_KEY <> 'DOCUMENTTEMPLATE' AND R.PARENT_TYPE <> 'CONTAINER'"
                    + " AND R.PRIMARY_REL='1' AND R.ITEMREL_DELETED IS NOT NULL"
                    + " AND R.ITEMREL_DELETED < " + Application.DataConn.SqlEncode(DateTime.Now.AddDays(-1));
                DornenoBackgroundProcess.WriteToProfiler("Query to get failed BLOB uploads: " + sbSql, "GetFailedBlobUploadItems");
                // The age limit here is one day before the current local time, separate from the
                // retention cutoff; the index hint names ITEMREL_DELETED on alias R, the column
                // this date filter uses.
                return Application.DataConn.SqlQueryDataReader(new SqlCommandParam() { Sql = sbSql, IndexHint = Index.ItemRel_ItemrelDeleted, TableAlias = "R" });
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return null;
        }

        private int DeleteOrphanItemrelRecords(int iIteration)
        {
            try
            {
                // Delete all ItemRel orphand records where
                // The item is securely deleted (PURGED NOT NULL)
                // and whose link is marked as deleted (ITEMREL_DELETED NOT NULL)
                // and whose deleted date is passed the retention period
                string sCond = RangeCond("ITEMREL_KEY", iIteration);
                // The slice here is taken on ITEMREL_KEY, not ITEM_KEY. The statement filters only
                // on that range, a link deletion date before the retention cutoff and the child
                // type.
                string sbSql = "DELETE FROM ITEMREL WHERE " + sCond
                    + " AND ITEMREL_DELETED IS NOT NULL AND ITEMREL_DELETED < " + m_sMaxItemDateSql + " AND CHILD_TYPE NOT IN ('CHECK','CHECKLIST')";
                int iRecCount = Application.DataConn.SqlExec(sbSql);
                // Zero or negative counts from SqlExec map to 0, so the running total never
                // decreases.
                if (iRecCount > 0)
                {
                    return iRecCount;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return 0;
        }

        private void CleanupItemProfileUser()
        {
            try
            {
                int recCount1 = Application.DataConn.SqlExec("DELETE FROM ITEMPROFILE_USER WHERE USERPROFILE_KEY IS NULL AND USER_KEY IS NULL");
                int recCount2 = Application.DataConn.SqlExec("DELETE FROM ITEMPROFILE_USER WHERE ITEM_KEY IS NULL AND ITEMPROFILE_KEY IS NULL");
                // Negative counts from SqlExec are clamped so they cannot reduce the logged total.
                int recCount = Math.Max(0, recCount1) + Math.Max(0, recCount2);
                if (recCount > 0)
                {
                    Trace.WriteLine(String.Format("Deleted {0} unused record(s) from ITEMPROFILE_USER", recCount));
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        private bool AlreadyCompletedToday()
        {
            string sLast = Application.Config.DeletedItemCleanupLastRunTimestampUTC;
            if (!string.IsNullOrEmpty(sLast))
            {
                DateTime dtPerformed = DornenoGlobal.TimestampToDateUTC(sLast);
                // For example, a run recorded at 22:00 UTC blocks further runs until 22:00 UTC the
                // next day.
                if (dtPerformed.AddDays(1) > DateTime.UtcNow)
                {
                    Trace.WriteLine(string.Format("Clean-up was already completed less than 24 hours ago, at {0}",
                        dtPerformed.ToLocalTime()));
                    return true;
                }
            }
            return false;
        }
    }
}
