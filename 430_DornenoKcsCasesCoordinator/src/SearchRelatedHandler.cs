namespace Dorneno.Kcs.Cases.Coordinator;

using System;
using System.Threading.Tasks;

using Dorneno.Kcs.Cases.Messages;

using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

/// <summary>
/// Relays the related-case searches of the cases hub to the case sources that subscribe to them,
/// stamped with the requester's correlation id and return address, which the sources answer to.
/// </summary>
public class SearchRelatedHandler : IHandleMessages<SearchRelatedCaseToEntity>, IHandleMessages<SearchRelatedCaseToNative>
{
    private readonly IBus _bus;

    public SearchRelatedHandler(IBus bus)
    {
        _bus = bus;
    }

    public async Task Handle(SearchRelatedCaseToEntity message)
    {
        message.UniqueId = Guid.Parse(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
        message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
        await _bus.Publish(message);
    }

    public async Task Handle(SearchRelatedCaseToNative message)
    {
        message.UniqueId = Guid.Parse(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
        message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
        await _bus.Publish(message);
    }
}
