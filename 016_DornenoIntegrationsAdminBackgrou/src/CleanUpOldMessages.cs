/*
 * Deletes old messages once a day within a short time window. The constructor reads Interval from
 * configuration. Each DoWork call first checks whether the current time falls in a window that
 * opens at the configured start time. Only inside that window does it delete messages older than
 * the configured number of days, through MessageManagerService.CleanUp.
 */
using log4net;
using Dorneno.Integrations.Admin.Services;
using System;

namespace Dorneno.Integrations.Admin.Background
{
    class CleanUpOldMessages : ContinuousBackgroundProcess
    {
        private static readonly ILog logger = log4net.LogManager.GetLogger(typeof(CleanUpOldMessages));

        public CleanUpOldMessages()
        {
            using (var context = new ServiceContext())
            {
                var configService = new ConfigurationService(context);
                Interval = configService.GetIntegerSettingValue("BG_OLD_MSG_CLEANUP_INTERVAL", false, 60);
            }
        }

        #region ContinuousBackgroundProcess

        public override void DoWork()
        {
            try
            {
                using (var context = new ServiceContext())
                {
                    var configService = new ConfigurationService(context);
                    var dStartTime = GetStartTime(configService);
                    // With the default start "23:00" and Interval 60, the window runs from
                    // 23:00:00 to 23:01:30 today, which is 1.5 × 60 = 90 seconds.
                    var dEndTime = dStartTime.AddSeconds(1.5 * Interval);
                    var dTheTime = DateTime.Now;
                    if (dTheTime >= dStartTime && dTheTime < dEndTime)
                    {
                        logger.Debug("Cleaning old messages...");
                        var messageService = new MessageManagerService(context);
                        
                        var cleanupDuration = configService.GetIntegerSettingValue("BG_OLD_MSG_CLEANUP_DURATION", false, 180);
                        // With the default of 180, the cutoff is now minus 180 days, and CleanUp
                        // receives that date.
                        var cleanupdateTime = DateTime.Now.AddDays(-cleanupDuration);

                        messageService.CleanUp(cleanupdateTime);
                        logger.Debug("Old message cleanup completed.");
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so DoWork itself never throws.
                logger.Error(e);
            }
        }

        private DateTime GetStartTime(ConfigurationService configService)
        {
            var sStartTime = configService.GetStringSettingValue("BG_OLD_MSG_CLEANUP_STARTTIME", false, "23:00");
            // A time-only string such as "23:00" parses to that time today. A string that cannot
            // be parsed falls back to 23:00 today.
            if (!DateTime.TryParse(sStartTime, out var startTime)) startTime = DateTime.Today.AddHours(23);
            return startTime;
        }

        #endregion ContinuousBackgroundProcess
    }
}
