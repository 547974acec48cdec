/*
 * Answers health probes with OK, or with ERROR and status 500. A request with type=readiness runs
 * CheckWebSiteHealth and then CheckReadiness, while any other request runs no check and always
 * gets OK, so only the readiness fail count ever rises. CheckReadiness verifies item fields and
 * the root container once per process, then, unless from=admin, starts CheckExternalSearch in the
 * background. That check records search availability in the static cache without affecting the
 * reply. All requests share one lazily created administrator App, plus the static counters and
 * timestamp.
 */
using System;
using System.Web;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.Search.Entities;
using System.Threading.Tasks;
using Dorneno.EvdaBex;
using System.Threading;
using Dorneno.Search.Enums;

namespace Dorneno.TorraDex
{
    public class HealthCheck : IHttpHandler
    {

        /// <summary>
        /// Consecutive failure counts per probe type, shared by all requests; a success of the same
        /// type resets its count to 0.
        /// </summary>
        private static int m_iLivenessFailedCount = 0;
        private static int m_iReadinessFailedCount = 0;
        /// <summary>
        /// These two flags are instance fields on a handler that is not reused, so each request
        /// sets its own.
        /// </summary>
        private bool m_bReadinessCheck = false;
        /// <summary>
        /// Time of the last successful database check; MinValue forces a check on the first
        /// readiness probe.
        /// </summary>
        private static DateTime m_dtLastCheck = DateTime.MinValue;
        private const int DBCHECKINTERVALMINUTES = 2;
        private static App m_App = null;
        private static readonly object m_oAppLock = new object();
        /// <summary>
        /// Once the item checks pass, this stays true for the life of the process and later probes
        /// skip them.
        /// </summary>
        private static bool m_bItemCheck = false;
        private bool m_bFromAdmin = false;
        /// <summary>
        /// 240000 ms is 4 minutes, the wait before retrying search when the environment variable
        /// converts to 0.
        /// </summary>
        private const int DEFAULTRETRYTIMEINMILLISECFOREXTSEARCHREADINESS = 240000;

        /// <summary>
        /// Creates the shared App on first use under m_oAppLock, with an ADMINISTRATOR user
        /// attached, and returns that same instance afterwards.
        /// </summary>
        private App DornenoApp
        {
            get
            {
                lock (m_oAppLock)
                {
                    if (m_App == null)
                    {
                        var oApp = DornenoGlobal.GetWebAppObject(HttpContext.Current, "HEALTHSEARCH", "ADMINISTRATOR");
                        oApp.User = new DornenoUser(oApp, "ADMINISTRATOR");
                        m_App = oApp;
                    }
                    return m_App;
                }
            }
        }
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            // Only the exact, case-sensitive value readiness selects the readiness path.
            m_bReadinessCheck = context.Request.QueryString["type"] == "readiness";
            bool bOk = true;

            if (m_bReadinessCheck)
            {
                m_bFromAdmin = context.Request.QueryString["from"] == "admin";
                bOk = CheckWebSiteHealth();
                // The && skips CheckReadiness when the database check failed.
                bOk = bOk && CheckReadiness();
            }

            if (bOk)
            {
                context.Response.Write("OK");
                if (m_bReadinessCheck)
                    m_iReadinessFailedCount = 0;
                else
                    m_iLivenessFailedCount = 0;
            }
            else
            {
                if (m_bReadinessCheck)
                    m_iReadinessFailedCount += 1;
                else
                    m_iLivenessFailedCount += 1;

                Trace.WriteLine(string.Format("HealthCheck {0} reported unhealthy fail count {1}", 
                                                m_bReadinessCheck ? "readiness" : "liveness", 
                                                m_bReadinessCheck ? m_iReadinessFailedCount : m_iLivenessFailedCount), "WARNING");
                context.Response.Write("ERROR");
                context.Response.StatusCode = 500;
            }
        }

