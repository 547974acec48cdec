/*
 * Copies the correlation id and return address of each incoming report request from its Rebus
 * headers into the message body, then publishes that same message to subscribers. A missing or
 * non-Guid correlation header makes Handle throw before anything is published.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Messages;

namespace Dorneno.Kcs.Tasks.Coordinator
{
    public class CreateReportHandler : IHandleMessages<CreateReportRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public CreateReportHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateReportHandler));
        }

        public async Task Handle(CreateReportRequest message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }
    }
}
