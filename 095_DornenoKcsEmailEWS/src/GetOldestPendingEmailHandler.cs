/*
 * Answers a request for the next email to work on: it scans the requested mailboxes over Exchange
 * Web Services, picks the oldest message not yet tied to a user, assigns it to the requesting user
 * and sends it back on the email hub queue. Handle drives the flow, GetOldestPendingEmail does the
 * search and assignment under a process-wide lock, and GetMailDto maps the Exchange message to an
 * EmailDto. Failures become business exception messages on the same queue.
 * EmailReceivedDateComparer orders email DTOs newest first.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;
using Microsoft.Exchange.WebServices.Data;
using Dorneno.Kcs.Core.Messages;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// Rebus handler for GetOldestPendingEmailRequest; every reply, whether an email, an empty
    /// result or an error, goes to HubQueueName.EMAIL.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class GetOldestPendingEmailHandler : IHandleMessages<GetOldestPendingEmailRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Static, so the lock is shared by all handler instances in the process, not just this
        /// one.
        /// </summary>
        private static readonly object SynchRoot = new object();
        public IBus Bus { get { return this._bus; } }
        private string _mailboxName = string.Empty;

        public GetOldestPendingEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(GetOldestPendingEmailHandler));
        }

        /// <summary>
        /// Handles the request for the oldest pending email.
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        public async Task Handle(GetOldestPendingEmailRequest message)
        {
            try
            {
                _logger.Debug(">> Handling GetOldestPendingEmailRequest");
                // Filled in by the search; it only leads to an error reply when no email was
                // found, so a failure in one mailbox does not block an email found in another.
                bool isErrorReceivedInAnyMaibox = false;
                EmailDto foundEmail = GetOldestPendingEmail(message, out isErrorReceivedInAnyMaibox);
                
                if((foundEmail == null) && isErrorReceivedInAnyMaibox == true)
                {
                    _logger.Error("One of mailbox is throwing an error");
                    // The reply is built from a new, bare exception because no exception object
                    // exists on this path; only the fact that some mailbox failed is reported.
                    Exception exception = new Exception();
                    BusinessExceptionMessage busMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(Bus, HubQueueName.EMAIL, busMessage);
                    return;
                }
                if (foundEmail == null)
                {
                    _logger.Debug("Did not find any oldest email from any mailboxes");
                }
                else
                {
                    String foundEmailSubject = foundEmail.Header != null ? foundEmail.Header.Subject : "";
                    _logger.DebugFormat("Found an email: {0}, sending response...", foundEmailSubject);
                }
                // Sent even when foundEmail is null, so the requester always gets a
                // FetchEmailResponse unless an error message was sent instead.
                await SendEmailResponseMessage(foundEmail, message.SessionId);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);

                // The inner exception's message and stack trace are logged as well, because the
                // outer exception may only wrap the real cause.
                if (exception.InnerException != null)
                {
                    _logger.Error(exception.InnerException.Message + exception.InnerException.StackTrace);
                }

                if (this.Bus != null)
                {
                    BusinessExceptionMessage busMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(Bus, HubQueueName.EMAIL, busMessage);
                }
            }
        }

        /// <summary>
        /// Wraps the email (possibly null) in a FetchEmailResponse; MessageContext.Current must be
        /// set, which holds while Handle runs inside the Rebus pipeline, and the correlation id
        /// header is copied so the requester can match the reply.
        /// </summary>
        private async Task SendEmailResponseMessage(EmailDto emailDto, string sessionId)
        {
            var msg = new FetchEmailResponse 
            { 
                DetailDto = emailDto,
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = sessionId               
            };
            _logger.Debug("Sending FetchEmailResponse...");
            await AldevikBus.Send(Bus, HubQueueName.EMAIL, msg);
        }

        /// <summary>
        /// Get the oldest pending email
        /// </summary>
        /// <param name="message">
        /// The message.
        /// </param>
        private EmailDto GetOldestPendingEmail(GetOldestPendingEmailRequest message, out bool isErrorReceivedInAnyMaibox)
        {
            // The whole search, through the call that locks the email to the user, runs under the
            // lock, so two requests in this process cannot both pick the same unassigned email.
            lock (SynchRoot)
            {
                // With no mailboxes given, the request itself is changed to hold only the
                // configured receiver login.
                if (message.Mailboxes == null || !message.Mailboxes.Any())
                {
                    _logger.Debug("Not found any mailbox under request message, adding mail receiver address: " + HandlerSettings.MailReceiverLogin);
                    message.Mailboxes = new List<string>();
                    message.Mailboxes.Add(HandlerSettings.MailReceiverLogin);
                }

                var mailboxes = message.Mailboxes;
                Dictionary<string, EmailMessage> resulted = new Dictionary<string, EmailMessage>();
                EmailDto emailDto = null;
                // The user/mail relationship list is loaded once per request; a message found in
                // it is already taken and is skipped.
                List<UserMailRelationship> userMailRelationships = Helper.GetUserMailRelationshipList();
                isErrorReceivedInAnyMaibox = false;
                foreach (var mailbox in mailboxes)
                {                    
                    using (EWSClient client = new EWSClient(mailbox))
                    {
                        _logger.Debug(string.Format("Getting oldest mails for '{0}' ", mailbox));
                        // The error flag is passed by ref across every mailbox's call, so the
                        // client code can set it from any of them.
                        var allUniqueIds = client.GetOldestEmails(mailbox, ref isErrorReceivedInAnyMaibox);
                        _logger.Debug("Received unique ids from server");
                        if (allUniqueIds != null && allUniqueIds.Any())
                        {
                            _logger.Debug(string.Format("Total received {0} unique ids", allUniqueIds.Count()));
                            foreach (var item in allUniqueIds)
                            {
                                // Task reply and auto-reply subjects are never offered as pending
                                // work.
                                if (!Helper.IsTaskReplyMail(item.Subject) && !Helper.IsAutoReply(item.Subject))
                                {
                                    if (item is EmailMessage)
                                    {
                                        EmailMessage emailMessage = item as EmailMessage;
                                        // The id includes the EWS source and the mailbox name, so
                                        // the same Exchange message in two mailboxes yields two
                                        // different ids.
                                        String uid = Helper.GenerateEmailId(item.Id.UniqueId, EmailSource.EWS.ToString(), mailbox);
                                        // First an exact match, limited to stored ids that contain
                                        // '|'; if that fails, the ParseId forms of the two ids are
                                        // compared as a fallback.
                                        var result = userMailRelationships.Find(um => !String.IsNullOrEmpty(um.EmailUniqueId) 
                                                     && um.EmailUniqueId.Contains('|') 
                                                     && uid == um.EmailUniqueId);
                                        if (result == null)
                                        {
                                            _logger.Debug(String.Format("Not found user mail relationship with ID: {0} ", uid));
                                            result = userMailRelationships.Find(um => Helper.ParseId(uid) == Helper.ParseId(um.EmailUniqueId));
                                        }
                                        if(result == null)
                                        {
                                            _logger.Debug(String.Format("Not found user mail relationship with ID: {0}", Helper.ParseId(uid)));
                                            // Only the first free message in the order returned by
                                            // GetOldestEmails is kept per mailbox; break leaves
                                            // the loop for this mailbox. If a mailbox name is
                                            // listed twice and both passes find a message, Add
                                            // throws and Handle's catch sends a business
                                            // exception.
                                            resulted.Add(mailbox, emailMessage);
                                            break;
                                        }
                                    }                                    
                                }
                            }
                        }
                        else
                        {
                            _logger.Debug("allUniqueIds is null or not found any");
                        }
                    }
                }
                if (resulted.Any())
                {
                    // The candidates are compared by received time, e.g. mailbox A at 09:00 and
                    // mailbox B at 08:30 gives B's message.
                    EmailMessage oldestEmailMessage = resulted.Values.OrderBy(x => x.DateTimeReceived).First();
                    // The mailbox is found again by matching the chosen message object by
                    // reference against the dictionary values.
                    string finalMailbox = resulted.FirstOrDefault(x => x.Value == oldestEmailMessage).Key;
                    _logger.Debug(string.Format("Found oldest email from mailbox: {0}", finalMailbox));
                    using (EWSClient client = new EWSClient(finalMailbox))
                    {
                        // The full message is fetched again by its unique id, because the
                        // candidates from the search may not carry the body and headers used
                        // below.
                        var foundMessage = client.GetEmailById(String.Empty, oldestEmailMessage.Id.UniqueId);
                        if (foundMessage != null)
                        {
                            _logger.Debug("Got the complete email message from EWS");
                            emailDto = GetMailDto(foundMessage, message.SessionId, finalMailbox);
                            _logger.Debug("Email dto set for an email message");
                            emailDto.Mailbox = finalMailbox;
                            emailDto.Body = new EmailBodyDto();
                            emailDto.Body.Body = foundMessage.Body.Text;
                            emailDto.Body.IsBodyHtml =
                                foundMessage.Body.BodyType == BodyType.HTML;
                            // AssociatedEmails and PlainTextBody are both derived from the raw
                            // body text, whether HTML or plain.
                            emailDto.Body.AssociatedEmails = HtmlParser.GetEmailList(emailDto.Body.Body);
                            emailDto.Body.PlainTextBody =
                               HtmlParser.ToPlaintext(emailDto.Body.Body);
                            emailDto.Header.EmailSource = EmailSource.EWS;
                            emailDto.ObjectSource = this.GetType().Namespace;
                            emailDto.AttachmentList = new List<EmailAttachmentDto>();
                            emailDto.Partial = false;
                            emailDto.HeaderOnly = false;
                            //Assign mail to user
                            Helper.LockEmailByUserId(emailDto.Id, message.UserId);
                            if (emailDto.Header != null)
                            {
                                emailDto.Header.HandlerId = message.UserId;
                                emailDto.Header.HandlerBySelf = true;
                            }
                        }
                    }
                }
                return emailDto;
            }
        }

        /// <summary>
        /// A null message still returns a DTO with an empty header; otherwise the header fields are
        /// copied from the Exchange message.
        /// </summary>
        public EmailDto GetMailDto(EmailMessage emailMessage, String sessionId, String mailbox)
        {
            var msg = new EmailDto { Header = new EmailHeaderDto() };
            if (emailMessage != null)
            {
                Helper.GetBodyContent(emailMessage, sessionId);
                _logger.Debug("body content set for an email");
                // Cc and To are always non-null lists, empty when there are no recipients; ReplyTo
                // takes only the first address.
                msg.Header.Cc = emailMessage.CcRecipients.Any()
                                    ? emailMessage.CcRecipients.Select(recipient => recipient.Address).ToList()
                                    : new List<string>();
                msg.Header.Date = emailMessage.DateTimeReceived;
                msg.Header.From = emailMessage.From.Address;
                msg.Header.ReplyTo = emailMessage.ReplyTo.Any() ? emailMessage.ReplyTo.First().Address : string.Empty;
                msg.Header.Sender = emailMessage.From.Address;
                msg.Header.Subject = emailMessage.Subject;
                msg.Header.To = emailMessage.ToRecipients.Any()
                                    ? emailMessage.ToRecipients.Select(recipient => recipient.Address).ToList()
                                    : new List<string>();
                // The same id is built as in the search, so the value stored by LockEmailByUserId
                // can match a later relationship lookup.
                String uid = emailMessage.Id.UniqueId;
                if (!String.IsNullOrEmpty(EmailSource.EWS.ToString()))
                {
                    uid = Helper.GenerateEmailId(uid, EmailSource.EWS.ToString(), mailbox);
                }
                // One value serves as the Uid, the header Id and the entity Id.
                msg.Header.Uid = uid;//Message Uid received from the client for fetching body and attachment data, from the server
                msg.Header.Id = uid;//Entity Header Id for fetching header from the server
                msg.Id = uid;//Entity Id for fetching entity from the server
                if (emailMessage.InternetMessageHeaders != null)
                {
                    // Header names are compared in lower case, so "X-Auto-Response-Suppress" in
                    // any casing marks the email as an auto reply.
                    if (emailMessage.InternetMessageHeaders.Any(x => x.Name.ToLowerInvariant() == "x-auto-response-suppress"))
                    {
                        msg.Header.EmailType = EmailType.AutoReply;
                    }
                }
            }
            return msg;
        }
    }

    /// <summary>
    /// Sorts EmailDto values by header date in descending order, newest first.
    /// </summary>
    public class EmailReceivedDateComparer : IComparer<EmailDto>
    {
        public int Compare(EmailDto source, EmailDto target)
        {
            // An earlier source returns 1, so it sorts after the target; e.g. dates of 08:00 and
            // 09:00 come out as 09:00, then 08:00.
            if (source.Header.Date < target.Header.Date)
            {
                return 1;
            }
            if (source.Header.Date > target.Header.Date)
            {
                return -1;
            }
            // Equal dates return 0, which leaves the order of those emails up to the sort
            // algorithm in use.
            return 0;
        }
    }
}
