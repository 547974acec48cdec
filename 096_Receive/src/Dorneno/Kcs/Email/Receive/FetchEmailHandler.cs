/*
 * Serves email requests that arrive on a Rebus bus. One handler loads a mail's full detail for a
 * detail pane, and one returns an attachment's bytes as a download ticket. Another runs a search
 * and sends the results in chunks between started and completed notifications, and a fourth finds
 * the first mailbox message that no user-mail relationship claims. Each handler builds mail
 * settings from the request's user and session ids, reads mail through Global or an IMAP client,
 * and answers with AldevikBus.Send, mostly to the EMAIL hub queue. Failures are logged; the
 * detail, search and oldest-pending handlers also send an EmailBusinessExceptionMessage built from
 * the request and the exception, while the download handler only logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Castle.Windsor;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.EmailChilkat;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Email.Receive
{
    /// <summary>
    /// Answers a FetchEmailRequest with a FetchEmailResponse holding the mail's full detail, its
    /// linked entities and the request's user and message ids, or with a business-exception message
    /// if any step throws.
    /// </summary>
    [Schema(ClassType.Handler)]
    /// <summary>
    /// This handler handles the FetchEmailRequest message for fetching the complete/all data of the email 
    /// according to the requirement of the detail pane of the email(s).
    /// </summary>
    public sealed class FetchEmailHandler : IHandleMessages<FetchEmailRequest>
    {
        private ILog _logger;
        public IBus Bus => _bus;

        private readonly IBus _bus;

        public FetchEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchEmailHandler));
        }

        private string _mailboxName = string.Empty;

        /// <summary>
        /// A null message sends nothing. When the request's partial DTO is not an EmailDto,
        /// GetEmail returns null and a response with a null DetailDto is still sent, so a non-null
        /// request that does not throw always gets an answer.
        /// </summary>
        public async Task Handle(FetchEmailRequest message)
        {
            try
            {
                if (message != null)
                {
                    var fetchEmailResponse = new FetchEmailResponse { Handler = GetType().FullName };
                    var emailDetailDto = GetEmail(message);
                    if (emailDetailDto != null)
                    {
                        // Marks the DTO as complete and tags it with this namespace, the same
                        // string that FileDocumentDownloadHandler requires on a document's
                        // ObjectSource before it serves a download.
                        emailDetailDto.Partial = false;
                        emailDetailDto.ObjectSource = GetType().Namespace;
                        // The sender plus any associated addresses from the body form the lookup
                        // list; for example a From address with two associated addresses gives
                        // three entries for the link manager.
                        var emailList = new List<string> { emailDetailDto.Header.From };
                        if ((emailDetailDto.Body.AssociatedEmails != null) && emailDetailDto.Body.AssociatedEmails.Any())
                        {
                            emailList.AddRange(emailDetailDto.Body.AssociatedEmails);
                        }
                        emailDetailDto.LinkedEntityList = SupportClasses.AllHandlers.LinkEmailManager.GetEntityList(emailList);
                    }
                    fetchEmailResponse.DetailDto = emailDetailDto;
                    fetchEmailResponse.UserId = message.UserId;
                    fetchEmailResponse.MessageId = message.MessageId;

                    await AldevikBus.Send(Bus, HubQueueName.EMAIL, fetchEmailResponse);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // The error message is built from the request and the exception, and it is
                    // only sent when a bus was injected; otherwise the failure is just logged.
                    var busMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.EMAIL, busMessage);
                }
            }
        }

        /// <summary>
        /// Fills the request's own partial EmailDto in place. Flags are reset to an empty list, the
        /// header is replaced from the IMAP copy when one is found, the body is loaded even when
        /// the fetch returned null, and HeaderOnly is cleared. The Global instance is disposed at
        /// the end of the using block, after every read through it is done.
        /// </summary>
        private EmailDto GetEmail(FetchEmailRequest message)
        {
            var emailDto = message.PartialDto as EmailDto;
            if (emailDto != null)
            {
                using (var docData = new Global())
                {
                    docData.ConfigureMailInformation = Global.CreateConfigureMailInformation(message.UserId, message.SessionId);
                    emailDto.Flags = new List<string>();
                    var imapMail = docData.GetMail(emailDto);
                    if (imapMail != null)
                    {
                        emailDto.Header = docData.Client.GetMailDto(imapMail).Header;
                        // SetHandlerId must run after the header is replaced, because the
                        // replacement would otherwise discard the HandlerId and EmailSource it
                        // writes.
                        SetHandlerId(emailDto, message);
                    }
                    emailDto.Body = Global.GetBody(imapMail, message.SessionId);
                    // A mail that no stored relationship names a handler for leaves with the
                    // requesting user's id as HandlerId; a held mail keeps its holder.
                    if (string.IsNullOrEmpty(emailDto.Header.HandlerId))
                    {
                        emailDto.Header.HandlerId = message.UserId;
                    }
                    emailDto.HeaderOnly = false;
                    EmailHelper.AssignLookingOn(emailDto);
                }
            }
            return emailDto;
        }

        /// <summary>
        /// Looks up the stored user-mail relationship for this mail. A stored id containing '|'
        /// matches when it equals emailDto.Id exactly; otherwise both ids are compared after
        /// Global.ParseId. The first match decides: its user becomes HandlerId, EmailSource is set
        /// to None, and the mail is marked when that user id is non-empty. Exceptions are only
        /// logged, which leaves the header as fetched.
        /// </summary>
        private void SetHandlerId(EmailDto emailDto, FetchEmailRequest message)
        {
            try
            {
                var userMailRelationshipDto = Global.GetUserMailRelationshipDtoList().FirstOrDefault(item =>
                       (!string.IsNullOrEmpty(item.EmailUniqueId) && item.EmailUniqueId.Contains("|") && item.EmailUniqueId == emailDto.Id) ||
                       Global.ParseId(emailDto.Id) == Global.ParseId(item.EmailUniqueId));
                if (userMailRelationshipDto != null)
                {
                    emailDto.Header.HandlerId = userMailRelationshipDto.UserId;
                    emailDto.Header.EmailSource = EmailSource.None;
                    if (!string.IsNullOrEmpty(emailDto.Header.HandlerId))
                    {
                        emailDto.IsMarked = true;
                    }

                    // Only the holder can act on the mail. Example: with a relationship held by
                    // user A, a request from A gives Disabled false and a request from B gives
                    // Disabled true.
                    if (userMailRelationshipDto.UserId == message.UserId)
                    {
                        emailDto.Disabled = false;
                    }
                    else
                    {
                        emailDto.Disabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

        }
    }

    /// <summary>
    /// Turns a FileDocumentDownloadRequest for a mail attachment into a download ticket and replies
    /// with the ticket's id and file names; documents owned by another namespace are ignored.
    /// </summary>
    public sealed class FileDocumentDownloadHandler : IHandleMessages<FileDocumentDownloadRequest>
    {
        public IBus Bus => _bus;

        private readonly IBus _bus;
        private ILog _logger;

        public FileDocumentDownloadHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FileDocumentDownloadHandler));
        }

        /// <summary>
        /// The case-insensitive namespace check lets this handler skip documents owned by other
        /// handlers. The work runs on the thread pool and is awaited; failures there and here are
        /// only logged, and no error message goes back.
        /// </summary>
        public async Task Handle(FileDocumentDownloadRequest requestMessage)
        {
            try
            {
                if (requestMessage != null
                    && requestMessage.FileDocument != null
                    && string.Compare(requestMessage.FileDocument.ObjectSource, GetType().Namespace, true) == 0)
                {
                    await Task.Run(() => SearchFileDocument(requestMessage));
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        private void SearchFileDocument(FileDocumentDownloadRequest requestMessage)
        {
            // Returns without any response when the document is missing or belongs to another
            // namespace.
            if (requestMessage.FileDocument == null || string.Compare(requestMessage.FileDocument.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return;
            }

            // The content is written back onto the request's document; it is null when no
            // attachment matched.
            requestMessage.FileDocument.Content = GetAttachmentContent(requestMessage);
            var downloadTicket = DownloadTicket.CreateFromByteArray(requestMessage.FileDocument.Content, requestMessage.SessionId, requestMessage.FileDocumentName, "");
            if (downloadTicket != null)
            {
                // Waits synchronously for the send; this code already runs inside the Task.Run
                // that Handle started.
                SendResponseMessage(downloadTicket, requestMessage).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Loads the parent mail's attachments and returns the content of the first one whose file
        /// name matches the document's, ignoring case; for example 'Report.PDF' matches
        /// 'report.pdf'. The result is null for a missing document, an empty list or no match.
        /// </summary>
        private byte[] GetAttachmentContent(FileDocumentDownloadRequest message)
        {
            byte[] result = null;
            var fileDocument = message.FileDocument;
            if (fileDocument != null)
            {
                var attachmentList = GetAttachmentList(fileDocument.ParentId, message.UserId, message.SessionId);
                if (attachmentList != null && attachmentList.Any())
                {
                    foreach (var att in attachmentList)
                    {
                        if (string.Compare(fileDocument.FileName, att.FileName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            result = att.Content;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// An empty or null email id skips the mail server and returns an empty list. Otherwise the
        /// id is parsed by Global.ParseId, and both the raw and the parsed forms are passed to
        /// FetchSingleMail.
        /// </summary>
        private List<EmailAttachmentDto> GetAttachmentList(string emailId, string userId, string sessionId)
        {
            var result = new List<EmailAttachmentDto>();
            if (!string.IsNullOrEmpty(emailId))
            {
                using (var docData = new Global())
                {
                    docData.ConfigureMailInformation = Global.CreateConfigureMailInformation(userId, sessionId);
                    string parsedId = string.Empty;
                    Global.ParseId(emailId, out parsedId);
                    var mail = docData.FetchSingleMail(emailId, parsedId);
                    result = Global.GetAttachmentList(mail, true);
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the ticket id and original file name, plus the local file name when a ticket
        /// exists, and echoes the request's unique, user, message and session ids. Send failures
        /// are logged and swallowed.
        /// </summary>
        private async Task SendResponseMessage(DownloadTicket downloadTicket, Message requestMessage)
        {
            try
            {
                string ticketId = string.Empty;
                string originalFileName = string.Empty;
                if (downloadTicket != null)
                {
                    ticketId = downloadTicket.TicketId;
                    originalFileName = downloadTicket.OriginalFileName;
                }

                var response = new FileDocumentDownloadResponse
                {
                    Handler = GetType().FullName,
                    TicketId = ticketId,
                    UniqueId = requestMessage.UniqueId,
                    OriginalFileName = originalFileName
                };
                if (downloadTicket != null)
                {
                    response.LocalFileName = downloadTicket.LocalFileName;
                }
                response.UserId = requestMessage.UserId;
                response.MessageId = requestMessage.MessageId;
                response.SessionId = requestMessage.SessionId;

                await AldevikBus.Send(_bus, HubQueueName.EMAIL, response);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }

    /// <summary>
    /// Runs an email search and sends the results as SearchEmailResponse batches between
    /// SearchStarted and SearchCompleted notifications; every one of these carries the current
    /// message's correlation id as its MessageId.
    /// </summary>
    [Schema(ClassType.Handler)]
    public sealed class FullTextSearchEmailHandler : IHandleMessages<FullTextSearchEmailRequest>
    {
        private ILog _logger;
        public IBus Bus => _bus;

        private readonly IBus _bus;
        public FullTextSearchEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FullTextSearchEmailHandler));
        }

        /// <summary>
        /// The order matters. Mail settings are stored on EmailHelper before any list call, the
        /// started notification goes out first, the results are filtered, the batches are sent and
        /// completion is announced; only after that is the filtered-out list moved.
        /// EmailHelper.ConfigureMailInformation is set through the type, so it is shared by every
        /// user of EmailHelper and is not kept per request.
        /// </summary>
        public async Task Handle(FullTextSearchEmailRequest message)
        {
            try
            {
                if (message != null)
                {
                    EmailHelper.ConfigureMailInformation = Global.CreateConfigureMailInformation(message.UserId, message.SessionId);
                    await SendSearchStartedNotification();
                    //if receiving "MÍne E-mails" query only should give us the list of the current user mails
                    var emailList = (message.RetrieveMyEmails && !string.IsNullOrEmpty(message.UserId)) ? EmailHelper.GetMyEmailsList(message) : EmailHelper.GetEmailList(message);

                    List<EmailDto> autoEmailList = null;
                    // FilterEmailList returns the mails to show and hands back a second list
                    // through autoEmailList, which is later passed to MoveAutoEmail.
                    emailList = EmailHelper.FilterEmailList(emailList, out autoEmailList);
                    EmailHelper.AssignLookingOn(emailList);
                    SendFetchEmailResponseInChunks(emailList, message.SessionId);
                    await SendSearchCompletedNotification();
                    EmailHelper.MoveAutoEmail(autoEmailList);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // On failure the error message goes out through the AldevikBus.Send overload
                    // that takes no queue name. A completed notification follows, so this path
                    // also ends the search with SearchCompleted, even if the failure came before
                    // SearchStarted was sent.
                    var busMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, busMessage);
                    await SendSearchCompletedNotification();
                }
            }
        }

        /// <summary>
        /// Splits the results into batches of HandlerSettings.ResultPerResponse. With 25 mails and
        /// a window of 10, the loop sends 10, then 10, then 5, the last batch clipped to totalCount
        /// - index; index reaches exactly 25 and the loop stops. With a positive window, a list no
        /// longer than the window, including an empty one, goes out as a single response. Each send
        /// is awaited synchronously, so the batches leave in order.
        /// </summary>
        private void SendFetchEmailResponseInChunks(List<EmailDto> emailList, string sessionId)
        {
            if (emailList != null)
            {
                var totalCount = emailList.Count;
                var responseWindowSize = HandlerSettings.ResultPerResponse;
                var index = 0;
                if (totalCount <= responseWindowSize)
                {
                    SendFetchEmailResponse(emailList, sessionId).GetAwaiter().GetResult();
                }
                else
                {
                    while (index != totalCount)
                    {
                        List<EmailDto> partialList = index + responseWindowSize > totalCount ? GetPartialList(index, totalCount - index, emailList) : GetPartialList(index, responseWindowSize, emailList);
                        index += partialList.Count;
                        SendFetchEmailResponse(partialList, sessionId).GetAwaiter().GetResult();

                    }
                }
            }
        }

        /// <summary>
        /// Copies count items starting at index. The caller keeps index + count within the list,
        /// because indexing past the end would throw.
        /// </summary>
        private List<EmailDto> GetPartialList(int index, int count, List<EmailDto> emailDtoList)
        {
            var partialList = new List<EmailDto>();
            if (emailDtoList != null && emailDtoList.Any())
            {
                for (int i = index; i < index + count; i++)
                {
                    partialList.Add(emailDtoList[i]);
                }
            }
            return partialList;
        }

        /// <summary>
        /// MessageContext.Current is only set while Rebus is handling a message, so this method and
        /// the notification senders must run within Handle.
        /// </summary>
        private async Task SendFetchEmailResponse(List<EmailDto> emailList, string sessionId)
        {
            var response = new SearchEmailResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                EmailDtoList = emailList,
                SessionId = sessionId
            };

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, response);
        }

        private async Task SendSearchStartedNotification()
        {
            var notification = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Email,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId]
            };

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, notification);
        }

        private async Task SendSearchCompletedNotification()
        {
            var notification = new SearchCompleted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Email,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId]
            };

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, notification);
        }
    }

    /// <summary>
    /// Finds the first message in the configured receive mailbox that no stored user-mail
    /// relationship claims and that is not a task reply, and sends it as a full FetchEmailResponse;
    /// DetailDto is null when no message qualifies.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class GetOldestPendingEmailHandler : IHandleMessages<GetOldestPendingEmailRequest>
    {
        public IBus Bus => _bus;

        private readonly IBus _bus;
        /// <summary>
        /// Not assigned in this class, so it holds the enum's default value; it is passed to
        /// SelectMailbox and appended to every computed uid.
        /// </summary>
        private EmailSource _emailSource;
        GetOldestPendingEmailRequest requestMessage;
        /// <summary>
        /// Per-request state: Handle sets requestMessage, configurationMailInformation and
        /// _mailboxName before calling GetOldestPendingEmail. That method reads them through
        /// ConnectToMailServer, Authenticate and SelectMailbox.
        /// </summary>
        private ConfigureReceiveMailInformation configurationMailInformation;
        private ILog _logger;

        public GetOldestPendingEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(GetOldestPendingEmailHandler));
        }

        private string _mailboxName = string.Empty;

        public async Task Handle(GetOldestPendingEmailRequest message)
        {
            try
            {
                if (message != null)
                {
                    requestMessage = message;
                    configurationMailInformation = Global.CreateConfigureMailInformation(message.UserId, message.SessionId);
                    _mailboxName = configurationMailInformation.MailReceiverBox;
                    var emailDto = GetOldestPendingEmail(message.SessionId);
                    await SendEmailResponseMessage(emailDto, requestMessage.SessionId);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    var busMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.EMAIL, busMessage);
                }
            }
        }

        private async Task SendEmailResponseMessage(EmailDto emailDto, string sessionId)
        {
            var response = new FetchEmailResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = sessionId,
                DetailDto = emailDto
            };

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, response);
        }

        /// <summary>
        /// Loads every UserMailRelationship row with an HQL query whose timeout is set to -1. Both
        /// the persistence manager and its native session are disposed before the list is returned.
        /// </summary>
        private IList<Email.Entities.UserMailRelationship> GetUserMailRelationshipDtoList()
        {
            IList<Email.Entities.UserMailRelationship> items = new List<Email.Entities.UserMailRelationship>();
            using (var manager = new Core.Repository.PersistenceManager())
            {
                using (var nativeSession = manager.NativePersistenceManager())
                {
                    var query = nativeSession.Session.CreateQuery("select um from Dorneno.Kcs.Email.Entities.UserMailRelationship um");
                    query.SetTimeout(-1);
                    items = query.List<Email.Entities.UserMailRelationship>();
                }
            }

            return items;
        }

        /// <summary>
        /// Walks the messages by sequence number from 1 up to the mailbox count, fetching only
        /// headers, and stops at the first message with no relationship match. The uid used for
        /// matching is the IMAP uid, then '|', then the source name; for example uid 57 gives "57|"
        /// followed by that name. A stored id containing '|' must equal that uid exactly; otherwise
        /// the ParseId forms are compared. The using block disposes the client on every path,
        /// including a throw from Authenticate.
        /// </summary>
        private EmailDto GetOldestPendingEmail(string sessionId)
        {
            EmailDto emailDto = null;
            _logger.Debug("Connecting to mail server");
            using (var imapClient = ConnectToMailServer())
            {
                _logger.Debug("Login to mail server");
                Authenticate(imapClient);
                SelectMailbox(_mailboxName, imapClient);
                var pendingEmails = GetUserMailRelationshipDtoList().ToList();

                for (int i = 1; i <= imapClient.GetTotalCount(); i++)
                {
                    var calcuatedUid = string.Empty;
                    var mail = imapClient.FetchSingleHeader(i);
                    if (!string.IsNullOrEmpty(_emailSource.ToString()))
                    {
                        calcuatedUid = mail.GetImapUid().ToString(System.Globalization.CultureInfo.InvariantCulture) + "|" + _emailSource.ToString();
                    }
                    else
                    {
                        calcuatedUid = mail.GetImapUid().ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }

                    var existingEntryAfterNewChanges = pendingEmails.Find(um => !string.IsNullOrEmpty(um.EmailUniqueId) && um.EmailUniqueId.Contains('|') && calcuatedUid == um.EmailUniqueId);
                    if (existingEntryAfterNewChanges == null)
                    {
                        existingEntryAfterNewChanges = pendingEmails.Find(um => Global.ParseId(calcuatedUid) == Global.ParseId(um.EmailUniqueId));
                    }

                    // Task-reply mails are skipped even when no relationship claims them. For the
                    // chosen mail, the full message is fetched by uid so that its body can be
                    // read, because the loop fetched only headers.
                    if (existingEntryAfterNewChanges == null && !Global.IsTaskReplyMail(mail.Subject))
                    {
                        if (!string.IsNullOrEmpty(calcuatedUid))
                        {
                            mail = imapClient.FetchMessage(calcuatedUid);
                        }
                        
                        // GetMailDto recomputes the same uid for Id, and the attachment list is
                        // set to an empty list, not loaded.
                        emailDto = GetMailDto(mail);
                        emailDto.Body = Global.GetBody(mail, sessionId);
                        emailDto.Header.EmailSource = _emailSource;
                        emailDto.ObjectSource = GetType().Namespace;
                        emailDto.AttachmentList = new List<EmailAttachmentDto>();
                        emailDto.Partial = false;
                        emailDto.HeaderOnly = false;
                        break;
                    }
                }

                imapClient.Disconnect();
            }
            return emailDto;
        }

        private void SelectMailbox(string mailboxName, IKcsImapClient imapClient)
        {
            imapClient.SelectMailbox(mailboxName, _emailSource);
        }

        /// <summary>
        /// The port comes from the configuration string through Convert.ToInt32 with the invariant
        /// culture, so a non-numeric value throws FormatException before any connect attempt. The
        /// client is disposed before the throw; on success, the caller owns the client and disposes
        /// it.
        /// </summary>
        private IKcsImapClient ConnectToMailServer()
        {
            var imapMailClient = new SupportClasses.EmailChilkat.KcsImapClient();
            string mailServerAddress = configurationMailInformation.MailReceiveServer;
            int portNumber = Convert.ToInt32(configurationMailInformation.MailReceiverPortNumber, System.Globalization.CultureInfo.InvariantCulture);
            // A failed connect is logged and raised, so Handle reports a business exception.
            if (!imapMailClient.Connect(mailServerAddress, portNumber, configurationMailInformation.MailReceiverLogin, configurationMailInformation.MailReceiverPassword, configurationMailInformation.EnableSsl))
            {
                _logger.Debug("Could not connect to mail server on this port number: ");
                imapMailClient.Dispose();
                throw new InvalidOperationException("Could not connect to mail server.");
            }

            return imapMailClient;
        }

        /// <summary>
        /// Uses the login, password and authentication mode from the stored configuration. A false
        /// result throws InvalidOperationException, which reaches Handle as a business exception
        /// after the caller's using block has disposed the client.
        /// </summary>
        private void Authenticate(IKcsImapClient imapClient)
        {
            string loginMethod = configurationMailInformation.MailReceiverAuthenticationMode;
            string username = configurationMailInformation.MailReceiverLogin;
            string password = configurationMailInformation.MailReceiverPassword;
            if (!imapClient.Login(username, password, loginMethod))
            {
                _logger.Debug("Login failed for the user: ");
                throw new InvalidOperationException("Login to mail server failed.");
            }
        }

        /// <summary>
        /// Fetch emailheaderdto from details (for specific stack) 
        /// </summary>
        public EmailDto GetMailDto(Chilkat.Email imapMail)
        {
            // The header always exists, so callers can write to it even when imapMail is null.
            // Sender is filled from FromAddress just like From, and Uid, Header.Id and Id all
            // receive the same computed uid.
            EmailDto emailDto = new EmailDto { Header = new EmailHeaderDto() };
            if (imapMail != null)
            {
                emailDto.Header.Cc = Global.GetCcRecipients(imapMail);
                emailDto.Header.Date = imapMail.EmailDate;
                emailDto.Header.From = imapMail.FromAddress;
                emailDto.Header.ReplyTo = imapMail.ReplyTo;
                emailDto.Header.Sender = imapMail.FromAddress;
                emailDto.Header.Subject = imapMail.Subject;
                emailDto.Header.To = Global.GetToRecipients(imapMail);
                string calculatedUid;
                if (!string.IsNullOrEmpty(_emailSource.ToString()))
                {
                    calculatedUid = imapMail.GetImapUid().ToString(System.Globalization.CultureInfo.InvariantCulture) + "|" + _emailSource.ToString();
                }
                else
                {
                    calculatedUid = imapMail.GetImapUid().ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                emailDto.Header.Uid = calculatedUid;
                emailDto.Header.Id = calculatedUid;
                emailDto.Id = calculatedUid;

                // An X-Auto-Response-Suppress header with any value marks the mail as automatic; a
                // mail without that header keeps its default email type.
                if (imapMail.GetHeaderField("X-Auto-Response-Suppress") != null) //assign automatically generated email type
                {
                    emailDto.Header.EmailType = EmailType.Automatic;
                }
            }
            return emailDto;
        }
    }

    /*
     * Generate EmailReceivedDateComparer
     */

    public class EmailReceivedDateComparer : IComparer<EmailDto>
    {
        /// <summary>
        ///Compares two EmailReceivedDate  in the order like ascending or descending order
        /// or use to sorted the list order by EmailReceivedDate
        /// </summary>
        public int Compare(EmailDto source, EmailDto target)
        {
            // Orders the newest mail first: a source dated later than the target returns -1 and
            // sorts ahead of it, an earlier source returns 1, and equal dates return 0, so
            // List.Sort with this comparer puts the latest mail at index 0.
            if (source.Header.Date < target.Header.Date)
                return 1;
            if (source.Header.Date > target.Header.Date)
                return -1;
            else
                return 0;
        }
    }
}
