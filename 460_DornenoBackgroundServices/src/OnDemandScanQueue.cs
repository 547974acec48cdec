/*
 * Serializes on-demand scan passes through one background worker shared by all callers. Initialize
 * starts Work on a task. RequestOnDemandScanProcess enqueues an App and blocks the caller until
 * the queue is empty and the worker reports idle. Work dequeues each App and runs an
 * OnDemandScanProcess for it, using the admin section read once from the command line. When the
 * queue is empty it marks itself idle and waits for a new request or Terminate.
 */
using Dorneno.DornenoApp;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.BackgroundServices
{
    public class OnDemandScanQueue
    {
        public OnDemandScanQueue()
        {
        }

        static private ConcurrentQueue<App> m_cqOnDemand = new ConcurrentQueue<App>();
        static bool m_bStop = false;
        static string m_sAdminSection = App.GetSectionFromCommandLine(null);
        static bool m_bIdle = true;

        /// <summary>
        /// The caller waits until the queue is empty and the worker is idle. The wait gives up
        /// after 60 seconds whether or not processing has finished.
        /// </summary>
        static public void RequestOnDemandScanProcess(App app)
        {
            m_cqOnDemand.Enqueue(app);
            Thread.Sleep(10);
            SpinWait.SpinUntil(() => m_cqOnDemand.IsEmpty && Volatile.Read(ref m_bIdle), 60000);
        }

        static public void Terminate()
        {
            // Only takes effect when the worker next reaches its idle wait, so a pass in progress
            // and any items still queued are processed first.
            Volatile.Write(ref m_bStop, true);
        }

        static public void Initialize()
        {
            Volatile.Write(ref m_bStop, false);
            // Each call starts another worker task; two calls give two workers draining the same
            // queue.
            Task.Run(() => Work());
        }

        static private void Work()
        {
            while (true)
            {
                // Cleared before the dequeue, so a waiting caller never sees an empty queue while
                // the worker is marked idle but holds an item.
                Volatile.Write(ref m_bIdle, false);
                if (m_cqOnDemand.TryDequeue(out App app) == true)
                {
                    try
                    {
                        Volatile.Write(ref m_bIdle, false);

                        using (var onDemandScanProcess = new OnDemandScanProcess(app, m_sAdminSection))
                        {
                            onDemandScanProcess.RefreshScans();
                        }

                        // Goes straight back to the dequeue, so idle is only set once the queue is
                        // found empty.
                        continue;
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.Write(ex);
                        continue;
                    }
                }

                Volatile.Write(ref m_bIdle, true);
                // With no timeout, this thread keeps spinning and yielding until a request arrives
                // or Terminate is called.
                SpinWait.SpinUntil(() => (Volatile.Read(ref m_bStop) == true) || !m_cqOnDemand.IsEmpty);

                if (Volatile.Read(ref m_bStop) == true)
                {
                    break;
                }
            }
        }
    }
}
