/*
 * Unregisters all extensions each time a ScheduleRequest is handled, then defers a new
 * ScheduleRequest to this endpoint so the cycle repeats at the configured schedule time.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone.GTConnect
{
    // Handle the ScheduleRequest request message
    public class ScheduleHandler : IHandleMessages<ScheduleRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public ScheduleHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ScheduleHandler));
        }

        public async Task Handle(ScheduleRequest message)
        {
            try
            {
                CallManager.UnregisterAllExtensions();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            // Kept outside the try so the next run is still scheduled when unregistering fails; if
            // deferring itself throws, the exception leaves the handler.
            await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new ScheduleRequest());
        }
    }
}