        /// <summary>
        /// Returns true as soon as the background search check starts, so a reply never waits on
        /// it. A failed item check leaves m_bItemCheck false so the next probe repeats it, and any
        /// exception gives false.
        /// </summary>
        private bool CheckReadiness()
        {
            try
            {
                
                if (!m_bItemCheck)
                {
                    if (DornenoApp.Item.ItemFieldsCount <= 0)
                    {
                        Trace.WriteLine("No item fields found, not ready");
                        return false;
                    }
                    var containerItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey("ROOT", DornenoApp, "CONTAINER") as IGaltaNiaContainer;
                    if (containerItem == null || !containerItem.Exists)
                    {
                        Trace.WriteLine("Root Container not found, not ready");
                        return false;
                    }
                    m_bItemCheck = true;
                }
                
                if (m_bFromAdmin)
                    return true;

                var oTask = new Task(() => CheckExternalSearch());
                oTask.Start();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return false;
            }
        }
        /// <summary>
        /// Runs only when an external search engine is enabled and the filter bar uses server
        /// crawling. If search cannot be reached, this background thread sleeps for the minutes
        /// given in the environment variable, or 4 minutes when that converts to 0, then tries once
        /// more; a value of 3 waits 180000 ms.
        /// </summary>
        private void CheckExternalSearch()
        {
            string sReindexedKey = DornenoGlobal.TimestampString(DateTime.Now);

            if (DornenoApp.Config.ExternalSearchEngine != ExternalSearchEngineType.Disabled && DornenoApp.Config.FilterBarBehaviourForExternalSearchEngine == FilterBarBehaviourForExternalSearchEngineType.ServerCrawling)
            {
                bool isElasticAvailable = true;
                if (DornenoApp != null)
                {
                    isElasticAvailable = TryToConnectToElastic();

                    if (!isElasticAvailable)
                    {
                        int retryTimeInMSecs = DornenoGlobal.ConvertNullToInt32(System.Environment.GetEnvironmentVariable("DORRITIA_RETRYEXTERNALSEARCHREADINESSAFTERMIN")) * 60 * 1000;
                        retryTimeInMSecs = retryTimeInMSecs == 0 ? DEFAULTRETRYTIMEINMILLISECFOREXTSEARCHREADINESS : retryTimeInMSecs;
                        Trace.WriteLine(string.Format("Search was unavailable.Can be because of elastic search pod in being restarted. Will retry after {0} minutes", retryTimeInMSecs/(60*1000)));

                        Thread.Sleep(retryTimeInMSecs);

                        Trace.WriteLine(string.Format("Retrying after {0} minutes", retryTimeInMSecs / (60 * 1000)));

                        isElasticAvailable = TryToConnectToElastic();

                        if (isElasticAvailable)
                            Trace.WriteLine(string.Format("Search is restored"));
                        else
                            Trace.WriteLine(string.Format("Search is not available"));
                    }
                }
                if (DornenoApp.Cache != null && DornenoApp.Cache.StaticCache != null)
                {
                    //check if reindex is running and skip inseting
                    var isElasticReIndexRunning = !string.IsNullOrEmpty(DornenoApp.Config.GetGlobalVar("ELASTIC_REINDEX_TIMESTAMP", true));
                    // Search counts as unavailable while a reindex timestamp is set. When search
                    // is down and no timestamp is set, the timestamp taken at the start is stored,
                    // and later runs treat it as a running reindex. The status is True only when
                    // search answered and no timestamp is set.
                    isElasticAvailable = isElasticAvailable && !isElasticReIndexRunning;

                    if (!isElasticAvailable && !isElasticReIndexRunning)
                    {
                        DornenoApp.Config.SetGlobalVar("ELASTIC_REINDEX_TIMESTAMP", sReindexedKey);
                    }
                    DornenoApp.Cache.StaticCache["EXTERNALSEARCHENGINEAVAILABLESTATUS"] = isElasticAvailable.ToString();
                    
                }
            }
        }
        
        /// <summary>
        /// Fails when there is no client, the client is not alive, a search for a random
        /// 32-character lowercase hex phrase returns an error code, or anything throws; the search
        /// result itself is discarded.
        /// </summary>
        private bool TryToConnectToElastic()
        {
            bool result = true;
            try
            {
               
                if(DornenoApp.ExternalSearchEngineServiceClient==null || !DornenoApp.ExternalSearchEngineServiceClient.IsAlive())
                {
                    Trace.WriteLine("Background Service SearchEngine not alive. Not ready");
                    result = false;
                }
                else
                {
                    //we warming up elastic inorder to avoid overwhelme it 
                    //with new request as soon as its is available.
                    var oBaseSearchResult = DornenoApp.ExternalSearchEngineServiceClient.TextSearch(new TextSearchRequest() { SearchPhrase = Guid.NewGuid().ToString("N").ToLower()});
                    
                    if (!string.IsNullOrEmpty(oBaseSearchResult.ErrorCode))//eroor without exception    
                    {
                        Trace.WriteLine("Received error while contacting Elastic [" + oBaseSearchResult.ErrorDescription + "]. Not ready");
                        result = false;
                    }
                }                
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                result = false;
            }
            return result;
        
        }
        /// <summary>
        /// Queries the database only on the first probe or once 2 minutes have passed since the
        /// last success; in between, and after any exception, it reports healthy. A failure leaves
        /// m_dtLastCheck unchanged, so every probe retries until one succeeds. After a success at
        /// 10:00, a probe at 10:01 returns true without a query, and one at 10:02 queries again.
        /// </summary>
        private bool CheckWebSiteHealth()
        {
            try
            {
                if ((m_dtLastCheck == DateTime.MinValue || DateTime.Now.Subtract(m_dtLastCheck).TotalMinutes >= DBCHECKINTERVALMINUTES))
                {
                    var bResult = DornenoApp.DataConn.ValidConnection();

                    if (bResult)
                    {
                        m_dtLastCheck = DateTime.Now;
                    }
                    return bResult;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return true;
        }
    }
}
