/*
 * Runs one email search for a single related entity across every configured mailbox the requesting
 * user is allowed to search, and reports the results over the bus. Handle sends a SearchStarted
 * message, then SearchRelatedEmail, then a SearchCompleted message; any exception is logged and a
 * SearchCompleted is still sent. SearchRelatedEmail keeps only the configured mailboxes whose
 * address appears in the user's permitted list. It queries each through an EWSClient, turns every
 * hit into a partial EmailDto via GetMailDto, and sends one SearchRelatedResponse per mailbox. The
 * isSearchStartedMessageSent flag links the started and completed notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

using log4net;
using Rebus.Bus;
using Rebus.Handlers;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Global = Dorneno.Kcs.Core.Global;

using Msg = Dorneno.Kcs.Core.Messages;
using static Dorneno.Kcs.Core.Messages.MessageExtension;
using Dorneno.Kcs.Email.Messages;

using Dtos = Dorneno.Kcs.Email.Dtos;
using Microsoft.Exchange.WebServices.Data;


namespace Dorneno.Kcs.Email.EWS
{
    public class SearchRelatedToEntityHandler : IHandleMessages<SearchRelatedEmailToEntity>
    {
        public IBus Bus
        {
            get { return _bus; }
        }

        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchRelatedToEntityHandler));
        private readonly IBus _bus = null;
        /// <summary>
        /// Set just before the SearchStarted message is sent and cleared just before the
        /// SearchCompleted message is sent. A completed notification therefore goes out only after
        /// a started one, and at most once per started one, even when Handle's catch block calls
        /// SendSearchCompletedNotification again.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        public SearchRelatedToEntityHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(SearchRelatedEmailToEntity message)
        {
            try
            {
                // With no related object or an empty ExtendedId, nothing is sent at all, not even
                // the started and completed notifications.
                if (message.SearchRelatedObject != null && !string.IsNullOrEmpty(message.SearchRelatedObject.ExtendedId))
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedEmail(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Because the flag is set before the started message is awaited, a failure while
                // sending it still yields a completed message here. A failure while sending the
                // completed message yields nothing more, because the flag was already cleared.
                await SendSearchCompletedNotification(message);
            }
        }


        private async Task SearchRelatedEmail(SearchRelatedEmailToEntity message)
        {
            // Reused for every mailbox and cleared after each response, so each response carries
            // only that mailbox's emails.
            List<Dtos.EmailDto> emailDtoList = new List<Dtos.EmailDto>();    
            List<MailboxAccount> configuredMailboxList = new List<MailboxAccount>();

            // Step 1: Get mailboxes available for search
            List<string> mailboxIdList = Helper.GetMailboxIdsByRights(message.UserId, message.UICulture);

            // Step 2: Add only available mailboxes
            Helper helper = new Helper();
            // The returned accounts carry the folder names that GetEmailFolderName later maps from
            // each EmailSource.
            List<MailboxAccount> mailboxAccountList = helper.GetMailboxesAlongWithFolderNames(HandlerSettings.ConfigureMultipleEmailAccount);

            if (mailboxAccountList != null && mailboxAccountList.Count > 0)
            {
                foreach (MailboxAccount configuredMailbox in mailboxAccountList)
                {
                    // A null or empty permitted list admits no mailbox. The loop below then sends
                    // no responses, but Handle still sends started and completed.
                    if (mailboxIdList != null && mailboxIdList.Any() &&
                        mailboxIdList.Exists(m => string.Compare(m, configuredMailbox.EmailAddress, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        if (!configuredMailboxList.Exists(m => string.Compare(m.EmailAddress, configuredMailbox.EmailAddress, StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            configuredMailboxList.Add(configuredMailbox);
                        }
                    }
                }
            }

            _logger.Debug("Total mailbox account to look for related emails: " + configuredMailboxList.Count);

            foreach (MailboxAccount configuredMailboxAccount in configuredMailboxList)
            {
                // A new client per mailbox, disposed when that mailbox is done, so no client is
                // shared between mailboxes.
                using (EWSClient _ewsClient = new EWSClient(configuredMailboxAccount.EmailAddress))
                {
                    _logger.Debug("Searching emails under mailbox: " + configuredMailboxAccount.EmailAddress);

                    // Results come grouped by EmailSource. The key is passed into GetMailDto so
                    // the id and header reflect the folder each message was found in.
                    Dictionary<Global.EmailSource, List<EmailMessage>> emailMessageSearchResult =
                        _ewsClient.SearchEmailFromCustomerEmailAddress(configuredMailboxAccount, message.SearchRelatedObject.ExtendedId);

                    if (emailMessageSearchResult != null && emailMessageSearchResult.Any())
                    {
                        foreach (var searchResultSet in emailMessageSearchResult)
                        {
                            if (searchResultSet.Value != null && searchResultSet.Value.Any())
                            {
                                _logger.Debug("Total emails for folder:" + searchResultSet.Key + ", Count: " + searchResultSet.Value.Count + " under mailbox: " + configuredMailboxAccount.EmailAddress);

                                foreach (EmailMessage emailMessage in searchResultSet.Value)
                                {
                                    Dtos.EmailDto emailDto = GetMailDto(emailMessage, searchResultSet.Key, configuredMailboxAccount);
                                    if (emailDto != null)
                                    {
                                        // The handler's namespace is stamped as the source.
                                        // SearchRelatedToNativeHandler, in the same namespace,
                                        // accepts only related objects whose ObjectSource equals
                                        // its own namespace, so these ids can be resolved there
                                        // later.
                                        emailDto.ObjectSource = GetType().Namespace;
                                        emailDto.Partial = true;
                                        emailDtoList.Add(emailDto);
                                    }
                                }
                            }
                        }
                    }

                    _logger.Debug("Total emails under mailbox: " + configuredMailboxAccount.EmailAddress + ", is " + emailDtoList.Count);
                    // Sent once per searched mailbox, even when that mailbox produced no emails
                    // and the list is empty.
                    await SendResponseMessage(emailDtoList.ToList<BaseDto>(), message);
                    emailDtoList.Clear();
                }
            }
        }


        /// <summary>
        /// Copies the header fields from the EWS message into a new DTO and derives one id used for
        /// Header.Uid, Header.Id and the DTO Id. That id is the raw EWS UniqueId unless the source
        /// maps to a non-empty folder name, in which case Helper.GenerateEmailId combines the
        /// UniqueId, folder name and mailbox address.
        /// </summary>
        private Dtos.EmailDto GetMailDto(EmailMessage emailMessage, Global.EmailSource emailSource, MailboxAccount mailboxAccount)
        {
            Dtos.EmailDto emailDto = new Dtos.EmailDto { Header = new Dtos.EmailHeaderDto() };

            emailDto.Header.From = EWSClient.GetFromAddressInEmailMessage(emailMessage);
            emailDto.Header.Sender = emailDto.Header.From;

            // Empty recipient collections become empty lists rather than null; the same holds for
            // Bcc and To below.
            emailDto.Header.Cc = emailMessage.CcRecipients.Any() ? emailMessage.CcRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();

            emailDto.Header.Bcc = emailMessage.BccRecipients.Any() ? emailMessage.BccRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();

            emailDto.Header.Date = emailMessage.DateTimeReceived;

            // Only the first Reply-To address is kept; with none it is an empty string.
            emailDto.Header.ReplyTo = emailMessage.ReplyTo.Any() ? emailMessage.ReplyTo.First().Address : string.Empty;
            emailDto.Header.Subject = emailMessage.Subject;

            emailDto.Header.To = emailMessage.ToRecipients.Any() ? emailMessage.ToRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();

            string emailId = emailMessage.Id.UniqueId;

            // Any EmailSource other than Inbox, Archive or Sentbox maps to an empty name, which
            // leaves the plain UniqueId as the id.
            string folderName = GetEmailFolderName(emailSource, mailboxAccount);

            if (!string.IsNullOrEmpty(folderName))
            {
                emailId = Helper.GenerateEmailId(emailMessage.Id.UniqueId, folderName, mailboxAccount.EmailAddress);
            }

            emailDto.Header.Uid = emailId;
            emailDto.Header.Id = emailId;
            emailDto.Header.EmailSource = emailSource;

            emailDto.Id = emailId;

            emailDto.Mailbox = mailboxAccount.EmailAddress;

            return emailDto;
        }

        /// <summary>
        /// Maps Inbox, Archive and Sentbox to the matching folder configured on the account. Every
        /// other value returns string.Empty.
        /// </summary>
        private string GetEmailFolderName(Global.EmailSource emailSource, MailboxAccount mailboxAccount)
        {
            string folderName = string.Empty;

            switch (emailSource)
            {
                case Global.EmailSource.Inbox:
                    folderName = mailboxAccount.InboxFolder;
                    break;
                case Global.EmailSource.Archive:
                    folderName = mailboxAccount.ArchiveFolder;
                    break;
                case Global.EmailSource.Sentbox:
                    folderName = mailboxAccount.SentItemsFolder;
                    break;
            }

            return folderName;
        }

        private async Task SendResponseMessage(List<BaseDto> emailDtoList, Msg.Message requestMessage)
        {
            Msg.SearchRelatedResponse response = new Msg.SearchRelatedResponse().InstantiateFrom(requestMessage);
            response.Handler = GetType().FullName;
            // Reads the correlation id from the headers of the incoming message currently being
            // handled, so this must run inside Rebus message handling.
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.SessionId = requestMessage.SessionId;
            response.UniqueId = requestMessage.UniqueId;
            response.DtoList = emailDtoList;
            response.UserId = requestMessage.UserId;
            response.UICulture = requestMessage.UICulture;
            response.ResponseEntityType = EntityFqdn.Email;

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, response);
        }

        private async Task SendSearchStartedNotification(SearchRelatedEmailToEntity requestMessage)
        {
            Msg.SearchStarted notificationMessage = new Msg.SearchStarted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Email,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            };

            Msg.SearchStarted message = notificationMessage.InstantiateFrom(requestMessage);
            isSearchStartedMessageSent = true;

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, message);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedEmailToEntity requestMessage)
        {
            // Skips the notification when no started message is pending, for example on a second
            // call from Handle's catch block.
            if (isSearchStartedMessageSent) {
                Msg.SearchCompleted completedMessage = new Msg.SearchCompleted()
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Email,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                };

                Msg.SearchCompleted message = completedMessage.InstantiateFrom(requestMessage);
                isSearchStartedMessageSent = false;

                await AldevikBus.Send(Bus, HubQueueName.EMAIL, message);
            }
        }
    }
}
