/*
 * Handles response and event messages from the Rebus bus and forwards them to web clients, through
 * the client proxy that HubHelper.GetClient<KcsHub>() returns. Each handler calls one client
 * method, passing either the whole message or selected properties of it. The class is partial, so
 * the other interfaces in its list are handled elsewhere. No handler here keeps state, so handlers
 * can run in any order.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Rebus.Handlers;
using System.Threading.Tasks;
using System;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.License.Messages;
using Dorneno.Kcs.News.Dtos;
using Dorneno.Kcs.News.Messages;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.SystemComponents.Messages;

namespace Dorneno.Kcs.SystemComponents.Web
{
    public partial class HubHandler : IHandleMessages<LogMainEntityResponse>,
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
        public async Task Handle(SearchStatusUpdated message)
        {
            // Only status updates whose ContentType equals EntityFqdn.News reach the client. Any
            // other content type is dropped without a call or an error.
            if (message.SearchStatus.ContentType == EntityFqdn.News)
                await HubHelper.GetClient<KcsHub>().updateSearchNewsStatus(message.SearchStatus);
        }

        public async Task Handle(CreateReportResponse message)
        {
            // The whole response object is sent unchanged, so the client sees every property
            // CreateReportResponse carries.
            await HubHelper.GetClient<KcsHub>().createReportResponse(message);
        }

        /// <summary>
        /// This is an explicit interface implementation, so Rebus can call it but ordinary code
        /// can't call it on a HubHandler reference. The item list and the message's MessageId go to
        /// the client as two separate arguments.
        /// </summary>
        async Task IHandleMessages<SearchNewsResponse>.Handle(SearchNewsResponse message)
        {
           await HubHelper.GetClient<KcsHub>().searchNewsResultFound(message.ItemDtoList, message.MessageId);
        }

        public async Task Handle(MergeLetterTemplateResponse message)
        {
            // Sends the merged document and the entity change results as separate arguments.
            await HubHelper.GetClient<KcsHub>().searchLetterTemplateResultFound(message.MergedDocumentDto, message.EntityChangeResults);
        }
    }
}
