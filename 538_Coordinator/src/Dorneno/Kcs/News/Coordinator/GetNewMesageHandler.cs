/*
 * Relays a request for new news messages: the incoming message gets a new GUID as UniqueId and the
 * sender's return-address header, then is republished, so subscribers reply to the original
 * requester rather than to this coordinator.
 */
using System.Threading.Tasks;
using Rebus.Bus;
using Dorneno.Kcs.News.Messages;
using Rebus.Handlers;
using System;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.News.Coordinator
{
    public class GetNewMesageHandler : IHandleMessages<GetNewsMessagesRequest>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }

        public GetNewMesageHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(GetNewsMessagesRequest message)
        {
            message.UniqueId = Guid.NewGuid().ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            
            await Bus.Publish(message);                
        }
    }
}
