/*
 * Lists an email's attachments as FileDocument results. Handle sends a SearchStarted notification,
 * then SearchAttachments fetches the mail from the server and turns each attachment into a
 * FileDocumentDto without content. The results go out as a SearchRelatedResponse, followed by a
 * SearchCompleted notification, all to the hub email queue. The instance flag
 * isSearchStartedMessageSent ties the completed notification to the started one. After an error,
 * Handle still sends an empty response if none went out, then the completed notification.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Email.Receive
{
    public class SearchRelatedAttachmentToEmailHandler : IHandleMessages<SearchRelatedAttachmentToEmailRequest>
    {
        private log4net.ILog _logger = null;
        private readonly IBus _bus;
        public SearchRelatedAttachmentToEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedAttachmentToEmailHandler));
        }
        /// <summary>
        /// Set just before the started notification is given to the bus, and cleared after the
        /// completed one is sent.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
        public async Task Handle(SearchRelatedAttachmentToEmailRequest message)
        {
            //Load Email with body content + attachments content
            bool resultsSent = false;
            try
            {
                // The three sends run in order on a thread-pool task. Each Wait blocks until its
                // send finishes, and their exceptions reach the catch below.
                await Task.Run(() =>
                {
                    SendSearchStartedNotification(message).Wait();

                    SearchAttachments(message.EmailDto, message).Wait();
                    // Set even when SendResponseMessage sent an exception message in place of the
                    // results, because that method catches its own send failures.
                    resultsSent = true;

                    SendSearchCompletedNotification(message).Wait();
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // After an error before the results were sent, an empty result (null DtoList) is
                // still sent, and the completed notification is sent only if the started
                // notification went out.
                if (!resultsSent)
                {
                    await SendResponseMessage(null, message);
                }
                await SendSearchCompletedNotification(message);
            }
        }

        /// <summary>
        /// The response takes the request's correlation ID header and UniqueId before
        /// InstantiateFrom builds the message sent to the hub.
        /// </summary>
        private async Task SendSearchStartedNotification(SearchRelatedAttachmentToEmailRequest requestMessage)
        {
            SearchStarted searchSaveLookupResponse = new SearchStarted();
            searchSaveLookupResponse.Handler = this.GetType().FullName;
            searchSaveLookupResponse.ContentType = EntityFqdn.FileDocument;
            searchSaveLookupResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            searchSaveLookupResponse.UniqueId = requestMessage.UniqueId;
            var createResponse = searchSaveLookupResponse.InstantiateFrom<SearchRelatedAttachmentToEmailRequest, SearchStarted>(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(_bus, HubQueueName.EMAIL, createResponse);
        }

        /// <summary>
        /// Each attachment becomes a FileDocumentDto whose parent is the email's ID. It gets a
        /// fresh GUID, so the same attachment has a different ID on every search. With no
        /// attachments, an empty list is still sent.
        /// </summary>
        private async Task SearchAttachments(EmailDto emailDto, Message requestMessage)
        {
            _logger.Debug("Started Searching Attachments ....");
            List<EmailAttachmentDto> emailAttachmentDto = GetAttachmentList(emailDto, requestMessage);
            List<BaseDto> fileDocumentDtoList = new List<BaseDto>();
            if (emailAttachmentDto != null && emailAttachmentDto.Count > 0)
            {
                foreach (var item in emailAttachmentDto)
                {
                    FileDocumentDto fileDocumentDto = new FileDocumentDto()
                    {
                        Id = Guid.NewGuid().ToString(),
                        ObjectSource = GetType().Namespace,
                        ParentId = emailDto.Id,
                        Content = null,
                        FileName = item.FileName

                    };
                    if (!string.IsNullOrEmpty(fileDocumentDto.FileName))
                    {
                        // The extension is the text after the last dot, so "report.final.pdf"
                        // gives "pdf". A name with no dot yields the whole name, so "README" gives
                        // "README".
                        string[] items = fileDocumentDto.FileName.Split(new char[] { '.' });
                        if (items != null && items.Length > 0)
                        {
                            fileDocumentDto.Extension = items[items.Length - 1];
                        }
                    }
                    fileDocumentDtoList.Add(fileDocumentDto);
                }
            }
            _logger.Debug("No. of FileList are " + fileDocumentDtoList.Count.ToString());
            await SendResponseMessage(fileDocumentDtoList, requestMessage);
        }

        /// <summary>
        /// Returns an empty list for a null email, or when ParseId gives no uid or no source.
        /// Otherwise the mail is fetched from that source under the requesting user's
        /// configuration, and its attachments are read.
        /// </summary>
        private List<EmailAttachmentDto> GetAttachmentList(EmailDto emailDto, Message requestMessage)
        {
            List<EmailAttachmentDto> attachmentDto = new List<EmailAttachmentDto>();
            if (emailDto != null)
            {
                using (Global global = new Global())
                {
                    global.ConfigureMailInformation = Global.CreateConfigureMailInformation(requestMessage.UserId, requestMessage.SessionId);
                    string emailSource = string.Empty;
                    string uid = Global.ParseId(emailDto.Id, out emailSource);
                    if (!string.IsNullOrEmpty(uid) && !string.IsNullOrEmpty(emailSource))
                    {
                        attachmentDto = Global.GetAttachmentList(global.FetchSingleMail(uid, emailSource), false);
                    }
                }
            }
            return attachmentDto;
        }

        /// <summary>
        /// A failed send is logged, and an EmailBusinessExceptionMessage built from the request and
        /// the exception is sent to the same queue. It is sent only when a bus is present. A null
        /// fileDocumentDtoList sends an empty result.
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> fileDocumentDtoList, Message requestMessage)
        {
            try
            {
                SearchRelatedResponse searchAttachmentResponse = new SearchRelatedResponse() { UniqueId = requestMessage.UniqueId, Handler = this.GetType().FullName, DtoList = fileDocumentDtoList, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UserId = requestMessage.UserId , ResponseEntityType = EntityFqdn.FileDocument};
                var createResponse = searchAttachmentResponse.InstantiateFrom<Message, SearchRelatedResponse>(requestMessage);
                await AldevikBus.Send(_bus, HubQueueName.EMAIL, createResponse);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (_bus != null)
                {
                    EmailBusinessExceptionMessage sendEmailBusinessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(_bus, HubQueueName.EMAIL, sendEmailBusinessExceptionMessage);
                }
            }
        }

        private async Task SendSearchCompletedNotification(SearchRelatedAttachmentToEmailRequest requestMessage)
        {
            // Without a prior started notification, nothing is sent, so the hub never gets a
            // completed message without its started message.
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchSaveLookupResponse = new SearchCompleted();
                searchSaveLookupResponse.Handler = this.GetType().FullName;
                searchSaveLookupResponse.ContentType = EntityFqdn.FileDocument;
                searchSaveLookupResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                searchSaveLookupResponse.UniqueId = requestMessage.UniqueId;
                var createResponse = searchSaveLookupResponse.InstantiateFrom<SearchRelatedAttachmentToEmailRequest, SearchCompleted>(requestMessage);
                // Cleared after a successful send so a repeated call cannot send completed twice.
                await AldevikBus.Send(_bus, HubQueueName.EMAIL, createResponse);
                isSearchStartedMessageSent = false;
            }
        }
    }
}
