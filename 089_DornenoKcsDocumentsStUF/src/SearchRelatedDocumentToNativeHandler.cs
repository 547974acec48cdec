/*
 * Resolves a list of related objects to documents. Each entry names a source and an id: the source
 * selects a HandlerSetting, and StUFZKNClient fetches that one document. Found documents are
 * gathered and sent back in chunks to the request's return address, bracketed by started and
 * completed notifications sent to the same address. An instance flag pairs the two notifications,
 * so a completed notification only follows a started one and goes out at most once per started.
 * Failures are logged and reported to the return address as a business exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.StUFZKN;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
namespace Dorneno.Kcs.Documents.StUF
{
    public class SearchRelatedDocumentToNativeHandler : IHandleMessages<SearchRelatedDocumentToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        {
            get { return _bus; }
        }
        /// <summary>
        /// Set just before the started notification is sent and cleared when the completed one is;
        /// this per-instance state is shared by Handle, both notification methods and the error
        /// path.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
        public SearchRelatedDocumentToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedDocumentToNativeHandler));
        }
        public async Task Handle(SearchRelatedDocumentToNative message)
        {
            try
            {
                // A null or empty list does nothing: no notifications and no response.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedDocument(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (this.Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, exceptionMessage);
                    // Reaches the requester only if a started notification is outstanding. For
                    // example, if SendSearchCompletedNotification fails after clearing the flag,
                    // this call sends nothing, so completed is never duplicated.
                    await SendSearchCompletedNotification(message);
                }
            }
        }
        private async Task SearchRelatedDocument(SearchRelatedDocumentToNative message)
        {
            List<DocumentDto> documents = new List<DocumentDto>();
            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                foreach (var searchRelatedObject in message.SearchRelatedObjectList)
                {
                    _logger.DebugFormat("Searching handler setting by object source:{0}", searchRelatedObject.ObjectSource);
                    // Entries whose source has no configured setting are logged and skipped rather
                    // than failing the whole request.
                    HandlerSetting handlerSettings = SettingManager.GetHandlerSettings(searchRelatedObject.ObjectSource);
                    if (handlerSettings == null)
                    {
                        _logger.ErrorFormat("Failed to find handler setting by object source:{0}", searchRelatedObject.ObjectSource);
                        continue;
                    }
                    using (StUFZKNClient stufZKNClient = new StUFZKNClient(handlerSettings, true))
                    {
                        _logger.DebugFormat("Searching document by id: {0}", searchRelatedObject.ObjectId);
                        // Ids that return null are dropped; each entry gets its own client,
                        // disposed right after the lookup.
                        DocumentDto documentDto = stufZKNClient.SearchDocumentById(searchRelatedObject.ObjectId);
                        if (documentDto != null)
                        {
                            documents.Add(documentDto);
                        }
                    }
                }
            }
            // No response is sent when nothing was found; in that case the requester only gets the
            // two notifications.
            if (documents.Any())
            {
                // ToList<BaseDto> yields a new list typed as the base DTO, which is the element
                // type SearchRelatedResponse.DtoList is given.
                await this.SendResponseMessage(documents.ToList<BaseDto>(), message);
            }
        }
        private async Task SendResponseMessage(List<BaseDto> documentDtoList, SearchRelatedDocumentToNative requestMessage)
        {
            // Each piece from Split, sized by ResultPerResponse (20 unless configured), becomes
            // its own SearchRelatedResponse.
            var list = documentDtoList.Split<BaseDto>(SettingManager.ResultPerResponse);
            foreach (List<BaseDto> documents in list)
            {
                // InstantiateFrom runs first here, so the fields set below are applied on top of
                // whatever it returned.
                SearchRelatedResponse messageToSend = new SearchRelatedResponse().InstantiateFrom<SearchRelatedDocumentToNative, SearchRelatedResponse>(requestMessage);
                messageToSend.Handler = this.GetType().FullName;
                messageToSend.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                messageToSend.SessionId = requestMessage.SessionId;
                messageToSend.UniqueId = requestMessage.UniqueId;
                messageToSend.DtoList = documents;
                messageToSend.UserId = requestMessage.UserId;
                messageToSend.UICulture = requestMessage.UICulture;
                messageToSend.ResponseEntityType = EntityFqdn.DOCUMENT;
                SearchRelatedResponse searchRelatedResponse = messageToSend;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchRelatedResponse);
            }
        }
        private async Task SendSearchStartedNotification(SearchRelatedDocumentToNative requestMessage)
        {
            SearchStarted notificationMessageToSend = new SearchStarted();
            notificationMessageToSend.Handler = this.GetType().FullName;
            notificationMessageToSend.ContentType = EntityFqdn.DOCUMENT;
            notificationMessageToSend.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            notificationMessageToSend.UniqueId = requestMessage.UniqueId;

            SearchStarted notificationMessageToSendFinal = notificationMessageToSend.InstantiateFrom<SearchRelatedDocumentToNative, SearchStarted>(requestMessage);
            // The flag is set before sending, so even a failed send lets the error path send a
            // completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, notificationMessageToSendFinal);
        }
        private async Task SendSearchCompletedNotification(SearchRelatedDocumentToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted notificationMessageToSend = new SearchCompleted();
                notificationMessageToSend.Handler = this.GetType().FullName;
                notificationMessageToSend.ContentType = EntityFqdn.DOCUMENT;
                notificationMessageToSend.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                notificationMessageToSend.UniqueId = requestMessage.UniqueId;

                SearchCompleted notificationMessageToSendFinal = notificationMessageToSend.InstantiateFrom<SearchRelatedDocumentToNative, SearchCompleted>(requestMessage);
                // Cleared before sending, so this notification goes out at most once per started
                // notification, even if the send fails.
                this.isSearchStartedMessageSent = false;
                await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, notificationMessageToSendFinal);
            }
        }
    }
}
