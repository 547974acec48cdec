/*
 * Delivers bus replies about email work to hub clients. Rebus calls the Handle overload that
 * matches each incoming message type. Most handlers get a hub client from HubHelper and invoke a
 * client method through dynamic dispatch, so the method name and arguments are bound at run time
 * and are not checked by the compiler. The only state kept between messages is the logger.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Email.Dtos;

namespace Dorneno.Kcs.Email.Web.Handlers
{
    /// <summary>
    /// Implements one IHandleMessages interface per message type. Every Handle awaits its own work,
    /// and no handler depends on another having run first.
    /// </summary>
    public class HubHandler
      : Rebus.Handlers.IHandleMessages<SearchEmailResponse>,

        Rebus.Handlers.IHandleMessages<FetchEmailResponse>,
        Rebus.Handlers.IHandleMessages<SearchCompleted>,
        Rebus.Handlers.IHandleMessages<SearchStarted>,
        Rebus.Handlers.IHandleMessages<TokenFailedResponse>,
        Rebus.Handlers.IHandleMessages<EmailBusinessExceptionMessage>,
        Rebus.Handlers.IHandleMessages<SearchRelatedResponse>,
        Rebus.Handlers.IHandleMessages<FetchPendingItemCountResponse>,
        Rebus.Handlers.IHandleMessages<FetchEmailBasketAddressResponse>,
        Rebus.Handlers.IHandleMessages<AssignEmailResponse>,
        Rebus.Handlers.IHandleMessages<LockEmailResponse>,
        Rebus.Handlers.IHandleMessages<UnlockEmailResponse>,
        Rebus.Handlers.IHandleMessages<DeleteEmailResponse>,
        Rebus.Handlers.IHandleMessages<FileDocumentDownloadResponse>,
        Rebus.Handlers.IHandleMessages<ArchiveEmailResponse>,
        Rebus.Handlers.IHandleMessages<LinkEmailResponse>,
        Rebus.Handlers.IHandleMessages<FetchStatisticResponse>,
        Rebus.Handlers.IHandleMessages<FetchEmailStatisticResponse>,
        Rebus.Handlers.IHandleMessages<UpdateEmailMemoResponse>
    {
        /// <summary>
        /// Named after this type; only the lock and unlock handlers use it.
        /// </summary>
        private log4net.ILog _logger;

        public HubHandler()
        {
            _logger = log4net.LogManager.GetLogger(typeof(HubHandler));
        }

        public async Task Handle(SearchStarted message)
        {
            // The client is fetched again for each message rather than cached in a field.
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.searchStartedNotification(message);
        }
        public async Task Handle(DeleteEmailResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.deletedMailRecord(message);
        }
        public async Task Handle(ArchiveEmailResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.archiveEmailResponse(message);
        }
        public async Task Handle(SearchCompleted message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.searchCompletedNotification(message);
        }
        public async Task Handle(TokenFailedResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // Calls the client with no arguments, so nothing from the message reaches the client;
            // only the fact that a token failure arrived is passed on.
            await client.tokenFailedResponse();
        }
        public async Task Handle(EmailBusinessExceptionMessage message)
        {
            // Only ExceptionDetails is forwarded. If the message or its details are null, the
            // method returns without notifying any client and without logging.
            if (message != null && message.ExceptionDetails != null)
            {
                dynamic client = HubHelper.GetClient<KcsHub>();
                await client.emailBusinessExceptionReceived(message.ExceptionDetails);
            }
        }

        public async Task Handle(FetchEmailResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // Only DetailDto is sent. There is no null check here, so a null message would throw
            // when DetailDto is read.
            await client.emailDetailFound(message.DetailDto);
        }

        public async Task Handle(SearchRelatedResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // The whole message is sent, with its MessageId repeated as a separate second
            // argument.
            await client.relatedToEmailResultFound(message, message.MessageId);
        }
        public async Task Handle(FetchEmailBasketAddressResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.fetchEmailAddressResponseReceived(message);
        }
        public async Task Handle(SearchEmailResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // Sends the result list and the MessageId as two arguments rather than the whole
            // message. An empty list is passed through unchanged.
            await client.searchResultFound(message.EmailDtoList, message.MessageId);
        }
        public async Task Handle(AssignEmailResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.assignEmailResponseReceived(message);
        }
        public async Task Handle(LockEmailResponse message)
        {
            // This handler writes a debug log line only; no hub client is contacted for lock
            // replies.
            await System.Threading.Tasks.Task.Run(() =>
            {
                _logger.Debug("LockEmailResponse");
            });
        }

        public async Task Handle(UnlockEmailResponse message)
        {
            // As with locking, unlock replies are only logged at debug level and are never sent to
            // clients.
            await System.Threading.Tasks.Task.Run(() =>
            {
                _logger.Debug("UnlockEmailResponse");
            });
        }

        public async Task Handle(FileDocumentDownloadResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.downloadFileDocumentResultFound(message);
        }

        public async Task Handle(FetchPendingItemCountResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.pendingItemCountResponse(message);
        }

        public async Task Handle(LinkEmailResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.linkEmailResponse(message);
        }

        public async Task Handle(FetchStatisticResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            await client.fetchStatisticResponse(message);
        }

        public async Task Handle(FetchEmailStatisticResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // The client method is named for entity statistics even though the message type is
            // FetchEmailStatisticResponse; the whole message is passed unchanged.
            await client.fetchEntityStatisticResponse(message);
        }

        public async Task Handle(UpdateEmailMemoResponse message)
        {
            dynamic client = HubHelper.GetClient<KcsHub>();
            // The full reply is forwarded as is, with no check for null or for the result of the
            // update.
            await client.updateMemoResponse(message);
        }
    }
}
