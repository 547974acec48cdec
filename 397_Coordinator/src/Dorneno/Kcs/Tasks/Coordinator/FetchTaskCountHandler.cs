/*
 * Publishes pending-task-count requests onward, changing only two body fields: UniqueId, the Rebus
 * correlation id reformatted through Guid, and ReturnAddress, the address the request came from.
 * Both are read from MessageContext.Current, so Handle only works while Rebus is handling a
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
    public class FetchTaskCountHandler : IHandleMessages<FetchPendingTaskCountRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public FetchTaskCountHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchTaskCountHandler));
        }

        public async Task Handle(FetchPendingTaskCountRequest message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }
    }
}
