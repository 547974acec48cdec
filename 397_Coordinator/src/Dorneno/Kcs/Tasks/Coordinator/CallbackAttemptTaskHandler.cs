/*
 * Receives callback-attempt task requests and republishes them as events. Before publishing, it
 * copies the Rebus correlation id (normalised through Guid parsing) and the sender's return
 * address from the current message headers into the body, so both travel with the published
 * message.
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
    public class CallbackAttemptTaskHandler : IHandleMessages<CallbackAttemptTaskRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public CallbackAttemptTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CallbackAttemptTaskHandler));
        }

        public async Task Handle(CallbackAttemptTaskRequest message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }
    }
}
