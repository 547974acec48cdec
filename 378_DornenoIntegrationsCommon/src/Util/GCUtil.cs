/*
 * Throttles forced garbage collections. A full collection runs only when none has been recorded
 * yet or when at least the minimum interval (30 seconds by default) has passed since the last one,
 * which is kept in static state shared by the whole process.
 */
using log4net;
using System;

namespace Dorneno.Integrations.Common.Util
{
    public static class GCUtil
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GCUtil));
        private static DateTime? lastCollectedOn;
        private static TimeSpan defaultMinInterval = new TimeSpan(0,0,30);

        /// <summary>
        /// Passing EmptyInterval as the minimum means the elapsed time is never below it, so every
        /// call collects.
        /// </summary>
        public static TimeSpan EmptyInterval = new TimeSpan(0, 0, 0);

        public static void Collect(TimeSpan? minInterval = null)
        {
            minInterval = minInterval ?? defaultMinInterval;
            if (lastCollectedOn != null)
            {
                var interval = DateTime.Now.Subtract(lastCollectedOn.Value);
                if (interval < minInterval)
                {
                    return;
                }
            }

            Logger.DebugFormat("Requesting garbage collection...");
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect(GC.MaxGeneration);

            lastCollectedOn = DateTime.Now;
        }
    }
}
