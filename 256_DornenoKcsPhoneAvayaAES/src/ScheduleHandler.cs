/*
 * Runs a recurring job. Each ScheduleRequest unregisters all extensions in CallManager and then
 * defers a new ScheduleRequest to its own queue, so the loop seeded at startup keeps going.
 */
using System;
using System.Threading.Tasks;
using Rebus.Handlers;
using Rebus.Bus;
using Dorneno.Kcs.Phone.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Phone.AvayaAES
{
    public class ScheduleHandler : IHandleMessages<ScheduleRequest>
    {
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        log4net.ILog _logger;

        public ScheduleHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(ScheduleHandler));
        }

        public async Task Handle(ScheduleRequest message)
        {
            try
            {
                CallManager.UnregisterAllExtensions();
            }
            catch (Exception _ex)
            {
                // The failure is only logged, so the next request is still deferred and one failed
                // run does not end the schedule.
                _logger.Error(_ex);
            }
            //Do a scheduled defer again
            await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new ScheduleRequest(), null);
        }
    }
}
