/*
 * Rebuilds the full-text index in two stages. First it deletes every subdirectory under the
 * configured index root. Then it reads ITEM keys from the database in 256 key ranges and writes an
 * index file for each item. Work drives the run: ProcessItemKeySet buffers keys into blocks of
 * ITEMDATA_BLOCKSIZE, and ProcessKeys loads the full rows for one block and calls WriteIndexFile
 * once per row. Progress runs from 0 to 20 percent while deleting and from 20 to 100 percent while
 * reindexing, and every loop stops early when ProcessState becomes AbortProcess. A failure in one
 * range or one row is traced and skipped, so the rest of the run continues.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Diagnostics;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// Background service to reindex the ix_item index.
    /// It first deletes all files in the index directory tree. Then it reindexes the index.
    /// </summary>
    public class DornenoBackgroundProcessFulltextReindex : DornenoBackgroundProcess
    {
        /// <summary>
        /// The work done by this background service.
        /// </summary>
        public override void Work()
        {
            try
            {
                SetStartTime();

                m_App = CreateDornenoApp(GetName());
				m_App.User.LoadUserData(User);

                // The audit record is written before any index files are removed, so the reindex
                // request is logged even if a later step fails.
                m_App.Audit.Data.WriteAuditRecord("REINDEXFULLTEXT", String.Empty);

                StatusText = "BACKGROUNDSERVICE_FULLTEXT_DELETINGFILES";

                // An empty IndexRoot ends the job at once, marked done at 100 percent, without
                // touching the disk. A missing root is created here so that
                // Directory.GetDirectories below does not throw.
                if (m_App.Config.IndexRoot.Length > 0)
                {
                    if (!DornenoFSO.DirectoryExists(m_App.Config.IndexRoot))
                    {
                        DornenoFSO.CreateDirectory(m_App.Config.IndexRoot);
                    }
                }
                else
                {
                    Trace.WriteLine("No IndexRoot configured, stopping Fulltext reindex.");
                    StatusPercentage = 100;
                    Done = true;
                    StatusText = "DONE";
                    return;
                }

                // Remove XML directories before reindex...
                //
                // Main XML directory:
                //

                string[] directories =
                    Directory.GetDirectories(m_App.Config.IndexRoot);

                // Only the top-level subdirectories are deleted, each one recursively; files that
                // sit directly in the index root are left in place. When there are no
                // subdirectories the loop body never runs, so the zero divisor is never used.
                float iDivisor = (float)directories.Length;

                float iPerc = 0;
                for (int i = 0; i < directories.Length; i++)
                {

                    if (ProcessState == BackgroundProcessState.AbortProcess)
                        break;

                    // This stage reports 20 times the share of directories already deleted. With 4
                    // directories, i = 0..3 gives 0, 5, 10 and 15 percent.
                    iPerc = 20 * ((float)i / iDivisor);
                    StatusPercentage = Convert.ToInt32(iPerc);

                    Directory.Delete(directories[i], true);
                }


                DataSet ds = null;

                string sql = String.Empty;

                // The loop runs for i = 0..255, which makes 256 queries. Each query formats i as
                // two uppercase hex digits and selects the keys that sort in [i, i+1). For
                // example, i = 10 gives ITEM_KEY >= '0A' AND ITEM_KEY < '0B'.
                for (int i = 0; i <= ITERATIONS; i++)
                {
                    // Each range has its own try, so a failing query or batch is traced and the
                    // loop goes on with the next range.
                    try
                    {
                        if (ProcessState == BackgroundProcessState.AbortProcess)
                            break;

                        StatusText = "BACKGROUNDSERVICE_FULLTEXT_RETRIEVINGKEYS";

                        ds = new DataSet();

                        // The last range, 'FF', has no upper bound, so every key that sorts at or
                        // above 'FF' is picked up here.
                        if (i == ITERATIONS)
                        {
                            sql = String.Format("SELECT ITEM_KEY FROM ITEM WHERE ITEM_KEY >= '{0:X2}'", i);
                        }
                        else
                        {
                            sql = String.Format("SELECT ITEM_KEY FROM ITEM WHERE ITEM_KEY >= '{0:X2}' AND ITEM_KEY < '{1:X2}'", i, i + 1);
                        }

                        m_App.DataConn.SqlQuery(sql, ds, "ITEM");


                        ProcessItemKeySet(ds);

                        // Reset clears the tables of this range before the next query fills a new
                        // DataSet.
                        ds.Reset();
                        ds = null;

                        // Progress after range i is 20 + 80 * i / 255. For example, i = 0 gives
                        // 20, i = 128 gives about 60, and i = 255 gives 100.
                        iPerc = 20 + (80 * ((float)i / (float)ITERATIONS));
                        StatusPercentage = Convert.ToInt32(iPerc);

                    }
                    catch (Exception ex)
                    {
                        Trace.Write(ex);
                    }
                }


                StatusPercentage = 100;
                Done = true;
                StatusText = "DONE";

            }
            catch (Exception ex)
            {

                Trace.Write(ex);

            }
        }



        /// <summary>
        /// Pushes the trimmed keys from the first column onto a stack and calls ProcessKeys each
        /// time the stack reaches 50. ProcessKeys pops the stack until it is empty, so each block
        /// starts from zero. For example, 120 keys are sent as blocks of 50, 50 and 20. After an
        /// abort break, the keys already pushed are still sent as the leftover block.
        /// </summary>
        private void ProcessItemKeySet(DataSet ds)
        {
            try
            {
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    Stack stItemKey = new Stack(ITEMDATA_BLOCKSIZE);

                    DataTable dt = ds.Tables[0];

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (ProcessState == BackgroundProcessState.AbortProcess)
                            break;

                        stItemKey.Push(DornenoGlobal.ConvertNullAndTrim(dt.Rows[i][0]));

                        if (stItemKey.Count == ITEMDATA_BLOCKSIZE)
                        {
                            ProcessKeys(stItemKey);
                        }
                    }

                    // Any leftovers that don't fit in the blocksize?
                    if (stItemKey.Count > 0)
                    {
                        ProcessKeys(stItemKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }


        /// <summary>
        /// Pops every key into a comma-separated list of quoted literals and loads the ItemFields
        /// columns for those keys with one IN query. The order does not matter, even though the
        /// stack hands the keys back in reverse. The rows must contain ITEM_KEY, ITEMTYPE_KEY and
        /// IT_PARENT_KEY for WriteIndexFile.
        /// </summary>
        private void ProcessKeys(Stack stKeys)
        {
            try
            {
                DataSet ds = new DataSet();

                string keys = String.Empty;

                while (stKeys.Count > 0)
                {
                    if (keys.Length > 0)
                        keys += ", ";

                    // Single quotes inside a key are doubled, so O'Neil becomes 'O''Neil' in the
                    // list.
                    keys += "'" + ((string)stKeys.Pop()).Replace("'", "''") + "'";
                }

                if (keys.Length > 0)
                {
                    m_App.DataConn.SqlQuery("SELECT " + m_App.Item.ItemFields +
                        " FROM ITEM WHERE ITEM_KEY IN (" + keys + ")", ds, "ITEM");


                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // Each row has its own try, so one failed index write does not stop
                            // the rest of the block; the abort break leaves the foreach.
                            try
                            {
                                if (ProcessState == BackgroundProcessState.AbortProcess)
                                    break;

                                m_App.Item.WriteIndexFile(
                                    DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]),
                                    DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"]),
                                    DornenoGlobal.ConvertNullAndTrim(dr["IT_PARENT_KEY"]),
                                    dr);
                            }
                            catch (Exception ex)
                            {
                                Trace.Write(ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }


        public override string GetName()
        {
            return "BACKGROUNDSERVICE_FULLTEXT";
        }

        /// <summary>
        /// The largest number of keys placed in one IN list.
        /// </summary>
        private const int ITEMDATA_BLOCKSIZE = 50;
        /// <summary>
        /// The index of the last hex range; the loop bound is inclusive, so there are 256 ranges.
        /// </summary>
        private const int ITERATIONS = 255;
    }
}
