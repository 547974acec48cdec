/*
 * Synchronises published case types into the application's books, optionally alongside a
 * subscription message listener. Initialize enables the service only when a customer id is
 * configured; with subscriptions on, it creates the client and a listener thread that has not been
 * started. Work runs ProcessInternal once and, with subscriptions on, keeps running it on a
 * 30-minute timer until the service stops or the interval elapses. ProcessInternal starts the
 * listener, waits while a subscription message is processing and then creates or updates each
 * published case type. Its SyncServiceProcessing flag lets OnServiceStop wait until both the sync
 * and the listener are idle.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Ztc.D5SyncCore;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class ZtcSync : DornenoContinuousBackgroundProcess
    {
        private ZtcSubscriptionClient m_ztcSubscriptionClient;
        /// <summary>
        /// Static, so one listener thread is shared by all instances; it is created in Initialize
        /// and started by InitSubscriptionClient.
        /// </summary>
        private static Thread SubscriptionListenerThread;
        /// <summary>
        /// Set by OnServiceStop to end Work's wait loop.
        /// </summary>
        private bool m_bStopping;
        /// <summary>
        /// Once true, expired table values are not refreshed again for this instance unless a later
        /// run fails and resets it.
        /// </summary>
        private bool m_bIsTableValueUpdated;
        /// <summary>
        /// Lets the timer skip a tick while a sync is still running.
        /// </summary>
        private bool m_bIsInternalProcessInProgress;

        public ZtcSync() { }

        public override string GetName()
        {
            return "DORNENO.ZTC.D5SYNCSERVICE";
        }

        public override string DisplayName
        {
            get
            {
                return "Zaaktypen.nl Synchronisation";
            }
        }

        public override void Initialize()
        {
            CanAddService = !string.IsNullOrEmpty(Application.Config.ZtcCustomerId);

            // The interval is 1740 with subscriptions and 30 without; with subscriptions, Work
            // itself stays active until IntervalElapsed.
            Interval = Application.Config.ZtcEnableSubscription ? 1740 : 30;

            if (Application.Config.ZtcEnableSubscription)
            {
                m_ztcSubscriptionClient = new ZtcSubscriptionClient();
                SubscriptionListenerThread = new Thread(new ParameterizedThreadStart(m_ztcSubscriptionClient.ProcessSubscriptionMessages));
            }
        }

        protected override string SingletonTaskId
        {
            get
            {
                return SingletonTask.ZtcSync.ToString();
            }
        }

        public override void Work()
        {
            try
            {
                ProcessInternal(Application);

                if (!Application.Config.ZtcEnableSubscription)
                {
                    return;
                }

                // 1,800,000 ms is 30 minutes.
                var timer = new System.Timers.Timer(1800000);
                timer.Elapsed += (sender, e) =>
                {
                    if (!m_bIsInternalProcessInProgress) ProcessInternal(Application);
                };
                //Timer is started after the first sync service has completed. otherwise async processing issue occurs.
                timer.Start();
                // Polls every 5 seconds; Work returns only when the service is stopping or the
                // interval has elapsed, and the timer is disposed at that point.
                while (!m_bStopping && !IntervalElapsed)
                {
                    Thread.Sleep(5000);
                }

                timer.Dispose();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        public override void OnServiceStop()
        {
            // Set first so that Work's wait loop exits.
            m_bStopping = true;

            if (m_ztcSubscriptionClient != null)
            {
                m_ztcSubscriptionClient.StopListening();
                // Waits with no time limit until both the listener and any running sync have
                // finished.
                while (m_ztcSubscriptionClient.SubscriptionProcessing || m_ztcSubscriptionClient.SyncServiceProcessing)
                {
                    Thread.Sleep(1000);
                }
            }

            base.OnServiceStop();
        }

        private void ProcessInternal(App app)
        {
            m_bIsInternalProcessInProgress = true;
            // Tells OnServiceStop that a sync is running.
            if (m_ztcSubscriptionClient != null) m_ztcSubscriptionClient.SyncServiceProcessing = true;
            CaseTypeSync caseTypeSync = null;
            try
            {
                if (app.Config.ZtcEnableSubscription)
                {
                    InitSubscriptionClient(app);

                    // Polls every 10 seconds until any subscription message in progress has
                    // finished, then starts the sync.
                    while(m_ztcSubscriptionClient.SubscriptionProcessing )
                    {
                        Thread.Sleep(10000);
                    }
                }

                caseTypeSync = new CaseTypeSync(app, false);
                // When aborting, the finally block still clears SyncServiceProcessing.
                if (caseTypeSync.CaseTypeSyncShouldAbort) return;
                Guid[] csPublisedCaseTypeIds = caseTypeSync.GetPublisedCaseTypesAsync();
                if (csPublisedCaseTypeIds != null && csPublisedCaseTypeIds.Length > 0)
                {
                    int intUpdatedBookCount = ProcessCaseTypeById(caseTypeSync, csPublisedCaseTypeIds);
                    if (intUpdatedBookCount > 0)
                    {
                        Trace.WriteLine(string.Format("Updated {0} case type book(s)", intUpdatedBookCount));
                        // The BOOK-HDB cache is reset and the mapping saved only when at least one
                        // book changed.
                        app.Cache.CacheReset("BOOK-HDB", string.Empty);
                        Global.SaveMappingField();
                    }
                }
                if (!m_bIsTableValueUpdated)
                {
                    new ZtcTable(app).UpdateExpiredTableValues();
                    m_bIsTableValueUpdated = true;
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                // A failure clears the flag so the next run retries the table value refresh.
                m_bIsTableValueUpdated = false;
            }
            finally
            {
                m_bIsInternalProcessInProgress = false;
                GC.Collect();
                // Cleared on every exit, including an abort or an exception before caseTypeSync
                // was assigned.
                if (m_ztcSubscriptionClient != null) m_ztcSubscriptionClient.SyncServiceProcessing = false;
            }
        }

        private void InitSubscriptionClient(App app)
        {
            try
            {
                m_ztcSubscriptionClient.InitSubscription(app);
                // A listener thread that is not alive is started here with the app as its
                // argument.
                if (!SubscriptionListenerThread.IsAlive)
                {
                    SubscriptionListenerThread.Start(app);
                }
            }
            catch (ThreadStateException ex)
            {
                // A thread that has finished cannot be restarted, and Start throws
                // ThreadStateException in that case, so a new listener thread is created and
                // started; failures of that retry are ignored.
                Trace.WriteLine(ex);
                try
                {
                    SubscriptionListenerThread = null;
                    SubscriptionListenerThread = new Thread(new ParameterizedThreadStart(m_ztcSubscriptionClient.ProcessSubscriptionMessages));
                    SubscriptionListenerThread.Start(app);
                }
                catch { }
            }
            catch (Exception ex2)
            {
                Trace.WriteLine(ex2);
            }
        }

        private static int ProcessCaseTypeById(CaseTypeSync cs, Guid[] asPublishedCaseTypeIds)
        {
            int updatedBookCount = 0;
            try
            {
                // Without a loaded mapping dataset, no case types are created and 0 is returned.
                if (Global.MappingDataSet != null)
                {
                    if (asPublishedCaseTypeIds != null && asPublishedCaseTypeIds.Length > 0)
                    {
                        foreach (Guid id in asPublishedCaseTypeIds)
                        {
                            //process one by one zaaktype data and stop creation/update of zaaktype if there is database connection problem.
                            var result = cs.CreateCaseType(id);
                            // Checked after each CreateCaseType call, so when the loop breaks, the
                            // case type just attempted is neither logged nor counted.
                            if (Global.DatabaseConnectionProblem)
                            {
                                Trace.WriteLine("sync is interrupted because of database connection problem.");
                                break;
                            }
                            
                            // A non-null result means a book was updated, and only those results
                            // are counted.
                            if (result != null)
                            {
                                Trace.WriteLine(string.Format("Fetched case type {0}, updated book {1}", id, result));
                                updatedBookCount++;
                            }
                            else
                            {
                                Trace.WriteLine(string.Format("Fetched case type {0}", id));
                            }
                        }
                    }
                }
                else
                {
                    Trace.WriteLine("MappingDataSet is not loaded. Skipping sync");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return updatedBookCount;
        }
    }
}
