using System.Threading.Tasks;
using Dorneno.Kcs.ContactHistory.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.ContactHistory.Coordinator
{
    /// <summary>
    /// Passes the web hub's detail requests on to the subscribed sources (the Cdr), stamped with
    /// the sender's return address, to which each source sends its detail.
    /// </summary>
    public class FetchDetailHandler : IHandleMessages<FetchContactHistoryDetailRequest>
    {
        private readonly IBus _bus;

        public FetchDetailHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(FetchContactHistoryDetailRequest message)
        {
            message.ReturnAddress = MessageContext.Current.Headers[Headers.ReturnAddress];
            await _bus.Publish(message);
        }
    }
}
