/*
 * Answers download requests for an attachment of an email stored in Exchange. Handle accepts only
 * requests whose FileDocument.ObjectSource equals this namespace, ignoring case.
 * SearchFileDocument then gets the parent email's attachments through EWSClient and copies the
 * content of the attachment whose name matches into the request's FileDocument. It wraps that
 * content in a DownloadTicket and sends a FileDocumentDownloadResponse to the email hub queue.
 * Exceptions are logged, and no reply is sent for them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Email.EWS
{

    public sealed class FileDocumentDownloadHandler : IHandleMessages<FileDocumentDownloadRequest>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        ILog _logger;
        public FileDocumentDownloadHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FileDocumentDownloadHandler));
        }

        public async Task Handle(FileDocumentDownloadRequest requestMessage)
        {
            try
            {
                if (requestMessage != null && requestMessage.FileDocument != null && string.Compare(requestMessage.FileDocument.ObjectSource,GetType().Namespace,true)==0)
                {
                    // SearchFileDocument is synchronous and blocks on the send, so it runs on a
                    // thread-pool task that the handler awaits.
                    await Task.Run(() => SearchFileDocument(requestMessage));
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
            }
        }

        private void SearchFileDocument(FileDocumentDownloadRequest requestMessage)
        {
            // Repeats Handle's source check, using an ordinal case-insensitive comparison.
            if (requestMessage.FileDocument == null || string.Compare(requestMessage.FileDocument.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            GetAttachmentContent(requestMessage.FileDocument);
            // Any file name that contains ".EML" in any case is sent as "Email.eml", so "Re:
            // Offer.eml" becomes "Email.eml". If no attachment matched, Content keeps whatever the
            // request carried.
            DownloadTicket downloadTicket = DownloadTicket.CreateFromByteArray(requestMessage.FileDocument.Content, requestMessage.SessionId, requestMessage.FileDocumentName.ToUpperInvariant().Contains(".EML") ? "Email.eml" : requestMessage.FileDocumentName, string.Empty);
            if (downloadTicket != null)
            {
                SendResponseMessage(downloadTicket, requestMessage).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// The first attachment whose FileName matches, ignoring case, supplies the content.
        /// </summary>
        private void GetAttachmentContent(FileDocumentDto fileDocumentDto)
        {
            List<EmailAttachmentDto> attachmentList = GetAttachmentList(fileDocumentDto.ParentId);
            if (attachmentList != null && attachmentList.Any())
            {
                foreach (EmailAttachmentDto attachment in attachmentList)
                {
                    if (string.Compare(fileDocumentDto.FileName, attachment.FileName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        fileDocumentDto.Content = attachment.Content;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The stored id is split by Helper.ParseId into the Exchange id and the mailbox used to
        /// open EWSClient. An empty or unparseable id gives an empty list.
        /// </summary>
        private List<EmailAttachmentDto> GetAttachmentList(string emailId)
        {
            List<EmailAttachmentDto> list = new List<EmailAttachmentDto>();
            if (!string.IsNullOrEmpty(emailId))
            {
                emailId = Helper.ParseId(emailId, out string provider, out string mailbox);
                if (string.IsNullOrEmpty(emailId))
                {
                    return list;
                }
                using (EWSClient ews = new EWSClient(mailbox))
                {
                    list = Helper.GetAttachmentList(ews.GetEmailById(string.Empty, emailId));
                }

            }
            return list;
        }

        /// <summary>
        /// A null ticket gives an empty ticket id and file name, and a failed send is only logged.
        /// </summary>
        private async Task SendResponseMessage(DownloadTicket downloadTicket, Message requestMessage)
        {
            try
            {
                string ticketId = string.Empty, originalFileName = string.Empty;
                if (downloadTicket != null)
                {
                    ticketId = downloadTicket.TicketId;
                    originalFileName = downloadTicket.OriginalFileName;
                }
                FileDocumentDownloadResponse response = new FileDocumentDownloadResponse()
                {
                    Handler = GetType().FullName,
                    TicketId = ticketId,
                    UniqueId = requestMessage.UniqueId,
                    OriginalFileName = originalFileName,
                    LocalFileName = downloadTicket?.LocalFileName,
                    UserId = requestMessage.UserId,
                    MessageId = requestMessage.MessageId,
                    SessionId = requestMessage.SessionId
                };
                await AldevikBus.Send(_bus, HubQueueName.EMAIL, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
