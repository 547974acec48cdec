/*
 * Forwards a person merge request by publishing it. Before that it copies the incoming message's
 * correlation id and return address onto the request, so the eventual handler can answer the
 * original caller.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Persons.Coordinator
{
    public class MergeHandler : IHandleMessages<MergePersonRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        public MergeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(MergeHandler));
        }

        public async Task Handle(MergePersonRequest message)
        {
            // The correlation header goes through the Guid constructor, so a malformed id stops
            // the handler here and nothing is published.
            message.UniqueId = new Guid(Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }
    }
}
