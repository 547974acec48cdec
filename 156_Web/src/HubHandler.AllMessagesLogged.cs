/*
 * Relays reply and event messages from the Rebus bus to SignalR clients of KcsHub. Rebus calls the
 * Handle overload that matches each message type the class declares through IHandleMessages. Each
 * Handle writes one debug line through the class's _logger field, then awaits a single client call
 * obtained from HubHelper.GetClient<KcsHub>(), passing the message object unchanged. The class
 * keeps no state between messages, so each message is forwarded independently of the others.
 */
using Dorneno.Kcs.Configuration.Services;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

public partial class HubHandler :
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
        IHandleMessages<FetchPendingItemCountResponse>,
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
    // Rebus invokes this overload for each DeleteTaskResponse; nothing is filtered, mapped or
    // checked, so clients receive every field the message carries.
    public async Task Handle(DeleteTaskResponse message)
    {
        // Logging comes before the send, so the debug line is still written when the client call
        // throws.
        _logger.Debug("delete task response");
        // Awaiting the call means an exception from it propagates to Rebus, which then treats the
        // message as failed rather than handled.
        await HubHelper.GetClient<KcsHub>().deleteTaskResponse(message);
    }

    // No paging or trimming is applied here; the whole result message goes out in one client call.
    public async Task Handle(SearchTaskResponse message)
    {
        _logger.Debug("search task response");
        await HubHelper.GetClient<KcsHub>().searchTaskResponse(message);
    }

    // The forward reply is relayed directly, with no check of which task or user it concerns.
    public async Task Handle(ForwardTaskResponse message)
    {
        _logger.Debug("forward task response");
        await HubHelper.GetClient<KcsHub>().forwardTaskResponse(message);
    }

    // The debug text describes a meeting-room search, while the client method keeps the message
    // type's name.
    public async Task Handle(GetAllMeetingRoomsResponse message)
    {
        _logger.Debug("search all meetingroom response");
        await HubHelper.GetClient<KcsHub>().getAllMeetingRoomsResponse(message);
    }

    // The fetch-detail reply reaches clients under a different name from its message type.
    public async Task Handle(FetchDetailResponse message)
    {
        _logger.Debug("fetch detail response");
        // The client method is detailResponse, not fetchDetailResponse, so listeners must register
        // under the shorter name.
        await HubHelper.GetClient<KcsHub>().detailResponse(message);
    }

    public async Task Handle(MakeAppointmentExternalResponse message)
    {
        _logger.Debug("make appointment external response");
        await HubHelper.GetClient<KcsHub>().makeAppointmentExternalResponse(message);
    }

    // Jcc appointment replies use their own client method, separate from external appointment
    // replies, even though both are appointment results.
    public async Task Handle(MakeAppointmentJccResponse message)
    {
        _logger.Debug("make appointment external response");
        await HubHelper.GetClient<KcsHub>().makeAppointmentJccResponse(message);
    }

    // The callback-attempt reply is passed through as is; any outcome flag inside it is left for
    // the client to read.
    public async Task Handle(CallbackAttemptTaskResponse message)
    {
        _logger.Debug("callback attempt task response");
        await HubHelper.GetClient<KcsHub>().callbackAttemptTaskResponse(message);
    }

    // The count reply goes out as pendingItemCountResponse, dropping the fetch prefix that the
    // message type carries.
    public async Task Handle(FetchPendingItemCountResponse message)
    {
        _logger.Debug("fetch pending items count");
        await HubHelper.GetClient<KcsHub>().pendingItemCountResponse(message);
    }

    // Report creation results are pushed as they arrive; this handler does not wait for or gather
    // several of them.
    public async Task Handle(CreateReportResponse message)
    {
        _logger.Debug("create report");
        await HubHelper.GetClient<KcsHub>().createReportResponse(message);
    }

    // The debug text marks the start of handling for reminders; no completion line follows the
    // send.
    public async Task Handle(GetTaskRemindersResponse message)
    {
        _logger.Debug("start hub handler for get task reminders");
        await HubHelper.GetClient<KcsHub>().getTaskRemindersResponse(message);
    }

    // Task creation replies reach clients under createTaskResponse, the camel-case form of the
    // message type.
    public async Task Handle(CreateTaskResponse message)
    {
        _logger.Debug("create task");
        await HubHelper.GetClient<KcsHub>().createTaskResponse(message);
    }

    public async Task Handle(HandleTaskResponse message)
    {
        _logger.Debug("handle task response");
        await HubHelper.GetClient<KcsHub>().handleTaskResponse(message);
    }

    // A bulk reply is relayed as one message in one call, not split into per-task calls.
    public async Task Handle(BulkHandleTaskResponse message)
    {
        _logger.Debug("bulk handle task response");

        await HubHelper.GetClient<KcsHub>().bulkHandleTaskResponse(message);
    }

    // Available dates or times are forwarded whole; choosing between a date or a time answer is
    // left to the client.
    public async Task Handle(FetchAvailableDateOrTimeResponse message)
    {
        _logger.Debug("fetch available date or time");
        await HubHelper.GetClient<KcsHub>().fetchAvailableDateOrTimeResponse(message);
    }

    // Related locations are relayed under fetchRelatedLocationResponse, which leaves out the word
    // Appointment.
    public async Task Handle(FetchAppointmentRelatedLocationResponse message)
    {
        _logger.Debug("fetch available related location");
        await HubHelper.GetClient<KcsHub>().fetchRelatedLocationResponse(message);
    }

    // Related services follow the same shortened client name pattern as related locations.
    public async Task Handle(FetchAppointmentRelatedServicesResponse message)
    {
        _logger.Debug("fetch available related services");
        await HubHelper.GetClient<KcsHub>().fetchRelatedServicesResponse(message);
    }

    // The Smart CJM location reply goes out as fetchCJMLocationResponse, which leaves out Smart.
    public async Task Handle(FetchSmartCJMLocationResponse message)
    {
        _logger.Debug("fetch smart cjm location");
        await HubHelper.GetClient<KcsHub>().fetchCJMLocationResponse(message);
    }

    // Availability uses the same shortened CJM client name as the location handler.
    public async Task Handle(FetchSmartCJMAvailabilityResponse message)
    {
        _logger.Debug("fetch smart cjm availability");
        await HubHelper.GetClient<KcsHub>().fetchCJMAvailabilityResponse(message);
    }

    // The service reply also drops Smart from its client method name.
    public async Task Handle(FetchSmartCJMServiceResponse message)
    {
        _logger.Debug("fetch smart cjm service");
        await HubHelper.GetClient<KcsHub>().fetchCJMServiceResponse(message);
    }

    // The booking reply keeps the full Smart CJM wording in its client method name, unlike the
    // fetch handlers above.
    public async Task Handle(BookSmartCJMAppointmentResponse message)
    {
        _logger.Debug("book smart appointment");
        await HubHelper.GetClient<KcsHub>().bookSmartCJMAppointmentResponse(message);
    }

    // Appointment detail keeps the full Smart CJM name on the client side.
    public async Task Handle(FetchSmartCJMAppointmentDetailResponse message)
    {
        _logger.Debug("fetch smart appointment detail");
        await HubHelper.GetClient<KcsHub>().fetchSmartCJMAppointmentDetailResponse(message);
    }

    // Deletion replies for Smart CJM appointments are relayed without any change to local state.
    public async Task Handle(DeleteSmartCJMAppointmentResponse message)
    {
        _logger.Debug("delete smart cjm appointment");
        await HubHelper.GetClient<KcsHub>().deleteSmartCJMAppointmentResponse(message);
    }

    // Session messages come from the Sessions namespaces but go through the same client accessor
    // as task messages.
    public async Task Handle(StartSessionResponse message)
    {
        _logger.Debug("start session response");
        await HubHelper.GetClient<KcsHub>().startSessionResponse(message);
    }

    // The limit reply goes out under getCBNLimitResponse, the camel-case form of its message type.
    public async Task Handle(GetCBNLimitResponse message)
    {
        _logger.Debug("Get CBN Limit Response");
        await HubHelper.GetClient<KcsHub>().getCBNLimitResponse(message);
    }

    // Session search results are relayed whole in one call, like task search results.
    public async Task Handle(SearchSessionResponse message)
    {
        _logger.Debug("search session response");
        await HubHelper.GetClient<KcsHub>().searchSessionResponse(message);
    }

    // A single client method covers both the create and the update outcome of a session.
    public async Task Handle(CreateOrUpdateSessionResponse message)
    {
        _logger.Debug("create or update session response");
        await HubHelper.GetClient<KcsHub>().createOrUpdateSessionResponse(message);
    }

    // The handle-session reply is passed through unchanged, with the same client naming as the
    // task variant.
    public async Task Handle(HandleSessionResponse message)
    {
        _logger.Debug("handle session response");
        await HubHelper.GetClient<KcsHub>().handleSessionResponse(message);
    }

    // The pending-session check reaches clients as anyPendingSessionResponse, a much shorter name
    // than the message type.
    public async Task Handle(CheckIfAnyPendingSessionForUserResponse message)
    {
        _logger.Debug("any pending session response");
        await HubHelper.GetClient<KcsHub>().anyPendingSessionResponse(message);
    }

    // The session count goes out as pendingSessionCountResponse, matching the naming of the
    // pending item count.
    public async Task Handle(FetchPendingSessionCountResponse message)
    {
        _logger.Debug("fetch pending session count");
        await HubHelper.GetClient<KcsHub>().pendingSessionCountResponse(message);
    }

    // The lock reply is only relayed; this class holds no record of which entities are locked.
    public async Task Handle(LockEntityResponse message)
    {
        _logger.Debug("lock entity response");
        await HubHelper.GetClient<KcsHub>().lockEntityResponse(message);
    }

    // Statistics are forwarded whole under fetchStatisticResponse.
    public async Task Handle(FetchStatisticResponse message)
    {
        _logger.Debug("fetch Statistic response");
        await HubHelper.GetClient<KcsHub>().fetchStatisticResponse(message);
    }

    // Here the client name adds a fetch prefix, fetchReplyIRResponse, which the message type does
    // not have.
    public async Task Handle(ReplyIRResponse message)
    {
        _logger.Debug("fetch ReplyIR response");
        await HubHelper.GetClient<KcsHub>().fetchReplyIRResponse(message);
    }

    // The client method name TokenFailedResponse is capitalized exactly like the message type,
    // unlike the camel-case names used elsewhere.
    public async Task Handle(TokenFailedResponse message)
    {
        _logger.Debug("tokenfailed response");
        await HubHelper.GetClient<KcsHub>().TokenFailedResponse(message);
    }
    // Related search results go out under searchRelatedResponse.
    public async Task Handle(SearchRelatedResponse message)
    {
        _logger.Debug("search related response");
        await HubHelper.GetClient<KcsHub>().searchRelatedResponse(message);
    }


    // Task business exceptions are relayed to clients as ordinary messages rather than thrown, so
    // Rebus sees them as handled.
    public async Task Handle(TaskBusinessExceptionMessage message)
    {
        _logger.Debug("Business exception response");
        await HubHelper.GetClient<KcsHub>().businessExceptionResponse(message);
    }

    // Session business exceptions go to the same businessExceptionResponse client method as task
    // exceptions, so a listener there receives both kinds.
    public async Task Handle(SessionBusinessExceptionMessage message)
    {
        _logger.Debug("Business exception response");
        await HubHelper.GetClient<KcsHub>().businessExceptionResponse(message);
    }

    // Each search lifecycle event is relayed as soon as it is handled; the class keeps no record
    // of which searches have started or finished.
    public async Task Handle(SearchStarted message)
    {
        _logger.Debug("Search Started");
        await HubHelper.GetClient<KcsHub>().searchStarted(message);
    }

    // Completion is sent as a separate client call from the status updates, so clients see each
    // kind under its own name.
    public async Task Handle(SearchCompleted message)
    {
        _logger.Debug("Search Completed");
        await HubHelper.GetClient<KcsHub>().searchCompleted(message);
    }

    // Status updates reach clients through SearchStatusUpdated, capitalized like the message type.
    public async Task Handle(SearchStatusUpdated message)
    {
        _logger.Debug("Search Completed");
        await HubHelper.GetClient<KcsHub>().SearchStatusUpdated(message);
    }

    // The saved external appointment reply is relayed under saveExternalAppointmentResponse, the
    // camel-case form of the message type.
    public async Task Handle(SaveExternalAppointmentResponse message)
    {
        _logger.Debug("save external appointment response");
        await HubHelper.GetClient<KcsHub>().saveExternalAppointmentResponse(message);
    }
}
