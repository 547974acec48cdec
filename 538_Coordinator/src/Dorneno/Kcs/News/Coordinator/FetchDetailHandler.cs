/*
 * Receives a news detail fetch request, stamps it with a fresh unique id and the sender's return
 * address, then republishes the same message so whoever answers can reply straight to the original
 * sender.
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
    public class FetchDetailHandler : IHandleMessages<FetchNewsDetailRequest>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }

        public FetchDetailHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(FetchNewsDetailRequest message)
        {
            message.UniqueId = Guid.NewGuid().ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];

            await Bus.Publish(message);            
        }
    }
}
