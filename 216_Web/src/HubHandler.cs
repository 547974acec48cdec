/*
 * Forwards Rebus bus messages about chat and search to browser clients through the SignalR hub
 * KcsHub. Most handlers log receipt and pass the whole message to a client method on the proxy
 * returned by HubHelper.GetClient<KcsHub>(). Three handlers instead address a SignalR group named
 * after a connection id carried in the message's ChatDto, and log and skip sending when that dto
 * or id is missing. The only state is a logger, and each handler awaits the client call, so its
 * task finishes only after the send task does.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using Dorneno.Kcs.Core.Messages;
using Rebus.Handlers;
using log4net;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Chat.Web;
using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Chat.Dtos;
using Microsoft.AspNet.SignalR;

public class HubHandler : IHandleMessages<SearchStarted>,
    IHandleMessages<SearchCompleted>,
    IHandleMessages<SearchRelatedResponse>,
    IHandleMessages<SendMessageResponse>,
    IHandleMessages<CheckAvailabilityResponse>,
    IHandleMessages<RegisterUserResponse>,
    IHandleMessages<IncomingChatRequest>,
    IHandleMessages<ReplyIncomingChatResponse>,
    IHandleMessages<SendNotificationMessageRequest>,
    IHandleMessages<DownloadChatResponse>,
    IHandleMessages<ChatBusinessExceptionMessage>
{
    private ILog _logger;
	public HubHandler()
	{
        _logger = LogManager.GetLogger(typeof(HubHandler));
	}

    /// <summary>
    /// The client method name is a dynamic call, bound by name at runtime, so it must match the
    /// method the browser script registers.
    /// </summary>
    public async Task Handle(SearchStarted message)
    {
        _logger.Debug( "SearchStarted Received");
        await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
    }

    public async Task Handle(SearchCompleted message)
    {
        _logger.Debug("SearchCompleted Received");
        await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
    }

    public async Task Handle(SearchRelatedResponse message)
    {
        _logger.Debug("SearchRelatedResponse Received");
        await HubHelper.GetClient<KcsHub>().relatedChatResultFound(message);
    }

    public async Task Handle(SendMessageResponse message)
    {
        _logger.Debug("SendMessageResponse Received");

        // The history must have at least one entry because its first entry picks the recipient; a
        // null or empty list takes the else branch and its log line.
        if (message != null && message.ChatDto != null && message.ChatDto.ChatHistoryList != null &&
            message.ChatDto.ChatHistoryList.Count > 0)
        {
            // If the first entry was written by ChatReplyBy.User, the response goes to the user's
            // connection group; any other ReplyBy value sends it to the handler's group.
            var connectionId = message.ChatDto.ChatHistoryList[0].ReplyBy == ChatReplyBy.User
                ? message.ChatDto.UserConnectionId
                : message.ChatDto.HandlerConnectionId;

            if (!string.IsNullOrEmpty(connectionId))
            {
                // The group is named by the connection id string, so only connections added to a
                // group of that name receive the message.
                var returnedValue = GlobalHost.ConnectionManager.GetHubContext<KcsHub>().Clients.Group(connectionId)
                    .sendMessageResponse(message);

                await returnedValue;
            }
            else
            {
                _logger.Debug("Handler/user connection id is empty");
            }
        }
        else
        {
            _logger.Debug("Chat dto is null");
        }


    }

    public async Task Handle(CheckAvailabilityResponse message)
    {
        _logger.Debug("CheckAvailabilityResponse Received");
        await HubHelper.GetClient<KcsHub>().checkAvailabilityResponse(message);
    }

    public async Task Handle(RegisterUserResponse message)
    {
        _logger.Debug("RegisterUserResponse Received");
        await HubHelper.GetClient<KcsHub>().registerUserResponse(message);
    }

    public async Task Handle(IncomingChatRequest message)
    {
        _logger.Debug("IncomingChatRequest Received");

        // Incoming chat requests go only to the handler's connection group, so nothing is sent
        // without a handler connection id.
        if (message != null && message.ChatDto != null && !string.IsNullOrEmpty(message.ChatDto.HandlerConnectionId))
        {
            var connection = GlobalHost.ConnectionManager.GetHubContext<KcsHub>().Clients.Group(message.ChatDto.HandlerConnectionId);

            if (connection != null)
            {
                var returnedValue = connection.incomingChatRequest(message);

                await returnedValue;
            }

            // This line is logged even when the group proxy came back null and nothing was sent.
            _logger.Debug("Incoming chat request sent");
        }
        else
        {
            _logger.Debug("Chat dto or handler connection id under chat dto is null");
        }
    }

    public async Task Handle(ReplyIncomingChatResponse message)
    {
        _logger.Debug("ReplyIncomingChatResponse Received");

        await HubHelper.GetClient<KcsHub>().replyIncomingChatResponse(message);
    }

    public async Task Handle(SendNotificationMessageRequest message)
    {
        _logger.Debug("SendNotificationMessageRequest Received");

        // Notifications go to the user's connection group, so a missing user connection id means
        // no send.
        if (message != null && message.ChatDto != null && !string.IsNullOrEmpty(message.ChatDto.UserConnectionId))
        {

            var returnedValue = GlobalHost.ConnectionManager.GetHubContext<KcsHub>().Clients
                .Group(message.ChatDto.UserConnectionId).sendNotificationMessage(message);

            await returnedValue;



            _logger.Debug("Notification sent");
        }
        else
        {
            _logger.Debug("Chat dto or user connection id under chat dto is null");
        }


    }

    public async Task Handle(DownloadChatResponse message)
    {
        _logger.Debug("DownloadChatResponse Received");

        await HubHelper.GetClient<KcsHub>().downloadChatResponse(message);
    }

    public async Task Handle(ChatBusinessExceptionMessage message)
    {
        // Only ExceptionDetails reaches the clients, not the whole message; a null message or null
        // details is dropped without logging.
        if (message != null && message.ExceptionDetails != null)
        {
            await HubHelper.GetClient<KcsHub>().chatBusinessExceptionReceived(message.ExceptionDetails);
        }
    }
}
