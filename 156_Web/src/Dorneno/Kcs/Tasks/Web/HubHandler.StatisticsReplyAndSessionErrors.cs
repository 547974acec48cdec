/*
 * Receives statistics, IR reply and session business-exception messages from the Rebus bus and
 * relays each to the web client by calling a matching method on the client object that
 * HubHelper.GetClient<KcsHub>() returns. Each handler works on its own and keeps no state between
 * calls; the class only logs and forwards. The session error handler differs in that it sends only
 * the exception details, not the whole message.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Handlers;
using System.Threading.Tasks;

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

        // Logs at debug level, then awaits the client call, so an exception thrown by that call
        // propagates out of Handle to Rebus.
        public async Task Handle(FetchStatisticResponse message)
        {
            _logger.Debug("FetchStatisticResponse response received");
            await HubHelper.GetClient<KcsHub>().fetchStatisticResponse(message);
        }

        // Follows the same log-then-forward steps as the statistics handler, passing the whole
        // ReplyIRResponse to replyIRResponse.
        public async Task Handle(ReplyIRResponse message)
        {
            _logger.Debug("Reply IR response");
            await HubHelper.GetClient<KcsHub>().replyIRResponse(message);
        }

        public async Task Handle(SessionBusinessExceptionMessage message)
        {
            // A null message or one without ExceptionDetails is dropped silently: nothing is
            // logged or sent, and the handler completes normally, so Rebus counts the message as
            // handled.
            if (message == null || message.ExceptionDetails == null)
            {
                return;
            }

            // Only ExceptionDetails reaches the client, so no other field on the message is
            // forwarded.
            await HubHelper.GetClient<KcsHub>().sessionBusinessExceptionReceived(message.ExceptionDetails);
        }
    }
}
