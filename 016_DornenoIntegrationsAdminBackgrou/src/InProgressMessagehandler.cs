/*
 * Marks messages as failed when no response has arrived within a timeout. The constructor reads
 * the timeout into Interval, with a default of 90. Each DoWork call opens its own ServiceContext
 * and hands MessageManagerService.MarkAsFailed a cutoff of now minus Interval seconds. Exceptions
 * are logged and not rethrown.
 */
using log4net;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Common.Extensions;
using System;

namespace Dorneno.Integrations.Admin.Background
{
    class InProgressMessagehandler : ContinuousBackgroundProcess
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(InProgressMessagehandler));
        private ConfigurationService configService = null;

        public InProgressMessagehandler()
        {
            using (var context = new ServiceContext())
            {
                configService = new ConfigurationService(context);
                // Interval is read here as a number of seconds, which is how DoWork subtracts it
                // from the current time.
                this.Interval = configService.GetIntegerSettingValue("BG_MSG_PROCESS_TIMEOUT", false, 90);
            }
        }

        #region ContinuousBackgroundProcess

        public override void DoWork()
        {
            try
            {
                logger.Debug("Processing messages to mark as failed for which response is not received ...");
                using (var context = new ServiceContext())
                {
                    var messageService = new MessageManagerService(context);
                    // Cutoff is now minus the timeout; at 12:00:00 with the default 90 it is
                    // 11:58:30, formatted by ToDornenoDateString for MarkAsFailed.
                    var dDateTime = (DateTime.Now.AddSeconds(-Interval)).ToDornenoDateString();
                    messageService.MarkAsFailed(dDateTime);
                }
                logger.Debug("Processing messages done.");
            }
            catch (Exception e)
            {
                // Any failure, including opening the context, is logged only, so the next run
                // tries again from scratch.
                logger.Error(e);
            }
        }

        #endregion ContinuousBackgroundProcess
    }
}
