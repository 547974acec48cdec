/*
 * Packages an email count DTO and a report action into a LogReportDataRequest. It sends the
 * request over the IBus supplied at construction to the reports trigger listener queue.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using log4net;
using Rebus.Bus;

namespace Dorneno.Kcs.Email.Schedule
{
    public class LogReportHandler
    {
        private ILog _logger;

        private readonly IBus _bus;

        /// <summary>
        /// Get Bus
        /// </summary>
        public IBus Bus => _bus;

        public LogReportHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LogReportHandler));
        }

        /// <summary>
        /// Nothing here catches exceptions, so a failure in AldevikBus.Send propagates through the
        /// returned task.
        /// </summary>
        internal async Task LogEmailCount(EmailCountDto itemCountDto, LogReportAction action)
        {
            LogReportDataRequest request = new LogReportDataRequest { EntityDto = itemCountDto, Action = action };
            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, request);
        }
    }
}
