using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Phone.Csta
{
    /// <summary>
    /// Reinitialises the dialer once a day; each run reschedules itself with DeferLocal, also
    /// after a failed run.
    /// </summary>
    public sealed class HealthCheckHandler : Rebus.Handlers.IHandleMessages<HealthCheckRequest>
    {
        private readonly IBus _bus;
        private ILog _logger = null;
        private TimeSpan  _scheduledTime = new TimeSpan(06, 30, 00);
        public IBus Bus { get { return _bus; } } 
        public HealthCheckHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HealthCheckHandler));
        }

        public async Task Handle(HealthCheckRequest message)
        {
            try
            {
                //check if the time falls within the 4 min window, if it does then initialize the dialer and then schedule a task to be run the next day
                if (_scheduledTime.Add(TimeSpan.FromMinutes(-2)) <= DateTime.Now.TimeOfDay && DateTime.Now.TimeOfDay <= _scheduledTime.Add(TimeSpan.FromMinutes(2)))
                {
                    _logger.Debug("initializing the dialer");
                    CallManager cm = new CallManager(_bus);
                    cm.Run();
                    _logger.Debug("dialer initialized successfully");
                    await Bus.DeferLocal(TimeSpan.FromHours(24),new HealthCheckRequest() ,null);
                    return;
                }

                //not within the window hence schedule a task to be run based on the configured time
                await Bus.DeferLocal(GetScheduledTime(), new HealthCheckRequest(), null);

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                //schedule the next check so the daily chain continues
                TimeSpan retryDelay = GetScheduledTime();
                await Bus.DeferLocal(retryDelay > TimeSpan.FromMinutes(2) ? retryDelay : TimeSpan.FromHours(24), new HealthCheckRequest(), null);
            }
        }

        /// <summary>
        /// Get the time remaining until the next scheduled run
        /// </summary>
        /// <returns></returns>
        public TimeSpan GetScheduledTime()
        {
            // Example: at 07:00 the raw difference is -00:30, so the run moves to tomorrow 06:30,
            // about 23h30m away.
            TimeSpan result = _scheduledTime - DateTime.Now.TimeOfDay;

            //time is in the past hence schedule it for the next day
            if (result.Hours < 0 || result.Minutes < 0)
            {
                var tomorrow = DateTime.Now.AddDays(1);
                tomorrow = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, _scheduledTime.Hours, _scheduledTime.Minutes, 0);
                result = tomorrow - DateTime.Now;               
            }
            return result;
        }
    }
}
