/*
 * Relays messages arriving on the Rebus bus to the clients of KcsHub. Rebus calls the Handle
 * overload that matches each message's type. That overload may write a debug log entry through the
 * shared _logger field. It then awaits a client method reached through
 * HubHelper.GetClient<KcsHub>(). Apart from that logger, the handlers here keep no state of their
 * own.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Tasks.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using System.Diagnostics;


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
    // Task business exceptions reach the client as their ExceptionDetails alone, not as the whole
    // message.
    public async Task Handle(TaskBusinessExceptionMessage message)
    {
        // A null message, or one whose ExceptionDetails is null, is dropped without any client
        // call. The null-conditional operator avoids a NullReferenceException when the message
        // itself is null.
        if (message?.ExceptionDetails != null)
            await HubHelper.GetClient<KcsHub>().taskBusinessExceptionReceived(message.ExceptionDetails);
    }

    // The whole response object goes to the client's fetchAppointmentDetailResponse. Unlike the
    // exception handler above, this one checks nothing first.
    public async Task Handle(FetchSmartCJMAppointmentDetailResponse message)
    {
        _logger.Debug($"fetch smartcjm appointment response");
        // The call is awaited, so the handler's task finishes only after the client call's task
        // does. Any exception thrown there passes up to Rebus.
        await HubHelper.GetClient<KcsHub>().fetchAppointmentDetailResponse(message);
    }

    // Uses the same pattern as the detail handler but calls the client's deleteAppointmentResponse
    // instead.
    public async Task Handle(DeleteSmartCJMAppointmentResponse message)
    {
        _logger.Debug($"delete smartcjm appointment response");
        await HubHelper.GetClient<KcsHub>().deleteAppointmentResponse(message);
    }
}
