/*
 * Relays responses and notifications from the Rebus message bus to browser clients of the SignalR
 * hub KcsHub, with one Handle overload for each message type. Most handlers try three recipients
 * in turn. First is whatever HubHelper.GetUserClient returns for the message's UserId, when that
 * is not null. Next is the single connection named by ClientId. When ClientId is Guid.Empty, the
 * message is broadcast to every connected client. Some handlers skip the user lookup, some always
 * broadcast, and a few await a method on the helper's result with no routing of their own. Each
 * dynamic member name or Invoke string is the browser callback that receives the payload, and
 * several message types share one callback.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Tasks.Messages;
using Microsoft.AspNet.SignalR;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using static Dorneno.Kcs.Core.Enum.EnumTypes;

namespace Dorneno.Kcs.Tasks.Web
{
    public partial class HubHandler :
        IHandleMessages<FetchPendingItemCountResponse>,
        IHandleMessages<DeleteTaskResponse>,
        IHandleMessages<SearchTaskResponse>,
        IHandleMessages<SearchStatusUpdated>,
        IHandleMessages<TokenFailedResponse>,
        IHandleMessages<ForwardTaskResponse>,
        IHandleMessages<GetAllMeetingRoomsResponse>,
        IHandleMessages<SearchRelatedResponse>,
        IHandleMessages<TaskBusinessExceptionMessage>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,
        IHandleMessages<FetchDetailResponse>,
        IHandleMessages<MakeAppointmentExternalResponse>,
        IHandleMessages<CallbackAttemptTaskResponse>,
        IHandleMessages<CreateReportResponse>,
        IHandleMessages<GetTaskRemindersResponse>,
        IHandleMessages<CreateTaskResponse>,
        IHandleMessages<HandleTaskResponse>,
        IHandleMessages<BulkHandleTaskResponse>,
        IHandleMessages<FetchAvailableDateOrTimeResponse>,
        IHandleMessages<FetchAppointmentRelatedLocationResponse>,
        IHandleMessages<FetchAppointmentRelatedServicesResponse>,
        IHandleMessages<StartSessionResponse>,
        IHandleMessages<GetCBNLimitResponse>,
        IHandleMessages<SearchSessionResponse>,
        IHandleMessages<SessionBusinessExceptionMessage>,
        IHandleMessages<CreateOrUpdateSessionResponse>,
        IHandleMessages<HandleSessionResponse>,
        IHandleMessages<CheckIfAnyPendingSessionForUserResponse>,
        IHandleMessages<FetchPendingSessionCountResponse>,
        IHandleMessages<LockEntityResponse>,
        IHandleMessages<FetchStatisticResponse>,
        IHandleMessages<ReplyIRResponse>,
        IHandleMessages<FetchSmartCJMLocationResponse>,
        IHandleMessages<FetchSmartCJMAvailabilityResponse>,
        IHandleMessages<FetchSmartCJMServiceResponse>,
        IHandleMessages<BookSmartCJMAppointmentResponse>,
        IHandleMessages<FetchSmartCJMAppointmentDetailResponse>,
        IHandleMessages<DeleteSmartCJMAppointmentResponse>,
        IHandleMessages<MakeAppointmentJccResponse>,
        IHandleMessages<SaveExternalAppointmentResponse>
    {

        #region IsearchSession

        /// <summary>
        /// Handles search status usernotification 
        /// </summary>
        /// <param name="message">Connectionstatus</param>
        public async Task Handle(SearchStatusUpdated message)
        {
            // The hub sends inside are synchronous dynamic calls, so the body is wrapped in
            // Task.Run to match the Task-returning Rebus handler signature. Any Task the sends
            // return is discarded, so the handler completes once the sends are issued, not when
            // the browser has processed them.
            await Task.Run(() =>
            {
                // The IsDebugEnabled guard skips the formatting call entirely when debug logging
                // is off.
                if (_logger.IsDebugEnabled) _logger.DebugFormat("search status updated message for user '{0}' and client {1}", message.UserName, message.ClientId);

                // The hub context is fetched up front, but only the two fallback branches below
                // use it.
                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                // The first choice of recipient is whatever HubHelper.GetUserClient maps the
                // UserId to. The result is dynamic, so the member name updateSearchStatus is bound
                // at run time and a misspelling only fails when this line executes.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    // The user-level path receives the whole message. The fallbacks below send
                    // only Success, UserName and Message, so the browser's updateSearchStatus
                    // callback sees two payload shapes.
                    client.updateSearchStatus(message);
                }
                else
                {
                    // Guid.Empty means no originating connection is known. For example, a message
                    // whose UserId yields no client and whose ClientId is Guid.Empty skips this
                    // branch and is broadcast by the else branch.
                    if (message.ClientId != Guid.Empty)
                    {
                        // Targets the one connection whose id equals the Guid's ToString form. The
                        // null check guards the proxy before Invoke names the callback by string.
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("updateSearchStatus", new { message.Success, message.UserName, message.Message });
                    }
                    else
                    {
                        // The broadcast reaches every connected client, not only this user's, so
                        // every field in the anonymous object goes to all of them.
                        hubContext.Clients.All.updateSearchStatus(new { message.Success, message.UserName, message.Message });
                    }
                }
            });
        }

        /// <summary>
        /// Handles the token failed response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(TokenFailedResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("tokenfailed response {0}", message.UserName);
                // This handler has no user-level lookup. The connection status goes straight to
                // the ClientId connection or, when ClientId is Guid.Empty, to everyone.
                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();
                if (message.ClientId != Guid.Empty)
                {
                    IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                    if (proxy != null)
                        proxy.Invoke("userConnectionStatus", new { message.Location, message.StartedSession, message.Success, message.UserName, message.Message });
                }
                else
                {
                    // The broadcast payload carries the same Location, StartedSession, Success,
                    // UserName and Message fields as the per-connection one, under the
                    // userConnectionStatus callback.
                    hubContext.Clients.All.userConnectionStatus(new { message.Location, message.StartedSession, message.Success, message.UserName, message.Message });
                }
                // Runs after the notification in both branches, so the status is sent to the
                // browser before the user's issue is recorded and the logout step runs.
                AddIssueToUser(message.UserId);
                // This call sits outside the routing if/else, so it receives the ClientId as it
                // arrived, including Guid.Empty.
                LogoutUser(message.ClientId);
            });
        }

        /// <summary>
        /// Handles the forward task response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(ForwardTaskResponse message)
        {

            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("forward task response {0}", message.UserName);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();
                // Like the token-failure handler, this routes only by ClientId and never calls
                // GetUserClient. The stopForward payload is reduced to IsValid, Errors and
                // Message.
                if (message.ClientId != Guid.Empty)
                {
                    IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                    if (proxy != null)
                        proxy.Invoke("stopForward", new { message.IsValid, message.Errors, message.Message });
                }
                else
                {
                    // With ClientId Guid.Empty, every connected client's stopForward callback
                    // receives this forward result.
                    hubContext.Clients.All.stopForward(new { message.IsValid, message.Errors, message.Message });
                }
            });
        }

        /// <summary>
        /// Handles the get all meeting rooms response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(GetAllMeetingRoomsResponse message)
        {
            // This log call is not wrapped in an IsDebugEnabled check, unlike most log calls in
            // this file.
            _logger.Debug("get all meeting rooms response");
            // There is no Task.Run and no UserId or ClientId routing here. The helper's
            // allMeetingRoomsReceived is awaited directly with the whole message, so recipient
            // choice is left to that method.
            await HubHelper.GetClient<KcsHub>().allMeetingRoomsReceived(message);
        }

        /// <summary>
        /// Handles the search related response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchRelatedResponse message)
        {

            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("search related response {0}", message.UserName);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                // Same three-step route as the search status handler: the user-level client, then
                // the ClientId connection, then everyone.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    // The full SearchRelatedResponse goes out on all three paths, so the
                    // receiveSearchRelatedResponse callback sees one payload shape.
                    client.receiveSearchRelatedResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        // The proxy fetched here is only null-checked. The send goes through a
                        // second Clients.Client lookup with the dynamic member
                        // receiveSearchRelatedResponse, so the member name itself becomes the
                        // callback name.
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            hubContext.Clients.Client(message.ClientId.ToString()).receiveSearchRelatedResponse(message);
                    }
                    else
                    {
                        // With no user client and ClientId Guid.Empty, every connected client
                        // receives these related results.
                        hubContext.Clients.All.receiveSearchRelatedResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the search task response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchTaskResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("search task response {0}", message.UserName);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                // Same routing as the search-related handler, ending in the receiveSearchResponse
                // callback with the full message.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.receiveSearchResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            hubContext.Clients.Client(message.ClientId.ToString()).receiveSearchResponse(message);
                    }
                    else
                    {
                        // For example, a search response whose user has no client and whose
                        // ClientId is Guid.Empty is delivered to every open connection.
                        hubContext.Clients.All.receiveSearchResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the task business exception message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(TaskBusinessExceptionMessage message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.Debug("task business exception");

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                // The business exception is routed by the message's UserId and ClientId like the
                // search responses, so the error reaches the same recipients a normal response
                // would.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    // The session business exception handler also uses receiveBusinessException,
                    // so this browser callback receives both TaskBusinessExceptionMessage and
                    // SessionBusinessExceptionMessage objects.
                    client.receiveBusinessException(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            hubContext.Clients.Client(message.ClientId.ToString()).receiveBusinessException(message);
                    }
                    else
                    {
                        hubContext.Clients.All.receiveBusinessException(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the search started.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchStarted message)
        {
            await Task.Run(() =>
            {
                // The variable named client holds the hub context, not a single client. A search
                // start is always broadcast, with no UserId or ClientId filtering.
                var client = HubHelper.GetClient<KcsHub>();
                client.Clients.All.searchStartedResponse(message);
            });
        }

        /// <summary>
        /// Handles the search completed.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchCompleted message)
        {
            await Task.Run(() =>
            {
                var client = HubHelper.GetClient<KcsHub>();
                // Like SearchStarted, completion is always broadcast, so every connected client
                // receives the completion of any user's search.
                client.Clients.All.searchCompletedResponse(message);
            });
        }

        #endregion

        #region ItaskService

        /// <summary>
        /// Handles the fetch pending item count response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchPendingItemCountResponse message)
        {
            await Task.Run(() =>
            {
                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                // Three-step route with no log call. The connection path names the callback by
                // string in Invoke while the other two paths use a dynamic member, so renaming the
                // browser function means changing all three.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.fetchPendingItemCountResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("fetchPendingItemCountResponse", message);
                    }
                    else
                    {
                        // The full FetchPendingItemCountResponse is broadcast when no user client
                        // exists and ClientId is Guid.Empty.
                        hubContext.Clients.All.fetchPendingItemCountResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the delete task response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(DeleteTaskResponse message)
        {
            await Task.Run(() =>
            {
                // Every connected client receives each delete response, regardless of the
                // message's UserId or ClientId.
                HubHelper.GetClient<KcsHub>().Clients.All.deleteTaskResponse(message);
            });
        }

        /// <summary>
        /// Handles the create report response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(CreateReportResponse message)
        {
            _logger.Debug(@"create report response");
            // Awaited directly on the helper's result, like the meeting-room handler. This handler
            // does no UserId or ClientId routing.
            await HubHelper.GetClient<KcsHub>().createReportResponse(message);
        }

        /// <summary>
        /// Handles the get task reminder response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(GetTaskRemindersResponse message)
        {
            _logger.Debug(@"get task reminder response");
            // Same direct await as the report handler. Recipient choice for the reminders is left
            // to getTaskRemindersResponse on the helper's result.
            await HubHelper.GetClient<KcsHub>().getTaskRemindersResponse(message);
        }

        /// <summary>
        /// Handles the bulk handle task response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(BulkHandleTaskResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.Debug(@"bulk handle task response");

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();


                // Follows the three-step route. The bulkHandleTaskResponse name appears both as a
                // dynamic member and as the Invoke string below, and the two must stay identical.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.bulkHandleTaskResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("bulkHandleTaskResponse", message);
                    }
                    else
                    {
                        // The broadcast carries the whole bulk result to every connected client.
                        hubContext.Clients.All.bulkHandleTaskResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the fetch available date time response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchAvailableDateOrTimeResponse message)
        {
            // No log, no Task.Run and no routing. The only work is awaiting the helper's
            // fetchAvailableDateOrTimeResponse with the whole message.
            await HubHelper.GetClient<KcsHub>().fetchAvailableDateOrTimeResponse(message);
        }

        /// <summary>
        /// Handles the fetch appointment location response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchAppointmentRelatedLocationResponse message)
        {
            await Task.Run(() =>
            {
                // Always broadcast. The message's UserId and ClientId are not consulted.
                HubHelper.GetClient<KcsHub>().Clients.All.fetchAppointmentRelatedLocationResponse(message);
            });
        }

        /// <summary>
        /// Handles the fetch appointment services response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchAppointmentRelatedServicesResponse message)
        {
            await Task.Run(() =>
            {
                // Always broadcast, in the same way as the location response above it.
                HubHelper.GetClient<KcsHub>().Clients.All.fetchAppointmentRelatedServicesResponse(message);
            });
        }

        /// <summary>
        /// Handles the fetch detail response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchDetailResponse message)
        {
            await Task.Run(() =>
            {
                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();


                // Three-step route for detail data, delivered to the browser's detailResponse
                // callback on every path.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.detailResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("detailResponse", message);
                    }
                    else
                    {
                        // Every connected client receives the detail response when no user client
                        // exists and ClientId is Guid.Empty.
                        hubContext.Clients.All.detailResponse(message);
                    }

                }
            });
        }

        /// <summary>
        /// Handles the session business exception message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SessionBusinessExceptionMessage message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.Debug("session business exception");

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                // The routing matches the task business exception handler, and this handler feeds
                // the same receiveBusinessException callback.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.receiveBusinessException(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            hubContext.Clients.Client(message.ClientId.ToString()).receiveBusinessException(message);
                    }
                    else
                    {
                        hubContext.Clients.All.receiveBusinessException(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the search session response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchSessionResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("search session response {0}", message.UserName);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    // The create-or-update session handler also uses searchSessionResponse. On its
                    // fallback paths that handler sends a narrower object.
                    client.searchSessionResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            hubContext.Clients.Client(message.ClientId.ToString()).searchSessionResponse(message);
                    }
                    else
                    {
                        // The broadcast sends the full SearchSessionResponse, so connections that
                        // did not request it also receive its contents.
                        hubContext.Clients.All.searchSessionResponse(message);
                    }
                }
            });
        }


        /// <summary>
        /// Handles the get CBN limit response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(GetCBNLimitResponse message)
        {
            await Task.Run(() =>
            {

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();


                // Same routing with no log call. cbnLimitResponse is the browser callback name on
                // all three paths.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.cbnLimitResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("cbnLimitResponse", message);
                    }
                    else
                    {
                        hubContext.Clients.All.cbnLimitResponse(message);
                    }
                }
            });
        }



        /// <summary>
        /// Handles the start session response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(StartSessionResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("search session response {0}", message.UserName);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    // Three-step route ending in startSessionResponse. The full message is sent
                    // whichever recipient is chosen.
                    client.startSessionResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            hubContext.Clients.Client(message.ClientId.ToString()).startSessionResponse(message);
                    }
                    else
                    {
                        hubContext.Clients.All.startSessionResponse(message);
                    }
                }
            });
        }

        #endregion

        #region IsessionService

        /// <summary>
        /// Handles search session status usernotification 
        /// </summary>
        /// <param name="message">Connectionstatus</param>
        /// <returns></returns>
        public async Task Handle(CreateOrUpdateSessionResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("create or update search session response for user '{0}' and client {1}", message.UserName, message.ClientId);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                // The user-level client receives the whole CreateOrUpdateSessionResponse under
                // searchSessionResponse, the same callback the search session handler uses.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.searchSessionResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        // The fallback payload is limited to Success, ClientId, SessionId,
                        // DornenoCheck, UserName and Message. The browser callback therefore sees
                        // a full response on one path and this subset on the others.
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("searchSessionResponse", new { message.Success, message.ClientId, message.SessionId, message.DornenoCheck, message.UserName, message.Message });
                    }
                    else
                    {
                        // The broadcast uses the same six-field subset as the per-connection path.
                        hubContext.Clients.All.searchSessionResponse(new { message.Success, message.ClientId, message.SessionId, message.DornenoCheck, message.UserName, message.Message });
                    }
                }
            });
        }

        /// <summary>
        /// Handles the handle session response. Changes the state if the session is contacted and not rescheduled
        /// </summary>
        /// <param name="message">varification meesage text</param>
        /// <returns></returns>
        public async Task Handle(HandleSessionResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.Debug(@"handle session response");

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();


                // Three-step route. The browser's handleSessionResponse callback receives the full
                // message on every path.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.handleSessionResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("handleSessionResponse", message);
                    }
                    else
                    {
                        hubContext.Clients.All.handleSessionResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the  response to check if any pending session for user. If there is any pending session, shows alert notification 
        /// </summary>
        /// <param name="message">boolean message</param>
        /// <returns></returns>
        public async Task Handle(CheckIfAnyPendingSessionForUserResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.Debug(@"CheckIfAnyPendingSessionForUserResponse");
                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();


                // Routes the pending-session check result to the user's client, the originating
                // connection or everyone, always as the full message.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.checkIfAnyPendingSessionForUserResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("checkIfAnyPendingSessionForUserResponse", message);
                    }
                    else
                    {
                        hubContext.Clients.All.checkIfAnyPendingSessionForUserResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the fetch pending session count response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchPendingSessionCountResponse message)
        {
            await Task.Run(() =>
            {
                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();


                // Same routing as the pending item count handler, with
                // fetchPendingSessionCountResponse as the callback name.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.fetchPendingSessionCountResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("fetchPendingSessionCountResponse", message);
                    }
                    else
                    {
                        hubContext.Clients.All.fetchPendingSessionCountResponse(message);
                    }
                }
            });
        }
        #endregion

        #region LockSweeper

        /// <summary>
        /// Handles the lock entity response. Shows an alert dialog to the user when the session he is editing is expected as expired
        /// </summary>
        /// <param name="message">Session Lock Expiry Message</param>
        /// <returns></returns>
        public async Task Handle(LockEntityResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.Debug(@"lock entity response");

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();


                // Three-step route for lock results. A lock response with no user client and
                // ClientId Guid.Empty reaches every connected client.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.lockEntityResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("lockEntityResponse", message);
                    }
                    else
                    {
                        hubContext.Clients.All.lockEntityResponse(message);
                    }
                }
            });
        }
        #endregion

        // Relays FetchStatisticResponse through the three-step route to the fetchStatisticResponse
        // browser callback, sending the full message on every path.
        public async Task Handle(FetchStatisticResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.Debug(@"fetch statistic response");

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();


                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.fetchStatisticResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("fetchStatisticResponse", message);
                    }
                    else
                    {
                        hubContext.Clients.All.fetchStatisticResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the reply IR response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(ReplyIRResponse message)
        {

            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("reply IR {0}", message.UserName);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();
                // No user-level lookup here. The replyIR payload carries only IsValid and Errors,
                // on both the connection and broadcast paths.
                if (message.ClientId != Guid.Empty)
                {
                    IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                    if (proxy != null)
                        proxy.Invoke("replyIR", new { message.IsValid, message.Errors });
                }
                else
                {
                    hubContext.Clients.All.replyIR(new { message.IsValid, message.Errors });
                }
            });
        }

        #region "SmartCJM"

        /// <summary>
        /// Handles the Smart CJM get location response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchSmartCJMLocationResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("smartcjm handle response FetchSmartCJMLocationResponse {0}", message.UserName);
                // The ClientId is turned into a string once, with null standing for Guid.Empty,
                // and that null later selects the broadcast. For example, ClientId Guid.Empty
                // gives a null clientId and, with no user client, every connection receives the
                // locations.
                var clientId = (message.ClientId != Guid.Empty) ? message.ClientId.ToString() : null;
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.fetchSmartCJMLocationResponse(message);
                }
                else
                {
                    if (clientId != null)
                    {
                        // In the SmartCJM handlers the hub context is fetched only in the branch
                        // that needs it, so delivery to a user client never touches it.
                        var proxy = HubHelper.GetClient<KcsHub>().Clients.Client(clientId);
                        if (proxy != null)
                            proxy.Invoke("fetchSmartCJMLocationResponse", message);
                    }
                    else
                    {
                        HubHelper.GetClient<KcsHub>().Clients.All.fetchSmartCJMLocationResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the Smart CJM search availability response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchSmartCJMAvailabilityResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("smartcjm handle response FetchSmartCJMAvailabilityResponse {0}", message.UserName);
                var clientId = (message.ClientId != Guid.Empty) ? message.ClientId.ToString() : null;
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    // The callback name contains Search although the message type does not, so the
                    // browser must define fetchSmartCJMSearchAvailabilityResponse.
                    client.fetchSmartCJMSearchAvailabilityResponse(message);
                }
                else
                {
                    if (clientId != null)
                    {
                        var proxy = HubHelper.GetClient<KcsHub>().Clients.Client(clientId);
                        if (proxy != null)
                            proxy.Invoke("fetchSmartCJMSearchAvailabilityResponse", message);
                    }
                    else
                    {
                        // The broadcast uses the same Search-prefixed callback name as the other
                        // two paths.
                        HubHelper.GetClient<KcsHub>().Clients.All.fetchSmartCJMSearchAvailabilityResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the Smart CJM search service response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchSmartCJMServiceResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("smartcjm handle response FetchSmartCJMServiceResponse {0}", message.UserName);
                var clientId = (message.ClientId != Guid.Empty) ? message.ClientId.ToString() : null;
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    // The callback name again adds Search, giving
                    // fetchSmartCJMSearchServiceResponse, which differs from the message type
                    // name.
                    client.fetchSmartCJMSearchServiceResponse(message);
                }
                else
                {
                    if (clientId != null)
                    {
                        var proxy = HubHelper.GetClient<KcsHub>().Clients.Client(clientId);
                        if (proxy != null)
                            proxy.Invoke("fetchSmartCJMSearchServiceResponse", message);
                    }
                    else
                    {
                        HubHelper.GetClient<KcsHub>().Clients.All.fetchSmartCJMSearchServiceResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the Smart CJM book appointment response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(BookSmartCJMAppointmentResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("smartcjm handle response BookSmartCJMAppointmentResponse {0}", message.UserName);
                // Same null-for-Guid.Empty conversion as the other SmartCJM handlers, used to
                // choose between a single connection and a broadcast.
                var clientId = (message.ClientId != Guid.Empty) ? message.ClientId.ToString() : null;
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    // Booking results follow the same route: user client, then the connection,
                    // then everyone.
                    client.bookSmartCJMAppointmentResponse(message);
                }
                else
                {
                    if (clientId != null)
                    {
                        var proxy = HubHelper.GetClient<KcsHub>().Clients.Client(clientId);
                        if (proxy != null)
                            proxy.Invoke("bookSmartCJMAppointmentResponse", message);
                    }
                    else
                    {
                        HubHelper.GetClient<KcsHub>().Clients.All.bookSmartCJMAppointmentResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the Smart CJM fetch appointment detail response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchSmartCJMAppointmentDetailResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("smartcjm handle response FetchSmartCJMAppointmentDetailResponse {0}", message.UserName);
                var clientId = (message.ClientId != Guid.Empty) ? message.ClientId.ToString() : null;
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    // The detail response goes to the user client if one is found, else to the
                    // connection or to all clients.
                    client.fetchSmartCJMAppointmentDetailResponse(message);
                }
                else
                {
                    if (clientId != null)
                    {
                        var proxy = HubHelper.GetClient<KcsHub>().Clients.Client(clientId);
                        if (proxy != null)
                            proxy.Invoke("fetchSmartCJMAppointmentDetailResponse", message);
                    }
                    else
                    {
                        HubHelper.GetClient<KcsHub>().Clients.All.fetchSmartCJMAppointmentDetailResponse(message);
                    }
                }
            });
        }

        /// <summary>
        /// Handles the Smart CJM delete appointment response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(DeleteSmartCJMAppointmentResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("smartcjm handle incoming message DeleteSmartCJMAppointmentResponse");
                // Delete responses skip both lookups and always go to every client, under a
                // callback name that begins with fetch.
                HubHelper.GetClient<KcsHub>().Clients.All.fetchSmartCJMDeleteAppointmentResponse(message);
            });
        }
        #endregion

        #region "Jc Appointment"

        /// <summary>
        /// Handles the make appointment jcc response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(MakeAppointmentJccResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("make appointment jcc {0}", message.UserName);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();
                // Routes only by ClientId, with no user-level lookup. The
                // MakeAppointmentExternalResponse handler also uses the appointmentResponse
                // callback.
                if (message.ClientId != Guid.Empty)
                {
                    IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                    if (proxy != null)
                        hubContext.Clients.Client(message.ClientId.ToString()).appointmentResponse(message);
                }
                else
                {
                    // Every connected client receives this appointment response when ClientId is
                    // Guid.Empty.
                    hubContext.Clients.All.appointmentResponse(message);
                }
            });
        }

        /// <summary>
        /// Handles the save external appointment response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SaveExternalAppointmentResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("save external appointment {0}", message.UserName);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                // No user-level lookup here. Save results go to the saveAppointmentResponse
                // callback of the ClientId connection or of all clients.
                if (message.ClientId != Guid.Empty)
                {
                    IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                    if (proxy != null)
                        hubContext.Clients.Client(message.ClientId.ToString()).saveAppointmentResponse(message);
                }
                else
                {
                    hubContext.Clients.All.saveAppointmentResponse(message);
                }
            });
        }

        /// <summary>
        /// Handles the make appointment external response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(MakeAppointmentExternalResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("make appointment external {0}", message.UserName);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();
                // Uses the same appointmentResponse callback as the Jcc handler, so the browser
                // function receives both MakeAppointmentJccResponse and
                // MakeAppointmentExternalResponse objects.
                if (message.ClientId != Guid.Empty)
                {
                    IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                    if (proxy != null)
                        hubContext.Clients.Client(message.ClientId.ToString()).appointmentResponse(message);
                }
                else
                {
                    hubContext.Clients.All.appointmentResponse(message);
                }
            });
        }

        // Relays CallbackAttemptTaskResponse by ClientId alone to the callbackAttemptTaskResponse
        // browser callback, broadcasting to every connection when ClientId is Guid.Empty.
        public async Task Handle(CallbackAttemptTaskResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("callback attempt task {0}", message.UserName);

                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();
                if (message.ClientId != Guid.Empty)
                {
                    IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                    if (proxy != null)
                        hubContext.Clients.Client(message.ClientId.ToString()).callbackAttemptTaskResponse(message);
                }
                else
                {
                    hubContext.Clients.All.callbackAttemptTaskResponse(message);
                }
            });
        }

        /// <summary>
        /// Handles the create task response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(CreateTaskResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.DebugFormat("handle response CreateTaskResponse ClientId {0}", message.ClientId);
                // The null-for-Guid.Empty conversion chooses the fallback target, as in the
                // SmartCJM handlers.
                var clientId = (message.ClientId != Guid.Empty) ? message.ClientId.ToString() : null;
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    // The browser callback is named handleCreateTaskResponse, not
                    // createTaskResponse, on all three paths.
                    client.handleCreateTaskResponse(message);
                }
                else
                {
                    if (clientId != null)
                    {
                        var proxy = HubHelper.GetClient<KcsHub>().Clients.Client(clientId);
                        if (proxy != null)
                            proxy.Invoke("handleCreateTaskResponse", message);
                    }
                    else
                    {
                        HubHelper.GetClient<KcsHub>().Clients.All.handleCreateTaskResponse(message);
                    }
                }
            });
        }

        #endregion

        /// <summary>
        /// Handles the handle task response.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(HandleTaskResponse message)
        {
            await Task.Run(() =>
            {
                if (_logger.IsDebugEnabled) _logger.Debug(@"handle task response");
                IHubContext<KcsHub> hubContext = HubHelper.GetClient<KcsHub>();

                // Three-step route for task handling results to the handleTaskResponse callback,
                // sending the full message on every path.
                dynamic client = HubHelper.GetUserClient(message.UserId);
                if (client != null)
                {
                    client.handleTaskResponse(message);
                }
                else
                {
                    if (message.ClientId != Guid.Empty)
                    {
                        IClientProxy proxy = hubContext.Clients.Client(message.ClientId.ToString());
                        if (proxy != null)
                            proxy.Invoke("handleTaskResponse", message);
                    }
                    else
                    {
                        // With no user client and ClientId Guid.Empty, every connected client
                        // receives the task handling result.
                        hubContext.Clients.All.handleTaskResponse(message);
                    }
                }
            });
        }


    }

}
