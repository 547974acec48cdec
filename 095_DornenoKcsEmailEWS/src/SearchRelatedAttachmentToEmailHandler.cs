/*
 * Answers a search for attachments related to an e-mail by listing the mail's attachments as file
 * document DTOs and sending them to the e-mail hub queue, framed by search started and search
 * completed notifications. Handle runs the three steps in order on a thread-pool thread, blocking
 * on each. The isSearchStartedMessageSent field links the notifications: it is set when started is
 * sent and checked before completed, so completed follows only a started notification, also on the
 * error path in Handle.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using log4net;
using Dorneno.Kcs.Email.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Email.EWS
{
    public sealed class SearchRelatedAttachmentToEmailHandler : IHandleMessages<SearchRelatedAttachmentToEmailRequest>
    {
        #region Properties
        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Instance state shared between the started and completed senders; it is set before the
        /// started send, so a started send that fails still lets Handle's catch send completed.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
        #endregion

        #region Constructor

        public SearchRelatedAttachmentToEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedAttachmentToEmailHandler));
        }
        #endregion
        #region Methods
        public async Task Handle(SearchRelatedAttachmentToEmailRequest message)
        {
            bool resultsSent = false;
            try
            {
                // Wait rethrows failures wrapped in an AggregateException, which the catch below
                // receives.
                await Task.Run(() =>
                {
                    SendSearchStartedNotification(message).Wait();
                    SearchAttachments(message.EmailDto, message).Wait();
                    // resultsSent is set only after the response step returns; SendResponseMessage
                    // handles its own send failures, so a failed response send does not count as
                    // missing results.
                    resultsSent = true;
                    SendSearchCompletedNotification(message).Wait();
                });

            }
            catch (Exception exc)
            {
                _logger.Error(exc);
                // On failure before results were sent a null result list is sent so the searcher is
                // not left waiting, then completed is sent if started was.
                if (!resultsSent)
                {
                    await SendResponseMessage(null, message);
                }
                await SendSearchCompletedNotification(message);
            }
        }
        /// <summary>
        /// Builds one file document per attachment, with a fresh Guid id, the mail's id as parent
        /// and no content. A mail without attachments sends an empty list, unlike the null list
        /// Handle sends on failure.
        /// </summary>
        private async Task SearchAttachments(EmailDto emailDto, Message requestMessage)
        {
            List<EmailAttachmentDto> emailAttachmentDtoList = Helper.GetAttachmentList(emailDto);
            List<BaseDto> fileDocumentDtoList = new List<BaseDto>();

            if (emailAttachmentDtoList != null && emailAttachmentDtoList.Count > 0)
            {
                foreach (EmailAttachmentDto emailAttachmentDto in emailAttachmentDtoList)
                {
                    // Create FileDocumentDto after fetching attachment info
                    FileDocumentDto fileDocumentDto = new FileDocumentDto
                    {
                        Id = Guid.NewGuid().ToString(),
                        ParentId = emailDto.Id,
                        Content = null,
                        ObjectSource = this.GetType().Namespace,
                        FileName = emailAttachmentDto.FileName
                    };
                    if (!string.IsNullOrEmpty(fileDocumentDto.FileName))
                    {
                        // The extension is the text after the last dot: a.tar.gz gives gz, and a
                        // name without dots, such as readme, gives the whole name.
                        string[] fileNameParts = fileDocumentDto.FileName.Split('.');
                        if (fileNameParts.Length > 0)
                        {
                            fileDocumentDto.Extension = fileNameParts[fileNameParts.Length - 1];
                        }
                    }

                    fileDocumentDtoList.Add(fileDocumentDto);
                }
            }
            await SendResponseMessage(fileDocumentDtoList, requestMessage);
        }
        private async Task SendSearchStartedNotification(SearchRelatedAttachmentToEmailRequest requestMessage)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Email,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(_bus, HubQueueName.EMAIL, searchStarted);
        }
        /// <summary>
        /// Sends the DTO list, which may be null, to the e-mail hub queue. If building or sending
        /// it throws, the error is logged and a business exception message for the request is sent
        /// instead, so this method throws only when that second send fails.
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> fileDocumentDtoList, Message requestMessage)
        {
            try
            {
                SearchRelatedResponse response = new SearchRelatedResponse
                {
                    UniqueId = requestMessage.UniqueId,
                    Handler = this.GetType().FullName,
                    DtoList = fileDocumentDtoList,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UserId = requestMessage.UserId,
                    ResponseEntityType = EntityFqdn.Email
                };
                response = MessageExtension.InstantiateFrom<Message, SearchRelatedResponse>(response, requestMessage);
                await AldevikBus.Send(_bus, HubQueueName.EMAIL, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    BusinessExceptionMessage errorMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(_bus, HubQueueName.EMAIL, errorMessage);
                }
            }
        }
        /// <summary>
        /// Does nothing unless a started notification was sent by this handler instance.
        /// </summary>
        private async Task SendSearchCompletedNotification(SearchRelatedAttachmentToEmailRequest requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Email,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom(requestMessage);
                // Cleared after a successful send so a repeated call cannot send completed twice.
                await AldevikBus.Send(_bus, HubQueueName.EMAIL, searchCompleted);
                isSearchStartedMessageSent = false;
            }
        }
        #endregion
    }
}
