/*
 * Runs a subclass's Process method on a dedicated thread. Start raises IsRunning before starting
 * that thread, and Stop clears it, then pulses lockObject so that a loop waiting on that monitor
 * wakes at once instead of sleeping out its polling interval.
 */
using System.Threading;

namespace Dorneno.Integrations.Admin.Background
{
    public abstract class BaseProcessorThread : IProcessorThread
    {
        protected bool IsRunning;

        protected readonly Thread ServiceThread;
        protected readonly int PollingFrequencySeconds;

        protected abstract void Process();

        protected object lockObject = new object();
        protected BaseProcessorThread(int pollingFrequencySeconds)
        {
            PollingFrequencySeconds = pollingFrequencySeconds;
            ServiceThread = new Thread(Process);
        }

        public void Start()
        {
            IsRunning = true;
            ServiceThread.Start();
        }

        public void Stop()
        {
            IsRunning = false;
            lock (lockObject)
            {
                Monitor.PulseAll(lockObject);
            }
        }
    }
}
