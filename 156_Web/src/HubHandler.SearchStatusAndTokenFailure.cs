/*
 * Relays bus messages about searches and token failures to the hub's clients. Each Handle method
 * receives one message from Rebus, reads the fields it needs and awaits a single call on the
 * client object from HubHelper.GetClient<KcsHub>(), so the handler completes only after that call
 * finishes. Search status updates go to one of two client calls depending on the kind of search
 * they describe, while search starts and token failures each map to one fixed call.
 */
using System;
using System.Diagnostics;
using Rebus.Handlers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using System.Web.Http;
using System.Threading.Tasks;
using System.Linq.Expressions;

public partial class HubHandler : IHandleMessages<FetchPendingItemCountResponse>,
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
    // Picks the client callback from the status content type and forwards the whole status object
    // plus the message id unchanged in either branch.
    public async Task Handle(SearchStatusUpdated message)
    {
        _logger.Debug("search status response");
        // Only an exact match on EntityFqdn.TaskSearchSession takes the session branch; every
        // other content type, including one not otherwise recognised, falls through to the general
        // updateSearchStatus call.
        if (message.SearchStatus.ContentType == EntityFqdn.TaskSearchSession)
        {
            await HubHelper.GetClient<KcsHub>().updateSearchSessionStatus(message.SearchStatus, message.MessageId);
        }
        else
        {
            await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus, message.MessageId);
        }
    }
    // The message's fields are not read and the client call takes no arguments, so clients learn
    // only that a token failure was reported.
    public async Task Handle(TokenFailedResponse message)
    {
        await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
    }
    // Passes the search id and the message id, unchanged, to the searchStarted client call.
    public async Task Handle(SearchStarted message)
    {
        await HubHelper.GetClient<KcsHub>().searchStarted(message.SearchId, message.MessageId);
    }
}
