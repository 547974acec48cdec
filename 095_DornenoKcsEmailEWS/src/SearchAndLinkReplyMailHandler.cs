/*
 * Looks for a reply mail in the Sent Items folder of a mailbox, turns the first match into an
 * e-mail DTO and asks the system components queue to link it to an archived mail, then replies to
 * the request with the outcome. Handle passes the subject from the search criteria to the server
 * search as the filter and keeps From and To for matching the results in memory. The reply carries
 * the found id, whether a link request was sent and any error text, and it goes out after both
 * success and failure.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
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
    public class SearchAndLinkReplyMailHandler : IHandleMessages<SearchAndLinkReplyMailRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Exposes the injected bus; the link request is sent through it.
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }
        public SearchAndLinkReplyMailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchAndLinkReplyMailHandler));
        }

        public async Task Handle(SearchAndLinkReplyMailRequest requestMessage)
        {
            bool isLinked = false;
            string replyEmailId = null;
            string errorMessage = null;
            try
            {

                string from;
                string to;
                // Only the subject goes to the server search; from and to stay empty when no
                // matching criteria are given.
                string mailSearchFilter = GetSearchFilterForReplyMail(requestMessage.ReplyEmailSearchDto, out from, out to);

                // Sent Items of the requested mailbox is searched, while the found mail is tagged
                // with the Inbox source below.
                var folder = new FolderId(WellKnownFolderName.SentItems, requestMessage.Mailbox);
                using (var ewsClient = new EWSClient(requestMessage.Mailbox))
                {
                    _logger.DebugFormat("Searching e-mail with filter: {0}, mailbox: {1}", mailSearchFilter, requestMessage.Mailbox);
                    _logger.Debug("Delay for 4 secs so emails can be found if recently moved");
                    await Task.Delay(4000);
                    var emailList = ewsClient.SearchEmail(folder, mailSearchFilter);
                    // A null result logs as zero and then skips the match loop.
                    _logger.Debug(string.Format("Found e-mails: {0}", emailList == null ? 0 : emailList.Count));
                    EmailDto replyEmailDto = null;
                    if (emailList != null && emailList.Any())
                    {
                        // Only the first mail that matches both addresses is used; the loop stops
                        // there.
                        foreach (EmailMessage email in emailList)
                        {
                            // Addresses compare case-insensitively against the first To recipient
                            // only; a mail without To recipients is skipped.
                            if (string.Compare(email.From.Address, from, true) == 0
                                && email.ToRecipients.Any()
                                && string.Compare(email.ToRecipients[0].Address, to, true) == 0)
                            {
                                replyEmailDto = GetMailDto(email, EmailSource.Inbox, requestMessage.Mailbox);
                                // These header fields are filled after GetMailDto: the requesting
                                // user becomes the handler, the mail is handled by that user, and
                                // it is typed as a reply.
                                replyEmailDto.Header.HandlerId = requestMessage.UserId;
                                replyEmailDto.Header.HandlerBySelf = true;
                                replyEmailDto.Header.EmailType = EmailType.Reply;
                                replyEmailDto.Header.EmailSource = EmailSource.Inbox;
                                replyEmailDto.ObjectSource = GetType().Namespace;
                                replyEmailDto.Partial = true;
                                // replyEmailId is reported even when no archive mail is given and
                                // no link is requested.
                                replyEmailId = replyEmailDto.Id;
                                break;
                            }
                        }
                    }
                    
                    // isLinked means a link request was handed over, not that the link exists;
                    // LinkMails logs its own failures and rethrows them.
                    if (replyEmailDto != null && requestMessage.ArchiveEmail != null)
                    {
                        _logger.Debug("Found reply mail with uid:" +  replyEmailDto.Id);
                        await LinkMails(requestMessage.ArchiveEmail, replyEmailDto, requestMessage);
                        isLinked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure leaves isLinked false, keeps any reply id already found and reports
                // the exception text.
                _logger.Error("SearchAndLinkReplyMailHandler - Search and link reply mail failed.", ex);
                errorMessage = ex.Message;
            }

            SearchAndLinkReplyMailResponse result = new SearchAndLinkReplyMailResponse()
            {
                ArchiveEmailId = requestMessage.ArchiveEmail?.Id,
                ReplyEmailId = replyEmailId,
                IsLinked = isLinked,
                ErrorMessage = errorMessage,
                SessionId = requestMessage.SessionId,
                MessageId = requestMessage.MessageId,
                UniqueId = requestMessage.UniqueId,
                UserId = requestMessage.UserId,
                OriginalSagaUniqueId = requestMessage.OriginalSagaUniqueId
            };

            // Sent after both success and failure; ArchiveEmailId is null when no archive mail was
            // given.
            await AldevikBus.Reply(_bus, result);
        }

        /// <summary>
        /// Walks the criteria and returns the Subject value, handing From and To back through out
        /// parameters. Names compare ordinally, ignoring case; other names are ignored, and a later
        /// criterion of the same name overwrites an earlier one. Example: Subject=Re: Offer,
        /// FROM=a@x and To=b@y give the filter Re: Offer with from a@x and to b@y. A null criteria
        /// list throws, which Handle reports as an error.
        /// </summary>
        private string GetSearchFilterForReplyMail(SearchDto searchDto, out string from, out string to)
        {
            string subject = "";
            from = "";
            to = "";
            if (searchDto != null)
            {
                foreach (StringCriteriaDto stringCriteria in searchDto.StringCriteriaList)
                {
                    if (string.Compare(stringCriteria.Name, "Subject", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        subject = stringCriteria.Value;
                    }
                    else if (string.Compare(stringCriteria.Name, "From", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        from = stringCriteria.Value;
                    }
                    else if (string.Compare(stringCriteria.Name, "To", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        to = stringCriteria.Value;
                    }
                }
            }
            _logger.Debug(string.Format("Search filter for reply mail : Subject: {0}, From:{1}, To:{2}", subject, from, to));
            return subject;
        }

        /// <summary>
        /// Copies the EWS message headers into a new DTO. Empty Cc and To collections become empty
        /// lists rather than null, ReplyTo keeps only the first address, and Sender repeats the
        /// From address. A null message yields a DTO with an empty header.
        /// </summary>
        private EmailDto GetMailDto(EmailMessage emailMessage, EmailSource emailSource, string mailbox)
        {
            EmailDto emailDto = new EmailDto { Header = new EmailHeaderDto() };
            if (emailMessage != null)
            {
                emailDto.Header.Cc = emailMessage.CcRecipients.Any() ? emailMessage.CcRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();
                emailDto.Header.Date = emailMessage.DateTimeReceived;
                emailDto.Header.From = emailMessage.From.Address;
                emailDto.Header.ReplyTo = emailMessage.ReplyTo.Any() ? emailMessage.ReplyTo.First().Address : string.Empty;
                emailDto.Header.Sender = emailMessage.From.Address;
                emailDto.Header.Subject = emailMessage.Subject;
                emailDto.Header.To = emailMessage.ToRecipients.Any() ? emailMessage.ToRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();
                // The id becomes "uniqueId|source", plus the encrypted mailbox when mailbox-wise access is enabled.
                string id = emailMessage.Id.UniqueId;

                if (!string.IsNullOrEmpty(emailSource.ToString()))
                {
                    // With mailbox-wise access the encrypted mailbox is appended as a third part;
                    // otherwise the id is "uniqueId|source".
                    id = (HandlerSettings.IsMailboxWiseAccessEnabled) ?
                        string.Format("{0}|{1}|{2}", id, emailSource.ToString(), Cryptographer.Encrypt(mailbox))
                        : string.Format("{0}|{1}", id, emailSource.ToString());
                }
                // The composite id is used for Uid, header Id and DTO Id alike, so the link
                // request targets it.
                emailDto.Header.Uid = id;
                emailDto.Header.Id = id;
                emailDto.Id = id;
                emailDto.ObjectSource = GetType().Namespace;
            }
            return emailDto;
        }

        /// <summary>
        /// The archived mail is the link source and the reply the marked target; any failure is
        /// logged and rethrown.
        /// </summary>
        private async Task LinkMails(EmailDto archiveMail, EmailDto replyMail, Message requestMessage)
        {            
            try
            {
                _logger.Debug("trying to link between archive and reply mail.");
                if(archiveMail == null || replyMail == null)
                {
                    return;
                }
                List<EntityLinkDto> entityLinkDtoList = new List<EntityLinkDto>();

                // Each side carries its id, its object source and the full DTO as ObjectItem; the
                // link is recorded as created by the requesting user.
                EntityLinkDto entityLinkDto = new EntityLinkDto()
                {
                    SourceObject = new EntityLinkDetailDto() { ObjectId = archiveMail.Id, ObjectContentType = StringFunctions.ToString(EntityFqdn.Email), ObjectSource = archiveMail.ObjectSource, ObjectItem = archiveMail },
                    TargetObject = new EntityLinkDetailDto() { ObjectId = replyMail.Id, ObjectContentType = StringFunctions.ToString(EntityFqdn.Email), ObjectSource = replyMail.ObjectSource, ObjectItem = replyMail, IsMarked = true },
                    CreatedById = requestMessage.UserId
                };
                entityLinkDtoList.Add(entityLinkDto);

                await SendCreateOrUpdateEntityLinkRequestMessage(entityLinkDtoList, requestMessage);

                _logger.Debug("Request sent for link between archive and reply mail.");
            }
            catch (Exception ex)
            {
                _logger.Error("LinkMails - Failed to link archive and reply mail.", ex);
                throw;
            }
        }
        /// <summary>
        /// Sends the link list to the system components queue as a one-way request, copying the
        /// request's unique, message and user ids; FromHandler is a fixed handler name.
        /// </summary>
        private async Task SendCreateOrUpdateEntityLinkRequestMessage(List<EntityLinkDto> entityLinkDtoList, Message requestMessage)
        {
            CreateOrUpdateEntityLinkRequest relatedItemsToEntityLinkRequest = new CreateOrUpdateEntityLinkRequest()
            {
                EntityLinkDtoList = entityLinkDtoList,
                UniqueId = requestMessage.UniqueId,
                MessageId = requestMessage.MessageId,
                UserId = requestMessage.UserId,
                FromHandler = "Dorneno.Kcs.Email.EWS"
            };

            await AldevikBus.Send(Bus, ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, relatedItemsToEntityLinkRequest);
        }
    }
}
