/*
 * Forwards messages from the Rebus bus to the browser side by turning each one into a call on the
 * client object that HubHelper.GetClient returns for KcsHub. Each Handle overload takes one
 * message type, picks the whole message or some of its fields, and awaits the matching client
 * method, so a handler's task ends only when that call's task ends. The class keeps no state, so
 * the handlers need no order between them.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Organizations.Messages;
using Rebus.Handlers;

namespace Dorneno.Kcs.Organizations.Web
{
    /// <summary>
    /// The interface list decides which message types Rebus sends here, and each one needs its own
    /// Handle overload below.
    /// </summary>
    public class HubHandler :
        IHandleMessages<SearchOrganizationResponse>,
        IHandleMessages<SearchStatusUpdated>,
        IHandleMessages<SearchRelatedResponse>,
        IHandleMessages<TokenFailedResponse>,
        IHandleMessages<OrganizationBusinessExceptionMessage>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,
        IHandleMessages<CreateOrganizationResponse>,
        IHandleMessages<FetchOrganizationDetailResponse>,
        IHandleMessages<CreateRepresentativeResponse>,
        IHandleMessages<AlternateSearchResponse>,
        IHandleMessages<SearchPrivateFieldValidationResponse>,
        IHandleMessages<DeleteOrganizationResponse>,
        IHandleMessages<MergeOrganizationResponse>
    {
        /// <summary>
        /// The constructor is empty because no handler has any dependency to store.
        /// </summary>
        public HubHandler()
        {
        }

        public async Task Handle(SearchOrganizationResponse message)
        {
            // The message id is sent along with the result list so the client call gets both;
            // SearchRelatedResponse is the only other handler that does this.
            await HubHelper.GetClient<KcsHub>().searchResultFound(message.OrganizationDtoList, message.MessageId);            
        }

        public async Task Handle(SearchPrivateFieldValidationResponse message)
        {
            await HubHelper.GetClient<KcsHub>().searchPrivateFieldValidationResponse(message.SearchPrivateFieldValidationDto);
        }

        public async Task Handle(SearchStatusUpdated message)
        {
            await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus);
        }

        public async Task Handle(SearchRelatedResponse message)
        {
            await HubHelper.GetClient<KcsHub>().relatedOrganizationResultFound(message.DtoList, message.MessageId);
        }

        public async Task Handle(TokenFailedResponse message)
        {
            // No payload is sent; the client only learns that a token failure happened.
            await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
        }

        public async Task Handle(OrganizationBusinessExceptionMessage message)
        {
            // This is the only handler that checks for null; a null message or one without
            // exception details is dropped without calling the client.
            if (message != null && message.ExceptionDetails != null)
            {
                await HubHelper.GetClient<KcsHub>().organizationBusinessExceptionReceived(message.ExceptionDetails);
            }            
        }

        public async Task Handle(SearchStarted message)
        {
            // The whole message is sent here, not one of its fields, as it is for the other
            // notification and response handlers down to the end.
            await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
        }

        public async Task Handle(SearchCompleted message)
        {
            await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
        }

        public async Task Handle(CreateOrganizationResponse message) 
        {
            await HubHelper.GetClient<KcsHub>().createOrganizationResponseReceived(message);
        }

        public async Task Handle(FetchOrganizationDetailResponse message)
        {
            // Only the detail DTO is sent, not the rest of the message.
            await HubHelper.GetClient<KcsHub>().organizationDetailResponse(message.DetailDto);
        }

        public async Task Handle(CreateRepresentativeResponse message)
        {
            await HubHelper.GetClient<KcsHub>().createRepresentativeResponseReceived(message);
        }

        public async Task Handle(AlternateSearchResponse message)
        {
            await HubHelper.GetClient<KcsHub>().alternateSearchResponseReceived(message);
        }

        public async Task Handle(DeleteOrganizationResponse message)
        {
            await HubHelper.GetClient<KcsHub>().deleteOrganizationResponse(message);
        }

        public async Task Handle(MergeOrganizationResponse message)
        {
            await HubHelper.GetClient<KcsHub>().mergeOrganizationResponse(message);
        }
    }
}
