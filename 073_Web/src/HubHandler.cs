/*
 * Relays reply and search-progress messages received from Rebus to browser clients over SignalR.
 * Each Handle method gets a dynamic client object for KcsHub from HubHelper and calls a named
 * client-side function with the message or some of its fields. Search-related messages are routed
 * by entity type to separate Case and CaseType functions, and messages whose type matches neither
 * are dropped. No state is kept between calls.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Web;
using Microsoft.AspNet.SignalR;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Cases.Web;

/// <summary>
/// Rebus calls the matching Handle overload for each incoming message of a listed type, so a new
/// message type needs both an interface entry here and its own overload.
/// </summary>
public class HubHandler :
    IHandleMessages<SearchCaseResponse>,
    IHandleMessages<SearchCaseTypeResponse>,
    IHandleMessages<SearchStarted>,
    IHandleMessages<SearchStatusUpdated>,
    IHandleMessages<SearchCompleted>,
    IHandleMessages<SearchRelatedResponse>,
    IHandleMessages<CreateCaseResponse>,
    IHandleMessages<GetHandlerRolesResponse>,
    IHandleMessages<LinkToCaseResponse>,
    IHandleMessages<AlternateSearchResponse>,
    IHandleMessages<CaseBusinessExceptionMessage>,
    IHandleMessages<CaseTypeBusinessExceptionMessage>,
    IHandleMessages<TokenFailedResponse>
{
    public async Task Handle(SearchCaseResponse message)
    {
        // The client is dynamic, so function names such as searchResultFound are bound at runtime
        // and are not checked by the compiler; they must match the functions the browser
        // registers.
        dynamic client = HubHelper.GetClient<KcsHub>();
        // Only the case list and the MessageId are sent, not the whole response message.
        await client.searchResultFound(message.CaseDtoList, message.MessageId);
    }

    public async Task Handle(CreateCaseResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.createCaseResponseReceived(message);
    }

    public async Task Handle(GetHandlerRolesResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.getHandlerRolesResponseReceived(message);
    }

    public async Task Handle(CaseBusinessExceptionMessage message)
    {
        // A null message or one without ExceptionDetails produces no client call, so the browser
        // only receives a non-null details object.
        if (message != null && message.ExceptionDetails != null)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.caseBusinessExceptionReceived(message.ExceptionDetails);
        }
    }

    public async Task Handle(LinkToCaseResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.linkToCaseResponseReceived(message);
    }

    public async Task Handle(AlternateSearchResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.alternateSearchResponseReceived(message);
    }

    public async Task Handle(SearchCaseTypeResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        // This handler works like the case search handler but sends CaseTypeDtoList to a separate
        // client function.
        await client.searchCaseTypeResultFound(message.CaseTypeDtoList, message.MessageId);
    }

    public async Task Handle(CaseTypeBusinessExceptionMessage message)
    {
        if (message != null && message.ExceptionDetails != null)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.caseTypeBusinessExceptionReceived(message.ExceptionDetails);
        }
    }

    public async Task Handle(SearchStatusUpdated message)
    {
        // Only Case and CaseType statuses are forwarded; any other ContentType is ignored without
        // a client call.
        if (message.SearchStatus.ContentType == EntityFqdn.Case)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.updateSearchStatus(message.SearchStatus);
        }
        else if (message.SearchStatus.ContentType == EntityFqdn.CaseType)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.updateSearchCaseTypeStatus(message.SearchStatus);
        }
    }

    public async Task Handle(TokenFailedResponse message)
    {
        // Nothing from the message is forwarded; the client function is called with no arguments.
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.tokenFailedResponse();
    }

    public async Task Handle(SearchStarted message)
    {
        // Case and CaseType searches call differently named client functions, so the browser gets
        // separate notifications for each kind.
        if (message.ContentType == EntityFqdn.Case)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.searchStartedNotification(message);
        }
        else if (message.ContentType == EntityFqdn.CaseType)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.searchCaseTypeStartedNotification(message);
        }
    }

    public async Task Handle(SearchCompleted message)
    {
        if (message.ContentType == EntityFqdn.Case)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.searchCompletedNotification(message);
        }
        else if (message.ContentType == EntityFqdn.CaseType)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.searchCaseTypeCompletedNotification(message);
        }
    }

    public async Task Handle(SearchRelatedResponse message)
    {
        // This branch keys on ResponseEntityType rather than ContentType; both branches send the
        // same DtoList and MessageId and differ only in the function name.
        if (message.ResponseEntityType == EntityFqdn.Case)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.relatedCaseResultFound(message.DtoList, message.MessageId);
        }
        else if (message.ResponseEntityType == EntityFqdn.CaseType)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.relatedCaseTypeResultFound(message.DtoList, message.MessageId);
        }
    }
}
