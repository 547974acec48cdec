/*
 * Rebus calls these handlers when search, favourite, statistic and document-summary responses
 * arrive on the bus, and each one passes its message on to hub clients unchanged, awaiting the
 * send. The first three go through the client proxy from HubHelper.GetClient<KcsHub>(), and the
 * last two call static methods on KcsHub. No state is kept between messages, so the handlers can
 * run in any order.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Web;
using System.Threading.Tasks;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Users.Messages;
using Dorneno.Kcs.SystemComponents.Messages;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.License.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.News.Dtos;
using Dorneno.Kcs.News.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Organizations.Dtos;
using Rebus.Handlers;
using System;

namespace Dorneno.Kcs.SystemComponents.Web
{
    public partial class HubHandler
        :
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
        /// Because the call is awaited, an exception from the hub call propagates to Rebus, which
        /// then treats the message as not handled.
        /// </summary>
        public async Task Handle(SearchMostSelectedResponse message)
        {
            // We don't know client id here, so dispatch to all clients
            await HubHelper.GetClient<KcsHub>().searchMostSelectedResponse(message);
        }

        /// <summary>
        /// This also sends through the proxy from GetClient&lt;KcsHub&gt;() and picks no single
        /// connection, the same as the handler above.
        /// </summary>
        public async Task Handle(SearchFavouriteResponse message)
        {
            await HubHelper.GetClient<KcsHub>().searchFavouriteResponse(message);
        }

        /// <summary>
        /// The employee-wise statistic response goes to the client method
        /// fetchEmploeeWiseAllChannelStatisticResponse, whose name differs from the message type's,
        /// so both names must be kept in step with the client code.
        /// </summary>
        public async Task Handle(FetchEmploeeWiseEntityStatisticResponse message)
        {
            // We don't know client id here, so dispatch to all clients
            await HubHelper.GetClient<KcsHub>().fetchEmploeeWiseAllChannelStatisticResponse(message);
        }

        /// <summary>
        /// The message is passed to the static KcsHub.FetchEntityStatisticResponse instead of the
        /// HubHelper proxy, so any change to client dispatch must cover both paths.
        /// </summary>
        public async Task Handle(FetchEntityStatisticResponse message)
        {
            // We don't know client id here, so dispatch to all clients
            await KcsHub.FetchEntityStatisticResponse(message);
        }

        /// <summary>
        /// The summary result is handed to the static KcsHub.SetSummarizeDocumentResponse without
        /// any change.
        /// </summary>
        public async Task Handle(SummarizeDocumentResponse message)
        {
            // We don't know client id here, so dispatch to all clients
            await KcsHub.SetSummarizeDocumentResponse(message);
        }
    }
}
