/*
 * Runs a daily OCR pass over the scan items in the ITEM table, walking the item-key space in
 * three-digit hexadecimal prefix slices. Work checks the configured time window through
 * IsInTimeLimit. For each slice it then advances the stored iteration, loads the matching keys
 * into m_qScanQueue with FetchNextScanQueue and GetScanSql, and drains that queue with DoOCR,
 * which passes each scan to OCRSingleItem. OCRSingleItem produces a temporary tif or pdf, runs it
 * through the engine in m_dOcrEngine, stores the text and updates the counters that ProcessData
 * reports. Persisted settings hold the last iteration, the last attempted item key and the session
 * start, so a session can resume and a repeated start can be refused.
 */
using Dorneno.DornenoApp.Db;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using GaltaNiaScan = Dorneno.GaltaNias.OGaltaNiaScan;
using Dorneno.MiraTix;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    #region Class OCR
    /// <summary>
    /// Continuous background process whose Work call performs one OCR session; the fields below
    /// carry state between Work calls on the same instance.
    /// </summary>
    public class DornenoOCR : DornenoContinuousBackgroundProcess
    {

        #region Constructors and destructors
        /// <summary>
        /// Failures of the assembly lookup are only traced, so construction itself does not fail on
        /// them.
        /// </summary>
        public DornenoOCR()
            : base()
        {
            try
            {
                this.GetAssemblyName();
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
        }
        #endregion

        #region Members
        /// <summary>
        /// Non-generic queue of ITEM_KEY strings. FetchNextScanQueue appends to it without
        /// clearing, and DoOCR removes keys from it, so keys left by an aborted drain are handled
        /// together with the next slice's keys.
        /// </summary>
        private Queue m_qScanQueue = new Queue();
        private Queue m_qDSCPaths = new Queue();
        private string m_sCurrentDSCPath = string.Empty;
        /// <summary>
        /// Created lazily in Work, replaced every 100 loop passes by ResetOCR, and terminated and
        /// set to null by TerminateOCR when Work ends, so each Work call starts with a new engine.
        /// </summary>
        private DornenoOcr m_dOcrEngine = null;
        /// <summary>
        /// The three counters are reset when a session starts inside the window and are read by
        /// ProcessData; OCRSingleItem increments them.
        /// </summary>
        private int m_iFailedScans = 0;
        private int m_iSucceededScans = 0;
        private int m_iTotalScans = 0;
        private DateTime m_dtLastCpuCheck = DateTime.MinValue;
        /// <summary>
        /// Times are kept as strings and parsed with DateTime.Parse in IsInTimeLimit; if either is
        /// empty, OCR is not limited to a window.
        /// </summary>
        private string m_sStartTime = string.Empty;
        private string m_sEndTime = string.Empty;
        private DateTime m_dtSessionStart = DateTime.MinValue;
        /// <summary>
        /// Makes the out-of-window trace and status update happen once per transition, rather than
        /// on every check.
        /// </summary>
        private bool bOutsideTimeLimit = false;
        /// <summary>
        /// Set by OnServiceStop or by a critical OCR exception, and checked only at the top of each
        /// slice in Work.
        /// </summary>
        private bool m_bStopOCRScan = false;
        /// <summary>
        /// AlreadyStartedToday can return true only on its first call for this instance; later
        /// calls return false at once.
        /// </summary>
        private bool m_bTodayCheckExecuted = false;
        private SortedDictionary<string, string> m_sdProcessData = null;
        private string m_sStatus = NOT_INITIALIZED;
        /// <summary>
        /// "-1" is a sentinel meaning the value has not yet been loaded from the LastScanItemKey
        /// setting.
        /// </summary>
        private string m_sLastScanAttemptItemKey = "-1";
        /// <summary>
        /// Slice currently being processed, -1 before the first slice; ProcessData turns it into a
        /// percentage.
        /// </summary>
        private int m_iIteration = -1;
        /// <summary>
        /// Day for which the start and end times were last resolved; MinValue forces the first
        /// IsInTimeLimit call to resolve them.
        /// </summary>
        private DateTime m_dtOCRBatchProcessingStartDay = DateTime.MinValue;
        private const string OCRLASTITERATION = "OCRLastIteration";
        private const string OCRDATE = "OCRDate";
        private const int MAX_PREVIOUS_SAMPLES = 200;
        private const string NOT_INITIALIZED = "Not initialized";
        private const string ALREADY_EXECUTED = "Already executed today";
        private const string NOT_STARTED = "Not yet started";
        private const string STARTING = "Starting ...";
        private const string FINISHED = "Finished";
        #endregion

        #region Methods from DornenoContinuousBackgroundProcess
        /// <summary>
        /// Exceptions are only traced, so an empty start or end time here is resolved again at the
        /// top of Work.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                this.Interval = this.Application.Config.OcrInterval;

                this.m_sStartTime = this.GetOcrStartTime();
                this.m_sEndTime = this.GetOcrEndTime();

                System.Diagnostics.Trace.WriteLine("OCR Initialize: Start time: " + m_sStartTime + " End time: " + m_sEndTime);
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
        }

        public override bool Requires32Bit
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false only when the configuration allows several background services to run OCR;
        /// otherwise the task is singleton.
        /// </summary>
        protected override bool IsSingletonTask
        {
            get
            {
                if (this.Application.Config.AllowOcrByMultipleBackgroundServices)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// On non-workdays the weekend start is used if configured; a null or empty weekend value
        /// falls back to OcrStartTime. For example, on a Saturday with OcrWeekendStart empty,
        /// OcrStartTime is returned.
        /// </summary>
        private string GetOcrStartTime()
        {
            string sStartTime = string.Empty;
            if (!DornenoDate.IsWorkday(DateTime.Now))
            {
                sStartTime = this.Application.Config.OcrWeekendStart;
            }

            if (String.IsNullOrEmpty(sStartTime))
            {
                sStartTime = this.Application.Config.OcrStartTime;
            }

            return sStartTime;
        }

        /// <summary>
        /// Resolved independently of the start time, so a configured weekend start can be paired
        /// with the regular end time when OcrWeekendEnd is empty.
        /// </summary>
        private string GetOcrEndTime()
        {
            string sEndTime = string.Empty;
            if (!DornenoDate.IsWorkday(DateTime.Now))
            {
                sEndTime = this.Application.Config.OcrWeekendEnd;
            }

            if (String.IsNullOrEmpty(sEndTime))
            {
                sEndTime = this.Application.Config.OcrEndTime;
            }

            return sEndTime;
        }

        /// <summary>
        /// Get the Assembly name from the Assembly info.
        /// <returns>Assembly name, when an exception occures it returns an empty string</returns>
        /// </summary>
        private string GetAssemblyName()
        {
            try
            {
                Assembly assembly = this.GetType().Assembly;

                if (assembly != null)
                {
                    AssemblyName assemblyName = assembly.GetName();
                    if (assemblyName != null)
                    {
                        return assemblyName.Name;
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return String.Empty;
        }

        public override string GetName()
        {
            return "CONTINUOUSBACKGROUNDSERVICE_OCR";
        }

        public override string DisplayName
        {
            get
            {
                return "OCR";
            }
        }

        /// <summary>
        /// Get output for Status command
        /// </summary>
        public override SortedDictionary<string, string> ProcessData
        {
            get
            {
                try
                {
                    if (this.m_sdProcessData == null)
                        this.m_sdProcessData = new SortedDictionary<string, string>();

                    TimeSpan tsTotalRunTime = DateTime.Now - this.m_dtSessionStart;

                    // The same dictionary instance is cleared and refilled on every read, so a
                    // caller holding an earlier result sees its contents change.
                    this.m_sdProcessData.Clear();
                    // The numeric parts of the keys order the sorted output as status, percentage,
                    // total, succeeded, failed.
                    this.m_sdProcessData.Add("OCR_02TOTALSCANS", this.m_iTotalScans.ToString());
                    // Succeeded and failed counts are only listed once at least one scan was
                    // processed in this session.
                    if (this.m_iTotalScans > 0)
                    {
                        this.m_sdProcessData.Add("OCR_03SUCCEEDEDSCANS", this.m_iSucceededScans.ToString());
                        this.m_sdProcessData.Add("OCR_04FAILEDSCANS", this.m_iFailedScans.ToString());
                    }
                    this.m_sdProcessData.Add("OCR_00STATUS", this.m_sStatus);
                    // The slice number is divided by 4096, rounded to three decimals and scaled to
                    // a percentage; for example, iteration 1024 gives 0.25, shown as "25%".
                    string sPercentageProcessed = (Math.Round((double)this.m_iIteration / 4096, 3) * 100).ToString() + "%";
                    this.m_sdProcessData.Add("OCR_01PERCENTAGEPROCESSED", sPercentageProcessed);
                    return this.m_sdProcessData;
                }
                catch (Exception oException)
                {
                    Trace.WriteLine(oException);
                    // On any error, null is returned instead of a partial dictionary.
                    return null;
                }
            }
        }
        
        /// <summary>
        /// The stop flag is only read at the top of each slice in Work, so a queue already being
        /// drained by DoOCR runs to its end.
        /// </summary>
        public override void OnServiceStop()
        {
            try
            {
                this.m_bStopOCRScan = true;
                this.m_sStatus = "Service stopped at " + DateTime.Now.ToString();
                base.OnServiceStop();
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
        }

        /// <summary>
        /// One OCR session: it checks the window and resets the counters, walks up to
        /// iMaxIterations slices from the persisted position, and records the session start only if
        /// the loop completes.
        /// </summary>
        public override void Work()
        {
            try
            {
                // Recomputed here in case Initialize failed or left the times empty.
                if (this.m_sStartTime == null || this.m_sStartTime.Length == 0)
                    this.m_sStartTime = this.GetOcrStartTime();
                if (this.m_sEndTime == null || this.m_sEndTime.Length == 0)
                    this.m_sEndTime = this.GetOcrEndTime();

                Trace.WriteLine("OCR Work: Start time: " + m_sStartTime + " End time: " + m_sEndTime);

                if (IsInTimeLimit())
                {
                    // Counters cover only the current session.
                    this.m_iTotalScans = 0;
                    this.m_iFailedScans = 0;
                    this.m_iSucceededScans = 0;

                    if (this.m_dOcrEngine == null)
                        this.m_dOcrEngine = new DornenoOcr(this.Application);

                    // When OCR is not enabled, the exception thrown below is caught by the outer
                    // handler, and the finally block releases the engine.
                    if (this.m_dOcrEngine.OcrEnabled())
                    {
                        this.m_sStatus = STARTING;

                        this.m_dtSessionStart = DateTime.Now;

                        // A shared online service handles only 256 slices per Work call; a
                        // dedicated one handles the whole MAXKEYRANGE.
                        int iMaxIterations = this.SharedDornenoOnlineService ? 256 : DornenoOCR.MAXKEYRANGE;
                        // Stamping today keeps ResetStartAndEndTimePerDay from re-resolving the
                        // times again until the date changes.
                        this.m_dtOCRBatchProcessingStartDay = System.DateTime.Today;
                        for (int i = 0; i < iMaxIterations; i++)
                        {
                            try
                            {
                                if (this.m_bStopOCRScan)
                                    return;

                                // The next slice is derived from the persisted value and written
                                // back before processing, so after a crash or stop the next
                                // session continues with the following slice. For example, a
                                // stored 162 yields slice 163 ("0A3"); when last + 1 equals
                                // MAXKEYRANGE the modulus wraps it to 0. With no stored value the
                                // default "0" makes the first slice 1.
                                int iLastIteration = GetLastIteration();
                                this.m_iIteration = (iLastIteration + 1) % DornenoOCR.MAXKEYRANGE;
                                WriteLastIteration(m_iIteration);

                                // The window is checked again on each slice, so reaching the end
                                // time stops a session partway through the key range.
                                if (IsInTimeLimit())
                                {
                                    // For slice 163 the status reads "Processing 0A3 - 0A4"; slice
                                    // 4095 shows only "FFF", matching the open upper bound in
                                    // GetScanSql.
                                    this.m_sStatus = "Processing " + this.m_iIteration.ToString("X3");
                                    if (this.m_iIteration < 4095)
                                        this.m_sStatus += " - " + (this.m_iIteration + 1).ToString("X3");

                                    // Obtain a next batch of items to be OCR-ed
                                    FetchNextScanQueue(m_iIteration);

                                    // continue also skips the DeleteTifFiles call at the bottom of
                                    // this loop body.
                                    if (this.m_qScanQueue.Count == 0)
                                        continue;

                                    this.DoOCR();
                                }
                                else
                                {
                                    // Leaves without writing OCR_SESSIONSTARTED, so
                                    // AlreadyStartedToday does not block a later attempt.
                                    this.TerminateOCR();
                                    return;
                                }
                            }
                            catch (DornenoOcr.CriticalOCRException oException)
                            {
                                Trace.Write(oException.InnerException);
                                Trace.WriteLine("Critical OCR Exception caught. Quit background process");
                                // The flag makes the next slice return at its top check.
                                m_bStopOCRScan = true;
                            }
                            catch (Exception oException)
                            {
                                // Other errors are traced, and the loop goes on with the next
                                // slice.
                                Trace.WriteLine(oException);
                            }

                            this.DeleteTifFiles();
                        }

                        // By not making a timestamp at the end of the loop, the OCR will (attempt to) be run again at the next cycle.
                        this.Application.Config.SetGlobalVar("OCR_SESSIONSTARTED", DornenoGlobal.TimestampString(m_dtSessionStart));

                        // Remove tiff files from bin dir
                        this.DeleteTifFiles();

                        // Reached only when the loop ran all iterations without returning.
                        this.m_sStatus = "OCR completed";

                        // absolute last iteration happens after 10 seconds to prevent next iteration to start within one second from last iteration!
                        if (!this.m_bStopOCRScan)
                        {
                            // A dedicated service stores 4095 as the last iteration after a full
                            // pass, and m_iIteration is set to MAXKEYRANGE for the status. A
                            // shared service keeps its position, so successive Work calls cover
                            // the next 256 slices.
                            if (!this.SharedDornenoOnlineService)
                            {
                                this.m_iIteration = DornenoOCR.MAXKEYRANGE;
                                this.WriteLastIteration(4095);
                            }
                            Thread.Sleep(10000);
                        }
                    }
                    else
                    {
                        this.m_sStatus = "OCR is not initialized";
                        // Caught by the outer handler below, which only traces it.
                        throw new Exception("OCR is not initialized");
                    }
                }
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the engine is released
                // and set to null after each session.
                TerminateOCR();
            }
        }

        /// <summary>
        /// The null check makes repeated calls harmless, and any error from Terminate is swallowed.
        /// </summary>
        private void TerminateOCR()
        {
            try
            {
                if (m_dOcrEngine != null)
                {
                    this.m_dOcrEngine.Terminate();
                    m_dOcrEngine = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Terminates the current engine, runs a collection and creates a new engine. DoOCR relies
        /// on m_dOcrEngine being non-null afterwards.
        /// </summary>
        private void ResetOCR()
        {
            this.TerminateOCR();
            Dorneno.DornenoApp.App.GCCollect(0, true, false, false);
            this.m_dOcrEngine = new DornenoOcr(this.Application);
        }

        /**
         * Determine whether OCR is within the per day configured time frame.
         */
        private bool IsInTimeLimit()
        {
            try
            {
                // Times are re-resolved once per calendar day, so a switch between workday and
                // weekend settings takes effect on the first check after midnight.
                this.ResetStartAndEndTimePerDay();

                // If either time is missing, OCR is allowed at any time unless the service is
                // stopping.
                if ((this.m_sStartTime != null && this.m_sStartTime.Length > 0)
                    && (this.m_sEndTime != null && this.m_sEndTime.Length > 0))
                {

                    // An unparsable time throws here; the catch below then returns
                    // !ServiceIsStopping, which lets OCR run.
                    DateTime dtStart = DateTime.Parse(this.m_sStartTime);
                    DateTime dtEnd = DateTime.Parse(this.m_sEndTime);

                    if (DornenoDate.IsBetweenTimes(dtStart, dtEnd))
                    {
                        // Because AlreadyStartedToday evaluates only once per instance, only the
                        // first check inside the window can refuse a run on the grounds of an
                        // earlier session.
                        if (this.AlreadyStartedToday())
                        {
                            Trace.WriteLine("OCR already ran today, won't execute again");
                            this.m_sStatus = ALREADY_EXECUTED;
                            this.bOutsideTimeLimit = true;
                            return false;
                        }

                        // There was a message, but now we're back between OCR hours so stop notifying
                        if (this.bOutsideTimeLimit)
                        {
                            Trace.WriteLine("No longer outside time limit.");
                            this.bOutsideTimeLimit = false;
                        }

                        return !this.ServiceIsStopping;
                    }

                    // Outside the window, the trace and status are set once, until a check inside
                    // the window clears bOutsideTimeLimit.
                    if (!this.bOutsideTimeLimit)
                    {
                        string sTodayDate = DornenoContinuousBackgroundProcess.Datestamp;
                        string sLastDate = this.GetSetting(OCRDATE, String.Empty, false, false);
                        // The OCRDATE setting is compared to the Datestamp as strings; the trace
                        // is written only when today's stamp sorts after the stored one, then the
                        // stored one is updated.
                        if (String.Compare(sLastDate, sTodayDate) < 0)
                        {
                            this.PutSetting(OCRDATE, sTodayDate, false);
                            Trace.WriteLine("Dorneno OCR service will not run outside the time limit specified in DornenoApp.Config: " + this.m_sStartTime + " - " + this.m_sEndTime);
                        }

                        this.m_sStatus = this.AlreadyStartedToday() ? ALREADY_EXECUTED : NOT_STARTED;
                        this.bOutsideTimeLimit = true;
                    }

                    return false;
                }

                return !this.ServiceIsStopping;
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
                return !this.ServiceIsStopping;
            }
        }

        /**
         * OCR may only run once on a day. If it runs multiple times then this will drain performance.
         * Make sure OCR only starts once within a day. Prevents errors when the service is started multiple
         * times within the everyday start-end time of the OCR service.
         */
        private bool AlreadyStartedToday()
        {
            try
            {
                // only executed once per attempt to start OCR service
                if (this.m_bTodayCheckExecuted)
                    return false;

                // The flag is set before any check, so even an exception below leaves later calls
                // returning false immediately.
                this.m_bTodayCheckExecuted = true;

                // time of last OCR session must be registered
                DateTime dtLastSessionStart = DornenoGlobal.TimestampToDate(this.Application.Config.GetGlobalVar("OCR_SESSIONSTARTED"));
                // MinValue means no usable session start is registered, and the run is allowed.
                if (DateTime.Compare(DateTime.MinValue, dtLastSessionStart) == 0)
                    return false;

                // and if last OCR session is within the last 12 hours then it probably already ran this day
                TimeSpan ttsSinceLastRun = DateTime.Now.Subtract(dtLastSessionStart);
                // For example, a session started 13 hours ago returns false, while one started 3
                // hours ago continues to the next check.
                if (ttsSinceLastRun.TotalHours > 12)
                    return false;

                // for multiple background services, skip the ocr if less than ocr interval time
                if (this.Application.Config.AllowOcrByMultipleBackgroundServices && ttsSinceLastRun.TotalMinutes < this.Application.Config.OcrInterval)
                    return false;

                Trace.WriteLine(string.Format("OCR already started today at {0:HH:mm}", dtLastSessionStart));
                return true;
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return false;
        }

        /// <summary>
        /// Comparing against m_dtOCRBatchProcessingStartDay ensures the configuration is read at
        /// most once per day; the initial MinValue forces the first call to read it.
        /// </summary>
        private void ResetStartAndEndTimePerDay()
        {
            if (DateTime.Today > m_dtOCRBatchProcessingStartDay)
            {
                this.m_sStartTime = this.GetOcrStartTime();
                this.m_sEndTime = this.GetOcrEndTime();
                this.m_dtOCRBatchProcessingStartDay = DateTime.Today;

                Trace.WriteLine("OCR ResetStartAndEndTimePerDay: Start time: " + m_sStartTime + " End time: " + m_sEndTime);
            }
        }

        /**
         * Retrieve the next scan items to ocr from the database and add them to the scan queue.
         * The items are selected by the item key range denoted by number i.
         */
        private void FetchNextScanQueue(int i)
        {
            try
            {
                // Nothing is queued while the main connection reports an error. The query itself
                // runs on ReadOnlyDataConn.
                if (!this.Application.DataConn.DatabaseConnectionError)
                {
                    string sSql = this.GetScanSql(i);

                    DataSet dsRead = new DataSet();
                    this.Application.ReadOnlyDataConn.SqlQuery(sSql, dsRead, "SCAN");

                    if (dsRead != null)
                    {
                        DataTable dt = dsRead.Tables["SCAN"];
                        if (dt != null)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                string itemKey = dr["ITEM_KEY"].ToString();
                                // Keys are appended and the queue is not cleared, so any keys
                                // remaining from an earlier drain stay ahead of these.
                                this.m_qScanQueue.Enqueue(itemKey);
                            }
                            if (dt.Rows.Count > 0)
                                System.Diagnostics.Trace.WriteLine(String.Format("Fetched {0} scans for iteration {1}", dt.Rows.Count, i));
                        }
                        else
                            System.Diagnostics.Trace.WriteLine("SCAN table is null");
                    }
                    else
                        System.Diagnostics.Trace.WriteLine("SQL result is null for query " + sSql);
                }
            }
            catch (Exception oException)
            {
                System.Diagnostics.Trace.WriteLine(oException);
            }
        }

        /// <summary>
        /// Builds the SELECT for one slice. On an exception it traces and returns an empty string.
        /// </summary>
        private string GetScanSql(int i)
        {
            try
            {
                // For i = 163 the bounds are "0A3" and "0A4", so the filter selects keys that sort
                // from "0A3" up to but not including "0A4", which means keys starting with "0A3".
                string sFrom = i.ToString("X3");
                string sTo = (i + 1).ToString("X3");
                string sWhere = "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'SCAN' AND ITEM_KEY >= '" + sFrom + "'";
                // The last slice has no upper bound: (4096).ToString("X3") is "1000", which sorts
                // below "FFF", so a "< '1000'" bound would exclude every key starting with "FFF".
                if (i < 4095)
                    sWhere += " AND ITEM_KEY < '" + sTo + "'";

                string sLogicOptions2 = string.Empty;
                // Unless all scans are reindexed, only scans missing MEMO or ITEMPROFILE_KEY2 are
                // selected. OcrAlwaysSkipFailedScans also drops scans whose BOL10 was set by
                // OCRSingleItem.
                if (!this.Application.Config.OcrReindexAll)
                {
                    sLogicOptions2 = "(MEMO IS NULL OR ITEMPROFILE_KEY2 IS NULL)";
                    if (this.Application.Config.OcrAlwaysSkipFailedScans)
                        sLogicOptions2 = "BOL10 IS NULL AND " + sLogicOptions2;
                }

                // config option based on a sql condition
                string sLogicOptions3 = this.Application.Config.OcrCustomCondition;

                // As sLogicOptions3 contains the same functionality as 2, if it is filled sLogicOptions2 is left empty
                if (sLogicOptions3 != null && sLogicOptions3.Length > 0)
                    sLogicOptions2 = sLogicOptions3;
                
                // Apply additional filtering
                if (sLogicOptions2.Length > 0)
                    sWhere += " AND (" + sLogicOptions2 + ")";

                // Skip deleted scans
                sWhere += " AND ITEM_DELETED IS NULL";

                // Build the string before adding the index hint
                sWhere = this.Application.DataConn.AddIndexHint(sWhere, Index.XIE_4ITEM);

                return sWhere; 
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return string.Empty;
        }

        // sets the Last Iteration number in a global var, presumably used to resume interrupted OCR processing
        // so that a session can continue where it left off.
        private void WriteLastIteration(int i)
        {
            this.PutSetting(OCRLASTITERATION, i.ToString(), true);
        }

        // returns thet last iteration number, presumably used to resume interrupted OCR processing
        // so that a session can continue where it left off.
        private int GetLastIteration()
        {
            return DornenoGlobal.ConvertNullToInt32(this.GetSetting(OCRLASTITERATION, "0", true, true));
        }

        /**
         * Everything is in place to perform the OCR, from here all is file system dependent
         */
        public void DoOCR()
        {
            string sPreviousItemKey = string.Empty;
            string sItemKey = string.Empty;
            try
            {
                int n = 0;
                while (this.m_qScanQueue.Count > 0)
                {
                    n++;
                    // A non-empty previous key means the last pass did not finish that item. This
                    // happens when the database was down, and the same key is then retried instead
                    // of dequeuing a new one.
                    if (sPreviousItemKey != "")
                    {
                        sItemKey = sPreviousItemKey;
                    }
                    else
                    {
                        sItemKey = this.m_qScanQueue.Dequeue().ToString();
                    }
                    sPreviousItemKey = sItemKey;

                    if (!this.Application.DataConn.DatabaseConnectionError)
                    {
                        GaltaNiaScan oScan = new GaltaNiaScan(sItemKey);
                        oScan.Application = this.Application;

                        // Skip if the parent item is not present
                        if (!this.Application.Item.ItemExists(oScan.ParentItem, true))
                        {
                            // Scans whose parent item does not exist are dropped without OCR or
                            // counting.
                            sPreviousItemKey = String.Empty;
                            oScan = null;
                        }
                        else
                        {
                            this.OCRSingleItem(oScan);
                            oScan = null;
                            sPreviousItemKey = "";
                            // The pause between items is shortened to 10 ms while the service is
                            // stopping.
                            Thread.Sleep(this.ServiceIsStopping ? 10 : 1000);

                            // n counts loop passes, including skipped items and database-down
                            // retries; at 100, 200 and so on, the engine is replaced.
                            if (n % 100 == 0)
                            {
                                this.ResetOCR();
                            }
                        }
                    }
                    else
                        Trace.WriteLine(">>>>> " + DateTime.Now.ToString() + ": Database down:" + this.Application.DataConn.DatabaseConnectionErrorMessage);
                }

                Dorneno.DornenoApp.App.GCCollect(0, true, false, false);
            }
            catch (Exception oException)
            {
                DornenoOcr.HandleOcrError(oException);
            }
        }

        /**
* Verwijdert tif files die ná OCR zijn achtergebleven in de tijdelijke OCR map
*/
        public void DeleteTifFiles()
        {
            try
            {
                string sBase = DornenoGlobal.AssemblePath(this.Application.Config.TempPath, "OCR");
                if (!Directory.Exists(sBase))
                    return;

                string[] aSubPaths = Directory.GetDirectories(sBase);
                foreach (string sSubPath in aSubPaths)
                {
                    string[] sFiles = Directory.GetFiles(sSubPath, "*.tif");

                    foreach (string sFile in sFiles)
                    {
                        try
                        {
                            //Remove tif files from bin dir
                            if (!sFile.ToLower().EndsWith(".failed.tif"))
                                File.Delete(sFile);
                        }
                        catch (Exception oException)
                        {
                            Trace.WriteLine(oException);
                        }
                    }

                    // remove subdirectory when there's no failed.tif
                    if (Directory.GetFiles(sSubPath).Length == 0)
                        Directory.Delete(sSubPath);
                }
            }
            catch (Exception oException)
            {
                Trace.Write(oException);
            }
        }

        /// <summary>
        /// OCRs one scan: it writes the source image to a temporary file, runs the matching engine
        /// call, stores the text through UpdateOCRData, refreshes the parent item and removes the
        /// temporary file.
        /// </summary>
        private void OCRSingleItem(GaltaNiaScan diScan)
        {
            string sInFile = string.Empty;

            bool bScanIsEmpty = false;
            bool bOCRError = false;

            try
            {

                string sItemKey = string.Empty;
                string sOCRResult = string.Empty;
                sItemKey = diScan.ItemKey;

                // With OcrReindexAll, every scan is OCR-ed again; otherwise only scans with an
                // empty Memo are, and the rest take the else branch below.
                if (this.Application.Config.OcrReindexAll)
                    bScanIsEmpty = true;
                else
                    bScanIsEmpty = (diScan.Memo.Length == 0);

                if (bScanIsEmpty)
                {
                    // Scan-attempt
                    if (String.Compare(sItemKey, this.LastScanAttemptItemKey, true) == 0)
                    {
                        // OCR was attempted for the previous scan but unsucceeded -> mark item so that it will be skipped in next OCR-attempts and per cycle not be taken by OCR-machine any further
                        diScan.ItemDataRow["BOL10"] = "1";
                        diScan.Commit();
                    }

                    // This is a save. OCR will hang indefinetily when processing the wrong scan; Catch the 
                    // moment and thus make the wrong scan ready (LastScanAttemptItemKey = String.Empty) for the next attempt
                    this.LastScanAttemptItemKey = sItemKey;

                    int iBytesExtracted = 0;
                    // SUBJECT2 holds the DSC file name, and the temporary subfolder is named after
                    // it upper-cased without ".DSC"; for example, "batch1.dsc" becomes "BATCH1".
                    string sDSCFile = DornenoGlobal.ConvertNullAndTrim(diScan.ItemDataRow["SUBJECT2"]);

                    // Temporary tiff file in a subfolder of the OCR temp path named after the DSC file
                    string sOCRPath = DornenoGlobal.AssemblePath(this.Application.Config.TempPath, "OCR");
                    sOCRPath = DornenoGlobal.AssemblePath(sOCRPath, sDSCFile.ToUpper().Replace(".DSC", ""));
                    if (!Directory.Exists(sOCRPath))
                        Directory.CreateDirectory(sOCRPath);
                    sInFile = DornenoGlobal.AssemblePath(sOCRPath, sItemKey + ".tif");

                    // DSC file in the scan root
                    string sDestinationPath = this.Application.Config.ScanRoot;
                    sDestinationPath = DornenoGlobal.AssemblePath(sDestinationPath, sDSCFile);

                    // read fileinfo from scan
                    bool bOutputToFile = this.Application.Config.DatabaseFileStorageEnabled;
                    // NUM1 is the start position passed to the tiff extraction from the DSC file.
                    int iFilePos = DornenoGlobal.ConvertNullToInt32(diScan.ItemDataRow["NUM1"]);

                    // With database file storage, the page binary is written straight to the
                    // temporary file and the DSC file is not read; iBytesExtracted stays 0, and
                    // bOutputToFile lets the branch below run.
                    if (bOutputToFile)
                    {
                        diScan.DatabaseScanPage.DBinary.WriteToDisk(sInFile);
                    }
                    else
                    {
                        // A missing DSC file counts as a failure here, so the extract-failure
                        // branch below does not count it again.
                        if (!File.Exists(sDestinationPath))
                        {
                            Trace.WriteLine("Cannot process item " + sItemKey + " because DSC file does not exist: " + sDestinationPath);
                            m_iFailedScans++;
                            bOCRError = true;
                        }

                        FileInfo fiSource;

                        // Only process when file exists
                        if (!bOCRError)
                        {
                            fiSource = new FileInfo(sDestinationPath);
                            long lDosCodeAreaSize = fiSource.Length;

                            // extract tiff from the DSC file into the temporary tiff file
                            iBytesExtracted = NortaLiaTiff.ExtractTiff(sDestinationPath, iFilePos, sInFile);
                        }
                    }
                    // check if tiff file was found
                    if ((iBytesExtracted > 0) || bOutputToFile)
                    {
                        // check if temp file was created
                        if (DornenoFso.FileExists(sInFile))
                        {
                            // check file size of output file, larger than 25 MB can not be handled by Dorneno OCR Engine
                            if (DornenoFso.FileLength(sInFile) < 26214400)
                            {
                                WriteToProfiler("Starting OCR " + diScan.ItemKey + " from file " + sInFile, MethodBase.GetCurrentMethod().Name);

                                // Allow PDF OCR. When the PDF file gets OCRed, it gets a tif extension, so change the extension back to PDF
                                DornenoOcr oResultEngine = this.m_dOcrEngine;
                                // The whole path is lower-cased while renaming, and any existing
                                // .pdf of the same name is deleted so the move can succeed.
                                if (DornenoGlobal.IsPDF(sInFile))
                                {
                                    string sPDF = sInFile.ToLower().Replace(".tif", ".pdf");
                                    if (File.Exists(sPDF))
                                        File.Delete(sPDF);
                                    DornenoFso.MoveFile(sInFile, sPDF);

                                    // PDFs use their own engine instance, which is terminated
                                    // after its error code is read below.
                                    DornenoOcr oOCREngine = new DornenoOcr(this.Application);
                                    oResultEngine = oOCREngine;
                                    sInFile = sPDF;
                                    // PDFs go through a new engine instance, whose error code is
                                    // checked below.
                                    sOCRResult = oOCREngine.OcrPdf(sInFile);
                                }
                                else
                                {
                                    // Scanfile is not a PDF file, so just OCR the Tiff file (extracted from DSC file - not the DSC file itself as it requires an absolute path)
                                    sOCRResult = this.m_dOcrEngine.OcrTiff(sInFile);
                                }

                                // Success needs both a zero error code from the engine that did
                                // the work and non-empty text.
                                if (oResultEngine.iOcrError == 0 && sOCRResult.Length > 0)
                                {
                                    this.m_iSucceededScans++;
                                    Trace.WriteLine(sItemKey + " is successfully processed: " + Substr(sOCRResult, 15));
                                }
                                else
                                {
                                    Trace.WriteLine("OCR failed on file " + sInFile + " (OCR error " + oResultEngine.iOcrError.ToString() + ", itemkey " + sItemKey + ")");
                                    m_iFailedScans++;
                                    bOCRError = true;
                                }
                                if (oResultEngine != this.m_dOcrEngine)
                                    oResultEngine.Terminate();
                            }
                            else
                            {
                                Trace.WriteLine("Not processing file, file is larger than 25 MB");
                                bOCRError = true;
                            }
                        }
                    }
                    else if (sOCRResult.Length == 0)
                    {
                        // Extract failed
                        if (!bOCRError)
                            m_iFailedScans++;
                        bOCRError = true;
                        sOCRResult = this.Application.Config.OcrFailMsg;
                        Trace.WriteLine(sItemKey + " could not be extracted from " + sDestinationPath + " at start pos " + iFilePos.ToString());
                    }

                    // The last argument is true only when no error was flagged.
                    this.m_dOcrEngine.UpdateOCRData(diScan, sOCRResult, (bOCRError == false));

                    // update parent item timestamp
                    String pi = diScan.ParentItem;
                    // The parent item gets a new timestamp and, if configured, an external search
                    // index update.
                    if (pi.Length > 0)
                    {
                        this.Application.Item.SetItemTimeStamp(pi);
                        if (this.Application.Config.UseExternalSearchEngine)
                        {
                            IGaltaNia parentItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(pi, this.Application);
                            if (parentItem != null)
                                parentItem.AddOrUpdateExternalSearchIndex();
                        }
                    }
                    // With profiling on, a failed file is copied to the FAILED folder before the
                    // temporary file is deleted.
                    this.CleanProcessedOcrFile(sInFile, bOCRError);

                    // OCR was successfull
                    this.LastScanAttemptItemKey = String.Empty;
                }
                else
                {
                    // Update scan without barcode 
                    this.m_dOcrEngine.UpdateOCRData(diScan, "", true);
                    Thread.Sleep(5);
                }

                // Counts scans in both branches, whether OCR-ed or only updated.
                this.m_iTotalScans++;
            }
            catch (Exception oException)
            {
                try
                {
                    // The temporary file is kept when profiling, for inspection.
                    if (sInFile != null && sInFile.Length > 0 && File.Exists(sInFile) && !this.Application.Config.IsProfiling)
                        DornenoFso.DeleteFile(sInFile);
                }
                catch { }

                DornenoOcr.HandleOcrError(oException);
            }
        }

        /// <summary>
        /// Truncates to iLength characters and then trims, so the result can be shorter than
        /// iLength; for example, Substr("  ab cd", 4) gives "  ab", trimmed to "ab". A null input
        /// throws inside the try, which is traced, and null is returned.
        /// </summary>
        public static string Substr(string sValue, int iLength)
        {
            string sResult = sValue;
            try
            {
                if (sResult.Length > iLength)
                {
                    sResult = sResult.Substring(0, iLength);
                }
                sResult = sResult.Trim();
            }
            catch (Exception oException)
            {
                Trace.WriteLine(oException);
            }
            return sResult;
        }

        /// <summary>
        /// The getter loads the setting on first use through the "-1" sentinel, and the setter
        /// writes every change through to the setting.
        /// </summary>
        private string LastScanAttemptItemKey
        {
            get
            {
                if (String.Compare(this.m_sLastScanAttemptItemKey, "-1") == 0)
                    this.m_sLastScanAttemptItemKey = this.GetSetting("LastScanItemKey");
                return this.m_sLastScanAttemptItemKey;
            }
            set
            {
                this.m_sLastScanAttemptItemKey = value;
                PutSetting("LastScanItemKey", this.m_sLastScanAttemptItemKey, false);
            }
        }

        #endregion

        #region Logging
        /// <summary>
        /// Errors during disposal are swallowed.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                base.Dispose();
                this.TerminateOCR();
                this.m_qScanQueue = null;
                this.m_qDSCPaths = null;
                this.m_sdProcessData = null;
            }
            catch { }
        }

        /// <summary>
        /// A failed file is copied as TempPath\OCR\FAILED\&lt;name&gt;.failed.tif; for example,
        /// "0a3f1.pdf" becomes "0a3f1.failed.tif", an extension DeleteTifFiles leaves in place. The
        /// source is then deleted whether or not the scan failed.
        /// </summary>
        private void CleanProcessedOcrFile(string sFileName, bool bFailed)
        {
            try
            {
                if (!File.Exists(sFileName))
                    return;

                if (bFailed)
                {
                    if (this.Application.Config.IsProfiling)
                    {
                        string sFailedPath = DornenoGlobal.AssemblePath(Application.Config.TempPath, "OCR");
                        sFailedPath = DornenoGlobal.AssemblePath(sFailedPath, "FAILED");
                        if (!Directory.Exists(sFailedPath))
                            Directory.CreateDirectory(sFailedPath);

                        string sBaseFileName = Path.GetFileName(sFileName);
                        sBaseFileName = Path.ChangeExtension(sBaseFileName, ".failed.tif");

                        string sFailedFileName = DornenoGlobal.AssemblePath(sFailedPath, sBaseFileName);
                        Trace.WriteLine("Copying file to " + sFailedFileName);
                        File.Copy(sFileName, sFailedFileName);
                    }
                }

                File.Delete(sFileName);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        #endregion
    }
    #endregion
}
