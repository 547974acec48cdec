/*
 * Forwards task responses arriving on the Rebus bus to the hub's client. Rebus calls the Handle
 * overload whose parameter type matches the incoming message. Each overload here writes a debug
 * log line first and then awaits one method on the client from HubHelper.GetClient<KcsHub>(),
 * passing the received message object as its only argument.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Sessions.Messages;


public partial class HubHandler :
        IHandleMessages<FetchPendingItemCountResponse>,
        IHandleMessages,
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
    // Handles DeleteTaskResponse. Its client method name, deleteTaskEntityResponse, does not
    // follow the message type's name, unlike the other two handlers, so it has to be matched by
    // hand.
    public async System.Threading.Tasks.Task Handle(DeleteTaskResponse message)
    {
        // The log line is written before the client call, so the entry is recorded even if
        // forwarding then throws.
        _logger.Debug($"delete task response");
        // Awaiting the call means a failure reaches Rebus as a failure to handle this message,
        // rather than being silently dropped.
        await HubHelper.GetClient<KcsHub>().deleteTaskEntityResponse(message);
    }

    // Handles ForwardTaskResponse the same way: it logs, then forwards to the client.
    public async System.Threading.Tasks.Task Handle(ForwardTaskResponse message)
    {
        _logger.Debug($"forward task response");
        // The client method name ends in Received, a suffix the other two handlers do not use.
        await HubHelper.GetClient<KcsHub>().forwardTaskResponseReceived(message);
    }

    // Handles CallbackAttemptTaskResponse; the client method has the same name as the message
    // type.
    public async System.Threading.Tasks.Task Handle(CallbackAttemptTaskResponse message)
    {
        _logger.Debug($"callback attempt task response");
        // The message object is passed as is, so the client receives every field the response
        // carries.
        await HubHelper.GetClient<KcsHub>().callbackAttemptTaskResponse(message);
    }
}
