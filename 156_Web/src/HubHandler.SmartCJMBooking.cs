/*
 * Relays three SmartCJM replies from the Rebus bus (locations, services and a booking result) to
 * the SignalR clients of KcsHub. Each Handle writes a debug line through the shared _logger, then
 * awaits one call on the client object returned by HubHelper.GetClient<KcsHub>(), passing the
 * message on unchanged. No state is kept between calls, and the handlers do not depend on one
 * another or on any order of arrival.
 */
using System;
using System.Threading.Tasks;
using Rebus.Handlers;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Core.Web;

public partial class HubHandler : IHandleMessages<FetchPendingItemCountResponse>,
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
   // Rebus calls this when a FetchSmartCJMLocationResponse arrives. The reply goes to the
   // fetchAppointmentRelatedLocationResponse client callback, not one named for SmartCJM, so
   // client code listening on that callback receives these results.
   public async Task Handle(FetchSmartCJMLocationResponse message)
   {
      _logger.Debug("fetch smartcjm location response");

      await Dorneno.Kcs.Core.Web.HubHelper.GetClient<KcsHub>().fetchAppointmentRelatedLocationResponse(message);
   }

   // The service list goes out on fetchRelatedProductsResponse, so clients receive SmartCJM
   // services through the products callback.
   public async Task Handle(FetchSmartCJMServiceResponse message)
   {
      _logger.Debug("fetch smartcjm service response");

      await Dorneno.Kcs.Core.Web.HubHelper.GetClient<KcsHub>().fetchRelatedProductsResponse(message);
   }

   // The booking reply goes out on bookAppointmentResponse. Because the hub call is awaited, any
   // exception it throws propagates out of Handle to Rebus instead of being lost.
   public async Task Handle(BookSmartCJMAppointmentResponse message)
   {
      _logger.Debug("make smartcjm appointment response");

      await Dorneno.Kcs.Core.Web.HubHelper.GetClient<KcsHub>().bookAppointmentResponse(message);
   }
}
