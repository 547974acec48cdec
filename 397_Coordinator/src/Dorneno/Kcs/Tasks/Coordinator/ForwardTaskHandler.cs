/*
 * Turns each forward-task request into a published event. The correlation id header, parsed and
 * re-rendered as a Guid, goes into UniqueId, and the return-address header goes into
 * ReturnAddress. The same message object is then published to subscribers of its type.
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
    public class ForwardTaskHandler : IHandleMessages<ForwardTaskRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public ForwardTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ForwardTaskHandler));
        }

        public async Task Handle(ForwardTaskRequest message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }
    }
}
