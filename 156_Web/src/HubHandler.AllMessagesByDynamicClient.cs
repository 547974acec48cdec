/*
 * Relays response and status messages from the Rebus bus to hub clients. Each handler asks
 * HubHelper.GetClient<KcsHub>() for a dynamic client and calls a client method named after the
 * message, passing either the whole message or a few of its fields. Some message types share a
 * client method, so the receiving side gets more than one payload shape under one name. The
 * TokenFailedResponse handler reads a configuration setting first to pick which employee number to
 * send. The TaskBusinessExceptionMessage handler does not use a dynamic client and hands its
 * fields to HubHelper.SendBusinessExceptionToHub instead.
 */
using Dorneno.Kcs.Configuration.Config;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Messages;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using Rebus.Handlers;
using Rebus.Log4Net;
using System.Threading.Tasks;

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
    // Every Handle here is an explicit interface implementation, so it can only be called through
    // IHandleMessages<T>, which is how Rebus dispatches it. The whole message is forwarded
    // unchanged.
    async Task IHandleMessages<SaveExternalAppointmentResponse>.Handle(SaveExternalAppointmentResponse message)
    {
        // A client is requested again for each message, and the handler stores none. Because the
        // variable is dynamic, the member name and arguments on the next line are bound only at
        // runtime, and the compiler checks neither.
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.saveExternalAppointmentResponse(message);
    }
    // Forwards the JCC appointment result as one argument, the full message.
    async Task IHandleMessages<MakeAppointmentJccResponse>.Handle(MakeAppointmentJccResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.makeAppointmentJccResponse(message);
    }
    // Each SmartCJM handler in this run passes the full message to a client method named after it.
    async Task IHandleMessages<DeleteSmartCJMAppointmentResponse>.Handle(DeleteSmartCJMAppointmentResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.deleteSmartCJMAppointmentResponse(message);
    }
    async Task IHandleMessages<FetchSmartCJMAppointmentDetailResponse>.Handle(FetchSmartCJMAppointmentDetailResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchSmartCJMAppointmentDetailResponse(message);
    }
    async Task IHandleMessages<BookSmartCJMAppointmentResponse>.Handle(BookSmartCJMAppointmentResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.bookSmartCJMAppointmentResponse(message);
    }
    // fetchProductResponse is shared by FetchSmartCJMServiceResponse,
    // FetchSmartCJMLocationResponse and FetchAppointmentRelatedServicesResponse, so its
    // client-side handler receives all three message types.
    async Task IHandleMessages<FetchSmartCJMServiceResponse>.Handle(FetchSmartCJMServiceResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchProductResponse(message);
    }
    // Shares fetchProductWiseDateTimesResponse with FetchAvailableDateOrTimeResponse further down.
    async Task IHandleMessages<FetchSmartCJMAvailabilityResponse>.Handle(FetchSmartCJMAvailabilityResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchProductWiseDateTimesResponse(message);
    }
    async Task IHandleMessages<FetchSmartCJMLocationResponse>.Handle(FetchSmartCJMLocationResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchProductResponse(message);
    }
    // Forwards the CBN limit result whole.
    async Task IHandleMessages<GetCBNLimitResponse>.Handle(GetCBNLimitResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.getCBNLimitResponse(message);
    }
    
    // The await applies to whatever the dynamic call returns, so that object must be awaitable at
    // runtime. If it is not, the failure shows up as a runtime binding error rather than a compile
    // error.
    async Task IHandleMessages<ReplyIRResponse>.Handle(ReplyIRResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.replyIRResponse(message);
    }
    async Task IHandleMessages<FetchStatisticResponse>.Handle(FetchStatisticResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchStatisticResponse(message);
    }

    // Forwards the lock result whole, with no inspection of success.
    async Task IHandleMessages<LockEntityResponse>.Handle(LockEntityResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.lockEntityResponse(message);
    }

    async Task IHandleMessages<SearchStarted>.Handle(SearchStarted message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        // Sends two separate arguments instead of the message: the MessageId and Type converted to
        // text with ToString, so the client gets a string rather than the raw Type value.
        await client.searchStarted(message.MessageId, message.Type.ToString());
    }

    async Task IHandleMessages<SearchCompleted>.Handle(SearchCompleted message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        // Sends the same MessageId and text Type pair as searchStarted, so the client can pair the
        // start and completion of one search by MessageId.
        await client.searchCompleted(message.MessageId, message.Type.ToString());
    }

    // The session and task handlers from here on forward the full message to a client method named
    // after it.
    async Task IHandleMessages<CheckIfAnyPendingSessionForUserResponse>.Handle(CheckIfAnyPendingSessionForUserResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.checkIfAnyPendingSessionForUserResponse(message);
    }

    async Task IHandleMessages<FetchPendingSessionCountResponse>.Handle(FetchPendingSessionCountResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchPendingSessionCountResponse(message);
    }

    async Task IHandleMessages<FetchPendingItemCountResponse>.Handle(FetchPendingItemCountResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchPendingItemCountResponse(message);
    }

    async Task IHandleMessages<HandleSessionResponse>.Handle(HandleSessionResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.handleSessionResponse(message);
    }

    // The bulk result gets its own client method, separate from the single handleTaskResponse
    // below.
    async Task IHandleMessages<BulkHandleTaskResponse>.Handle(BulkHandleTaskResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.bulkHandleTaskResponse(message);
    }

    async Task IHandleMessages<HandleTaskResponse>.Handle(HandleTaskResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.handleTaskResponse(message);
    }

    async Task IHandleMessages<GetTaskRemindersResponse>.Handle(GetTaskRemindersResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.getTaskRemindersResponse(message);
    }

    async Task IHandleMessages<CreateOrUpdateSessionResponse>.Handle(CreateOrUpdateSessionResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.createOrUpdateSessionResponse(message);
    }

    async Task IHandleMessages<SearchRelatedResponse>.Handle(SearchRelatedResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.searchRelatedResponse(message);
    }

    // Session business exceptions go through the dynamic client as a whole message, unlike task
    // business exceptions, which go through HubHelper at the end of the file.
    async Task IHandleMessages<SessionBusinessExceptionMessage>.Handle(SessionBusinessExceptionMessage message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.sessionBusinessExceptionMessage(message);
    }

    async Task IHandleMessages<SearchSessionResponse>.Handle(SearchSessionResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.searchSessionResponse(message);
    }

    // Forwards the delete result whole.
    async Task IHandleMessages<DeleteTaskResponse>.Handle(DeleteTaskResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();

        await client.deleteTaskResponse(message);
    }
    
    async Task IHandleMessages<GetAllMeetingRoomsResponse>.Handle(GetAllMeetingRoomsResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.getAllMeetingRoomsResponse(message);
    }

    // Calls the same client method as FetchSmartCJMAvailabilityResponse, so both date and time
    // payloads arrive under one name.
    async Task IHandleMessages<FetchAvailableDateOrTimeResponse>.Handle(FetchAvailableDateOrTimeResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchProductWiseDateTimesResponse(message);
    }

    async Task IHandleMessages<FetchAppointmentRelatedLocationResponse>.Handle(FetchAppointmentRelatedLocationResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        // Only QmaticLocationList is sent, not the wrapping message, so the client gets the bare
        // list and no MessageId. A null list is passed through as it is.
        await client.fetchAppointmentRelatedLocationResponse(message.QmaticLocationList);
    }

    async Task IHandleMessages<FetchAppointmentRelatedServicesResponse>.Handle(FetchAppointmentRelatedServicesResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.fetchProductResponse(message);
    }

    // Forwards the external appointment result whole.
    async Task IHandleMessages<MakeAppointmentExternalResponse>.Handle(MakeAppointmentExternalResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.makeAppointmentExternalResponse(message);
    }

    async Task IHandleMessages<CallbackAttemptTaskResponse>.Handle(CallbackAttemptTaskResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.callbackAttemptTaskResponse(message);
    }
    
    // Forwards the report result whole.
    async Task IHandleMessages<CreateReportResponse>.Handle(CreateReportResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();
        await client.createReportResponse(message);
    }

    async Task IHandleMessages<SearchStatusUpdated>.Handle(SearchStatusUpdated message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();

        // Sends MessageId and Filter as two arguments rather than the whole message.
        await client.searchStatusUpdated(message.MessageId, message.Filter);
    }

    async Task IHandleMessages<TokenFailedResponse>.Handle(TokenFailedResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();

        // The setting is read on every TokenFailedResponse. If the lookup throws, the client is
        // never called and the exception leaves Handle for Rebus to deal with.
        bool useCbn = await ConfigService.GetBooleanSettingAsync(AppPortalSettings.UseCbn);

        // For example, when UseCbn is true and the message carries both numbers, the client
        // receives CbnEmployeeNumber. When it is false, it receives EmployeeNumber. The unused
        // number is never sent.
        string user = useCbn ? message.CbnEmployeeNumber : message.EmployeeNumber;

        // MessageId goes first and the chosen employee number second.
        await client.tokenFailedResponse(message.MessageId, user);
    }

    async Task IHandleMessages<ForwardTaskResponse>.Handle(ForwardTaskResponse message)
    {
        dynamic client = HubHelper.GetClient<KcsHub>();

        // Only the outcome flag and error text reach the client, and the rest of
        // ForwardTaskResponse is dropped.
        await client.forwardTaskResponse(message.IsSuccess, message.ErrorMessage);
    }

    async Task IHandleMessages<SearchTaskResponse>.Handle(SearchTaskResponse message)
    {
        // Logged before the client is fetched, so this entry appears even if the client call later
        // fails.
        _logger.Debug("search task response");

        dynamic client = HubHelper.GetClient<KcsHub>();
        // The client method name differs from the message name, and the argument order is reversed
        // from the other handlers: TaskDtoList comes first and MessageId second.
        await client.searchResultFound(message.TaskDtoList, message.MessageId);
    }

    async Task IHandleMessages<TaskBusinessExceptionMessage>.Handle(TaskBusinessExceptionMessage message)
    {
        _logger.Info("TaskBusinessExceptionMessage");
        // No dynamic client is fetched here; HubHelper receives five separate fields. The call is
        // not awaited, so this Handle runs synchronously and completes once it returns.
        HubHelper.SendBusinessExceptionToHub(message.MessageId, message.Id, message.ExceptionMessage, message.ExceptionType, message.HandlingScreen);
        // Written only after SendBusinessExceptionToHub returns. If that call throws, this entry
        // is skipped and the exception leaves Handle.
        _logger.Info("TaskBusinessExceptionMessage sent to client");
    }

}
