/*
 * Receives SearchStarted messages from the Rebus bus and passes each one on to hub clients,
 * picking the notification by the message's content type. The class is registered as a handler for
 * many message types. The Handle method for SearchStarted writes a debug log entry and then awaits
 * exactly one of two notification calls. Both calls go to the client returned by
 * HubHelper.GetClient<KcsHub>().
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Handlers;

public partial class HubHandler : IHandleMessages<TokenFailedResponse>, IHandleMessages<SearchStarted>,
    IHandleMessages<SearchCompleted>, IHandleMessages<FetchDetailResponse>,
    IHandleMessages<SearchSessionResponse>, IHandleMessages<SessionBusinessExceptionMessage>,
    IHandleMessages<CreateOrUpdateSessionResponse>, IHandleMessages<HandleSessionResponse>,
    IHandleMessages<CheckIfAnyPendingSessionForUserResponse>, IHandleMessages<DeleteTaskResponse>,
    IHandleMessages<SearchTaskResponse>, IHandleMessages<FetchPendingItemCountResponse>,
    IHandleMessages<FetchPendingSessionCountResponse>, IHandleMessages<SearchStatusUpdated>, IHandleMessages<ForwardTaskResponse>,
    IHandleMessages<GetAllMeetingRoomsResponse>, IHandleMessages<SearchRelatedResponse>,
    IHandleMessages<TaskBusinessExceptionMessage>, IHandleMessages<LockEntityResponse>,
    IHandleMessages<MakeAppointmentExternalResponse>, IHandleMessages<CallbackAttemptTaskResponse>, IHandleMessages<CreateReportResponse>,
    IHandleMessages<GetTaskRemindersResponse>, IHandleMessages<CreateTaskResponse>, IHandleMessages<HandleTaskResponse>,
    IHandleMessages<BulkHandleTaskResponse>, IHandleMessages<FetchAvailableDateOrTimeResponse>,
    IHandleMessages<FetchAppointmentRelatedLocationResponse>, IHandleMessages<FetchAppointmentRelatedServicesResponse>, IHandleMessages<StartSessionResponse>,
    IHandleMessages<FetchStatisticResponse>, IHandleMessages<ReplyIRResponse>, IHandleMessages<GetCBNLimitResponse>, IHandleMessages<MakeAppointmentJccResponse>,
    IHandleMessages<FetchSmartCJMLocationResponse>, IHandleMessages<FetchSmartCJMAvailabilityResponse>,
    IHandleMessages<FetchSmartCJMServiceResponse>, IHandleMessages<BookSmartCJMAppointmentResponse>, IHandleMessages<FetchSmartCJMAppointmentDetailResponse>,
    IHandleMessages<DeleteSmartCJMAppointmentResponse>, IHandleMessages<SaveExternalAppointmentResponse>
{
    // The logger is named after the declaring type, which is found by reflection when the field is
    // initialised, so every HubHandler instance logs under the same category.
    private readonly ILog _logger = LogManager.GetLogger
        (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    // Rebus calls this for each SearchStarted message. The returned task completes only after the
    // chosen notification call finishes, so an exception from that call comes out of this method.
    public async Task Handle(SearchStarted message)
    {
        _logger.Debug("search started response");
        // Only an exact match with EntityFqdn.Tasks selects the session-started notification.
        if (message.ContentType == EntityFqdn.Tasks) //for sessions
        {
            await HubHelper.GetClient<KcsHub>().searchSessionStartedNotification(message);
        }
        else
        {
            // Any content type other than EntityFqdn.Tasks reaches this call, and the same message
            // object is passed through.
            await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
        }
    }
}
