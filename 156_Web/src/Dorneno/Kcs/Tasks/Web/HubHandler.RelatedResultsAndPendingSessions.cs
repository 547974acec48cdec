/*
 * Relays three bus replies to the web side: related-task search results, whether the user has a
 * pending session, and the pending session count. Each Handle method is a Rebus message handler on
 * the partial HubHandler class. It gets a client object from HubHelper.GetClient<KcsHub>() and
 * awaits one call on it, so the handler finishes only after that call completes. No state is kept
 * between messages; the only shared member used here is _logger.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Tasks.Messages;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Sessions.Messages;
using log4net;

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
        // Rebus calls this when a SearchRelatedResponse arrives. It logs at debug level, then
        // forwards the results.
        public async Task Handle(SearchRelatedResponse message)
        {
            _logger.Debug("search related response");
            // Passes the result list first and the message's MessageId second, rather than the
            // whole message.
            await HubHelper.GetClient<KcsHub>().relatedTaskResultFound(message.DtoList,
                message.MessageId);
        }
        // Unlike the other two handlers in this file, this one writes no log entry.
        public async Task Handle(CheckIfAnyPendingSessionForUserResponse message)
        {
            // Only the HasPendingSession boolean is sent to the client; the rest of the message is
            // dropped.
            await HubHelper.GetClient<KcsHub>().hasPendingSessionResponse(message.HasPendingSession);
        }
        public async Task Handle(FetchPendingSessionCountResponse message)
        {
            _logger.Debug("pending session count response");
            // Sends the whole response message to the client, unlike the other handlers here,
            // which pick out single fields.
            await HubHelper.GetClient<KcsHub>().pendingSessionCountResponse(message);
        }
    }
}
