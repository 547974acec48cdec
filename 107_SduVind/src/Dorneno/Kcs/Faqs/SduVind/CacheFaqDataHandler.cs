using System;
using System.Threading.Tasks;

using log4net;

using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Messages;

using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Faqs.SduVind
{
    /// <summary>
    /// Refreshes the cached FAQ data. In faceted-search mode it re-queues itself every hour.
    /// </summary>
    public class CacheFaqDataHandler : IHandleMessages<CacheFaqDataRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return this._bus; }
        }

        public CacheFaqDataHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(CacheFaqDataHandler));
        }

        /// <summary>
        /// The time until the start of the next hour, when the next cache run is due.
        /// </summary>
        private static TimeSpan UntilNextFullHour()
        {
            return TimeSpan.FromHours(1) - TimeSpan.FromTicks(DateTime.Now.TimeOfDay.Ticks % TimeSpan.TicksPerHour);
        }

        public async Task Handle(CacheFaqDataRequest message)
        {
            this._logger.DebugFormat("Faq Startup Caching Faq Data with searchmethod ...... {0}", HandlerSettings.SearchMethod);
            try
            {
                if (HandlerSettings.SearchMethod == SearchMethod.Cache)
                {
                    TimeSpan deferDuration;
                    // A request sent at startup only schedules the first run; caching starts at
                    // the next full hour.
                    if (!message.CalledFromStartup)
                    {
                        string serverDateTime = SduVindRestAPIHelper.GetServerDateTime();
                        // No server date forces a full weekly update. Otherwise a full update
                        // happens only in the run that falls on a Friday between 07:00 and 07:59
                        // local time.
                        bool isWeeklyUpdateRequest = string.IsNullOrEmpty(serverDateTime) == false ? (DateTime.Now.DayOfWeek == DayOfWeek.Friday && DateTime.Now.Hour == 7 ? true : false) : true;
                        this._logger.DebugFormat("isWeeklyUpdateRequest: {0} Time: {1}", isWeeklyUpdateRequest, DateTime.Now);
                        this._logger.Debug("Caching is started");
                        SduVindRestAPIHelper sduVindRestAPIHelper = new SduVindRestAPIHelper();
                        sduVindRestAPIHelper.CacheFaqs(serverDateTime, isWeeklyUpdateRequest);
                        this._logger.Debug("Caching is completed");
                    }
                    // Next run at the start of the next hour, for example 10:15 gives the next run at 11:00.
                    deferDuration = UntilNextFullHour();
                    // If CacheFaqs throws, this line is skipped and the catch block queues the next run.
                    await this._bus.DeferLocal(deferDuration, new CacheFaqDataRequest());
                }
                else
                {
                    // The other search methods import from the feed URL once and do not
                    // reschedule.
                    SduVindHelper sduVindHelper = new SduVindHelper();
                    sduVindHelper.ImportFaqs(HandlerSettings.FeedUrl);
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                if (HandlerSettings.SearchMethod == SearchMethod.Cache)
                {
                    await this._bus.DeferLocal(UntilNextFullHour(), new CacheFaqDataRequest());
                }
            }

            this._logger.Debug("Faq Startup Done with Caching Faq Data ......");
        }
    }
}
