/*
 * Runs a full-text email search when a FullTextSearchEmailRequest arrives on the Rebus bus and
 * returns the matches over the bus. Handle first sends a SearchStarted notice. It then searches
 * each permitted mailbox through EWSClient and turns every hit into an EmailDto. Helper splits off
 * the auto emails, and the rest go out as SearchEmailResponse messages in chunks of
 * HandlerSettings.ResultPerResponse, followed by a SearchCompleted notice. The auto emails are
 * moved last. Every outgoing message copies the "rbs2-corr-id" header of the message being
 * handled, so the send methods only work while a message is being handled.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// Rebus handler for full-text search requests; it keeps only the bus and a logger per
    /// instance, plus one static configuration shared by all instances.
    /// </summary>
    [Schema(ClassType.IntegrationHandler)]
    public sealed class FullTextSearchEmailHandler: IHandleMessages<FullTextSearchEmailRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// Read by GetMailboxName for every source; it must be assigned before that method runs,
        /// because a null value throws on member access.
        /// </summary>
        internal static ConfigureReceiveMailInformation ConfigureMailInformation;
        
        /// <summary>
        /// Handle checks this for null in its catch block before it reports an error over the bus.
        /// </summary>
        public IBus Bus 
        { 
            get 
            { 
                return this._bus; 
            } 
        }

        public FullTextSearchEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FullTextSearchEmailHandler));
        }

        /// <summary>
        /// Runs the steps in a fixed order: started notice, search, filter, chunked responses,
        /// completed notice, then moving auto emails. A null request is only logged, so no notices
        /// are sent for it. Any exception before the move is logged with its inner exception,
        /// turned into an EmailBusinessExceptionMessage and sent. A SearchCompleted notice is then
        /// sent as well, so the receiver of the SearchStarted notice still sees the search end.
        /// </summary>
        public async Task Handle(FullTextSearchEmailRequest message)
        {
            try
            {
                if (message != null)
                {
                    await SendSearchStartedNotification();

                    List<EmailDto> emailDtoList = SearchEmail(message);

                    List<EmailDto> autoEmailDtoList = null;
                    // FilterEmailList replaces the working list and puts the removed entries in
                    // autoEmailDtoList for the move step.
                    emailDtoList = Helper.FilterEmailList(emailDtoList, out autoEmailDtoList);

                    await SendFetchEmailResponseInChunks(emailDtoList, message.SessionId);

                    await SendSearchCompletedNotification();

                    // The move gets its own try block because results and the completed notice are
                    // already sent by now. A move failure is only logged and never reaches the
                    // outer catch.
                    try
                    {
                        Helper.MoveAutoEmail(autoEmailDtoList);
                    }
                    catch (Exception moveEx)
                    {
                        _logger.Error(moveEx);
                    }
                }
                else
                {
                    _logger.Error("Request is empty or Handler not enabled");
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (ex.InnerException != null)
                {
                    _logger.Error(ex.InnerException.Message + ex.InnerException.StackTrace);
                }

                if (this.Bus == null)
                {
                    return;
                }

                BusinessExceptionMessage busMessage = Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(message, ex);

                await AldevikBus.Send(this.Bus, HubQueueName.EMAIL, busMessage);

                await SendSearchCompletedNotification();
            }
            
        }

        /// <summary>
        /// Builds the result list from every default mailbox of the user. A mailbox is searched
        /// only if it matches SourceLocation when one is given and is listed in the rights list.
        /// With RetrieveMyEmails, only hits tied to the requester's own relationships are kept.
        /// Without it, every hit is kept and marked with whichever user's relationship matches it.
        /// </summary>
        private List<EmailDto> SearchEmail(FullTextSearchEmailRequest message)
        {
            List<string> mailboxList = Helper.GetDefaultMailboxForUser(message.UserId);

            List<EmailDto> emailDtoList = new List<EmailDto>();

            // With RetrieveMyEmails the list holds only this user's relationships; otherwise it
            // holds the list Helper returns without a user filter, which is used to mark other
            // users' emails.
            List<UserMailRelationship> userMailRelationships = message.RetrieveMyEmails ? Helper.GetUserMailRelationshipList(message.UserId) : Helper.GetUserMailRelationshipList();

            List<string> mailboxIdsByRights = Helper.GetMailboxIdsByRights(message.UserId, message.UICulture);

            foreach (string mailbox in mailboxList)
            {
                // A new client is created for each mailbox and disposed at the end of each pass,
                // including passes skipped by continue.
                using (EWSClient client = new EWSClient(mailbox))
                {
                    // SourceLocation is compared ignoring case. An empty SourceLocation lets every
                    // mailbox through this check.
                    if (!string.IsNullOrEmpty(message.SourceLocation) && string.Compare(message.SourceLocation, mailbox, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        continue;
                    }

                    // A null or empty rights list skips every mailbox and gives an empty result.
                    // IndexOf uses the default string equality, so here the match is
                    // case-sensitive.
                    if (mailboxIdsByRights == null || mailboxIdsByRights.Any() == false || mailboxIdsByRights.IndexOf(mailbox) == -1)
                    {
                        continue;
                    }

                    // Archive searches use the mailbox's archive folder; every other source
                    // searches "INBOX".
                    string mailBoxName = message.EmailSource == EmailSource.ARCHIVE ? Helper.GetArchiveFolderName(mailbox) : "INBOX";
 
                    _logger.Debug($"Getting mails for [{mailbox}]");
                    
                    var emailMessageList = client.SearchEmail(mailbox, mailBoxName, message.Query);

                    if (emailMessageList != null && emailMessageList.Any())
                    {
                        _logger.Debug($"Received total {emailMessageList.Count} emails from server for [{mailbox}] ");

                        if (message.RetrieveMyEmails)
                        {
                            // With no relationships for the user, this mailbox adds nothing even
                            // when the server returned hits.
                            if (userMailRelationships.Any())
                            {
                                foreach (var relation in userMailRelationships)
                                {
                                    EmailMessage messageAndMineInboundFolderEmail;
                                    
                                    //Using partid search
                                    if (!string.IsNullOrEmpty(relation.EmailUniqueId) && relation.EmailUniqueId.Contains('|'))
                                    {
                                        messageAndMineInboundFolderEmail = emailMessageList.Find(m => m.Id.ToString() == relation.EmailUniqueId.Split('|')[0]);
                                    }
                                    else
                                    {
                                        messageAndMineInboundFolderEmail = emailMessageList.Find(m => Helper.ParseId(m.Id.ToString()) == Helper.ParseId(relation.EmailUniqueId));
                                    }

                                    if (messageAndMineInboundFolderEmail != null)
                                    {
                                        EmailDto emailDto = GetMailDto(messageAndMineInboundFolderEmail, message.SessionId, message.EmailSource, mailbox);

                                        // The hit belongs to the requester, so it is shown as
                                        // inbound and handled by self.
                                        emailDto.Header.HandlerId = message.UserId;
                                        emailDto.Header.EmailType = EmailType.INBOUND;
                                        emailDto.Header.HandlerBySelf = true;
                                        emailDto.Header.EmailSource = message.EmailSource;
                                        emailDto.ObjectSource = this.GetType().Namespace;
                                        emailDto.Mailbox = mailbox;
                                        emailDto.Partial = true;
                                        emailDtoList.Add(emailDto);
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (EmailMessage messageInbuildFolderEmail in emailMessageList)
                            {
                                if (messageInbuildFolderEmail != null)
                                {
                                    // Messages without a UniqueId are skipped. For ones that have
                                    // it, the id is rebuilt in the same generated form that
                                    // GetMailDto puts on the dto, so it can be compared with
                                    // relationship ids.
                                    string streamResult = messageInbuildFolderEmail.Id.UniqueId;

                                    if (!string.IsNullOrEmpty(message.EmailSource.ToString()) && !string.IsNullOrEmpty(streamResult))
                                    {
                                        streamResult = Helper.GenerateEmailId(messageInbuildFolderEmail.Id.UniqueId, message.EmailSource.ToString(), mailbox);

                                        EmailDto emailDto = GetMailDto(messageInbuildFolderEmail, message.SessionId, message.EmailSource, mailbox);

                                        // Relationship ids containing '|' must equal the generated
                                        // id exactly. Only when none does is a second lookup made,
                                        // comparing ParseId results.
                                        UserMailRelationship userMailRelationshipObj =
                                            userMailRelationships.Find(um => !string.IsNullOrEmpty(um.EmailUniqueId) && um.EmailUniqueId.Contains('|') && streamResult == um.EmailUniqueId);

                                        if (userMailRelationshipObj == null)
                                            userMailRelationshipObj = userMailRelationships.Find(um =>
                                                Helper.ParseId(streamResult) == Helper.ParseId(um.EmailUniqueId));

                                        // A matched relationship marks the email as handled by
                                        // that user. It is left enabled only when that user is the
                                        // requester; otherwise it is disabled.
                                        if (userMailRelationshipObj != null)
                                        {
                                            emailDto.Header.HandlerId = userMailRelationshipObj.UserId;
                                            emailDto.Header.EmailSource = EmailSource.INTERNAL;

                                            if (!string.IsNullOrEmpty(emailDto.Header.HandlerId))
                                            {
                                                emailDto.IsMarked = true;
                                            }

                                            if (userMailRelationshipObj.UserId == message.UserId)
                                            {
                                                emailDto.Disabled = false;
                                                emailDto.Header.HandlerBySelf = true;
                                            }
                                            else
                                            {
                                                emailDto.Disabled = true;
                                            }
                                        }

                                        emailDto.Mailbox = mailbox;
                                        emailDto.Header.EmailSource = message.EmailSource;
                                        emailDto.ObjectSource = this.GetType().Namespace;
                                        // Search hits carry no attachments; Partial flags the dto
                                        // as not fully loaded.
                                        emailDto.AttachmentList = new List<EmailAttachmentDto>();
                                        emailDto.HeaderOnly = false;
                                        emailDto.Partial = true;
                                        emailDtoList.Add(emailDto);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        _logger.Debug("Not found any emails");
                    }
                }
            }

            // Both helpers run once over the combined list from all mailboxes, not once per
            // mailbox.
            Helper.AssignLookingOn(emailDtoList);
            Helper.AssignMemo(emailDtoList);

            return emailDtoList;
        }

        /// <summary>
        /// Copies date, sender, subject and To addresses from the EWS message and sets Id,
        /// Header.Id and Header.Uid to the same generated id. A dto with a non-null Header is
        /// returned even for a null message. If reading a property throws, the error is logged and
        /// the dto keeps only the fields set before it.
        /// </summary>
        private EmailDto GetMailDto(EmailMessage emailMessage, string sessionId, EmailSource emailSource, string mailbox)
        {
            EmailDto emailDto = new EmailDto { Header = new EmailHeaderDto() };

            if (emailMessage != null)
            {
                try
                {
                    emailDto.Header.Date = emailMessage.DateTimeReceived;
                    emailDto.Header.From = EWSClient.GetFromAddressInEmailMessage(emailMessage);
                    emailDto.Header.Sender = emailDto.Header.From;
                    emailDto.Header.Subject = emailMessage.Subject;
                    // With no To recipients, To becomes an empty list rather than null.
                    emailDto.Header.To = emailMessage.ToRecipients.Any() ? emailMessage.ToRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();

                    string uniqueId = emailMessage.Id.UniqueId;

                    if (!string.IsNullOrEmpty(emailSource.ToString()))
                    {
                        uniqueId = Helper.GenerateEmailId(uniqueId, emailSource.ToString(), mailbox);
                    }

                    emailDto.Header.Uid = uniqueId;
                    emailDto.Header.Id = uniqueId;
                    emailDto.Id = uniqueId;
                }

                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }

            return emailDto;
        }

        /// <summary>
        /// Splits the list into responses of at most ResultPerResponse items. For example, 25
        /// results with a chunk size of 10 go out as 10, 10 and 5, and the last chunk is cut to the
        /// remaining count. A list no longer than the chunk size, including an empty one, goes out
        /// as a single response. A null list sends nothing.
        /// </summary>
        private async Task SendFetchEmailResponseInChunks(List<EmailDto> emailList, string sessionId)
        {
            if(emailList != null)
            {
                int resultCount = emailList.Count;
                int chunkSizePermitted = HandlerSettings.ResultPerResponse;
                int resultSentCount = 0;

                if (resultCount <= chunkSizePermitted)
                {
                    await SendFetchEmailResponse(emailList, sessionId);
                }
                else
                {
                    //loop to send chunks
                    while (resultSentCount != resultCount)
                    {
                        List<EmailDto> emailListPartial;

                        if(resultSentCount + chunkSizePermitted > resultCount)
                        {
                            emailListPartial = GetPartialList(resultSentCount, resultCount - resultSentCount, emailList);                           
                        }
                        else
                        {
                            emailListPartial = GetPartialList(resultSentCount, chunkSizePermitted, emailList);
                        }

                        // The loop ends when the sent count reaches the total, so it advances by
                        // the size of the chunk actually taken.
                        resultSentCount += emailListPartial.Count;

                        await SendFetchEmailResponse(emailListPartial, sessionId);
                    }
                }
            }            
        }

        /// <summary>
        /// Each chunk is a separate message with the same correlation id and session id, so the
        /// receiver can join the chunks back together.
        /// </summary>
        private async Task SendFetchEmailResponse(List<EmailDto> emailList, string sessionId)
        {
            SearchEmailResponse searchEmailResponse = new SearchEmailResponse() 
            {
                Handler = GetType().FullName, 
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                EmailDtoList = emailList,
                SessionId = sessionId
            };

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, searchEmailResponse);
        }

        /// <summary>
        /// Copies count items starting at index. The caller must keep index + count within the
        /// list, or the indexer throws. A null or empty source gives an empty list.
        /// </summary>
        private List<EmailDto> GetPartialList(int index, int count, List<EmailDto> emailDtoList)
        {
            List<EmailDto> emailDtoListPartial = new List<EmailDto>();

            if (emailDtoList != null)
            {
                if (emailDtoList.Any())
                {
                    for (int eachEmail = index; eachEmail < index + count; eachEmail++)
                    {
                        emailDtoListPartial.Add(emailDtoList[eachEmail]); 
                    }
                }
            }

            return emailDtoListPartial;
        }

        /// <summary>
        /// Maps an email source to a configured folder name. INTERNAL and any source without its
        /// own case both give MailReceiverBox.
        /// </summary>
        internal static string GetMailboxName(EmailSource source)
        {
            switch(source)
            {
                case EmailSource.ARCHIVE:
                    {
                        return ConfigureMailInformation.ArchiveFolderName;
                    }
                case EmailSource.CALLBACK:
                    {
                        return ConfigureMailInformation.CallbackNoteFolderName;
                    }
                case EmailSource.INTERNAL:
                    {
                        return ConfigureMailInformation.MailReceiverBox;
                    }
                case EmailSource.SEND:
                    {
                        return ConfigureMailInformation.SentBoxFolderName;
                    }
                default:
                    {
                        return ConfigureMailInformation.MailReceiverBox;
                    }
            }
        }

        /// <summary>
        /// This notice and SearchCompleted carry the same handler name, content type and
        /// correlation id, so a receiver can pair the two.
        /// </summary>
        private async Task SendSearchStartedNotification()
        {
            SearchStarted searchStarted = new SearchStarted
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Telephone_AgencyTelephone_TelephoneCallLog_Email,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"]
            };

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, searchStarted);
        }

        /// <summary>
        /// Handle can send this twice on one request: once after the chunked responses, and again
        /// from its catch block if a later step before the move throws.
        /// </summary>
        private async Task SendSearchCompletedNotification()
        {
            SearchCompleted searchCompleted = new SearchCompleted
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Telephone_AgencyTelephone_TelephoneCallLog_Email,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"]
            };

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, searchCompleted);
        }
    }
}
