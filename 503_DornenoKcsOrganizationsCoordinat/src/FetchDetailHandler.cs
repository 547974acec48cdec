using Dorneno.Kcs.Organizations.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Organizations.Coordinator
{
    /// <summary>
    /// Publishes the web part's detail request to the Cdr and the connectors, with the sender as
    /// the return address, as the persons Coordinator does.
    /// </summary>
    public class FetchDetailHandler : IHandleMessages<FetchOrganizationDetailRequest>
    {
        private readonly IBus _bus;

        public FetchDetailHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(FetchOrganizationDetailRequest message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }
    }
}
