/*
 * Receives reply and notification messages from a Rebus bus and passes each one on to a method of
 * the client object that HubHelper.GetClient<TicketsHub>() returns. Every Handle overload stands
 * alone: it optionally writes a debug line, calls one client method and awaits it. Some overloads
 * forward the whole message, while others pass only selected fields, sometimes with the message's
 * MessageId. The logger is the only shared state, so the order in which messages arrive does not
 * change how any handler behaves.
 */
using System;
using System.Threading.Tasks;
using Rebus.Handlers;
using log4net;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Tickets.Messages;
using Dorneno.Kcs.Core.Messages;

/// <summary>
/// Rebus calls the Handle overload that matches each incoming message type listed here, so adding a
/// new message type means adding both the interface and a matching Handle method.
/// </summary>
public class HubHandler :
     IHandleMessages<GetTicketFilterResponse>,
     IHandleMessages<FetchTicketDetailResponse>,
     IHandleMessages<CreateOrUpdateTicketResponse>,
     IHandleMessages<SearchTicketResponse>,
     IHandleMessages<TicketBusinessExceptionMessage>,
     IHandleMessages<SearchStarted>,
     IHandleMessages<SearchCompleted>,
     IHandleMessages<SearchStatusUpdated>,
     IHandleMessages<FetchPendingItemCountResponse>,
     IHandleMessages<LinkEntityResponse>,
     IHandleMessages<SearchRelatedResponse>,
     IHandleMessages<DeleteTicketResponse>,
     IHandleMessages<UnlinkRelatedEntityResponse>,
     IHandleMessages<FetchStatisticResponse>,
     IHandleMessages<TokenFailedResponse>,
     IHandleMessages<AssignTicketResponse>,
     IHandleMessages<AttemptTicketResponse>,
     IHandleMessages<HandleTicketResponse>,
     IHandleMessages<CreateReportResponse>
{
    /// <summary>
    /// This is assigned once in the constructor and used only for debug tracing, so no handler's
    /// result depends on it.
    /// </summary>
    private ILog _logger;

    public HubHandler()
    {
        // The logger is keyed by this type, so log4net configuration can enable or silence these
        // debug lines separately from other loggers.
        _logger = LogManager.GetLogger(typeof(HubHandler));
    }

    public async Task Handle(CreateOrUpdateTicketResponse message)
    {
        _logger.Debug("Sending createOrUpdateTicketResponse");

        // If the awaited client call throws, the exception leaves Handle and reaches Rebus, which
        // treats the message as not handled; the same holds for every handler below.
        await HubHelper.GetClient<TicketsHub>().createOrUpdateTicketResponse(message);
    }

    public async Task Handle(FetchTicketDetailResponse message)
    {
        _logger.Debug("Sending ticket details");

        // Only the Ticket property is forwarded, and the rest of the response is dropped.
        await HubHelper.GetClient<TicketsHub>().ticketDetailResponse(message.Ticket);
    }
    public async Task Handle(GetTicketFilterResponse message)
    {
        // Only the filter collection reaches the client, and this handler writes no debug line.
        await HubHelper.GetClient<TicketsHub>().getTicketFilterResponse(message.TicketFilters);
    }

    public async Task Handle(SearchStatusUpdated message)
    {
        _logger.Debug("search status response");

        // The MessageId is sent alongside the status, as the search-result handlers also do with
        // their own message's MessageId.
        await HubHelper.GetClient<TicketsHub>().updateSearchStatus(message.SearchStatus, message.MessageId);
    }

    public async Task Handle(SearchStarted message)
    {
        _logger.Debug("search started response");

        await HubHelper.GetClient<TicketsHub>().searchStartedNotification(message);
    }


    public async Task Handle(SearchCompleted message)
    {
        _logger.Debug("search completed response");

        await HubHelper.GetClient<TicketsHub>().searchCompletedNotification(message);
    }

    public async Task Handle(TicketBusinessExceptionMessage message)
    {
        // This is the only handler with a null guard: when the message or its ExceptionDetails is
        // null, it finishes without calling the client and without logging.
        if (message != null && message.ExceptionDetails != null)
        {
            await HubHelper.GetClient<TicketsHub>().ticketBusinessExceptionReceived(message.ExceptionDetails);
        }
    }

    public async Task Handle(SearchTicketResponse message)
    {
        _logger.Debug("Search ticket response");

        // The result list and MessageId are passed as two separate arguments instead of the whole
        // message.
        await HubHelper.GetClient<TicketsHub>().searchResultFound(message.TicketDtoList, message.MessageId);
    }

    public async Task Handle(SearchRelatedResponse message)
    {
        _logger.Debug("search related response");

        // This mirrors the search-result handler but reads DtoList and calls the related-ticket
        // client method.
        await HubHelper.GetClient<TicketsHub>().relatedTicketResultFound(message.DtoList, message.MessageId);
    }

    public async Task Handle(FetchPendingItemCountResponse message)
    {
        _logger.Debug("pending item count response");

        await HubHelper.GetClient<TicketsHub>().pendingItemCountResponse(message);
    }

    public async Task Handle(LinkEntityResponse message)
    {
        _logger.Debug("Sending linkEntityToTicketResponse");

        await HubHelper.GetClient<TicketsHub>().linkEntityToTicketResponse(message);
    }

    public async Task Handle(DeleteTicketResponse message)
    {
        _logger.Debug("Sending DeleteTicketResponse");

        await HubHelper.GetClient<TicketsHub>().deleteTicketResponse(message);
    }

    public async Task Handle(UnlinkRelatedEntityResponse message)
    {
        _logger.Debug("Sending UnlinkRelatedEntityResponse");

        await HubHelper.GetClient<TicketsHub>().unlinkRelatedEntityResponse(message);
    }

    public async Task Handle(FetchStatisticResponse message)
    {
        _logger.Debug("FetchStatisticResponse response received");

        await HubHelper.GetClient<TicketsHub>().fetchStatisticResponse(message);
    }

    public async Task Handle(TokenFailedResponse message)
    {
        // The message's content is ignored, and only the fact that it arrived is signalled,
        // through a call with no arguments.
        await HubHelper.GetClient<TicketsHub>().tokenFailedResponse();
    }

    public async Task Handle(AssignTicketResponse message)
    {
        _logger.Debug("AssignTicketResponse response received");

        await HubHelper.GetClient<TicketsHub>().assignTicketResponse(message);
    }

    public async Task Handle(AttemptTicketResponse message)
    {
        _logger.Debug("AttemptTicketResponse response received");

        await HubHelper.GetClient<TicketsHub>().attemptTicketResponse(message);
    }

    public async Task Handle(HandleTicketResponse message)
    {
        _logger.Debug("HandleTicketResponse response received");

        await HubHelper.GetClient<TicketsHub>().handleTicketResponse(message);
    }

    public async Task Handle(CreateReportResponse message)
    {
        _logger.Debug("HandleTicketResponse response received");

        // The whole report response is forwarded unchanged to the client.
        await HubHelper.GetClient<TicketsHub>().createReportResponse(message);
    }
}
