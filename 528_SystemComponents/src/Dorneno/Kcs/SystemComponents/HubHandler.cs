/*
 * Relays bus replies to connected clients: the class is registered as a Rebus handler for the
 * message types listed in its declaration, and each Handle method shown takes one payload field
 * from the incoming message and passes it to a method on the client object returned by
 * HubHelper.GetClient<KcsHub>(). No state is kept between messages, and the two handlers shown do
 * not depend on each other or on call order.
 */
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

namespace Dorneno.Kcs.SystemComponents
{
    public partial class HubHandler : IHandleMessages<LogMainEntityResponse>,
                                      IHandleMessages,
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
        // Implemented explicitly, so it is reachable only through the interface, which is how
        // Rebus dispatches a SearchAuditLogResponse to it.
        async Task IHandleMessages<SearchAuditLogResponse>.Handle(SearchAuditLogResponse message)
        {
            // Only MessageLogDtoList is forwarded and other fields of the message are dropped;
            // awaiting ties the handler's completion to the client call, so a failure there
            // surfaces to the bus as a failed handling.
            await (HubHelper.GetClient<KcsHub>()).searchAuditLogResponse(message.MessageLogDtoList);
        }

        // Same pattern as the audit log handler, for GetEntityHistoryResponse.
        async Task IHandleMessages<GetEntityHistoryResponse>.Handle(GetEntityHistoryResponse message)
        {
            // Forwards just the History value, and awaiting lets any error from the client call
            // reach the bus.
            await (HubHelper.GetClient<KcsHub>()).getEntityHistoryResponse(message.History);
        }
    }
}
