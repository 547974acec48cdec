/*
 * Relays three response messages from the Rebus bus to the web hub: each handler writes a debug
 * log line, then awaits a call on the client object that HubHelper.GetClient<KcsHub>() returns,
 * passing along the message it received. The handlers share only the logger and that helper, keep
 * no state of their own, and need no particular call order.
 */
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Sessions.Messages;
using Rebus.Handlers;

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
    // Because the client call is awaited rather than left running, an exception from it propagates
    // out of Handle, so Rebus treats the message as not handled.
    public async Task Handle(FetchPendingItemCountResponse message)
    {
        _logger.Debug("pending item count response");
        // The message object itself is the payload; no fields are read before it is forwarded.
        await HubHelper.GetClient<KcsHub>().pendingItemCountResponse(message);
    }

    public async Task Handle(MakeAppointmentExternalResponse message)
    {
        _logger.Debug("make external appointment response");
        // Follows the same relay pattern as the pending count handler, with its own log text and
        // client method.
        await HubHelper.GetClient<KcsHub>().externalAppointmentResponse(message);
    }

    public async Task Handle(MakeAppointmentJccResponse message)
    {
        _logger.Debug("make appointment JCC response");
        // Each message type goes to its own client method, so the name used here decides which
        // client callback receives JCC appointment results.
        await HubHelper.GetClient<KcsHub>().makeAppointmentJccResponse(message);
    }
}
