/*
 * Relays response and status messages from the Rebus bus to web clients through the KcsHub client
 * that HubHelper returns. Each Handle overload takes one message type, sometimes writes a debug
 * log entry, and passes either the whole message or some of its fields to one client method. The
 * handlers share only the logger and keep no other state, so messages can arrive in any order.
 * Some handlers drop null messages or messages with a missing payload, while the rest forward
 * whatever arrives.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Files.Messages;
using log4net;
using Rebus.Handlers;

namespace Dorneno.Kcs.Files.Web
{
    public class HubHandler : IHandleMessages<CreateOrUpdateFileResponse>,
                              IHandleMessages<DeleteFileResponse>,
                              IHandleMessages<FetchFileDetailResponse>,
                              IHandleMessages<SearchFileResponse>,
                              IHandleMessages<FileBusinessExceptionMessage>,
                              IHandleMessages<SearchStarted>,
                              IHandleMessages<SearchCompleted>,
                              IHandleMessages<SearchStatusUpdated>,
                              IHandleMessages<SearchRelatedResponse>,
                              IHandleMessages<FileDownloadResponse>,
                              IHandleMessages<FetchFileToLinkResponse>,
                              IHandleMessages<TokenFailedResponse>
    {
        /// <summary>
        /// Logger for this class, created once in the constructor and used only for debug tracing.
        /// </summary>
        ILog _logger;
        
        public HubHandler()
        {
            _logger = LogManager.GetLogger(typeof(HubHandler));
        }

        public async Task Handle(SearchStarted message)
        {
            _logger.Debug("search started response");
            // There is no null check here, so a null SearchStarted is passed on to the client as
            // it is.
            await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
        }

        public async Task Handle(SearchStatusUpdated message)
        {
            _logger.Debug("search status response");
            // A null message is skipped, so nothing is sent to the client.
            if(message != null)
            {
                await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus, message.MessageId);
            }
        }

        public async Task Handle(SearchCompleted message)
        {
            _logger.Debug("search completed response");
            await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
        }

        public async Task Handle(FileBusinessExceptionMessage message)
        {
            // Nothing is sent unless both the message and ExceptionDetails are present, so the
            // client only receives the details object.
            if (message != null && message.ExceptionDetails != null)
            {
                await HubHelper.GetClient<KcsHub>().fileBusinessExceptionReceived(message.ExceptionDetails);
            }
        }

        public async Task Handle(DeleteFileResponse message)
        {
            _logger.Debug("delete file response");
            await HubHelper.GetClient<KcsHub>().deleteFileResponse(message);
        }

        public async Task Handle(FetchFileDetailResponse message)
        {
            _logger.Debug("fetch detail response");
            await HubHelper.GetClient<KcsHub>().detailResponse(message);
        }

        public async Task Handle(SearchFileResponse message)
        {
            _logger.Debug("Create File Response");
            if (message != null)
            {
                // The MessageId travels with the list so that the client can match the results to
                // the search request.
                await HubHelper.GetClient<KcsHub>().searchResultFound(message.FileDtoList, message.MessageId);
            }
        }

        public async Task Handle(CreateOrUpdateFileResponse message)
        {
            _logger.Debug("Create File Response");
            if (message != null)
            {
                // Result is passed as its own argument, and the full message is passed as well.
                await HubHelper.GetClient<KcsHub>().createFileResponse(message.Result, message);
            }
        }

        public async Task Handle(SearchRelatedResponse message)
        {
            if (message != null)
            {
                // This is the only handler that passes the message to GetClient; the others use
                // the parameterless call.
                await HubHelper.GetClient<KcsHub>(message).relatedFileResultFound(message.DtoList, message.MessageId);
            }
        }
        
        public async Task Handle(FileDownloadResponse message)
        {
            // The message is forwarded without any check.
            await HubHelper.GetClient<KcsHub>().downloadFileResultFound(message);
        }

        public async Task Handle(FetchFileToLinkResponse message)
        {
            _logger.Debug("fetch file to link  response");
            // An empty FileDtoList is still forwarded, because only null is filtered out.
            if (message != null && message.FileDtoList != null)
            {
                await HubHelper.GetClient<KcsHub>().fetchFilesToLink(message.FileDtoList, message.ResultStatus);
            }
        }

        public async Task Handle(TokenFailedResponse message)
        {
            // The message content is not used, and the client is only told that the token failed.
            await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
        }
    }
}
