/*
 * Runs as a repeating background job that resumes workflow postponements whose expected end date
 * has passed. Each pass selects the open POSTPONEMENT rows marked for auto resume that are due. It
 * loads the workflow link instance that each row refers to and calls Resume on its postponement. A
 * static flag under a static lock makes a pass that overlaps a running one skip, even when the
 * passes come from different instances. OnServiceStop sets a per-instance flag that the loop
 * checks before each row.
 */
using System;
using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class PostponementAutoResume : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Set by OnServiceStop; checked before each row, so rows not yet handled are left for a
        /// later pass.
        /// </summary>
        private bool m_bShouldStop = false;
        /// <summary>
        /// Static, so it is shared by all instances. It makes a pass skip while another pass is
        /// still running. The check and the set are done under m_objRunLock.
        /// </summary>
        private static bool m_bInstanceRunning = false;
        private static readonly object m_objRunLock = new object();

        public override void Initialize()
        {
            if (this.SharedDornenoOnlineService)
            {
                Trace.WriteLine("Postponement auto resume is not available on the DornenoOnline server, postponement auto resume cannot be used.");
                this.CanAddService = false;
                return;
            }
            // Set only when the service is allowed; on the shared server the method returns before
            // this line.
            this.Interval = 10.0;
        }

        public override void OnServiceStop()
        {
            this.m_bShouldStop = true;
            base.OnServiceStop();
        }
      
        public override void Work()
        {
            // Taken once, so every row in the pass is compared against the same cutoff.
            DateTime now = DateTime.Now;
            bool bStarted = false;
            try
            {
                lock (m_objRunLock)
                {
                    if (!m_bInstanceRunning)
                    {
                        m_bInstanceRunning = true;
                        bStarted = true;
                    }
                }
                // Only the pass that set the shared flag does the work, and only that pass clears
                // it in finally.
                if (bStarted)
                {

                    // Without a valid connection the pass does nothing, and the flag is still
                    // cleared in finally.
                    if (this.Application.DataConn.ValidConnection())
                    {
                        // ENDDATE IS NULL keeps only open postponements, and EXPECTED_ENDDATE <=
                        // now keeps those already due; the cutoff goes into the SQL text through
                        // DateToSql.
                        string selectStatement = "SELECT WFLINKINSTANCE_KEY FROM POSTPONEMENT WHERE AUTORESUME = 1 AND ENDDATE IS NULL AND EXPECTED_ENDDATE <= " + this.Application.DataConn.DateToSql(now, true);
                        DataSet objDataSet1 = new DataSet();
                        this.Application.DataConn.SqlQuery(selectStatement, objDataSet1, "POSTPONEMENT");

                        if (objDataSet1.Tables.Count > 0 && objDataSet1.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dataRow in objDataSet1.Tables[0].Rows)
                            {
                                if (this.m_bShouldStop)
                                    break;

                                string key = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dataRow["WFLINKINSTANCE_KEY"]);
                                IGaltaNiaWFLinkInstance wfLinkInstance = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(key, this.Application, "WORKFLOWLINKINSTANCE") as Dorneno.GaltaNia.IGaltaNiaWFLinkInstance;
                                // A key that loads nothing, or an instance that does not exist, is
                                // skipped without a trace line.
                                if (wfLinkInstance != null && wfLinkInstance.Exists)
                                {
                                    wfLinkInstance.Postponement.Resume();
                                    Trace.WriteLine(key + " postponement auto resumed");
                                }
                                wfLinkInstance = null;
                            }
                        }
                    }
                }
                else
                {
                    Trace.WriteLine("Postponement auto resume iteration started, but skipped because the previous iteration was still running");
                }
            }
            catch (Exception ex)
            {
                // An exception ends the rest of the rows for this pass.
                Trace.WriteLine(ex);
            }
            finally
            {
                // Checking bStarted means a skipped pass never clears the flag that the running
                // pass owns.
                if (bStarted)
                {
                    lock (m_objRunLock)
                    {
                        m_bInstanceRunning = false;
                    }
                }
            }
        }


        public override string GetName()
        {
            return "POSTPONEMENTAUTORESUME";
        }

        public override string DisplayName
        {
            get
            {
                return "Postponement Auto Resume";
            }
        }

        public override void Dispose()
        {
            try
            {
                // Any exception thrown by the base disposal is swallowed.
                base.Dispose();
            }
            catch { }
        }
    }
}
