/*
 * Archives one email and then links it to its reply mail in the mailbox. Handle sets the mail
 * configuration on a disposable Global and checks the request, then ArchiveEmail archives the mail
 * and rewrites the request's email DTO with the new archive ID. If archiving succeeds, Handle
 * sends an unlock to the email coordinator, saves a user–mail relationship row and replies with
 * the archive ID. It then builds a subject filter, picks the first mailbox mail whose sender and
 * first recipient match, and sends a link request between the two mails. If archiving fails, or
 * any exception is raised, the reply carries no archive ID.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Email.Receive
{
    public class LinkReplyEmailHandler : IHandleMessages<LinkReplyEmailRequest>
    {
        private log4net.ILog _logger = null;
        /// <summary>
        /// Exposed so the AldevikBus send and reply calls all go through the one bus given to the
        /// constructor.
        /// </summary>
        public Rebus.Bus.IBus Bus
        {
            get
            {
                return _bus;
            }
        }
        private readonly IBus _bus;
        public LinkReplyEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LinkReplyEmailHandler));
        }

        /// <summary>
        /// Invalid input returns without any reply. A failed archive replies once with no ID. On
        /// success, the unlock, the relationship row and the reply come first, and the reply search
        /// and link request follow.
        /// </summary>
        public async Task Handle(LinkReplyEmailRequest requestMessage)
        {
            try
            {
                // Global is disposed when the block ends, including on each early return inside
                // it.
                using (Global globalClass = new Global())
                {
                    // Set before ArchiveEmail and GetMailFromMailbox, which both reach the mail
                    // server through this Global, so they act for the requesting user and session.
                    globalClass.ConfigureMailInformation = Global.CreateConfigureMailInformation(requestMessage.UserId, requestMessage.SessionId);
                    // A missing email or header ends the handler silently, with no response sent.
                    if (requestMessage.ArchiveEmail == null || requestMessage.ArchiveEmail.Header == null)
                        return;
                    // The email must carry an ObjectSource. Without one the handler also ends with
                    // no response.
                    if (string.IsNullOrEmpty(requestMessage.ArchiveEmail.ObjectSource))
                        return;
                    EmailDto arhivedEmail = null;
                    // The archive step rewrites the loaded mail's uid: the unlock takes the one the lock was made for.
                    string lockedUid = requestMessage.ArchiveEmail.Header.Uid;

                    // ArchiveEmail returns false when the server archived nothing. In that case
                    // arhivedEmail stays null.
                    if (!ArchiveEmail(globalClass, requestMessage.ArchiveEmail.Header.Uid, requestMessage.ArchiveEmail, out arhivedEmail))
                    {
                        // arhivedEmail is null here, so the response goes out without an
                        // ArchievedMailId.
                        await SendLinkEmailResponse(arhivedEmail, requestMessage);
                        return;
                    }

                    //Unlock Archive/Reply Mail
                    UnlockEmailRequest unlockEmailRequest = new UnlockEmailRequest() { EmailUniqueId = lockedUid };
                    unlockEmailRequest.SessionId = requestMessage.SessionId;
                    unlockEmailRequest.LogOnName = requestMessage.LogOnName;
                    unlockEmailRequest.FromHandler = "Dorneno.Kcs.Email.Receive";
                    // The unlock is sent only after a successful archive and before the
                    // relationship row or reply, so the lock is released even if a later step
                    // throws.
                    await AldevikBus.Send(this.Bus, ComponentQueueName.EMAIL_COORDINATOR, unlockEmailRequest);

                    // get mail from mailbox
                    if (arhivedEmail == null) return;

                    // Id is now the ID returned by the archive step, not the original mailbox uid.
                    _logger.Debug(string.Format("Found archive mail with uid:{0}", arhivedEmail.Id));

                    // The row is keyed by the new archive ID, so later lookups of the user's mails
                    // find it under that ID.
                    MakeEntryInUserRelationshipTable(arhivedEmail, requestMessage);
                    // HandlerId is set on the same DTO that LinkMails later sends as the link's
                    // source item, so the link request carries the requesting user.
                    arhivedEmail.Header.HandlerId = requestMessage.UserId;
                    // The archive ID is replied before the reply search, so the requester gets it
                    // whether or not a reply mail is found.
                    await SendLinkEmailResponse(arhivedEmail, requestMessage);

                    string from;
                    List<string> to;
                    // Only the subject goes into the server-side filter. The from and to values
                    // are matched in memory by GetMailFromMailbox.
                    string filter = GetSearchFilterForReplyMail(requestMessage.ReplyEmailSearchDto, out from, out to);
                    // DateTime.MinValue is only written to the log by GetMailFromMailbox and plays
                    // no part in the match.
                    EmailDto mailFromMailbox = GetMailFromMailbox(globalClass, filter, EmailSource.Mailbox, from, to, DateTime.MinValue);
                    if (mailFromMailbox != null)
                    {
                        _logger.Debug(string.Format("Found reply mail with uid:{0}", mailFromMailbox.Id));
                    }

                    if (arhivedEmail != null && mailFromMailbox != null)
                    {
                        LinkMails(arhivedEmail, mailFromMailbox, requestMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendLinkEmailResponse(null, requestMessage);
            }
        }

        /// <summary>
        /// Builds a single link with the archived mail as source and the reply as the marked
        /// target. Both are typed FileDocument and carry the full DTO as ObjectItem. If either mail
        /// is null, nothing is sent.
        /// </summary>
        private void LinkMails(EmailDto archiveMail, EmailDto replyMail, Message requestMessage)
        {
            _logger.Debug("trying to link between archive and reply mail.");
            if (archiveMail == null || replyMail == null) return;
            List<EntityLinkDto> entityLinkDtoList = new List<EntityLinkDto>();
            EntityLinkDto entityLinkDto = new EntityLinkDto();
            EntityLinkDetailDto sourceEntityLinkDetailDto = new EntityLinkDetailDto()
            {
                ObjectId = archiveMail.Id,
                ObjectContentType = StringFunctions.ToString(EntityFqdn.FileDocument),
                ObjectSource = archiveMail.ObjectSource,
                ObjectItem = archiveMail
            };
            entityLinkDto.SourceObject = sourceEntityLinkDetailDto;
            EntityLinkDetailDto targetEntityLinkDetailDto = new EntityLinkDetailDto()
            {
                ObjectId = replyMail.Id,
                ObjectContentType = StringFunctions.ToString(EntityFqdn.FileDocument),
                ObjectSource = replyMail.ObjectSource,
                ObjectItem = replyMail
            };
            entityLinkDto.TargetObject = targetEntityLinkDetailDto;
            entityLinkDto.TargetObject.IsMarked = true;
            entityLinkDto.CreatedById = requestMessage.UserId;
            entityLinkDtoList.Add(entityLinkDto);
            // Waited for, so the debug line below is logged after the send, and a send failure is
            // caught by Handle.
            SendCreateOrUpdateEntityLinkRequestMessage(entityLinkDtoList, requestMessage).GetAwaiter().GetResult();
            _logger.Debug("Request sent for link between archive and reply mail.");
        }

        /// <summary>
        /// The message IDs, session and user are copied from the incoming request so the link
        /// request can be traced back to it. The request goes to the native system components
        /// queue.
        /// </summary>
        private async Task SendCreateOrUpdateEntityLinkRequestMessage(List<EntityLinkDto> entityLinkDtoList, Message requestMessage)
        {
            CreateOrUpdateEntityLinkRequest createOrUpdateEntityLinkRequest = new CreateOrUpdateEntityLinkRequest() { EntityLinkDtoList = entityLinkDtoList };
            createOrUpdateEntityLinkRequest.UniqueId = requestMessage.UniqueId;
            createOrUpdateEntityLinkRequest.MessageId = requestMessage.MessageId;
            createOrUpdateEntityLinkRequest.SessionId = requestMessage.SessionId;
            createOrUpdateEntityLinkRequest.UserId = requestMessage.UserId;
            createOrUpdateEntityLinkRequest.FromHandler = "Dorneno.Kcs.Email.Receive";
            await AldevikBus.Send(Bus, ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, createOrUpdateEntityLinkRequest);
        }

        private EmailDto GetMailFromMailbox(Global global, string filter, EmailSource emailSource, string from, List<string> to, DateTime mailDate)
        {
            EmailDto mailFromMailbox = null;

            if (!string.IsNullOrEmpty(filter))
            {
                string mailboxName = EmailHelper.GetMailboxName(emailSource);
                _logger.Debug(string.Format("Searching mails in {0} with filter:{1}", mailboxName, filter));
                List<EmailDto> mailList = global.SearchEmailInSource(filter, mailboxName, EmailSource.Mailbox);
                if (mailList != null && mailList.Count > 0)
                {
                    _logger.Debug(string.Format("Found {0} mails in {1} with filter:{2}", mailList.Count, mailboxName, filter));
                    _logger.Debug(string.Format("Matching conditions with from:{0}, to:{1}, mail date:{2}", from, to, mailDate));
                    foreach (var item in mailList)
                    {
                        _logger.Debug(string.Format("Data in found mails for from:{0}, to:{1}, mail date:{2}", item.Header.From, item.Header.To, mailDate));
                        if (emailSource == EmailSource.Mailbox)
                        {
                            _logger.Debug("item.Header.From " + item.Header.From);
                            _logger.Debug("from " + from);
                            if (item.Header.From.ToUpperInvariant().Contains(from.ToUpperInvariant()))
                            {
                                if (item.Header.To != null && item.Header.To.Any() && to != null && to.Any() && item.Header.To[0].ToUpperInvariant().Contains(to[0].ToUpperInvariant()))
                                {
                                    mailFromMailbox = item;
                                    // The found mail is stamped with this handler's namespace as
                                    // its source, like the archived mail in ArchiveEmail.
                                    mailFromMailbox.ObjectSource = GetType().Namespace;
                                    mailFromMailbox.Header.EmailSource = emailSource;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    _logger.Debug(string.Format("Found 0 mails in {0} with filter:{1}", mailboxName, filter));
                }
            }
            return mailFromMailbox;
        }

        /// <summary>
        /// Returns the filter and fills the sender and recipient values from the criteria list. A
        /// null searchDto gives an empty filter, an empty from and an empty to list. A repeated
        /// Subject or From keeps the last value, while each To value is added to the list. Empty
        /// values are ignored.
        /// </summary>
        private string GetSearchFilterForReplyMail(SearchDto searchDto, out string from, out List<string> to)
        {
            string filter = "";
            from = "";
            to = new List<string>();
            if (searchDto != null)
            {
                string subject = "";
                foreach (StringCriteriaDto key in searchDto.StringCriteriaList)
                {
                    if (string.Compare(key.Name, "Subject", StringComparison.OrdinalIgnoreCase) == 0 && !string.IsNullOrEmpty(key.Value))
                    {
                        // Backslashes are escaped before quotes, so the backslashes added for
                        // quotes are not doubled again. For example, He said "hi" becomes SUBJECT
                        // "He said \"hi\"".
                        subject = "SUBJECT \"" + key.Value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                    }
                    else if (string.Compare(key.Name, "From", StringComparison.OrdinalIgnoreCase) == 0 && !string.IsNullOrEmpty(key.Value))
                    {
                        from = key.Value;
                    }
                    else if (string.Compare(key.Name, "To", StringComparison.OrdinalIgnoreCase) == 0 && !string.IsNullOrEmpty(key.Value))
                    {
                        to.Add(key.Value);
                    }
                }
                filter = subject;
            }
            _logger.Debug(string.Format("Search filter for reply mail : {0}", filter));
            return filter;
        }

        /// <summary>
        /// Does nothing without a user ID or an email ID. Otherwise it saves one row that
        /// PendingEmailsHandler later counts for that user. Both persistence managers are disposed
        /// after the save.
        /// </summary>
        private void MakeEntryInUserRelationshipTable(EmailDto archiveEmail, Message requestMessage)
        {
            if (string.IsNullOrEmpty(requestMessage.UserId) || archiveEmail == null || string.IsNullOrEmpty(archiveEmail.Id))
            {
                return;
            }
            _logger.Debug("Adding entry in UserRelationship table with user id,email uid");
            UserMailRelationship userMailRelationship = new UserMailRelationship();
            userMailRelationship.UserId = requestMessage.UserId;
            userMailRelationship.EmailUniqueId = archiveEmail.Id;
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    nativePersistenceManager.Save(userMailRelationship);
                }
            }
        }

        /// <summary>
        /// ArchievedMailId is filled only for a non-null email, so a null argument means failure to
        /// the requester. The correlation fields are copied from the request, and the response is
        /// sent as a bus reply rather than to a named queue.
        /// </summary>
        private async Task SendLinkEmailResponse(EmailDto emailData, LinkReplyEmailRequest requestMessage)
        {
            LinkReplyEmailResponse linkEmailResponse = new LinkReplyEmailResponse();
            if (emailData != null)
            {
                linkEmailResponse.ArchievedMailId = emailData.Id;
            }
            linkEmailResponse.Handler = GetType().FullName;
            linkEmailResponse.MessageId = requestMessage.MessageId;
            linkEmailResponse.UserId = requestMessage.UserId;
            linkEmailResponse.SessionId = requestMessage.SessionId;
            linkEmailResponse.LogOnName = requestMessage.LogOnName;
            linkEmailResponse.UniqueId = requestMessage.UniqueId;
            await AldevikBus.Reply(Bus, linkEmailResponse);
        }

        /// <summary>
        /// Archives the single uid through Global. On success it rewrites the caller's DTO in
        /// place: archievedEmail is the same object as archiveEmail, and it gets the first returned
        /// ID as both Id and Header.Uid, with Archive as its source. It returns true exactly when
        /// the server returned at least one ID. A null Global or an empty uid leaves the list
        /// empty, so the result is false.
        /// </summary>
        private bool ArchiveEmail(Global global, string emailUniqueId, EmailDto archiveEmail, out EmailDto archievedEmail)
        {
            //Load Email from server if mail source is archive
            archievedEmail = null;
            List<string> uids = new List<string>();
            List<string> archivedMails = new List<string>();
            if (global != null && !string.IsNullOrEmpty(emailUniqueId))
            {
                uids.Add(emailUniqueId);
                string emailBox = global.ConfigureMailInformation.MailReceiverBox;
                archivedMails = global.ArchieveMail(uids);
                if (archivedMails != null && archivedMails.Count > 0)
                {
                    archievedEmail = archiveEmail;
                    archievedEmail.Id = archivedMails[0];
                    archievedEmail.Header.Uid = archievedEmail.Id;
                    archievedEmail.Header.EmailSource = EmailSource.Archive;
                    archievedEmail.ObjectSource = GetType().Namespace;
                }
            }
            if (archivedMails == null || archivedMails.Count <= 0)
            {
                return false;
            }
            return true;

        }
    }
}
