/*
 * Passes two bus messages on to web clients through the hub. Rebus delivers SearchCompleted and
 * FetchSmartCJMAvailabilityResponse to this part of HubHandler. Each handler writes a debug log
 * line and then calls a method on the client proxy that HubHelper.GetClient<KcsHub>() returns.
 * Only search completion needs a choice: the message's content type decides which client
 * notification receives it. Nothing is computed or stored here, and each message is passed on as
 * received.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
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
        IHandleMessages<Sessions.Messages.SearchSessionResponse>,
        IHandleMessages<Sessions.Messages.SessionBusinessExceptionMessage>,
        IHandleMessages<Sessions.Messages.CreateOrUpdateSessionResponse>,
        IHandleMessages<Sessions.Messages.HandleSessionResponse>,
        IHandleMessages<Sessions.Messages.CheckIfAnyPendingSessionForUserResponse>,
        IHandleMessages<Sessions.Messages.FetchPendingSessionCountResponse>,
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
        // Rebus calls this when a SearchCompleted message arrives; it is forwarded whole, with no
        // filtering or reshaping in this method.
        public async Task Handle(SearchCompleted message)
        {
            _logger.Debug("search completed response");
            // Only a ContentType equal to EntityFqdn.KCS_FORMULIER goes to
            // searchSessionCompletedNotification; any other value goes to
            // searchCompletedNotification, so a new content type lands on the general notification
            // unless a branch is added.
            if (message.ContentType == EntityFqdn.KCS_FORMULIER)
                await HubHelper.GetClient<KcsHub>().searchSessionCompletedNotification(message);
            else
            await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
        }
        
        // Forwards the SmartCJM availability reply to the client method for available appointment
        // slots, so the client-side name differs from the message type.
        public async System.Threading.Tasks.Task Handle(FetchSmartCJMAvailabilityResponse message)
        {
            _logger.Debug("fetch smartcjm availability response");
            // Awaiting the client call lets an exception it throws leave Handle and reach Rebus
            // instead of being lost.
            await HubHelper.GetClient<KcsHub>().fetchAppointmentAvailableSlotsResponse(message);
        }
    }
}
