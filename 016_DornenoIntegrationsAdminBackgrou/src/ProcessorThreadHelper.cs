/*
 * Repeats the supplied action on the base class's thread until Stop is called. Any exception goes
 * to the supplied handler, and the loop then waits PollingFrequencySeconds on lockObject.
 */
using System;
using System.Threading;

namespace Dorneno.Integrations.Admin.Background
{
    public class ProcessorThreadHelper : BaseProcessorThread
    {
        private readonly Action actionMethod;
        private readonly Action<Exception> exceptionMethod;

        public ProcessorThreadHelper(int pollingFrequencySeconds, Action actionMethod, Action<Exception> exceptionMethod)
            : base(pollingFrequencySeconds)
        {
            this.actionMethod = actionMethod;
            this.exceptionMethod = exceptionMethod;
        }

        protected override void Process()
        {
            while (IsRunning)
            {
                try
                {
                    this.actionMethod.Invoke();
                }
                catch (Exception e)
                {
                    this.exceptionMethod.Invoke(e);
                }

                lock (lockObject)
                {
                    // IsRunning is checked inside the lock, so a Stop that arrives first skips the
                    // wait, while a Stop during the wait pulses the monitor and ends it early. A
                    // value of 30 waits 30000 ms.
                    if (IsRunning) Monitor.Wait(lockObject, PollingFrequencySeconds * 1000);
                }
            }
        }
    }
}
