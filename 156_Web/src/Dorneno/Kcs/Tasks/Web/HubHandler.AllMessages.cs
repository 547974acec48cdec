/*
 * Relays reply and status messages from the message bus to SignalR hub clients. Rebus picks the
 * Handle overload that matches each incoming message type, and almost every overload fetches the
 * KcsHub client proxy from HubHelper and awaits a call on it with the message. The handlers keep
 * no state and need no call order, so messages can be handled independently. The two
 * business-exception handlers go to HubHelper.OnBusinessException instead of a client call. The
 * token-failure handler pushes nothing to clients and fails the handling.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Sessions.Messages;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Rebus.Handlers;
using System;
using System.Web;
using Dorneno.Kcs.Configuration;
using Rebus.Log4Net;

namespace Dorneno.Kcs.Tasks.Web
{
    using System.Threading.Tasks;

    /// <summary>
    /// Each IHandleMessages interface listed here needs a matching Handle overload below, or the
    /// class does not compile. Adding a message type to the bus therefore means adding both the
    /// interface and its overload.
    /// </summary>
    public class HubHandler :
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,
        IHandleMessages<FetchDetailResponse>,
        IHandleMessages<FetchPendingItemCountResponse>,
        IHandleMessages<MakeAppointmentExternalResponse>,       
        IHandleMessages<CallbackAttemptTaskResponse>,       
        IHandleMessages<TaskBusinessExceptionMessage>,       
        IHandleMessages<CreateReportResponse>,
        IHandleMessages<GetTaskRemindersResponse>,
        IHandleMessages<CreateTaskResponse>,
        IHandleMessages<DeleteTaskResponse>,
        IHandleMessages<HandleTaskResponse>,
        IHandleMessages<BulkHandleTaskResponse>,
        IHandleMessages<SearchTaskResponse>,
        IHandleMessages<FetchAvailableDateOrTimeResponse>,
        IHandleMessages<FetchAppointmentRelatedLocationResponse>,
        IHandleMessages<FetchAppointmentRelatedServicesResponse>,
        IHandleMessages<SearchStatusUpdated>,
        IHandleMessages<TokenFailedResponse>,
        IHandleMessages<ForwardTaskResponse>,
        IHandleMessages<StartSessionResponse>,
        IHandleMessages<GetAllMeetingRoomsResponse>,
        IHandleMessages<SearchSessionResponse>,
        IHandleMessages<SearchRelatedResponse>,
        IHandleMessages<SessionBusinessExceptionMessage>,
        IHandleMessages<CreateOrUpdateSessionResponse>,
        IHandleMessages<HandleSessionResponse>,
        IHandleMessages<CheckIfAnyPendingSessionForUserResponse>,
        IHandleMessages<FetchPendingSessionCountResponse>,
        IHandleMessages<GetCBNLimitResponse>,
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
        public async Task Handle(StartSessionResponse message)
        {
            // The client member called here starts with a lowercase letter, unlike most others in
            // this class. Its casing has to match the member the hub client exposes.
            await HubHelper.GetClient<KcsHub>().startSessionResponse(message);
        }

        public async Task Handle(TokenFailedResponse message)
        {
            // Nothing is sent to clients for this message. The method is async, so the exception
            // faults the returned task rather than escaping synchronously, and Rebus treats that
            // as a failed handling of the message.
            throw new Exception("Getting new token failed");
        }

        public async Task Handle(ForwardTaskResponse message)
        {
            // Awaiting the client call means any failure while sending it faults this handler's
            // task, and so reaches Rebus. The same holds for every awaited forwarder in this
            // class.
            await HubHelper.GetClient<KcsHub>().ForwardTaskResponse(message);
        }

        public async Task Handle(TaskBusinessExceptionMessage message)
        {
            // There is no await here, so the async method runs to completion synchronously and
            // returns an already-completed task. Any exception thrown by OnBusinessException ends
            // up in that task.
            HubHelper.OnBusinessException(message);
        }

        public Task Handle(SessionBusinessExceptionMessage message)
        {
            // Business exceptions from sessions take the same HubHelper path as those from tasks.
            // This overload is simply written without async.
            HubHelper.OnBusinessException(message);

            // A completed Task is returned by hand, because the method is not async and Rebus
            // awaits the result.
            return Task.FromResult(0);
        }

        public async Task Handle(SearchStarted message)
        {
            await HubHelper.GetClient<KcsHub>().SearchStarted(message);
        }

        public async Task Handle(SearchCompleted message)
        {
            await HubHelper.GetClient<KcsHub>().SearchCompleted(message);
        }

        public async Task Handle(FetchDetailResponse message)
        {
            await HubHelper.GetClient<KcsHub>().FetchDetailResponse(message);
        }

        public async Task Handle(FetchPendingItemCountResponse message)
        {
            await HubHelper.GetClient<KcsHub>().FetchPendingItemCountResponse(message);
        }

        public async Task Handle(LockEntityResponse message)
        {
            // Another lowercase client member name. It must be kept exactly as the hub client
            // defines it.
            await HubHelper.GetClient<KcsHub>().lockEntityResponse(message);
        }

        public async Task Handle(MakeAppointmentExternalResponse message)
        {
            await HubHelper.GetClient<KcsHub>().MakeAppointmentExternalResponse(message);
        }
        public async Task Handle(MakeAppointmentJccResponse message)
        {
            // The JCC reply goes to its own client member, separate from the external appointment
            // reply above, so clients can tell the two apart.
            await HubHelper.GetClient<KcsHub>().MakeAppointmentJccResponse(message);
        }

        public async Task Handle(SaveExternalAppointmentResponse message)
        {
            await HubHelper.GetClient<KcsHub>().SaveExternalAppointmentResponse(message);
        }
        
        public async Task Handle(CallbackAttemptTaskResponse message)
        {
            await HubHelper.GetClient<KcsHub>().CallbackAttemptTaskResponse(message);
        }

        public async Task Handle(CreateReportResponse message)
        {
            await HubHelper.GetClient<KcsHub>().CreateReportResponse(message);
        }

        public async Task Handle(GetTaskRemindersResponse message)
        {
            await HubHelper.GetClient<KcsHub>().GetTaskRemindersResponse(message);
        }

        public async Task Handle(CreateTaskResponse message)
        {
            await HubHelper.GetClient<KcsHub>().CreateTaskResponse(message);
        }

        public async Task Handle(DeleteTaskResponse message)
        {
            await HubHelper.GetClient<KcsHub>().DeleteTaskResponse(message);
        }

        public async Task Handle(HandleTaskResponse message)
        {
            await HubHelper.GetClient<KcsHub>().HandleTaskResponse(message);
        }
        public async Task Handle(BulkHandleTaskResponse message)
        {
            await HubHelper.GetClient<KcsHub>().BulkHandleTaskResponse(message);
        }
        public async Task Handle(GetCBNLimitResponse message)
        {
            await HubHelper.GetClient<KcsHub>().GetCBNLimitResponse(message);
        }

        public async Task Handle(SearchTaskResponse message)
        {
            await HubHelper.GetClient<KcsHub>().SearchTaskResponse(message);
        }

        public async Task Handle(GetAllMeetingRoomsResponse message)
        {
            // The client member name differs from the message type. A GetAllMeetingRoomsResponse
            // arrives at clients as FetchTaskMeetingRoomsResponse, so a rename on either side must
            // be made on both.
            await HubHelper.GetClient<KcsHub>().FetchTaskMeetingRoomsResponse(message);
        }

        public async Task Handle(FetchAvailableDateOrTimeResponse message)
        {
            await HubHelper.GetClient<KcsHub>().FetchAvailableDateOrTimeResponse(message);
        }

        public async Task Handle(FetchAppointmentRelatedLocationResponse message)
        {
            await HubHelper.GetClient<KcsHub>().FetchAppointmentRelatedLocationResponse(message);           
        }

        public async Task Handle(FetchAppointmentRelatedServicesResponse message) 
        {
            // Only the QmaticServicesList property is sent, not the whole message, and it goes to
            // a differently named lowercase member. Other fields on the message never reach
            // clients.
            await HubHelper.GetClient<KcsHub>().fetchLocationsWiseProductResponse(message.QmaticServicesList);
        }

        public async Task Handle(SearchStatusUpdated message)
        {
            await HubHelper.GetClient<KcsHub>().SearchStatusUpdated(message);
        }

        public async Task Handle(SearchSessionResponse message)
        {
            await HubHelper.GetClient<KcsHub>().SearchSessionResponse(message);
        }
     

        public async Task Handle(SearchRelatedResponse message)
        {
            await HubHelper.GetClient<KcsHub>().SearchRelatedResponse(message);
        }
        
        public async Task Handle(CreateOrUpdateSessionResponse message)
        {
            await HubHelper.GetClient<KcsHub>().CreateOrUpdateSessionResponse(message);
        }
     
        public async Task Handle(HandleSessionResponse message)
        {
            await HubHelper.GetClient<KcsHub>().HandleSessionResponse(message);
        }
   
        public async Task Handle(CheckIfAnyPendingSessionForUserResponse message)
        {
            // The name changes from ForUser in the message type to ForAdmin in the client member.
            // Keep this mapping in mind when searching for where the reply is consumed.
            await HubHelper.GetClient<KcsHub>().CheckIfAnyPendingSessionForAdmin(message);
        }

        public async Task Handle(FetchPendingSessionCountResponse message)
        {
            await HubHelper.GetClient<KcsHub>().FetchPendingSessionCountResponse(message);
        }

     
        public async Task Handle (FetchStatisticResponse message) 
        {
            // This is a plain forward of the statistics reply. The unusual spacing in the
            // signature has no effect.
            await HubHelper.GetClient<KcsHub>().FetchStatisticResponse(message);       
        }

        public async Task Handle(ReplyIRResponse message)
        {
            await HubHelper.GetClient<KcsHub>().ReplyIRResponse(message);
        }
        //Smart appointment api
        public async Task Handle(FetchSmartCJMLocationResponse message)
        {
            await HubHelper.GetClient<KcsHub>().FetchSmartCJMLocationResponse(message);
        }

        public async Task Handle(FetchSmartCJMAvailabilityResponse message)
        {
            await HubHelper.GetClient<KcsHub>().FetchSmartCJMAvailabilityResponse(message);
        }

        public async Task Handle(FetchSmartCJMServiceResponse message)
        {
            // The client member uses the plural Services while the message type uses Service.
            // Renaming either one needs the other changed too.
            await HubHelper.GetClient<KcsHub>().FetchSmartCJMServicesResponse(message);
        }

        public async Task Handle(BookSmartCJMAppointmentResponse message)
        {
            await HubHelper.GetClient<KcsHub>().BookSmartCJMAppointmentResponse(message);
        }

        public async Task Handle(FetchSmartCJMAppointmentDetailResponse message)
        {
            await HubHelper.GetClient<KcsHub>().FetchSmartCJMAppointmentDetailResponse(message);
        }

        public async Task Handle(DeleteSmartCJMAppointmentResponse message)
        {
            // This is the last Smart appointment forward. Like the others, it passes the full
            // message object to the client member of the same name.
            await HubHelper.GetClient<KcsHub>().DeleteSmartCJMAppointmentResponse(message);
        }
    }
}
