/*
 * Relays four appointment request types onto the bus. Each Handle reads the Rebus correlation id
 * and return address of the message currently being handled and stores them in the message body.
 * It then publishes that same object as an event to the endpoints subscribed to its type. All four
 * handlers follow these same two steps and answer nothing themselves.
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
    public class AppointmentRelatedHandler : IHandleMessages<MakeAppointmentExternalRequest>, IHandleMessages<FetchAvailableDateOrTimeRequest>, IHandleMessages<FetchAppointmentRelatedLocationRequest>, IHandleMessages<FetchAppointmentRelatedServicesRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public AppointmentRelatedHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(AppointmentRelatedHandler));
        }

        public async Task Handle(MakeAppointmentExternalRequest message)
        {
            // The header is parsed as a Guid and written back in its standard lower-case
            // hyphenated form. A missing header, or a value that is not a Guid, throws before
            // anything is published. The published message gets headers of its own, so the body is
            // what carries the original correlation id and sender address onward.
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }

        public async Task Handle(FetchAvailableDateOrTimeRequest message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }

        public async Task Handle(FetchAppointmentRelatedLocationRequest message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }

        public async Task Handle(FetchAppointmentRelatedServicesRequest message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }
    }
}
