using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.License.Messages;
using Dorneno.Kcs.News.Messages;
using Dorneno.Kcs.Reports.Messages;
using CreateReportResponse = Dorneno.Kcs.Reports.Messages.CreateReportResponse;
using Dorneno.Kcs.SystemComponents.Messages;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SystemComponents.Web
{
    /// <summary>
    /// SignalR Hubhandler class 
    /// </summary>
    public class HubHandler:
        IHandleMessages<LogMainEntityResponse>,
        IHandleMessages<TokenFailedResponse>,
        IHandleMessages<BusinessExceptionMessage>,
        IHandleMessages<GetEntityLinksResponse>,
        IHandleMessages<CreateOrUpdateEntityLinkResponse>,
        IHandleMessages<SendEmailResponse>,
        IHandleMessages<GetLicenseSpecificFeatureResponse>,
        IHandleMessages<GetCustomContextMenuItemsResponse>,
        IHandleMessages<GetSourceLocationResponse>,
        IHandleMessages<SearchAuditLogResponse>,
        IHandleMessages<GetEntityHistoryResponse>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,
        IHandleMessages<EmplyeeStatusUpdateRequest>,
        IHandleMessages<CreateReportResponse>,
        IHandleMessages<SearchNewsResponse>,
        IHandleMessages<MergeLetterTemplateResponse>,
        IHandleMessages<SearchRelatedResponse>,
        IHandleMessages<FetchNewsDetailResponse>,
        IHandleMessages<SearchStatusUpdated>,
        IHandleMessages<UpdateApplicationSettingResponse>,
        IHandleMessages<LockEntityResponse>,
        IHandleMessages<ActionResponse>,
        IHandleMessages<SearchMostSelectedResponse>,
        IHandleMessages<SearchFavouriteResponse>,
        IHandleMessages<FetchEmploeeWiseEntityStatisticResponse>,
        IHandleMessages<FetchEntityStatisticResponse>,
        IHandleMessages<SummarizeDocumentResponse>
    {
        /// <summary>
        /// Received log main entity response message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(LogMainEntityResponse message)
        {
            // The whole message is forwarded as received. Awaiting ties the acknowledgement on the
            // bus to the completion of the client call.
            await HubHelper.GetClient<KcsHub>().logMainEntityResponse(message);
        }

        /// <summary>
        /// Received summarize Document response message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SummarizeDocumentResponse message)
        {
            // The full summary response is forwarded. A failure here surfaces to Rebus as a
            // handler exception.
            await HubHelper.GetClient<KcsHub>().summarizeDocumentResponse(message);
        }

        /// <summary>
        /// Received logon failed message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(TokenFailedResponse message)
        {
            // Only the fact of the failure reaches the client; the message content is not forwarded.
            await HubHelper.GetClient<KcsHub>().getTokenFailedResponse();
        }

        /// <summary>
        /// Received business exception message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(BusinessExceptionMessage message)
        {
            // Only the ExceptionDetails payload is passed on, not the whole message. A null
            // message or null details is acknowledged without any client call, so the message is
            // not retried.
            if(message != null && message.ExceptionDetails != null)
                await HubHelper.GetClient<KcsHub>().businessExceptionReceived(message.ExceptionDetails);
        }

        /// <summary>
        /// Receive logable entity messages
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(GetEntityLinksResponse message)
        {
            await HubHelper.GetClient<KcsHub>().getEntityLinkItemsResponse(message);
        }
        /// <summary>
        /// Receive handle CreateOrUpdateEntityLinkResponse LogableEntity messages
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        
        public Task Handle(CreateOrUpdateEntityLinkResponse message)
        {
            // Acknowledged without forwarding. The result value has no effect.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Receive handle send email response
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SendEmailResponse message)
        {

            // The e-mail result is forwarded whole and unchecked. A null message is passed on as
            // is.
            await HubHelper.GetClient<KcsHub>().sendEmailResponse(message);
        }

        /// <summary>
        /// Recaive the HandleLicense response
        /// </summary>
        /// <param name="message">The HandleLicense response message</param>
        /// <returns></returns>
        public async Task Handle(GetLicenseSpecificFeatureResponse message)
        {
            // The license feature response is forwarded unchanged to the hub clients.
            await HubHelper.GetClient<KcsHub>().getLicenseSpecificFeatureResponse(message);
        }

        /// <summary>
        /// Received get custom context menu item response
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(GetCustomContextMenuItemsResponse message)
        {
            // Forwarded through a client method whose name differs from the message type. Renaming
            // either side needs both changed together.
            await HubHelper.GetClient<KcsHub>().handleGetCustomContextMenuItemResponse(message);
        }

        /// <summary>
        /// Handle the source location url response
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(GetSourceLocationResponse message)
        {
            // The source location response is forwarded unchanged.
            await HubHelper.GetClient<KcsHub>().getSourceLocationResponse(message);
        }

        /// <summary>
        /// Handle the search audit log response
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SearchAuditLogResponse message)
        {
            await HubHelper.GetClient<KcsHub>().searchAuditLogResponse(message.MessageLogDtoList);
        }

        /// <summary>
        /// Handle the entity history response
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(GetEntityHistoryResponse message)
        {
            await HubHelper.GetClient<KcsHub>().getEntityHistoryResponse(message.History);
        }

        /// <summary>
        /// Handle the search started notification
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public Task Handle(SearchStarted message)
        {
            // The start notification is consumed silently. Only SearchStatusUpdated is forwarded
            // to clients.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Handle the search completed notification
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public Task Handle(SearchCompleted message)
        {
            // The completion notification is consumed silently, like SearchStarted.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Handle the EmplyeeStatusUpdateRequest response
        /// </summary>
        /// <param name="message">The EmplyeeStatusUpdateRequest response message</param>
        /// <returns></returns>
        public Task Handle(EmplyeeStatusUpdateRequest message)
        {
            // Acknowledged without any client call, even though this type is a request rather than
            // a response.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Handle the report response
        /// </summary>
        /// <param name="message">The report response message</param>
        /// <returns></returns>
        public async Task Handle(CreateReportResponse message)
        {
            // The report response is forwarded through createReport, a name without the Response
            // suffix that the other forwards use.
            await HubHelper.GetClient<KcsHub>().createReport(message);
        }

        /// <summary>
        /// Handle the search news response
        /// </summary>
        /// <param name="message">The search news response message</param>
        /// <returns></returns>
        public async Task Handle(SearchNewsResponse message)
        {
            // The news search result is forwarded unchanged.
            await HubHelper.GetClient<KcsHub>().searchNewsResponse(message);
        }

        /// <summary>
        /// Handle the MergeLetter Template response
        /// </summary>
        /// <param name="message">The MergeLetter Template response message</param>
        /// <returns></returns>
        public async Task Handle(MergeLetterTemplateResponse message)
        {
            // The merged letter template result is forwarded unchanged.
            await HubHelper.GetClient<KcsHub>().mergeLetterTemplateResponse(message);
        }
        /// <summary>
        /// Received search related response message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SearchRelatedResponse message)
        {
            // The related-search result is forwarded unchanged.
            await HubHelper.GetClient<KcsHub>().searchRelatedResponse(message);
        }

        /// <summary>
        /// Handle the FetchNewsDetail response
        /// </summary>
        /// <param name="message">The FetchNewsDetail response message</param>
        /// <returns></returns>
        public async Task Handle(FetchNewsDetailResponse message)
        {
            // The news detail is forwarded unchanged.
            await HubHelper.GetClient<KcsHub>().fetchNewsDetailResponse(message);
        }

        /// <summary>
        /// Handles SearchStatusUpdated response message.
        /// </summary>
        /// <param name="message"> SearchStatusUpdated message.</param>
        /// <returns>Task</returns>
        public async Task Handle(SearchStatusUpdated message)
        {
            // The only search lifecycle message that reaches clients; SearchStarted and
            // SearchCompleted are dropped.
            await HubHelper.GetClient<KcsHub>().searchStatusUpdated(message);
        }

        /// <summary>
        /// Handle the UpdateApplicationSetting response
        /// </summary>
        /// <param name="message">The UpdateApplicationSetting response message</param>
        /// <returns></returns>
        public async Task Handle(UpdateApplicationSettingResponse message)
        {
            // The setting update result is forwarded unchanged.
            await HubHelper.GetClient<KcsHub>().updateApplicationSettingResponse(message);
        }

        /// <summary>
        /// Handle the lock entity response
        /// </summary>
        /// <param name="message">The lock entity response message</param>
        /// <returns></returns>
        public async Task Handle(LockEntityResponse message)
        {
            // The lock result is forwarded unchanged.
            await HubHelper.GetClient<KcsHub>().lockEntityResponse(message);
        }

        /// <summary>
        /// Handle the action response
        /// </summary>
        /// <param name="message">The action response message</param>
        /// <returns></returns>
        public async Task Handle(ActionResponse message)
        {
            // Forwarded through handleActionResponse, whose name does not mirror the message type.
            await HubHelper.GetClient<KcsHub>().handleActionResponse(message);
        }

        /// <summary>
        /// Received search most selected response message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SearchMostSelectedResponse message)
        {
            // The most-selected search result is forwarded unchanged.
            await HubHelper.GetClient<KcsHub>().searchMostSelectedResponse(message);
        }

        /// <summary>
        /// Received search favourite response message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SearchFavouriteResponse message)
        {
            // The favourites search result is forwarded unchanged.
            await HubHelper.GetClient<KcsHub>().searchFavouriteResponse(message);
        }

        /// <summary>
        /// Handle the FetchEmploeeWiseEntityStatistic response
        /// </summary>
        /// <param name="message">The FetchEmploeeWiseEntityStatistic response message</param>
        /// <returns></returns>
        public async Task Handle(FetchEmploeeWiseEntityStatisticResponse message)
        {
            await HubHelper.GetClient<KcsHub>().fetchEmploeeWiseAllChannelStatisticResponse(message);
        }
        /// <summary>
        /// Handle the FetchEntityStatisticResponse  response
        /// </summary>
        /// <param name="message">The FetchEntityStatisticResponse response message</param>
        /// <returns></returns>
        public async Task Handle(FetchEntityStatisticResponse message)
        {
           // Awaited so that a failed client call faults the handler. Rebus then applies its
           // normal retry and error-queue handling instead of acknowledging the message.
           await HubHelper.GetClient<KcsHub>().fetchEntityStatisticResponse(message);
        }
    }
}
