using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Employees.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Availability.Exchange
{
    /// <summary>
    /// The CacheEmployeeRequest that the start sends to itself: with ENABLEOUTOFOFFICESTATUS the
    /// employees' out-of-office texts are refreshed from Exchange, then again every
    /// DURATIONTOFETCHEMPLOYEEOUTOFOFFICE hours.
    /// </summary>
    public class CacheEmployeeHandler : IHandleMessages<CacheEmployeeRequest>
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(CacheEmployeeHandler));
        private readonly IBus _bus;

        public CacheEmployeeHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(CacheEmployeeRequest message)
        {
            try
            {
                if (HandlerSettings.EnableOutOfOfficeStatus)
                {
                    using (var helper = new Helper())
                    {
                        helper.CacheOutOfOfficeMessage();
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
            await _bus.DeferLocal(TimeSpan.FromHours(HandlerSettings.DurationToFetchEmployeeOutOfOffice), new CacheEmployeeRequest());
        }
    }
}
