/*
 * Relays bus messages to web clients. Each of the eight Handle methods receives one message type
 * from Rebus, gets the client object returned by HubHelper.GetClient<KcsHub>(), and awaits one
 * client method named for that event. The class holds no state, and only the business exception
 * handler checks or reshapes its input.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Domains.Web;
using Dorneno.Kcs.Domains.Messages;
using Rebus.Handlers;
using System.Threading.Tasks;

/// <summary>
/// The class has no fields, so every handler reaches clients only through the static HubHelper
/// call.
/// </summary>
public class HubHandler :
        IHandleMessages<SearchDomainResponse>,
        IHandleMessages<SearchStatusUpdated>,
        IHandleMessages<FetchDomainDetailResponse>,
        IHandleMessages<SearchRelatedResponse>,
        IHandleMessages<DomainBusinessExceptionMessage>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,
        IHandleMessages<CreateOrUpdateDomainResponse>
{
    async public Task Handle(SearchDomainResponse message)
    {
        // Because the client call is awaited, an exception from it propagates out of the handler
        // to Rebus.
        await HubHelper.GetClient<KcsHub>().searchResultFound(message);
    }

    async public Task Handle(SearchStatusUpdated message)
    {
        await HubHelper.GetClient<KcsHub>().updateSearchStatus(message);
    }

    async public Task Handle(FetchDomainDetailResponse message)
    {
        await HubHelper.GetClient<KcsHub>().fetchDomainDetailResponse(message);
    }

    async public Task Handle(SearchRelatedResponse message)
    {
        await HubHelper.GetClient<KcsHub>().relatedDomainResultFound(message);
    }

    public async Task Handle(DomainBusinessExceptionMessage message)
    {
        // A null message, or one without ExceptionDetails, is dropped without notice. Otherwise
        // only the details object, not the whole message, is passed to the client.
        if (message != null && message.ExceptionDetails != null)
        {
            await HubHelper.GetClient<KcsHub>().domainBusinessExceptionReceived(message.ExceptionDetails);
        }
    }

    public async Task Handle(SearchStarted message)
    {
        await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
    }

    public async Task Handle(SearchCompleted message)
    {
        await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
    }

    public async Task Handle(CreateOrUpdateDomainResponse message)
    {
        await HubHelper.GetClient<KcsHub>().createOrUpdateDomainResponse(message);
    }

}
