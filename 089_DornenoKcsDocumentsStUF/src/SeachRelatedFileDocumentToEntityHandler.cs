/*
 * Answers a request for the file documents belonging to a document held in a StUF source. It picks
 * the handler setting matching the source, asks a StUFZKN client for the file documents by the
 * document's id, and sends them back in one search response. Handle brackets the search with
 * SearchStarted and SearchCompleted notifications to the return address, paired through the
 * isSearchStartedMessageSent flag so that a completion follows only a sent start. Failures are
 * logged and answered with a document business exception message and the completion notice.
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

namespace Dorneno.Kcs.Documents.StUF {
    /// <summary>
    /// Represents the message handler that queries StUF and responds back with result. 
    /// </summary>
    public class SeachRelatedFileDocumentToEntityHandler : IHandleMessages<SearchRelatedFileDocumentToEntity> {
        #region Private variables

        private readonly IBus _bus;
        private log4net.ILog _logger;
        /// <summary>
        /// True between the start notice and its completion. Because it is set before the start
        /// notice is sent, a failed start send still leads to a completion notice from the catch in
        /// Handle.
        /// </summary>
        private bool isSearchStartedMessageSent=false;
        #endregion Private variables

        #region Properties
        public IBus Bus { get { return _bus; } }
        #endregion  Properties

        #region Constructor
        public SeachRelatedFileDocumentToEntityHandler(IBus bus) {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SeachRelatedFileDocumentToEntityHandler));
        } //SeachRelatedFileDocumentToEntityHandler
        #endregion  Constructor

        #region Task for message
        public async Task Handle(SearchRelatedFileDocumentToEntity message) {
            try {
                // A null related object means no notices and no response are sent.
                if (message.SearchRelatedObject != null) {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedFileDocument(message);
                    await SendSearchCompletedNotification(message);
                } //if (message.SearchRelatedObject
            }
            catch (Exception ex) {
                _logger.Error(ex);

                // Both the exception message and the completion notice need a bus; without one the
                // failure is only logged.
                if (Bus != null) {
                    BusinessExceptionMessage bem = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, bem);
                    await SendSearchCompletedNotification(message);
                }
            }
        } //Handle
        #endregion  Task for message

        #region Private functions
        /// <summary>
        /// Query the StUF to fetch StUF##Filedocument
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private async Task SearchRelatedFileDocument(SearchRelatedFileDocumentToEntity message) {
            // Only document objects from a source containing ".STUF", in any letter case, are
            // searched; other requests get just the start and completion notices.
            if (message != null
                    && message.SearchRelatedObject != null
                    && !string.IsNullOrEmpty(message.SearchRelatedObject.ObjectType)
                    && message.SearchRelatedObject.ObjectType.ToEntityFqdn() == EntityFqdn.DOCUMENT
                    && message.SearchRelatedObject.ObjectSource != null
                    && message.SearchRelatedObject.ObjectSource.ToUpperInvariant().Contains(".STUF")) {
                
                _logger.DebugFormat("Searching handler setting by object source:{0}",message.SearchRelatedObject.ObjectSource);

                // Unlike the related-document search, a single setting is used, chosen by the
                // request's source.
                HandlerSetting handlerSetting = SettingManager.GetHandlerSettings(message.SearchRelatedObject.ObjectSource);

                // A missing setting is logged and ends the search quietly, so Handle sends the
                // completion notice and no business exception message is produced.
                if (handlerSetting == null) {
                    _logger.ErrorFormat("Failed to find handler setting by object source:{0}",message.SearchRelatedObject.ObjectSource);
                    return;
                }

                using (StUFZKNClient stUFClient = new StUFZKNClient(handlerSetting, true)) {
                    // The related object's id is the document id whose file documents are fetched;
                    // the client is disposed at the end of the block.
                    List<FileDocumentDto> fileDocuments = stUFClient.SearchFileDocumentByDocumentId(message.SearchRelatedObject.ObjectId);
                    if (fileDocuments != null && fileDocuments.Any()) {
                        this._logger.Debug("No. of documents " + fileDocuments.Count);
                        // All file documents go into a single response, without splitting by
                        // ResultPerResponse.
                        await SendResponseMessage(fileDocuments.ToList<Dorneno.Kcs.Core.Dtos.BaseDto>(), message);
                        return;
                    } else {
                        // A null or empty result sends no response, only the completion notice
                        // that Handle sends afterwards.
                        this._logger.Debug("No. of documents is 0 ");
                    }
                }
            }
        } //SearchRelatedFileDocument

        private async Task SendResponseMessage(List<BaseDto> fileDocumentDtoList, SearchRelatedFileDocumentToEntity requestMessage) {
            SearchRelatedResponse response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedFileDocumentToEntity, SearchRelatedResponse>(requestMessage);

            response.Handler = this.GetType().FullName;
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Headers.CorrelationId];
            response.SessionId = requestMessage.SessionId;
            response.UniqueId = requestMessage.UniqueId;
            response.DtoList = fileDocumentDtoList;
            response.UserId = requestMessage.UserId;
            response.UICulture = requestMessage.UICulture;
            // Marks the payload as files, matching the ContentType of the notices.
            response.ResponseEntityType = EntityFqdn.File;

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
        } //SendResponseMessage

        private async Task SendSearchStartedNotification(SearchRelatedFileDocumentToEntity requestMessage) {
            // InstantiateFrom is applied to the object after the initializer has set these values.
            var searchStarted = new SearchStarted {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.File,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom<SearchRelatedFileDocumentToEntity, SearchStarted>(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStarted);
        } //SendSearchStartedNotification

        private async Task SendSearchCompletedNotification(SearchRelatedFileDocumentToEntity requestMessage) {
            if (isSearchStartedMessageSent) {
                var searchCompleted = new SearchCompleted {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.File,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom<SearchRelatedFileDocumentToEntity, SearchCompleted>(requestMessage);
                // Cleared before the send, so a later completion call, such as the one in Handle's
                // catch, sends nothing even if this send throws.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        } //SendSearchCompletedNotification
        #endregion  Private functions
    } // SeachRelatedFileDocumentToEntityHandler
} //namespace Dorneno.Kcs.Documents.StUF
