/*
 * During a configured time window, pushes Connect API analytics data in batches. Initialize reads
 * the window's start and end settings. When the feature is enabled, Work alternates PullData and
 * PushDataToAPIAsync until the window closes, no more data is pulled, or a push fails.
 */
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    public class DornenoContinuousProcessConnectAnalytics : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Start and end of the window are read only in Initialize, so config changes apply from
        /// the next initialization.
        /// </summary>
        private string m_sStartTime = string.Empty;
        private string m_sEndTime = string.Empty;
        public override string GetName()
        {
            return "CONNECTAPIANALYTICS";
        }

        public override string DisplayName
        {
            get { return "Connect API Analytics Data Push"; }
        }

        public override void Initialize()
        {
            Interval = 45;
            m_sStartTime = Application.Config.ConnectAPIAnalyticStartTime;
            m_sEndTime = Application.Config.ConnectAPIAnalyticEndTime;
        }

        public override void OnServiceStop()
        {
            base.OnServiceStop();
        }

        public override void Work()
        {
            try
            {
                if (Application.Config.EnableConnectAPIAnalytic)
                {
                    VelviViaAPIAnalytics velviViaAPIAnalytics = new VelviViaAPIAnalytics(Application);

                    Trace.WriteLine("ConnectAPIAnalytic BG Service is started.");
                    int count = 1;
                    // The window is checked before each pull, so a batch already pulled is still
                    // pushed if the window closes in the meantime.
                    while (IsInTimeLimit() && velviViaAPIAnalytics.PullData())
                    {
                        Trace.WriteLine("ConnectAPIAnalytic data push start for the batch - " + count);
                        if (!AsyncHelper.RunSync(
                                async () => await velviViaAPIAnalytics.PushDataToAPIAsync()))
                        {
                            // A failed push ends this run; the next run starts again with a fresh
                            // pull.
                            break;
                        }
                        Trace.WriteLine("ConnectAPIAnalytic data are pushed and deleted for the batch -" + count);
                        ++count;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception ends the run and is only traced.
                Trace.WriteLine(exc);
            }
        }

        private bool IsInTimeLimit()
        {
            return DornenoDate.IsBetweenTimes(m_sStartTime, m_sEndTime);
        }
    }
}
