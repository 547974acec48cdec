/*
 * Relays reply messages from the Rebus bus to the hub's connected clients. Each explicit
 * IHandleMessages<T>.Handle resolves the client proxy with HubHelper.GetClient<KcsHub>(). It then
 * calls either clientMethod, with a client function name and selected message fields, or a
 * dedicated typed proxy method. Handlers keep no state and need no call order. Most of them pass
 * the bus message's MessageId on to the client, and HandleTaskResponse is the only handler that
 * branches on message content.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tasks.Messages;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Core.Dtos;
using System.Web;
using log4net;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Sessions.Dtos;

public partial class HubHandler
    : IHandleMessages<DeleteTaskResponse>
    , IHandleMessages<SearchTaskResponse>
    , IHandleMessages<SearchStatusUpdated>
    , IHandleMessages<TokenFailedResponse>
    , IHandleMessages<ForwardTaskResponse>
    , IHandleMessages<GetAllMeetingRoomsResponse>
    , IHandleMessages<SearchRelatedResponse>
    , IHandleMessages<TaskBusinessExceptionMessage>
    , IHandleMessages<SearchStarted>
    , IHandleMessages<SearchCompleted>
    , IHandleMessages<FetchDetailResponse>
    , IHandleMessages<MakeAppointmentExternalResponse>
    , IHandleMessages<CallbackAttemptTaskResponse>
    , IHandleMessages<CreateReportResponse>
    , IHandleMessages<GetTaskRemindersResponse>
    , IHandleMessages<CreateTaskResponse>
    , IHandleMessages<HandleTaskResponse>
    , IHandleMessages<BulkHandleTaskResponse>
    , IHandleMessages<FetchAvailableDateOrTimeResponse>
    , IHandleMessages<FetchAppointmentRelatedLocationResponse>
    , IHandleMessages<FetchAppointmentRelatedServicesResponse>
    , IHandleMessages<StartSessionResponse>
    , IHandleMessages<GetCBNLimitResponse>
    , IHandleMessages<SearchSessionResponse>
    , IHandleMessages<SessionBusinessExceptionMessage>
    , IHandleMessages<CreateOrUpdateSessionResponse>
    , IHandleMessages<HandleSessionResponse>
    , IHandleMessages<CheckIfAnyPendingSessionForUserResponse>
    , IHandleMessages<FetchPendingItemCountResponse>
    , IHandleMessages<FetchPendingSessionCountResponse>
    , IHandleMessages<LockEntityResponse>
    , IHandleMessages<FetchStatisticResponse>
    , IHandleMessages<ReplyIRResponse>
    , IHandleMessages<FetchSmartCJMLocationResponse>
    , IHandleMessages<FetchSmartCJMAvailabilityResponse>
    , IHandleMessages<FetchSmartCJMServiceResponse>
    , IHandleMessages<BookSmartCJMAppointmentResponse>
    , IHandleMessages<FetchSmartCJMAppointmentDetailResponse>
    , IHandleMessages<DeleteSmartCJMAppointmentResponse>
    , IHandleMessages<MakeAppointmentJccResponse>
    , IHandleMessages<SaveExternalAppointmentResponse>
{
    // Awaits the proxy call, so a failure surfaces through this async Task. The client gets the
    // total pending item count followed by the MessageId.
    async Task IHandleMessages<FetchPendingItemCountResponse>.Handle(FetchPendingItemCountResponse message)
    {
        await HubHelper.GetClient<KcsHub>().clientMethod("fetchPendingItemCountResponse", message.TotalPendingItemCount, message.MessageId);
    }

    // Non-async handlers return the proxy's Task directly instead of awaiting it. An exception
    // thrown while resolving the client is therefore raised synchronously from Handle rather than
    // stored in a Task.
    Task IHandleMessages<DeleteTaskResponse>.Handle(DeleteTaskResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("deleteTaskResponse", message.TaskId, message.MessageId);
    }

    // Uses the typed searchSessionResponse proxy method rather than a named clientMethod call. It
    // carries the session list and MessageId.
    async Task IHandleMessages<SearchSessionResponse>.Handle(SearchSessionResponse message)
    {
        await HubHelper.GetClient<KcsHub>().searchSessionResponse(message.SessionDtoList, message.MessageId);
    }

    Task IHandleMessages<SearchTaskResponse>.Handle(SearchTaskResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("searchTaskResponse", message.TaskDtoList, message.MessageId);
    }

    Task IHandleMessages<SearchStatusUpdated>.Handle(SearchStatusUpdated message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("searchStatusUpdated", message.StatusInfo, message.MessageId);
    }

    Task IHandleMessages<TokenFailedResponse>.Handle(TokenFailedResponse message)
    {
        // The whole TokenFailedResponse goes to the client as one argument with no separate
        // MessageId, so the client reads any fields from that object.
        return HubHelper.GetClient<KcsHub>().clientMethod("tokenFailedResponse", message);
    }

    Task IHandleMessages<ForwardTaskResponse>.Handle(ForwardTaskResponse message)
    {
        // Every ForwardTaskResponse is sent to the client function forwardTaskFailedResponse
        // without looking at the message's content. Only TaskId and MessageId are passed.
        return HubHelper.GetClient<KcsHub>().clientMethod("forwardTaskFailedResponse", message.TaskId, message.MessageId);
    }

    Task IHandleMessages<GetAllMeetingRoomsResponse>.Handle(GetAllMeetingRoomsResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("allMeetingRoomResponse", message.MeetingRoomDtos, message.MessageId);
    }

    async Task IHandleMessages<SearchRelatedResponse>.Handle(SearchRelatedResponse message)
    {
        // Sends the full message and also repeats its MessageId as a second argument.
        await HubHelper.GetClient<KcsHub>().clientMethod("searchRelatedResponse", message, message.MessageId);
    }

    async Task IHandleMessages<SessionBusinessExceptionMessage>.Handle(SessionBusinessExceptionMessage message)
    {
        // The typed exception method takes MessageId first, unlike the clientMethod calls where it
        // comes last. The session variant also passes LocationUsed, which the task variant below
        // does not.
        await HubHelper.GetClient<KcsHub>().sessionBusinessException(message.MessageId, message.ExceptionType, message.ExceptionMessage, message.LocationUsed);
    }

    Task IHandleMessages<TaskBusinessExceptionMessage>.Handle(TaskBusinessExceptionMessage message)
    {
        return HubHelper.GetClient<KcsHub>().taskBusinessException(message.MessageId, message.ExceptionType, message.ExceptionMessage);
    }
    // Search start and completion notices carry only the MessageId; the status details travel
    // separately through SearchStatusUpdated.
    Task IHandleMessages<SearchStarted>.Handle(SearchStarted message)
    {
        return HubHelper.GetClient<KcsHub>().searchStarted(message.MessageId);
    }
    Task IHandleMessages<SearchCompleted>.Handle(SearchCompleted message)
    {
        return HubHelper.GetClient<KcsHub>().searchCompleted(message.MessageId);
    }

    // Hands the entire CreateOrUpdateSessionResponse to a typed proxy method and leaves field
    // selection to that method.
    async Task IHandleMessages<CreateOrUpdateSessionResponse>.Handle(CreateOrUpdateSessionResponse message)
    {
        await HubHelper.GetClient<KcsHub>().createOrUpdateSessionResponse(message);
    }

    Task IHandleMessages<FetchDetailResponse>.Handle(FetchDetailResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("fetchDetailResponse", message);
    }

    Task IHandleMessages<MakeAppointmentExternalResponse>.Handle(MakeAppointmentExternalResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("makeAppointmentExternalResponse", message);
    }

    Task IHandleMessages<CallbackAttemptTaskResponse>.Handle(CallbackAttemptTaskResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("callbackAttemptTaskResponse", message);
    }

    Task IHandleMessages<CreateReportResponse>.Handle(CreateReportResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("createReportResponse", message);
    }

    // Awaits the typed replyIRResponse call, passing the whole message.
    async Task IHandleMessages<ReplyIRResponse>.Handle(ReplyIRResponse message)
    {
        await HubHelper.GetClient<KcsHub>().replyIRResponse(message);
    }

        // Only the Updates collection is sent, and no MessageId is forwarded for reminders.
        Task IHandleMessages<GetTaskRemindersResponse>.Handle(GetTaskRemindersResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("getTaskRemindersResponse", message.Updates);
    }

    Task IHandleMessages<CreateTaskResponse>.Handle(CreateTaskResponse message)
    {
        // Passes the swap fields IsSwapAllowed and SwapAlertMessage along with the new TaskId and
        // MessageId.
        return HubHelper.GetClient<KcsHub>().clientMethod("createTaskResponse", message.TaskId, message.MessageId, message.IsSwapAllowed, message.SwapAlertMessage);
    }

    async Task IHandleMessages<HandleSessionResponse>.Handle(HandleSessionResponse message)
    {
        await HubHelper.GetClient<KcsHub>().handleSessionResponse(message);
    }

    // Picks one of three client functions. An exact HandleTask.AppointmentSwapSuccessResponse goes
    // to swapSuccessResponse, any other message whose SwapResult is not Success goes to
    // swapFailedResponse, and the rest go to handleTaskResponse. For example, a plain
    // HandleTaskResponse with SwapResult.Success reaches handleTaskResponse with its TaskStatus.
    Task IHandleMessages<HandleTaskResponse>.Handle(HandleTaskResponse message)
    {
        // InformMessageDetails is read once from the base message and shared by all three
        // branches.
        var informMessageDetails = message.InformMessageDetails;
        string swapAlertMessage = "";
        bool isSwapAllowed = false;
        string taskId = "";
        // swappedDateTime is assigned and read only inside the swap-success branch, which
        // satisfies definite assignment without an initializer.
        DateTime swappedDateTime;
        // The exact runtime-type comparison means a class derived from
        // AppointmentSwapSuccessResponse would not match here. Such a message would fall through
        // to the SwapResult check instead.
        if (message.GetType() == typeof(HandleTask.AppointmentSwapSuccessResponse))
        {
            // The cast cannot fail because the runtime type was just checked. Since message is a
            // HandleTaskResponse, this type must derive from it.
            HandleTask.AppointmentSwapSuccessResponse handleTaskResponse = (HandleTask.AppointmentSwapSuccessResponse)message;
            taskId = handleTaskResponse.TaskId;
            swapAlertMessage = handleTaskResponse.SwapAlertMessage;
            swappedDateTime = handleTaskResponse.StartDateTime;
            isSwapAllowed = handleTaskResponse.IsSwapAllowed;

            // Argument order the client receives: taskId, informMessageDetails, swapAlertMessage,
            // swappedDateTime, MessageId, isSwapAllowed. The success subtype is routed before
            // SwapResult is examined, so its SwapResult value never affects the choice.
            var result = HubHelper.GetClient<KcsHub>().clientMethod("swapSuccessResponse", taskId, informMessageDetails, swapAlertMessage, swappedDateTime, message.MessageId, isSwapAllowed);
            return result;
        }
    
        
        // Any SwapResult other than SwapResult.Success routes to the failure callback. The generic
        // handleTaskResponse therefore fires only when SwapResult equals Success.
        if(message.SwapResult != SwapResult.Success)
        {
            // The failure call passes both the new TaskId and OldTaskId, followed by an explicit
            // null in the last position.
            return HubHelper.GetClient<KcsHub>().clientMethod("swapFailedResponse", message.TaskId, message.OldTaskId, informMessageDetails, message.SwapAlertMessage, message.MessageId, null);
        }

        return HubHelper.GetClient<KcsHub>().clientMethod("handleTaskResponse", message.TaskId, informMessageDetails, message.MessageId, message.TaskStatus);
    }

    Task IHandleMessages<BulkHandleTaskResponse>.Handle(BulkHandleTaskResponse message)
    {
        // The null sits between MessageId and SafetyNetMessageId so that SafetyNetMessageId stays
        // in the fifth positional slot the client reads.
        return HubHelper.GetClient<KcsHub>().clientMethod("bulkHandleTaskResponse", message.TaskIds, message.Error, message.MessageId, null, message.SafetyNetMessageId);
    }

    Task IHandleMessages<FetchAvailableDateOrTimeResponse>.Handle(FetchAvailableDateOrTimeResponse message)
    {
        // Sends the date, the duration slots and the office locations together in one client call,
        // followed by the MessageId.
        return HubHelper.GetClient<KcsHub>().clientMethod("availableDateOrTimeResponse", message.DateDto, message.DurationSlotDtos, message.WorkOfficeLocationDtos, message.MessageId);
    }

    Task IHandleMessages<FetchAppointmentRelatedLocationResponse>.Handle(FetchAppointmentRelatedLocationResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("availableLocationResponse", message.WorkOfficeLocationDtos, message.MessageId);
    }

    Task IHandleMessages<FetchAppointmentRelatedServicesResponse>.Handle(FetchAppointmentRelatedServicesResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("availableServicesResponse", message.ServiceDtos, message.MessageId);
    }

    Task IHandleMessages<StartSessionResponse>.Handle(StartSessionResponse message)
    {
        // On success the client receives the CobrowseSession. Otherwise it gets the same function
        // name with null in that slot, so the null first argument is what marks a failed start.
        if (message.Succedded)
            return HubHelper.GetClient<KcsHub>().clientMethod("startSessionResponse", message.CobrowseSession, message.MessageId);

        return HubHelper.GetClient<KcsHub>().clientMethod("startSessionResponse", null, message.MessageId);
    }

    Task IHandleMessages<GetCBNLimitResponse>.Handle(GetCBNLimitResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("getCBNLimitResponse", message.IsLimitReached, message.MessageId);
    }

    async Task IHandleMessages<CheckIfAnyPendingSessionForUserResponse>.Handle(CheckIfAnyPendingSessionForUserResponse message)
    {
        // Typed proxy call carrying a boolean pending flag and the MessageId.
        await HubHelper.GetClient<KcsHub>().checkIfAnyPendingSessionForUserResponse(message.IsPendingForUser, message.MessageId);
    }

    async Task IHandleMessages<FetchPendingSessionCountResponse>.Handle(FetchPendingSessionCountResponse message)
    {
        await HubHelper.GetClient<KcsHub>().fetchPendingSessionCountResponse(message.TotalPendingSessionCount, message.MessageId);
    }

    Task IHandleMessages<LockEntityResponse>.Handle(LockEntityResponse message)
    {
        // The lock result travels as a single LockTaskDto.
        return HubHelper.GetClient<KcsHub>().clientMethod("lockEntityResponse", message.LockTaskDto, message.MessageId);
    }

    Task IHandleMessages<FetchStatisticResponse>.Handle(FetchStatisticResponse message)
    {
        // The client function name is fetchStatisticsResponse, plural, while the message type is
        // FetchStatisticResponse.
        return HubHelper.GetClient<KcsHub>().clientMethod("fetchStatisticsResponse", message.StatisticDto, message.MessageId);
    }

    Task IHandleMessages<FetchSmartCJMLocationResponse>.Handle(FetchSmartCJMLocationResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("fetchSmartCJMLocationResponse", message.WorkOfficeLocationDtos, message.MessageId);
    }

    Task IHandleMessages<FetchSmartCJMAvailabilityResponse>.Handle(FetchSmartCJMAvailabilityResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("fetchSmartCJMAvailabilityResponse", message.DateSlotDtos, message.MessageId);
    }

    Task IHandleMessages<FetchSmartCJMServiceResponse>.Handle(FetchSmartCJMServiceResponse message)
    {
        // The client function name is fetchSmartCJMServicesResponse, plural, unlike the singular
        // message type FetchSmartCJMServiceResponse.
        return HubHelper.GetClient<KcsHub>().clientMethod("fetchSmartCJMServicesResponse", message.ServiceDtos, message.MessageId);
    }

    Task IHandleMessages<BookSmartCJMAppointmentResponse>.Handle(BookSmartCJMAppointmentResponse message)
    {
        // Both the AppointmentId and the full AppointmentDto are sent, ahead of the MessageId.
        return HubHelper.GetClient<KcsHub>().clientMethod("bookSmartCJMAppointmentResponse", message.AppointmentId, message.AppointmentDto, message.MessageId);
    }

    Task IHandleMessages<FetchSmartCJMAppointmentDetailResponse>.Handle(FetchSmartCJMAppointmentDetailResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("fetchSmartCJMAppointmentDetailResponse", message.SmartCjmAppointmentDto, message.MessageId);
    }

    Task IHandleMessages<DeleteSmartCJMAppointmentResponse>.Handle(DeleteSmartCJMAppointmentResponse message)
    {
        // A delete confirmation carries nothing but the MessageId.
        return HubHelper.GetClient<KcsHub>().clientMethod("deleteSmartCJMAppointmentResponse", message.MessageId);
    }

    Task IHandleMessages<MakeAppointmentJccResponse>.Handle(MakeAppointmentJccResponse message)
    {
        return HubHelper.GetClient<KcsHub>().clientMethod("makeAppointmentJccResponse", message.AppointmentId, message.MessageId);
    }

    Task IHandleMessages<SaveExternalAppointmentResponse>.Handle(SaveExternalAppointmentResponse message)
    {
        // Forwards five values in fixed order: TaskId, ExternalAppointmentId, ExternalUniqueId,
        // IsExperimentUser, MessageId.
        return HubHelper.GetClient<KcsHub>().clientMethod("saveExternalAppointmentResponse", message.TaskId, message.ExternalAppointmentId, message.ExternalUniqueId, message.IsExperimentUser, message.MessageId);
    }
}
