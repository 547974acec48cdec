/*
 * Periodic job that fills message log details. The constructor reads Interval, with a default of
 * 15. Each DoWork opens a fresh ServiceContext, runs MessageLogDetailsProcessor.Process on it and
 * then disposes the context, logging any exception instead of throwing.
 */
using log4net;
using Dorneno.Integrations.Admin.Services;
using System;

namespace Dorneno.Integrations.Admin.Background
{
    public class PrepareMessageLogDetails : ContinuousBackgroundProcess
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(PrepareMessageLogDetails));

        public PrepareMessageLogDetails()
        {
            using (var context = new ServiceContext())
            {
                var configService = new ConfigurationService(context);
                Interval = configService.GetIntegerSettingValue("BG_PREPARE_MSGLOGDETAILS_INTERVAL", false, 15);
            }
        }

        #region ContinuousBackgroundProcess

        public override void DoWork()
        {
            logger.Info("Start processing/inserting message log details from message logs..");
            try
            {
                using (var context = new ServiceContext())
                {
                    // A new context on each run means the processor's repositories and its cached
                    // content service do not carry over from one run to the next.
                    var processor = new MessageLogDetailsProcessor(context);
                    processor.Process();
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
            logger.Info("End processing/inserting message log details");
        }

        #endregion ContinuousBackgroundProcess
    }
}
