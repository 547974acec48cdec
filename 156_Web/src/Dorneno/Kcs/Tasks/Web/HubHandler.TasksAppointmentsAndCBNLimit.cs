/*
 * Relays bus responses about tasks, appointments and the CBN limit to connected hub clients. Rebus
 * delivers each response type to its own explicit interface implementation of IHandleMessages.
 * Each handler here writes a debug line, apart from the CBN limit one, and then awaits a single
 * call on the KcsHub client object from HubHelper.GetClient. No state is shared between the
 * handlers, and their order does not matter.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Tasks.Messages;

namespace Dorneno.Kcs.Tasks.Web
{
    public partial class HubHandler : IHandleMessages<FetchPendingItemCountResponse>, IHandleMessages<DeleteTaskResponse>, IHandleMessages<SearchTaskResponse>, IHandleMessages<SearchStatusUpdated>, IHandleMessages<TokenFailedResponse>, IHandleMessages<ForwardTaskResponse>, IHandleMessages<GetAllMeetingRoomsResponse>, IHandleMessages<SearchRelatedResponse>, IHandleMessages<TaskBusinessExceptionMessage>, IHandleMessages<SearchStarted>, IHandleMessages<SearchCompleted>, IHandleMessages<FetchDetailResponse>, IHandleMessages<MakeAppointmentExternalResponse>, IHandleMessages<CallbackAttemptTaskResponse>, IHandleMessages<CreateReportResponse>, IHandleMessages<GetTaskRemindersResponse>, IHandleMessages<CreateTaskResponse>, IHandleMessages<HandleTaskResponse>, IHandleMessages<BulkHandleTaskResponse>, IHandleMessages<FetchAvailableDateOrTimeResponse>, IHandleMessages<FetchAppointmentRelatedLocationResponse>, IHandleMessages<FetchAppointmentRelatedServicesResponse>, IHandleMessages<StartSessionResponse>, IHandleMessages<GetCBNLimitResponse>, IHandleMessages<SearchSessionResponse>, IHandleMessages<SessionBusinessExceptionMessage>, IHandleMessages<CreateOrUpdateSessionResponse>, IHandleMessages<HandleSessionResponse>, IHandleMessages<CheckIfAnyPendingSessionForUserResponse>, IHandleMessages<FetchPendingSessionCountResponse>, IHandleMessages<LockEntityResponse>, IHandleMessages<FetchStatisticResponse>, IHandleMessages<ReplyIRResponse>, IHandleMessages<FetchSmartCJMLocationResponse>, IHandleMessages<FetchSmartCJMAvailabilityResponse>, IHandleMessages<FetchSmartCJMServiceResponse>, IHandleMessages<BookSmartCJMAppointmentResponse>, IHandleMessages<FetchSmartCJMAppointmentDetailResponse>, IHandleMessages<DeleteSmartCJMAppointmentResponse>, IHandleMessages<MakeAppointmentJccResponse>, IHandleMessages<SaveExternalAppointmentResponse>
    {
        // These handlers are explicit interface implementations, so they can only be called
        // through IHandleMessages<T>, which is how the bus dispatches them. The await means any
        // exception from the client call propagates out of Handle to the bus instead of being
        // swallowed.
        async Task IHandleMessages<SaveExternalAppointmentResponse>.Handle(SaveExternalAppointmentResponse message)
        {
            _logger.Debug("Update JCC appointment relation response");

            // The whole message is forwarded unchanged, so clients receive every field the
            // response carries.
            await HubHelper.GetClient<KcsHub>().updateExternalAppointmentResponse(message);
        }

        async Task IHandleMessages<CreateTaskResponse>.Handle(CreateTaskResponse message)
        {
            _logger.Debug("create task response");

            // Result is passed as its own argument alongside the full message, so the client call
            // gets it both separately and inside the message.
            await HubHelper.GetClient<KcsHub>().createTaskResponse(message.Result, message);
        }

        async Task IHandleMessages<HandleTaskResponse>.Handle(HandleTaskResponse message)
        {
            _logger.Debug("handle task response");

            await HubHelper.GetClient<KcsHub>().handleTaskResponse(message);
        }

        // Unlike the other handlers in this part, this one writes no debug log before forwarding.
        async Task IHandleMessages<GetCBNLimitResponse>.Handle(GetCBNLimitResponse message)
        {
            await HubHelper.GetClient<KcsHub>().getCBNLimitResponse(message);
        }
    }
}
