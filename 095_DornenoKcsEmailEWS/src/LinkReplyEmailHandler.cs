/*
 * Handles LinkReplyEmailRequest messages and drives the archiving of a replied email through
 * several steps in order. It archives the email in Exchange via EWSClient and deletes its
 * external-entity record. It then asks the email coordinator to unlock the original id, sends a
 * task-related request with the trimmed reply text, and saves a user–mail relationship row. Next
 * it replies to the requester with the archived id and sends a SearchAndLinkReplyMailRequest to
 * its own queue. The second Handle only logs the outcome of that search. Any exception in the main
 * flow is logged and answered with a reply that carries no archived id.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Email;
using Dorneno.Kcs.Core.Repository;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Email.EWS
{
    public class LinkReplyEmailHandler : IHandleMessages<LinkReplyEmailRequest>, IHandleMessages<SearchAndLinkReplyMailResponse>
    {
        #region Private Member(s)
        /// <summary>
        /// Log4net logger for this handler type, set once in the constructor.
        /// </summary>
        private ILog _logger;
		private readonly IBus _bus;
        #endregion

        #region Public Property
		public IBus Bus { get { return _bus; } }
		#endregion
        public LinkReplyEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LinkReplyEmailHandler));
        }

        #region Public Method(s)
        public async Task Handle(LinkReplyEmailRequest requestMessage)
        {            
            try
            {
                // Invalid requests end here without any reply being sent.
                if (requestMessage == null || requestMessage.ArchiveEmail == null || requestMessage.ArchiveEmail.Header == null)
                {
                    return;
                }

                // Emails with no ObjectSource, or with the source "Dorneno.Kcs.Email.Receive", are
                // ignored, again without a reply.
                if (string.IsNullOrEmpty(requestMessage.ArchiveEmail.ObjectSource)
                    || requestMessage.ArchiveEmail.ObjectSource == "Dorneno.Kcs.Email.Receive")
                {
                    return;
                }

                EmailDto archieveEmail = null;
                string archieveMailbox = string.Empty;
                // ArchiveEmail returns false only when the header Uid is empty. In that case
                // archieveEmail is still null, so the reply carries no ArchievedMailId.
                if (!ArchiveEmail(requestMessage.ArchiveEmail.Header.Uid, requestMessage.ArchiveEmail, requestMessage.UserId, out archieveEmail, out archieveMailbox))
                {
                    await SendLinkEmailResponse(archieveEmail,requestMessage);
                    return;
                }

                ExternalEntityDataManager externalEntityDataManager = new ExternalEntityDataManager();
                // Uses the original Uid, not the archived id, together with this namespace and the
                // Email entity name to find the record to delete.
                externalEntityDataManager.DeleteExternalEntity(requestMessage.ArchiveEmail.Header.Uid, GetType().Namespace, StringFunctions.ToString(EntityFqdn.Email));

                #region Unlock Email Request
                 UnlockEmailRequest unlockEmailRequest = new UnlockEmailRequest()
                    {
                        EmailUniqueId = requestMessage.ArchiveEmail.Header.Uid,
                        SessionId = requestMessage.SessionId,
                        LogOnName = requestMessage.LogOnName,
                        FromHandler = typeof(LinkReplyEmailHandler).Namespace
                    };
                // Unlocks the email by its original Uid. The archived copy gets a new id built in
                // GetMailDto.
                await AldevikBus.Send(Bus,ComponentQueueName.EMAIL_COORDINATOR, unlockEmailRequest);
                #endregion

                // The original body is passed as reply text; SendHandleEmailTask reduces it to the
                // part above the quoted original.
                await SendHandleEmailTask(archieveEmail, requestMessage.OriginalEmailBody, requestMessage);
                
                if (archieveEmail != null)
                {
                    _logger.Debug("Found archive mail with uid " + archieveEmail.Id);
                }

                
                MakeEntryInUserRelationshipTable(archieveEmail, requestMessage);

                // The handler id is set just before the reply, so the requester sees the acting
                // user on the returned DTO.
                archieveEmail.Header.HandlerId = requestMessage.UserId;
                await SendLinkEmailResponse(archieveEmail, requestMessage);
                
                // Runs last, after the requester has its reply. The result arrives later as a
                // SearchAndLinkReplyMailResponse handled below.
                await SearchAndLinkReplyMail(archieveEmail, archieveMailbox, requestMessage);
            }
            catch (Exception ex)
            {
                // A failure at any step replies with null, so the response still carries the
                // correlation fields but no archived id. An exception thrown by that reply itself
                // leaves the handler.
                _logger.Error(ex);
                await SendLinkEmailResponse(null, requestMessage);
            }
        }

        /// <summary>
        /// create user relationship entry,This table will be used to link archived email on saving time tab.
        /// </summary>
        /// <param name="archiveEmail"></param>
        /// <param name="requestMessage"></param>
        private void MakeEntryInUserRelationshipTable(EmailDto archiveEmail, Message requestMessage)
        {
            // Nothing is saved without a user id or an archived id.
            if(string.IsNullOrEmpty(requestMessage.UserId) || archiveEmail==null || string.IsNullOrEmpty(archiveEmail.Id))
            {
                return;
            }
            
            _logger.Debug(string.Format("Adding entry in UserRelationship table with user id:{0},email uid:{1}",requestMessage.UserId,archiveEmail.Id));
            UserMailRelationship userRelationship = new UserMailRelationship()
            {
                UserId = requestMessage.UserId,
                EmailUniqueId = archiveEmail.Id
            };
            // The outer manager supplies the native persistence context; both are disposed after
            // the single save.
            using (PersistenceManager persistencManager = new PersistenceManager())
            using (IPersistenceManager burContext = persistencManager.NativePersistenceManager())
            {
                burContext.Save<UserMailRelationship>(userRelationship);
            }
        }

        private bool ArchiveEmail(string emailUniqueId, EmailDto archiveEmail, string userId, out EmailDto archievedEmail, out string archieveMailbox)
        {
            archievedEmail = null;
            bool valueToReturn = false;
            archieveMailbox = string.Empty;
            if (!string.IsNullOrEmpty(emailUniqueId))
            {
                string source = string.Empty;
                // Helper.ParseId strips the source tag from the id and returns it separately; the
                // bare id is what EWS receives.
                emailUniqueId = Helper.ParseId(emailUniqueId, out source);
                
                // The mailbox resolved here decides which mailbox EWSClient connects to. It may be
                // empty, which the Archive branch compensates for afterwards.
                archieveMailbox = EmailHelper.GetMailboxForEmail(archiveEmail, userId);

                using (EWSClient ewsClient = new EWSClient(archieveMailbox))
                {
                    EmailMessage sourceMail = null;
                    // An email already tagged "Archive" is only fetched, not moved. If no mailbox
                    // was resolved, it takes ReceivedBy, or the first To recipient when ReceivedBy
                    // is absent.
                    if (source == "Archive")
                    {
                        sourceMail = ewsClient.GetEmailById("", emailUniqueId);
                        archieveMailbox = string.IsNullOrEmpty(archieveMailbox) ? sourceMail.ReceivedBy == null ? sourceMail.ToRecipients[0].Address : sourceMail.ReceivedBy.Address : archieveMailbox;
                    }
                    else
                    {
                        // Any other source moves the email into the folder configured under
                        // MailboxSetting.ARCHIEVE_FOLDER for that mailbox; the moved message is
                        // what gets mapped.
                        sourceMail = ewsClient.MoveEmailToFolder(emailUniqueId, archiveEmail.Mailbox, MailboxSetting.ARCHIEVE_FOLDER);
                    }


                    archievedEmail = GetMailDto(sourceMail, EmailSource.ARCHIVE, archieveMailbox);
                    // True here means the EWS calls completed; their exceptions propagate to
                    // Handle's catch.
                    valueToReturn = true;
                }
            }
            return valueToReturn;
        }

        

        private EmailDto GetMailDto(EmailMessage emailMessage,EmailSource emailSource,string mailbox)
        {
            // A null message still yields a DTO with an empty header and null ids.
            EmailDto ed = new EmailDto();
            ed.Header = new EmailHeaderDto();

            if (emailMessage != null)
            {
                // Cc and To become plain address lists, and ReplyTo keeps only its first address
                // or "". Sender is filled from From.
                ed.Header.Cc = emailMessage.CcRecipients.Any() ? emailMessage.CcRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();
                ed.Header.Date = emailMessage.DateTimeReceived;
                ed.Header.From = emailMessage.From.Address;
                ed.Header.ReplyTo = emailMessage.ReplyTo.Any() ? emailMessage.ReplyTo.First().Address : string.Empty;
                ed.Header.Sender = emailMessage.From.Address;
                ed.Header.Subject = emailMessage.Subject;
                ed.Header.To = emailMessage.ToRecipients.Any() ? emailMessage.ToRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();

                string id = emailMessage.Id.UniqueId;
                if(!string.IsNullOrEmpty(emailSource.ToString()))
                {
                    // The id becomes "uid|ARCHIVE", followed by the encrypted mailbox when
                    // mailbox-wise access is enabled.
                    id = HandlerSettings.IsMailboxWiseAccessEnabled ? string.Format("{0}|{1}|{2}",id, emailSource.ToString(), Cryptographer.Encrypt(mailbox)) :  string.Format("{0}|{1}",id, emailSource.ToString());
                }

                // The same composite id is written to all three id fields, and it is what
                // SendLinkEmailResponse returns as ArchievedMailId.
                ed.Header.Uid = id;
                ed.Header.Id = id;
                ed.Id = id;
                // Marks the DTO as coming from this namespace.
                ed.ObjectSource = GetType().Namespace;
            }

            return ed;
        }

        private async Task SendLinkEmailResponse(EmailDto emailData, LinkReplyEmailRequest requestMessage)
        {
            // ArchievedMailId stays unset when emailData is null, which is how the requester sees
            // a failed or skipped archive.
            LinkReplyEmailResponse response = new LinkReplyEmailResponse();
            if (emailData != null)
            {
                response.ArchievedMailId = emailData.Id;
            }
            response.Handler = GetType().FullName;
            response.MessageId = requestMessage.MessageId;
            response.UserId = requestMessage.UserId;
            response.UniqueId = requestMessage.UniqueId;
            response.SessionId = requestMessage.SessionId;
            response.LogOnName = requestMessage.LogOnName;
            response.OriginalSagaUniqueId = requestMessage.OriginalSagaUniqueId;
            
            // Reply routes the response back to the sender of the message currently being handled.
            await AldevikBus.Reply(Bus,response);
        }

        private async Task SendHandleEmailTask(EmailDto archiveMail, string replyText, LinkReplyEmailRequest requestMessage)
        {
            if (archiveMail != null && requestMessage != null)
            {
                if (!string.IsNullOrEmpty(replyText))
                {
                    replyText = HtmlParser.ToPlaintext(replyText);
                    // Keeps only the text before the marker: "Thanks--- Original message ---Hi"
                    // becomes "Thanks". The replyText comes from HtmlParser.ToPlaintext and may
                    // not contain the marker; in that case the whole text is kept.
                    replyText = replyText.Split(new[] { "--- Original message ---" }, StringSplitOptions.None)[0];
                }

                // Pairs the original Uid with the archived id so the tasks component can relate
                // them.
                HandleTaskRelatedEmailRequest htrer = Helper.GetEmailTaskRequest(requestMessage, requestMessage.ArchiveEmail.Header.Uid, archiveMail.Id, replyText);
                await AldevikBus.Send(Bus, ComponentQueueName.TASKS_CDR, htrer);
            }
        }


        public async Task SearchAndLinkReplyMail(EmailDto arhivedEmail, string mailbox, LinkReplyEmailRequest requestMessage)
        {
            var searchAndLinkReplyMailRequest = new SearchAndLinkReplyMailRequest
            {
                ArchiveEmail = arhivedEmail,
                Mailbox = mailbox,
                OriginalEmailBody = requestMessage.OriginalEmailBody,
                ReplyEmailSearchDto = requestMessage.ReplyEmailSearchDto,
                UserId = requestMessage.UserId,
                SessionId = requestMessage.SessionId,
                MessageId = requestMessage.MessageId,
                UniqueId = requestMessage.UniqueId,
                OriginalSagaUniqueId = requestMessage.OriginalSagaUniqueId,
                FromHandler = "Dorneno.Kcs.Email.EWS"
            };
            // SendLocal puts the request on this endpoint's own input queue rather than another
            // component's.
            await _bus.SendLocal(searchAndLinkReplyMailRequest);
        }

        public async Task Handle(SearchAndLinkReplyMailResponse message)
        {
            // The outcome is only logged here; no further message is sent either way.
            if (message.IsLinked)
            {
                _logger.Debug($"Successfully linked reply email. Archive ID: {message.ArchiveEmailId}, Reply ID: {message.ReplyEmailId}, Saga ID: {message.OriginalSagaUniqueId}");
            }
            else
            {
                _logger.Error($"Failed to link reply email. Error: {message.ErrorMessage},Archive ID: {message.ArchiveEmailId},Saga ID: { message.OriginalSagaUniqueId}");
            }
        }

      
    #endregion
    }
}
