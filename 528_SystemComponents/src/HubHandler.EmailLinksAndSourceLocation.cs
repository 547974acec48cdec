/*
 * Receives email-send, entity-link and source-location response messages from the Rebus bus and
 * relays each one unchanged to the client proxy returned by HubHelper.GetClient for KcsHub. Each
 * handler fetches the proxy anew per message, calls one client method and awaits it, so Rebus sees
 * the message as handled only after that call finishes, and an exception from it propagates out of
 * the handler.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.License.Messages;
using Dorneno.Kcs.News.Messages;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.SystemComponents.Messages;
using Rebus.Handlers;

public partial class HubHandler : IHandleMessages<LogMainEntityResponse>, IHandleMessages, IHandleMessages<TokenFailedResponse>, IHandleMessages<BusinessExceptionMessage>, IHandleMessages<GetEntityLinksResponse>, IHandleMessages<CreateOrUpdateEntityLinkResponse>, IHandleMessages<SendEmailResponse>, IHandleMessages<GetLicenseSpecificFeatureResponse>, IHandleMessages<GetCustomContextMenuItemsResponse>, IHandleMessages<GetSourceLocationResponse>, IHandleMessages<SearchAuditLogResponse>, IHandleMessages<GetEntityHistoryResponse>, IHandleMessages<SearchStarted>, IHandleMessages<SearchCompleted>, IHandleMessages<EmplyeeStatusUpdateRequest>, IHandleMessages<CreateReportResponse>, IHandleMessages<SearchNewsResponse>, IHandleMessages<MergeLetterTemplateResponse>, IHandleMessages<SearchRelatedResponse>, IHandleMessages<FetchNewsDetailResponse>, IHandleMessages<SearchStatusUpdated>, IHandleMessages<UpdateApplicationSettingResponse>, IHandleMessages<LockEntityResponse>, IHandleMessages<ActionResponse>, IHandleMessages<SearchMostSelectedResponse>, IHandleMessages<SearchFavouriteResponse>, IHandleMessages<FetchEmploeeWiseEntityStatisticResponse>, IHandleMessages<FetchEntityStatisticResponse>, IHandleMessages<SummarizeDocumentResponse>
{
    #region IHandleMessages Members
    /// <summary>
    /// Passes the send result to the client method sendMailResponse without reading or altering any
    /// field.
    /// </summary>
    public async Task Handle(SendEmailResponse message)
    {
        await HubHelper.GetClient<KcsHub>().sendMailResponse(message);
    }
    /// <summary>
    /// The target client method is named getEntityLinkItemsResponse, which does not mirror the
    /// message type name, so trace calls by this name.
    /// </summary>
    public async Task Handle(GetEntityLinksResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getEntityLinkItemsResponse(message);
    }
    /// <summary>
    /// Same relay pattern, sending to the plural getSourceLocationsResponse with no filtering or
    /// transformation.
    /// </summary>
    public async Task Handle(GetSourceLocationResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getSourceLocationsResponse(message);
    }
    #endregion


}
