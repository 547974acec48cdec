/*
 * Receives replies and events from the Rebus bus and pushes them to clients. The class declaration
 * lists every message type it takes from the bus. The body shown implements the handler for
 * CreateOrUpdateEntityLinkResponse. That handler forwards the message to the client proxy that
 * HubHelper.GetClient returns for KcsHub, by calling linkUnlinkEntityItemsResponse on it. No state
 * is kept between messages.
 */
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.License.Messages;
using Dorneno.Kcs.News.Dtos;
using Dorneno.Kcs.News.Messages;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.SystemComponents.Messages;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SystemComponents.Web
{
    public partial class HubHandler :
        Rebus.Handlers.IHandleMessages<LogMainEntityResponse>, 
        Rebus.Handlers.IHandleMessages<TokenFailedResponse>,
        Rebus.Handlers.IHandleMessages<BusinessExceptionMessage>,
        Rebus.Handlers.IHandleMessages<GetEntityLinksResponse>,
        Rebus.Handlers.IHandleMessages<CreateOrUpdateEntityLinkResponse>,
        Rebus.Handlers.IHandleMessages<SendEmailResponse>,
        Rebus.Handlers.IHandleMessages<GetLicenseSpecificFeatureResponse>,
        Rebus.Handlers.IHandleMessages<GetCustomContextMenuItemsResponse>,
        Rebus.Handlers.IHandleMessages<GetSourceLocationResponse>,
        Rebus.Handlers.IHandleMessages<SearchAuditLogResponse>,
        Rebus.Handlers.IHandleMessages<GetEntityHistoryResponse>,
        Rebus.Handlers.IHandleMessages<SearchStarted>,
        Rebus.Handlers.IHandleMessages<SearchCompleted>,
        Rebus.Handlers.IHandleMessages<EmplyeeStatusUpdateRequest>,
        Rebus.Handlers.IHandleMessages<CreateReportResponse>,
        Rebus.Handlers.IHandleMessages<SearchNewsResponse>,
        Rebus.Handlers.IHandleMessages<MergeLetterTemplateResponse>,
        Rebus.Handlers.IHandleMessages<SearchRelatedResponse>,
        Rebus.Handlers.IHandleMessages<FetchNewsDetailResponse>,
        Rebus.Handlers.IHandleMessages<SearchStatusUpdated>,
        Rebus.Handlers.IHandleMessages<UpdateApplicationSettingResponse>,
        Rebus.Handlers.IHandleMessages<LockEntityResponse>,
        Rebus.Handlers.IHandleMessages<ActionResponse>,
        Rebus.Handlers.IHandleMessages<SearchMostSelectedResponse>,
        Rebus.Handlers.IHandleMessages<SearchFavouriteResponse>,
        Rebus.Handlers.IHandleMessages<FetchEmploeeWiseEntityStatisticResponse>,
        Rebus.Handlers.IHandleMessages<FetchEntityStatisticResponse>,
        Rebus.Handlers.IHandleMessages<SummarizeDocumentResponse>
    {
        // Rebus calls this once for each CreateOrUpdateEntityLinkResponse it delivers. An
        // exception from the client call faults the returned task, so Rebus sees the handling as
        // failed rather than completed.
        public async Task Handle(CreateOrUpdateEntityLinkResponse message)
        {
            // The whole response object is passed unchanged as the single argument. Awaiting it
            // means Handle finishes only when that call's task does.
            await HubHelper.GetClient<KcsHub>().linkUnlinkEntityItemsResponse(message);
        }
    }
}
