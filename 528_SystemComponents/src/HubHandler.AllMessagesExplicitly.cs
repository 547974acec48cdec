/*
 * Relays messages from the Rebus bus to connected web clients. Each handler is an explicit
 * interface implementation that receives one message type and passes the same message object,
 * unchanged, to a named client method. That client is obtained from HubHelper.GetClient<KcsHub>().
 * Only the search-started and search-completed handlers branch: they pick a news-specific client
 * callback when the message's content type equals EntityFqdn.News. The handlers share no state and
 * depend on no call order. Each one awaits its client call, so its task finishes only when that
 * call does.
 */
#region Directives
using System;
using System.Linq;
using System.Threading.Tasks;
using Rebus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Users.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SystemComponents.Messages;
using log4net;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Concurrent;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.License.Messages;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.News.Messages;
using Dorneno.Kcs.News.Dtos;
#endregion

public partial class HubHandler :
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
   IHandleMessages<SendNotificationToSelectedUsersRequest>,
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

    // Called when LogMainEntity action is complete
    async Task IHandleMessages<LogMainEntityResponse>.Handle(LogMainEntityResponse message)
    {
        // The whole response goes to the client as is, with no filtering or mapping, so the client
        // sees every field LogMainEntityResponse carries.
        await HubHelper.GetClient<KcsHub>().displayDocumentsCreateStatusNotification(message);
    }

    // Called when token validation failed
    async Task IHandleMessages<TokenFailedResponse>.Handle(TokenFailedResponse message)
    {
        // Because the call is awaited, an exception from the client call faults this handler's
        // task, and the bus sees the message handling as failed.
        await HubHelper.GetClient<KcsHub>().tokenExpired(message);
    }

    // called when a BusinessException occurs
    async Task IHandleMessages<BusinessExceptionMessage>.Handle(BusinessExceptionMessage message)
    {
        // Business errors reach the client through the same pass-through pattern, so any text or
        // code on the message is shown exactly as the sender produced it.
        await HubHelper.GetClient<KcsHub>().displayErrorMessage(message);
    }

    // Called when a story has two links as result from searching
    async Task IHandleMessages<GetEntityLinksResponse>.Handle(GetEntityLinksResponse message)
    {
        await HubHelper.GetClient<KcsHub>().displayLinkedDocuments(message);
    }

    // Called when link created
    async Task IHandleMessages<CreateOrUpdateEntityLinkResponse>.Handle(CreateOrUpdateEntityLinkResponse message)
    {
        // The whole response is forwarded, so what the client refreshes depends only on the
        // contents of CreateOrUpdateEntityLinkResponse.
        await HubHelper.GetClient<KcsHub>().refreshLinks(message);
    }

    // called when an email is send
    async Task IHandleMessages<SendEmailResponse>.Handle(SendEmailResponse message)
    {
        await HubHelper.GetClient<KcsHub>().displayEmailResult(message);
    }

    // Called when a specific license feature is requested
    async Task IHandleMessages<GetLicenseSpecificFeatureResponse>.Handle(GetLicenseSpecificFeatureResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getLicenseSpecificFeatureResult(message);
    }

    // Called when a get custom context menu to display
    async Task IHandleMessages<GetCustomContextMenuItemsResponse>.Handle(GetCustomContextMenuItemsResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getCustomContextMenuItemsResult(message);
    }

    //Called when the search source location response recieved
    async Task IHandleMessages<GetSourceLocationResponse>.Handle(GetSourceLocationResponse message)
    {
        await HubHelper.GetClient<KcsHub>().getDocumentsSourceLocationResult(message);
    }
    // Called when AuditLog search is complete
    async Task IHandleMessages<SearchAuditLogResponse>.Handle(SearchAuditLogResponse message)
    {
        await HubHelper.GetClient<KcsHub>().displaySystemLogSearchResult(message);
    }

    // Called when get entity history is complete
    async Task IHandleMessages<GetEntityHistoryResponse>.Handle(GetEntityHistoryResponse message)
    {
        await HubHelper.GetClient<KcsHub>().displayHistoryRecords(message);
    }

    /// <summary>
    /// Tells clients that a search has begun, sending news searches to a separate client callback
    /// from all other content.
    /// </summary>
    async Task IHandleMessages<SearchStarted>.Handle(SearchStarted message)
    {
        // Only an exact match with EntityFqdn.News takes the news branch. Every other content type
        // falls through to the general searchStartedNotification.
        if (message.ContentType == EntityFqdn.News)
            await HubHelper.GetClient<KcsHub>().searchNewsStartedNotification(message);
        else
            await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
    }

    /// <summary>
    /// Marks the end of a search with the same content-type test as the SearchStarted handler. For
    /// the same content type, a search announced through the news callback also completes through
    /// the news callback.
    /// </summary>
    async Task IHandleMessages<SearchCompleted>.Handle(SearchCompleted message)
    {
        // A News search goes to searchNewsCompletedNotification, and anything else goes to
        // searchCompletedNotification, mirroring the start handler.
        if (message.ContentType == EntityFqdn.News)
            await HubHelper.GetClient<KcsHub>().searchNewsCompletedNotification(message);
        else
            await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
    }

    /// <summary>
    /// Although named a request, this message is handled like the responses: it is forwarded
    /// straight to clients as an employee status update, and no reply is sent back on the bus.
    /// </summary>
    async Task IHandleMessages<EmplyeeStatusUpdateRequest>.Handle(EmplyeeStatusUpdateRequest message)
    {
        await HubHelper.GetClient<KcsHub>().emplyeeStatusUpdated(message);
    }

    /// <summary>
    /// Passes the report-creation result to clients so they can be told the report exists. Nothing
    /// checks whether creation succeeded before forwarding.
    /// </summary>
    async Task IHandleMessages<CreateReportResponse>.Handle(CreateReportResponse message)
    {
        await HubHelper.GetClient<KcsHub>().notifyWhenReportCreated(message);
    }
    /// <summary>
    /// Delivers news search results to the client's displayNewsResult callback, separate from the
    /// general search notifications above.
    /// </summary>
    async Task IHandleMessages<SearchNewsResponse>.Handle(SearchNewsResponse message)
    {
        await HubHelper.GetClient<KcsHub>().displayNewsResult(message);
    }

    /// <summary>
    /// Forwards the outcome of merging a letter template unchanged, so the client decides how to
    /// present success or failure.
    /// </summary>
    async Task IHandleMessages<MergeLetterTemplateResponse>.Handle(MergeLetterTemplateResponse message)
    {
        await HubHelper.GetClient<KcsHub>().mergeLetterTemplateResult(message);
    }
    /// <summary>
    /// Sends results of a related-document search to the client's
    /// displaySearchRelatedDocumentsResult callback.
    /// </summary>
    async Task IHandleMessages<SearchRelatedResponse>.Handle(SearchRelatedResponse message)
    {
        await HubHelper.GetClient<KcsHub>().displaySearchRelatedDocumentsResult(message);
    }

    /// <summary>
    /// Passes fetched news details to clients through fetchNewsDetailResult, with no
    /// transformation.
    /// </summary>
    async Task IHandleMessages<FetchNewsDetailResponse>.Handle(FetchNewsDetailResponse message)
    {
        await HubHelper.GetClient<KcsHub>().fetchNewsDetailResult(message);
    }

    // called when the status of an entity has been updated
    async Task IHandleMessages<SearchStatusUpdated>.Handle(SearchStatusUpdated message)
    {
        await HubHelper.GetClient<KcsHub>().displaySearchStatus(message);
    }

    // called when changing the settings of the application.
    async Task IHandleMessages<UpdateApplicationSettingResponse>.Handle(UpdateApplicationSettingResponse message)
    {
        // The settings response is forwarded to the changeUserSettings callback, so the client
        // applies whatever the message contains.
        await HubHelper.GetClient<KcsHub>().changeUserSettings(message);
    }

    // Called when a user has locked an entity
    async Task IHandleMessages<LockEntityResponse>.Handle(LockEntityResponse message)
    {
        await HubHelper.GetClient<KcsHub>().displayEntityIsLocked(message);
    }

    /// <summary>
    /// Generic outcome handler: every ActionResponse is shown through displayActionResult, with no
    /// check on which action produced it.
    /// </summary>
    async Task IHandleMessages<ActionResponse>.Handle(ActionResponse message)
    {
        await HubHelper.GetClient<KcsHub>().displayActionResult(message);
    }

    // Called at user's mydesk page, to handle response for employee(s)'s most selected entities
    async Task IHandleMessages<SearchMostSelectedResponse>.Handle(SearchMostSelectedResponse message)
    {
        // The most-selected results are passed on unchanged, so any per-employee grouping must
        // already be in the message.
        await HubHelper.GetClient<KcsHub>().fetchMostSelectedResult(message);
    }

    // Called at user's mydesk page, to handle response for employee( s)'s favourite entities
    async Task IHandleMessages<SearchFavouriteResponse>.Handle(SearchFavouriteResponse message)
    {
        await HubHelper.GetClient<KcsHub>().fetchFavouriteResult(message);
    }

	// Called for Mydesk to fetch employee wise entity count
    async Task IHandleMessages<FetchEmploeeWiseEntityStatisticResponse>.Handle(FetchEmploeeWiseEntityStatisticResponse message)
    {
        // Employee-wise counts go to a callback separate from the overall entity statistics
        // handled below, so each kind of statistic reaches its own client method.
        await HubHelper.GetClient<KcsHub>().fetchEmployeeWiseEntityCountStatisticResult(message);
    }

	// Called for user's mydesk page and dossiers screen, to fetch statistics of entities
    async Task IHandleMessages<FetchEntityStatisticResponse>.Handle(FetchEntityStatisticResponse message)
    {
        await HubHelper.GetClient<KcsHub>().fetchEntityCountStatisticResult(message);
    }

    // Called to handle response to SummarizeDocumentRequest
    async Task IHandleMessages<SummarizeDocumentResponse>.Handle(SummarizeDocumentResponse message)
    {
        // The summary response is forwarded whole, so summary text and any status on the message
        // reach the client untouched.
        await HubHelper.GetClient<KcsHub>().fetchSummarizeResponseResult(message);
    }
}
