/*
 * Exposes SignalR hub methods that a chat client calls, and turns each call into a bus message.
 * Each sending method builds a request object, copies SessionId and UICulture from the
 * connection's query string, and hands it to RebusWeb.SendMessageFromHub with the SignalR
 * connection id. The live-state methods instead push a call straight back to the clients in a
 * SignalR group. The connection lifecycle overrides keep HubHelper's record of connections per
 * session in step. RebusWeb must have started its bus before any sending method can succeed.
 */
using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Core.Web;
using log4net;
using Microsoft.AspNet.SignalR;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Chat.Web
{
    public class KcsHub : Hub
    {
        /// <summary>
        /// SignalR creates a new hub instance for each call, so this field is set again on every
        /// invocation.
        /// </summary>
        private ILog _logger;
        public KcsHub()
        {
            _logger = LogManager.GetLogger(typeof(KcsHub));
        }

        /// <summary>
        /// Searching Related object via IOC (Indexer Service)
        /// </summary>
        /// <param name="mainItem">Json of SearchRelatedObject</param>
        /// <param name="subItemList">subItemList</param>
        /// <param name="messageId">messageId</param>
        public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
        {
            using (var search = new SearchRelatedChatToNative 
            { 
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]
            })
            {
                // Both arguments arrive as JSON text and are deserialized here. The using block
                // disposes the message once the bus send has returned.
                search.MainItem = JConvert.Deserialize<Core.Dtos.SearchRelatedObject>(mainItem);
                search.SearchRelatedObjectList = JConvert.Deserialize<List<Core.Dtos.SearchRelatedObject>>(subItemList);

                // messageId is passed as the correlation id. So, unlike the other methods, the
                // group joined is the part of messageId before the first '|', not a fresh GUID.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, search);
            }
        }

        public void SendOfflineMessage(string request)
        {
            // The whole request comes in as JSON. The session and culture from the query string
            // then overwrite whatever the JSON held for them.
            using (var sendOfflineMessage = JConvert.Deserialize<SendOfflineMessageRequest>(request))
            {
                sendOfflineMessage.SessionId = Context.QueryString["SessionId"];
                sendOfflineMessage.UICulture = Context.QueryString["UICulture"];
                // The two-argument overload makes a new GUID correlation id, so each call adds
                // this connection to a new group named by that GUID.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, sendOfflineMessage);
            }
        }

        public void CheckAvailability(bool anyOnline)
        {
            // anyOnline is only carried along as CheckForOnline; nothing is checked here.
            using (var checkAvailabilityRequest = new CheckAvailabilityRequest { CheckForOnline = anyOnline })
            {
                checkAvailabilityRequest.SessionId = Context.QueryString["SessionId"];
                checkAvailabilityRequest.UICulture = Context.QueryString["UICulture"];
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, checkAvailabilityRequest);
            }
        }

        public void SendMessage(ChatDto chatDto)
        {
            using (var request = new SendMessageRequest { ChatDto = chatDto })
            {
                request.SessionId = Context.QueryString["SessionId"];
                request.UICulture = Context.QueryString["UICulture"];

                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        public void RegisterUser(ChatDto chatDto)
        {
            using (var request = new RegisterUserRequest { ChatDto = chatDto })
            {
                request.SessionId = Context.QueryString["SessionId"];
                request.UICulture = Context.QueryString["UICulture"];

                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        public void UnregisterUser(ChatDto chatDto)
        {
            using (var request = new UnregisterUserRequest { ChatDto = chatDto })
            {
                request.SessionId = Context.QueryString["SessionId"];
                request.UICulture = Context.QueryString["UICulture"];

                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }

   }

        public void UnregisterCurrentUser()
        {
            // Takes no argument from the client. A fresh ChatDto is built, and its
            // UserConnectionId is filled with the SessionId query value, not the SignalR
            // connection id.
            using (var request = new UnregisterUserRequest { ChatDto = new ChatDto() })
            {
                request.ChatDto.UserConnectionId = Context.QueryString["SessionId"];
                request.SessionId = Context.QueryString["SessionId"];
                request.UICulture = Context.QueryString["UICulture"];

                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }

        }

        public void ReplyIncomingChat(ChatDto chatDto)
        {
            using (var request = new ReplyIncomingChatRequest { ChatDto = chatDto })
            {
                request.SessionId = Context.QueryString["SessionId"];
                request.UICulture = Context.QueryString["UICulture"];

                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        public void DownloadChat(ChatDto chatDto, int timeZoneOffset)
        {
            // timeZoneOffset is forwarded unchanged with the chat, with no conversion here.
            using (var request = new DownloadChatRequest { ChatDto = chatDto, TimeZoneOffset = timeZoneOffset })
            {
                request.SessionId = Context.QueryString["SessionId"];
                request.UICulture = Context.QueryString["UICulture"];

                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        public void CheckLiveState(string connectionId)
        {
            try
            {
                _logger.Debug("Check live state");
                // The connectionId argument is used as a group name. The hub context comes from
                // GlobalHost rather than this hub's Clients, and checkLiveState is a dynamic call
                // sent to every connection in that group.
                var client = GlobalHost.ConnectionManager.GetHubContext<KcsHub>().Clients.Group(connectionId);
                if (client != null)
                    client.checkLiveState();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the client's hub call completes normally
                // even when the push failed.
                _logger.Error(ex);
            }
        }

        public void SendLiveState(string connectionId)
        {
            try
            {
                _logger.Debug("Send live state");
                // Follows the same pattern as CheckLiveState, but invokes sendLiveState.
                var client = GlobalHost.ConnectionManager.GetHubContext<KcsHub>().Clients.Group(connectionId);
                if (client != null)
                    client.sendLiveState();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        public override Task OnConnected()
        {
            _logger.Debug("on Connected event fired");
            var sessionId = Context.QueryString["SessionId"];
            // The SessionId query value ties this connection to its session in HubHelper.
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnConnected();
        }

        public override Task OnReconnected()
        {
            _logger.Debug("on Reconnected event fired");
            var sessionId = Context.QueryString["SessionId"];
            // A reconnection is registered exactly as a first connection is.
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnReconnected();
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            _logger.Debug("on Disconnected event fired");
            var sessionId = Context.QueryString["SessionId"];
            // Removes this connection for its session before the parameterless cleanup runs.
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
            HubHelper.RemoveConnectionToDictionary<KcsHub>();
            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// Has no body, so a call here reaches the server and ends without sending anything onward.
        /// </summary>
        public void Ping()
        {
        }

    }
}
