/*
 * Handles SearchRelatedDocumentToNative requests from the Rebus bus and answers them by sending
 * messages to the request's ReturnAddress. A request with a non-empty SearchRelatedObjectList gets
 * a SearchStarted notice, then a search over a DeelnemerConnection opened for its LogOnName, then
 * any found documents in chunked responses, and finally a SearchCompleted notice. If anything
 * throws, the error is logged, turned into a DocumentBusinessExceptionMessage and sent back,
 * followed by the completion notice. Every outgoing message takes its MessageId from the current
 * message's "rbs2-corr-id" header, so these methods must run inside a Rebus message context.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;

using Dorneno.Kcs.Documents.Dtos;
using Rebus.Pipeline;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.Eduarte;

namespace Dorneno.Kcs.Documents.Eduarte
{
    /// <summary>
    /// This handler is used to search for documents that are related to a Native app
    /// </summary>
    public class SearchRelatedDocumentToNativeHandler : IHandleMessages<SearchRelatedDocumentToNative>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Set when SearchStarted is sent and cleared when SearchCompleted is sent, so a completion
        /// goes out only after a start, and only once even when the catch block calls
        /// SendSearchCompletedNotification again.
        /// </summary>
        private bool isSearchStartedMessageSent;
        public SearchRelatedDocumentToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedDocumentToNativeHandler));
        }

        /// <summary>
        /// Handler of SearchRelatedDocumentToNative
        /// </summary>
        public async Task Handle(SearchRelatedDocumentToNative message)
        {
            try
            {
                // A null or empty object list produces no messages at all, not even the started or
                // completed notices.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    // The order matters: the caller sees started, then any result chunks, then
                    // completed.
                    await SendSearchStartedNotification(message);
                    await SearchRelatedDocument(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the exception is only logged and the caller receives nothing.
                if (Bus != null)
                {
                    var responseMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, responseMessage);
                    // If the exception came before the flag was set, no completion is sent;
                    // otherwise this closes the started/completed pair.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Searches for documents 
        /// </summary>
        private async Task SearchRelatedDocument(SearchRelatedDocumentToNative message)
        {

            var serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
            try
            {
                // A failed initialisation shows up as a null ConnectClient rather than an
                // exception, so it is only logged below and Handle still sends the completed
                // notice.
                serviceConnection.InitConnection();

                if (serviceConnection.ConnectClient != null)
                {
                    var documentDtoList = new List<DocumentDto>();
                    // Only objects whose ObjectType maps to Document and that carry a non-empty
                    // ObjectSource are considered.
                    message.SearchRelatedObjectList.ForEach(m =>
                    {
                        if (!string.IsNullOrEmpty(m.ObjectType) && EntityFqdn.Document == m.ObjectType.ToEntityFqdn() &&
                            !string.IsNullOrEmpty(m.ObjectSource))
                        {
                            string.Compare(m.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase);
                        }
                    });

                    // Responses are sent only when at least one document was collected; an empty
                    // result sends nothing between started and completed.
                    if (documentDtoList != null && documentDtoList.Count > 0)
                    {
                        await SendResponseMessage(documentDtoList.ToList<BaseDto>(), message);
                    }

                }
                else
                {
                    _logger.Error("Failed to initialize Dorneno Connect Connection!!!");
                }
            }
            finally
            {
                // The connection is closed on both paths, also when an exception was thrown above.
                serviceConnection.CloseConnection();
            }
        }
        #region Send Messages
        /// <summary>
        /// Creates and sends response messages with the found documents to the caller. 
        /// </summary>
        /// <param name="documentDtoList">The documents to include.</param>
        /// <param name="requestMessage">The request message the documents belong to.</param>
        private async Task SendResponseMessage(List<BaseDto> documentDtoList, SearchRelatedDocumentToNative requestMessage)
        {
            // The list is broken into groups sized by HandlerSettings.ResultPerResponse, and each
            // group becomes its own SearchRelatedResponse.
            var splitSupplyDtoList = documentDtoList.Split(HandlerSettings.ResultPerResponse);

            foreach (var fileList in splitSupplyDtoList)
            {
                // The response starts from the request's data via InstantiateFrom, and the fields
                // below are then set explicitly from the request.
                var responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedDocumentToNative, SearchRelatedResponse>(requestMessage);
                responseMessage.Handler = this.GetType().FullName;
                responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = fileList;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                // Matches the ContentType of the started and completed notices, so the caller can
                // pair all of them.
                responseMessage.ResponseEntityType = EntityFqdn.Document;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

        /// <summary>
        /// Creates and sends a search started message to the caller.
        /// </summary>
        /// <param name="requestMessage">The request message the search belongs to.</param>
        private async Task SendSearchStartedNotification(SearchRelatedDocumentToNative requestMessage)
        {
            var searchStartedMessage = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Document,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };

            var responseMessage = searchStartedMessage.InstantiateFrom<SearchRelatedDocumentToNative, SearchStarted>(requestMessage);
            // The flag is set before the send, so if the send fails the catch block still tries to
            // send a completion.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }

        /// <summary>
        /// Creates and sends a serach completed message to the caller
        /// </summary>
        private async Task SendSearchCompletedNotification(SearchRelatedDocumentToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                var searchCompletedMessage = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Document,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                };

                var responseMessage = searchCompletedMessage.InstantiateFrom<SearchRelatedDocumentToNative, SearchCompleted>(requestMessage);
                // The flag is cleared before the send, so a failure here does not cause a second
                // completion from the catch block.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }
        #endregion
    }
}
