namespace Dorneno.Kcs.Configuration
{
    using System;
    using System.Configuration;
    using System.Globalization;

    public static class AppConfigManager
    {
        /// <summary>
        /// Get the scheduled time
        /// </summary>
        /// <param name="scheduleTime">string value containing configured time value</param>
        /// <returns>Timespan until the next occurrence of the configured time</returns>
        public static TimeSpan GetScheduleTime(string scheduleTime)
        {
            // Default result is a full day, returned unchanged if the time string fails to parse.
            TimeSpan ts = DateTime.Now.AddHours(24) - DateTime.Now;
            try
            {
                if (string.IsNullOrEmpty(scheduleTime))
                {
                    // A null or empty setting falls back to 7 PM local time.
                    scheduleTime = "19:00:00";
                }

                // ParseExact with no date yields today's date at that time, so the difference can
                // be negative once the time has passed.
                DateTime dtSchedule = DateTime.ParseExact(scheduleTime, "HH:mm:ss", CultureInfo.InvariantCulture);
                ts = dtSchedule - DateTime.Now;

                // Only hours and minutes are checked, so a time under a minute away still counts
                // as already passed and rolls to tomorrow; seconds are ignored.
                if (ts.Hours <= 0 && ts.Minutes <= 0)
                {
                    ts = dtSchedule.AddHours(24) - DateTime.Now;
                }
            }
            catch
            {
            }

            return ts;
        }

        /// <summary>
        /// Get the Startup time
        /// </summary>
        /// <param name="startUpTime">string value containing configured number of minutes</param>
        /// <returns>Timespan containing the configured startup delay</returns>
        public static TimeSpan GetStartupTime(string startUpTime)
        {
            TimeSpan ts;
            try
            {
                int iSetupTime = 15;
                if (!string.IsNullOrEmpty(startUpTime))
                {
                    // A non-numeric value makes TryParse write 0, which the next check turns back
                    // into 15.
                    int.TryParse(startUpTime, out iSetupTime);
                }

                // Zero or negative minutes are not allowed; the delay is always at least one
                // minute, 15 by default.
                if (iSetupTime <= 0)
                {
                    iSetupTime = 15;
                }

                ts = DateTime.Now.AddMinutes(iSetupTime) - DateTime.Now;
            }
            catch
            {
                ts = DateTime.Now.AddMinutes(15) - DateTime.Now;
            }

            return ts;
        }
    }
}
