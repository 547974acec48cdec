/*
 * Receives messages from the Rebus bus and relays them to a KcsHub client object. The class
 * implements IHandleMessages<T> once per message type, so Rebus calls the Handle overload that
 * matches the type of each arriving message. Most overloads get the client from
 * HubHelper.GetClient<KcsHub>() and await one of its methods, usually passing the received message
 * along unchanged. The class keeps no fields, so handlers share no state, each message looks the
 * client up again, and no call order between handlers is needed.
 */
using System.Threading.Tasks;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.SystemComponents.Messages;

using Dorneno.Kcs.Core.Messages;
using System.Collections;
using System.Collections.Generic;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.License.Messages;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.Core.Dtos;
using System;
using Rebus.Bus;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.News.Messages;

public partial class HubHandler : IHandleMessages<LogMainEntityResponse>, IHandleMessages<TokenFailedResponse>, IHandleMessages<BusinessExceptionMessage>,
    IHandleMessages<GetEntityLinksResponse>, IHandleMessages<CreateOrUpdateEntityLinkResponse>,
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
    /// The handler holds no state, so an instance can be built with no arguments.
    /// </summary>
    public HubHandler()
    { }
    public HubHandler(IBus bus)
    {
    }
    /// <summary>
    /// Because the client call is awaited, this Task completes only after the client method's Task
    /// does, and an exception thrown there makes Rebus treat this message's handling as failed.
    /// </summary>
    public async Task Handle(TokenFailedResponse message)
    {
        // Only the client method is invoked here: the TokenFailedResponse itself is not forwarded,
        // so the client gets none of the message's contents.
        await HubHelper.GetClient<KcsHub>().getTokenFailedResponse();
    }

    public async Task Handle(EmplyeeStatusUpdateRequest message)
    {
        IList<KcsHub> lstKcsHub = HubHelper.GetAllClient<KcsHub>();
    }

    public async Task Handle(BusinessExceptionMessage message)
    {
        // The whole BusinessExceptionMessage is handed over, so the client receives whatever error
        // details the message carries.
        await HubHelper.GetClient<KcsHub>().getMessageErrorResponse(message);
    }

    public async Task Handle(LogMainEntityResponse message)
    {
    }

    /// <summary>
    /// From here on, each response handler follows the same pattern: resolve the client, then await
    /// the method whose name usually ends in ResponseReceived, passing the message.
    /// </summary>
    public async Task Handle(SendEmailResponse message)
    {
        await HubHelper.GetClient<KcsHub>().sendEmailResponseReceived(message);
    }
    public async Task Handle(GetEntityLinksResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getEntityLinkResponseReceived(message);
    }
    public async Task Handle(GetSourceLocationResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getSourceLocationResponseReceived(message);
    }
    public async Task Handle(CreateOrUpdateEntityLinkResponse message)
    {
        await HubHelper.GetClient<KcsHub>().createOrUpdateEntityLinkResponseReceived(message);
    }
    public async Task Handle(GetLicenseSpecificFeatureResponse message)
    {
        // Holding the client in a local has the same effect as the chained call used by the other
        // handlers.
        var kcsHub = HubHelper.GetClient<KcsHub>();
        await kcsHub.getLicenseSpecificFeatureResponse(message);
    }
    public async Task Handle(GetCustomContextMenuItemsResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getCustomContextMenuItemsResponseReceived(message);
    }
    public async Task Handle(SearchAuditLogResponse message)
    {
        await HubHelper.GetClient<KcsHub>().searchAuditLogResponseReceived(message);
    }
    public async Task Handle(GetEntityHistoryResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getEntityHistoryResponseReceived(message);
    }

    /// <summary>
    /// SearchStarted maps to startMessageReceived and, below, SearchCompleted maps to
    /// stopMessageReceived. These client method names don't follow the message names, so trace a
    /// message through this mapping rather than by its name.
    /// </summary>
    public async Task Handle(SearchStarted message)
    {
        await HubHelper.GetClient<KcsHub>().startMessageReceived(message);
    }
    public async Task Handle(SearchCompleted message)
    {
        await HubHelper.GetClient<KcsHub>().stopMessageReceived(message);
    }

    public async Task Handle(CreateReportResponse message)
    {
        await HubHelper.GetClient<KcsHub>().createReportResponseReceived(message);
    }

    public async Task Handle(SearchNewsResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getSearchNewsResponseReceived(message);
    }

    public async Task Handle(MergeLetterTemplateResponse message)
    {
        await HubHelper.GetClient<KcsHub>().mergeLetterTemplateResponseReceived(message);
    }

    public async Task Handle(SearchRelatedResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getSearchRelatedResponseReceived(message);
    }

    public async Task Handle(FetchNewsDetailResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getFetchNewsDetailResponseReceived(message);
    }

    public async Task Handle(SearchStatusUpdated message)
    {
        // Each SearchStatusUpdated that arrives produces one updateProgressBarStatus call on the
        // client.
        await HubHelper.GetClient<KcsHub>().updateProgressBarStatus(message);
    }

    public async Task Handle(UpdateApplicationSettingResponse message)
    {
        await HubHelper.GetClient<KcsHub>().updateApplicationSettingResponseReceived(message);
    }
    public async Task Handle(LockEntityResponse message)
    {
        await HubHelper.GetClient<KcsHub>().lockEntityResponseReceived(message);
    }
    public async Task Handle(ActionResponse message)
    {
    }
    public async Task Handle(SearchMostSelectedResponse message)
    {
        await HubHelper.GetClient<KcsHub>().searchMostSelectedResponseReceived(message);
    }
    public async Task Handle(SearchFavouriteResponse message)
    {
        // SearchFavouriteResponse is delivered through fetchFavouritesResponseReceived, not
        // through a method named after the message.
        await HubHelper.GetClient<KcsHub>().fetchFavouritesResponseReceived(message);
    }
    public async Task Handle(FetchEmploeeWiseEntityStatisticResponse message)
    {
        // The employee-wise and plain entity statistic responses go to two separate client
        // methods, so the client can tell them apart by which method is called.
        await HubHelper.GetClient<KcsHub>().fetchEmploeeWiseEntityStatisticResponseReceived(message);
    }
    public async Task Handle(FetchEntityStatisticResponse message)
    {
        await HubHelper.GetClient<KcsHub>().fetchEntityStatisticResponseReceived(message);
    }
    public async Task Handle(SummarizeDocumentResponse message)
    {
        // SummarizeDocumentResponse is passed to sendSummarizeDocument, which also departs from
        // the ResponseReceived naming used by most relays here.
        await HubHelper.GetClient<KcsHub>().sendSummarizeDocument(message);
    }
}
