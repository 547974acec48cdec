/*
 * Relays messages from the Rebus bus to the browser clients of the SignalR hub KcsHub. Each Handle
 * overload matches one of the message types the class subscribes to, usually writes a debug log
 * line, and awaits one client-side method on the proxy returned by HubHelper.GetClient. Some
 * handlers forward the whole message; others pass only selected properties.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Themes.Web;
using Dorneno.Kcs.Themes.Messages;
using Dorneno.Kcs.Themes.Dtos;
using log4net;
using Rebus.Handlers;
using System;
using System.Web;
using Microsoft.AspNet.SignalR;
using Rebus.Transport;
using System.Threading.Tasks;

public class HubHandler : IHandleMessages<SearchThemeResponse>,
    IHandleMessages<ThemeBusinessExceptionMessage>,
    IHandleMessages<SearchStarted>,
    IHandleMessages<SearchCompleted>,
    IHandleMessages<CreateOrUpdateThemeResponse>,
    IHandleMessages<SearchStatusUpdated>,
    IHandleMessages<SearchRelatedResponse>,
    IHandleMessages<FetchDetailResponse>,
    IHandleMessages<DeleteThemeResponse>,
    IHandleMessages<TokenFailedResponse>
{
    private ILog _logger;

    public HubHandler()
    {
        // One logger, named after this type, is created per handler instance and used by the
        // handlers that log.
        _logger = LogManager.GetLogger(typeof(HubHandler));
    }

    public async Task Handle(SearchStarted message)
    {

        _logger.Debug("search started response");
        await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
    }

    public async Task Handle(FetchDetailResponse message)
    {
        _logger.Debug("Fetch theme detail response");
        // Only DetailDto is sent, so the client never sees the rest of the response message.
        await HubHelper.GetClient<KcsHub>().themeDetailResponse(message.DetailDto);
    }

    public async Task Handle(DeleteThemeResponse message)
    {
        _logger.Debug("delete theme response");
        await HubHelper.GetClient<KcsHub>().deleteThemeResponse(message);
    }

    public async Task Handle(CreateOrUpdateThemeResponse message)
    {
        _logger.Debug("Create/Update theme detail response");
        await HubHelper.GetClient<KcsHub>().createOrUpdateThemeCompleted(message);
    }

    public async Task Handle(SearchStatusUpdated message)
    {
        _logger.Debug("search status response");
        // The status and the MessageId reach the client as two separate arguments, not as the
        // message object.
        await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus, message.MessageId);
    }

    public async Task Handle(SearchCompleted message)
    {
        _logger.Debug("search completed response");
        await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
    }

    public async Task Handle(ThemeBusinessExceptionMessage message)
    {
        // If the message or its ExceptionDetails is null, nothing is sent or logged and the
        // handler returns normally.
        if (message != null && message.ExceptionDetails != null)
        {
            await HubHelper.GetClient<KcsHub>().themeBusinessExceptionReceived(message.ExceptionDetails);
        }
    }

    public async Task Handle(SearchThemeResponse message)
    {
        _logger.Debug("Search theme response");
        await HubHelper.GetClient<KcsHub>().searchResultFound(message.ThemeDtoList, message.MessageId);
    }

    public async Task Handle(SearchRelatedResponse message)
    {
        // This is the only handler that passes the message into GetClient, so the target proxy may
        // depend on it.
        await HubHelper.GetClient<KcsHub>(message).relatedThemeResultFound(message.DtoList, message.MessageId);

    }

    public async Task Handle(TokenFailedResponse message)
    {
        // The client method takes no arguments; nothing from the message is forwarded.
        await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
    }
}
