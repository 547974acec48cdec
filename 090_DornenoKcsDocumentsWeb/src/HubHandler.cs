/*
 * Relays replies and notifications from the document service to connected web clients. Rebus
 * delivers each incoming message to the Handle overload for its type. That overload forwards
 * either the whole message or selected fields to a named callback on the client object returned by
 * HubHelper.GetClient<KcsHub>(). The handler keeps no state of its own, so messages can be handled
 * in any order.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Documents.Messages;
using Rebus.Handlers;
using System.Threading.Tasks;


namespace Dorneno.Kcs.Documents.Web
{

    /// <summary>
    /// Each IHandleMessages&lt;T&gt; interface listed here must have a matching Handle(T) overload
    /// below, or the class will not compile.
    /// </summary>
    public class HubHandler :
        IHandleMessages<SearchDocumentResponse>,
        IHandleMessages<SearchStatusUpdated>,
        IHandleMessages<TokenFailedResponse>,
        IHandleMessages<SearchRelatedResponse>,
        IHandleMessages<GetDocumentTypesResponse>,
        IHandleMessages<GetMergeTemplatesResponse>,
        IHandleMessages<DocumentBusinessExceptionMessage>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,
        IHandleMessages<FileDocumentDownloadResponse>,
        IHandleMessages<AlternateSearchResponse>,
        IHandleMessages<AddDocumentAsEmailResponse>,
        IHandleMessages<AddNewDocumentResponse>,
        IHandleMessages<FetchPendingItemCountResponse>,
        IHandleMessages<LockDocumentResponse>,
        IHandleMessages<UnlockDocumentResponse>,
        IHandleMessages<FetchLetterStatisticResponse>
    {

        public async Task Handle(SearchDocumentResponse message)
        {
            // The message's MessageId is passed along with the result list, as it is for the
            // related-search, document-type and merge-template replies.
            await HubHelper.GetClient<KcsHub>().searchResultFound(message.DocumentDtoList, message.MessageId);
        }

        public async Task Handle(SearchStatusUpdated message)
        {
            await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus);
        }

        public async Task Handle(TokenFailedResponse message)
        {
            await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
        }

        public async Task Handle(SearchRelatedResponse message)
        {
            // Only the FileDocument entity type goes to the file-document callback. Every other
            // ResponseEntityType, including values not handled anywhere else, falls through to
            // relatedDocumentResultFound.
            if (message.ResponseEntityType == Core.Global.EntityFqdn.FileDocument)
            {
                await HubHelper.GetClient<KcsHub>().relatedFileDocumentResultFound(message.DtoList, message.MessageId);
            }
            else
            {
                await HubHelper.GetClient<KcsHub>().relatedDocumentResultFound(message.DtoList, message.MessageId);
            }
        }

       
        public async Task Handle(GetDocumentTypesResponse message)
        {
            await HubHelper.GetClient<KcsHub>().documentTypesReceived(message.DocumentTypes, message.MessageId);
        }

        
        public async Task Handle(GetMergeTemplatesResponse message)
        {
            // The whole message is sent rather than a single list, and its MessageId is also
            // passed as a separate argument.
            await HubHelper.GetClient<KcsHub>().getMergeTemplatesResponse(message, message.MessageId);
        }

       
        public async Task Handle(DocumentBusinessExceptionMessage message)
        {
            // If the message or its ExceptionDetails is null, the message is consumed without any
            // error and no client is notified.
            if(message != null && message.ExceptionDetails != null)
            {
                await HubHelper.GetClient<KcsHub>().documentBusinessExceptionReceived(message.ExceptionDetails);
            }
        }

        public async Task Handle(SearchStarted message)
        {
            await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
        }

        public async Task Handle(SearchCompleted message)
        {
            await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
        }

        
        public async Task Handle(FileDocumentDownloadResponse message)
        {
            await HubHelper.GetClient<KcsHub>().downloadFileDocumentResultFound(message);
        }

        public async Task Handle(AlternateSearchResponse message)
        {
            await HubHelper.GetClient<KcsHub>().alternateSearchResponseReceived(message);
        }

        public async Task Handle(AddDocumentAsEmailResponse message)
        {
            // Both this reply and AddNewDocumentResponse arrive at the client through the same
            // createDocumentResponseReceived callback, so the client must handle either shape.
            await HubHelper.GetClient<KcsHub>().createDocumentResponseReceived(message);
        }

        public async Task Handle(AddNewDocumentResponse message)
        {
            await HubHelper.GetClient<KcsHub>().createDocumentResponseReceived(message);
        }

        public async Task Handle(FetchPendingItemCountResponse message)
        {
            // Only PendingItemsCountDtoList is forwarded, and no MessageId is sent with it.
            await HubHelper.GetClient<KcsHub>().pendingItemCountResponse(message.PendingItemsCountDtoList);
        }

        public async Task Handle(LockDocumentResponse message)
        {
            await Task.Run(() => { });
        }

        public async Task Handle(UnlockDocumentResponse message)
        {
            await Task.Run(() => { });
        }
        public async Task Handle(FetchLetterStatisticResponse message)
        {
            // The letter-statistic reply is delivered through the callback named
            // fetchEntityStatisticResponse, not through one named after letters.
            await HubHelper.GetClient<KcsHub>().fetchEntityStatisticResponse(message);
        }
    }
}
