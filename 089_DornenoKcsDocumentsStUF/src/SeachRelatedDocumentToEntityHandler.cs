/*
 * Answers a request for the documents related to a case. It asks every configured StUF handler
 * setting for the case's documents and sends the results back in chunked search responses. Handle
 * brackets the search with a SearchStarted and a SearchCompleted notification to the return
 * address. On failure it logs, sends a document business exception message and then the completion
 * notice. The isSearchStartedMessageSent flag pairs the two notifications so that a completion is
 * sent only after a start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Documents.StUF{
    /// <summary>
    /// Represents the message handler that queries StUF and responds back with result. 
    /// </summary>
    public class SeachRelatedDocumentToEntityHandler : IHandleMessages<SearchRelatedDocumentToEntity> {
        #region Private variables

        private readonly IBus _bus;
        private log4net.ILog _logger;
        /// <summary>
        /// Set just before SearchStarted is sent and cleared when SearchCompleted is sent; as
        /// instance state it is shared by calls on the same handler instance. For example, if the
        /// search throws, the catch still finds the flag true and sends the completion, while a
        /// second completion call would find it false and send nothing.
        /// </summary>
        private bool isSearchStartedMessageSent;
        #endregion Private variables
        #region Properties
        public IBus Bus { get { return _bus; } }
        #endregion  Properties

        #region Constructor
        public SeachRelatedDocumentToEntityHandler(IBus bus) {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SeachRelatedDocumentToEntityHandler));
        } //SeachRelatedDocumentToEntityHandler
        #endregion  Constructor

        #region Task for message
        public async Task Handle(SearchRelatedDocumentToEntity message) {
            try {
                // With a null related object nothing is sent at all, not even the start notice.
                if (message.SearchRelatedObject != null) {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedDocument(message);
                    await SendSearchCompletedNotification(message);
                } //if (message.SearchRelatedObject
            }
            catch (Exception ex) {
                _logger.Error(ex);

                // Without a bus neither the exception message nor the completion notice is sent.
                if (Bus != null) {
                    BusinessExceptionMessage bem = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, bem);
                    // Sent only if the start notice was sent; this includes the case where sending
                    // the start notice itself threw, since the flag is set before that send.
                    await SendSearchCompletedNotification(message);
                }
            }
        } //Handle
        #endregion  Task for message

        #region Private functions
        /// <summary>
        /// Query the StUF to fetch the documents of a case
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private async Task SearchRelatedDocument(SearchRelatedDocumentToEntity message) {
            // Only case objects from a StUF source qualify; any other request still gets the start
            // and completion notices, with no results between them.
            if (message != null && message.SearchRelatedObject != null && !string.IsNullOrEmpty(message.SearchRelatedObject.ObjectType) &&
                    EntityFqdn.CASE == message.SearchRelatedObject.ObjectType.ToEntityFqdn() && message.SearchRelatedObject.ObjectSource != null && message.SearchRelatedObject.ObjectSource.ToUpperInvariant().Contains(".STUF")) {
                
                // Every handler setting is queried, not one chosen by source. Each setting with
                // results produces its own responses, and an exception from any setting stops the
                // loop and reaches Handle's catch.
                foreach (var handlerSetting in SettingManager.HandlerSettings) {
                    using (StUFZKNClient stUFClient = new StUFZKNClient(handlerSetting, true)) {
                        List<Dorneno.Kcs.Documents.Dtos.DocumentDto> documents = stUFClient.SearchDocumentByCaseId(message.SearchRelatedObject.ObjectId);
                        if (documents != null && documents.Any()) {
                            this._logger.Debug("No. of documents " + documents.Count);
                            // The documents are passed on as their BaseDto base type to fit the
                            // generic response list.
                            await SendResponseMessage(documents.ToList<Dorneno.Kcs.Core.Dtos.BaseDto>(), message);
                        } else {
                            this._logger.Debug("No. of documents is 0 ");
                        }
                    }
                }
            }
        } //SearchRelatedDocument

        /// <summary>
        /// Used to send response message in kcs  standard search response format. 
        /// </summary>
        /// <param name="documentDtoList"></param>
        /// <param name="requestMessage"></param>

        private async Task SendResponseMessage(List<BaseDto> documentDtoList, SearchRelatedDocumentToEntity requestMessage) {
            // Split with SettingManager.ResultPerResponse produces the sub-lists; one
            // SearchRelatedResponse is sent per sub-list, each awaited before the next.
            List<List<BaseDto>> splittedList = documentDtoList.Split<BaseDto>(SettingManager.ResultPerResponse);

            foreach (List<BaseDto> splitList in splittedList) {
                SearchRelatedResponse response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedDocumentToEntity, SearchRelatedResponse>(requestMessage);

                response.Handler = this.GetType().FullName;
                // Every chunk carries the correlation id of the message being handled as its
                // MessageId.
                response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Headers.CorrelationId];
                response.SessionId = requestMessage.SessionId;
                response.UniqueId = requestMessage.UniqueId;
                response.DtoList = splitList;
                response.UserId = requestMessage.UserId;
                response.UICulture = requestMessage.UICulture;
                // Marks the payload as documents, matching the ContentType of the start and
                // completion notices.
                response.ResponseEntityType = EntityFqdn.DOCUMENT;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
            } //foreach(List<BaseDto> splitList
        } //SendResponseMessage

        private async Task SendSearchStartedNotification(SearchRelatedDocumentToEntity requestMessage) {
            // InstantiateFrom is applied to the object after the initializer has set these values.
            var searchStarted = new SearchStarted {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.DOCUMENT,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom<SearchRelatedDocumentToEntity, SearchStarted>(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStarted);
        } //SendSearchStartedNotification

        private async Task SendSearchCompletedNotification(SearchRelatedDocumentToEntity requestMessage) {
            if (isSearchStartedMessageSent) {
                var searchCompleted = new SearchCompleted {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.DOCUMENT,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom<SearchRelatedDocumentToEntity, SearchCompleted>(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        } //SendSearchCompletedNotification
        #endregion  Private functions
    } // SeachRelatedDocumentToEntityHandler
} //namespace Dorneno.Kcs.Documents.StUF 
