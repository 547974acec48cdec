/*
 * Fetches specific emails that are already known by their ids, and returns them as partial DTOs
 * over the bus. Handle brackets SearchRelatedEmail with SearchStarted and SearchCompleted
 * messages; an exception is logged and still ends with a completed message. SearchRelatedEmail
 * keeps only related objects whose ObjectSource is this handler's own namespace. It splits each id
 * with Helper.ParseId into message id, folder and mailbox, skips mailboxes the user may not
 * search, and fetches each message through a per-mailbox EWSClient. All DTOs found go out in a
 * single SearchRelatedResponse, or none is sent when nothing was found.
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
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedEmailToNative>
    {
        public IBus Bus
        {
            get { return _bus; }
        }

        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        private readonly IBus _bus = null;
        /// <summary>
        /// Set before the started message is sent and cleared before the completed one. A completed
        /// notification goes out only after a started one, and at most once even if Handle's catch
        /// block repeats the call.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(SearchRelatedEmailToNative message)
        {
            try
            {
                // A null or empty list sends nothing, not even the started and completed
                // notifications.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedEmail(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendSearchCompletedNotification(message);
            }
        }

        private async Task SearchRelatedEmail(SearchRelatedEmailToNative message)
        {
            List<Dtos.EmailDto> emailDtoList = new List<Dtos.EmailDto>();
            List<string> extendedIdList = new List<string>();

            foreach (SearchRelatedObject relatedObject in message.SearchRelatedObjectList)
            {
                // The comparison ignores case. An object with a null or empty source, or a source
                // from another namespace, is dropped without logging.
                if (!string.IsNullOrEmpty(relatedObject.ObjectSource) && string.Compare(relatedObject.ObjectSource, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    extendedIdList.Add(relatedObject.ObjectId);
                }
            }

            if (extendedIdList.Any() && extendedIdList.Count > 0)
            {
                // Fetched once and then checked for every id below.
                List<string> mailboxIdList = Helper.GetMailboxIdsByRights(message.UserId, message.UICulture);

                foreach (var extendedId in extendedIdList)
                {
                    string folderName, mailbox;
                    string emailId;

                    // ParseId returns the message id and fills in the folder name and mailbox that
                    // the id was built from.
                    emailId = Helper.ParseId(extendedId, out folderName, out mailbox);

                    // When the permitted list is null, every id with a non-empty message id is
                    // skipped here. An empty message id falls through, and the check below skips
                    // that id as well.
                    if (!string.IsNullOrEmpty(emailId) &&
                        (mailboxIdList == null ||
                         !mailboxIdList.Exists(m => string.Compare(m, mailbox, StringComparison.OrdinalIgnoreCase) == 0)))
                    {
                        _logger.Debug("Mailbox not available for search: " + mailbox);
                        continue;
                    }

                    if (!string.IsNullOrEmpty(emailId))
                    {
                        Dtos.EmailDto emailDto = null;
                        Guid extendedIdGuid = Guid.Empty;

                        using (EWSClient ewsClient = new EWSClient(mailbox))
                        {
                            // The inner catch keeps one failed fetch from stopping the rest of the
                            // ids. emailDto stays null, so that id simply adds nothing.
                            try
                            {
                                EmailMessage emailMessage;

                                // The short-circuit means the GUID parse is tried only for Sentbox
                                // ids. For a Sentbox id that parses as a GUID, the message is
                                // looked up by that extended id and the user id. Every other id is
                                // looked up by its EWS id.
                                if (folderName == Global.EmailSource.Sentbox.ToString()
                                    && Guid.TryParse(emailId, out extendedIdGuid))
                                {
                                    emailMessage = ewsClient.GetEmailByExtendedId(extendedIdGuid, message.UserId);
                                }
                                else
                                {
                                    emailMessage = ewsClient.GetEmailById("", emailId);
                                }

                                if (emailMessage != null)
                                {
                                    emailDto = GetMailDto(emailMessage, folderName, mailbox);
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.Warn("EWS SearchRelatedEmail :: Request : " + emailId);
                                _logger.Error(ex);
                            }
                        }
                        
                        if (emailDto != null)
                        {
                            emailDto.ObjectSource = GetType().Namespace;
                            emailDto.Partial = true;

                            // Non-empty only on the Sentbox GUID path above, so only those DTOs
                            // get ExtendedId. A failed TryParse leaves extendedIdGuid at
                            // Guid.Empty.
                            if(extendedIdGuid != Guid.Empty) {
                                emailDto.ExtendedId = extendedIdGuid.ToString();
                            }

                            emailDtoList.Add(emailDto);
                        }
                    }
                }
                
            }

            // Unlike the entity search, no response at all is sent when nothing was found.
            if(emailDtoList.Count > 0)
            {
                _logger.Debug("No. of email " + emailDtoList.Count.ToString());
                await SendResponseMessage(emailDtoList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of email is 0 ");
            }
        }

        private async Task SendResponseMessage(List<BaseDto> emailDtoList, SearchRelatedEmailToNative requestMessage)
        {
            Msg.SearchRelatedResponse response = new Msg.SearchRelatedResponse().InstantiateFrom(requestMessage);
            response.Handler = GetType().FullName;
            // The correlation id comes from the incoming message context, so this must run while
            // Rebus is handling a message.
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.SessionId = requestMessage.SessionId;
            response.UniqueId = requestMessage.UniqueId;
            response.DtoList = emailDtoList;
            response.UserId = requestMessage.UserId;
            response.UICulture = requestMessage.UICulture;
            response.ResponseEntityType = EntityFqdn.Email;

            await AldevikBus.Send(Bus, HubQueueName.EMAIL, response);
        }

        /// <summary>
        /// Builds the DTO from the fetched message. The id stays the raw EWS UniqueId when
        /// folderName is empty; otherwise Helper.GenerateEmailId combines it with the folder name
        /// and mailbox.
        /// </summary>
        public Dtos.EmailDto GetMailDto(EmailMessage emailMessage, string folderName, string mailbox)
        {
            Dtos.EmailDto emailDto = new Dtos.EmailDto { Header = new Dtos.EmailHeaderDto() };

            emailDto.Header.From = EWSClient.GetFromAddressInEmailMessage(emailMessage);
            emailDto.Header.Sender = emailDto.Header.From;

            // Empty recipient collections become empty lists. Only the first Reply-To address is
            // kept, or an empty string when there is none.
            emailDto.Header.Cc = emailMessage.CcRecipients.Any() ? emailMessage.CcRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();

            emailDto.Header.Date = emailMessage.DateTimeReceived;
            // Mailbox is the mailbox the message was fetched from.
            emailDto.Mailbox = mailbox;
            emailDto.Header.ReplyTo = emailMessage.ReplyTo.Any() ? emailMessage.ReplyTo.First().Address : string.Empty;
            emailDto.Header.Subject = emailMessage.Subject;

            emailDto.Header.To = emailMessage.ToRecipients.Any() ? emailMessage.ToRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();

            string emailId = emailMessage.Id.UniqueId;

            if (!string.IsNullOrEmpty(folderName))
            {
                emailId = Helper.GenerateEmailId(emailMessage.Id.UniqueId, folderName, mailbox);
            }

            emailDto.Header.Uid = emailId;
            emailDto.Header.Id = emailId;
            // Parses the folder name into an EmailSource without regard to case, so "sentbox"
            // yields EmailSource.Sentbox.
            emailDto.Header.EmailSource = (Global.EmailSource)Enum.Parse(typeof(Global.EmailSource), folderName, true);

            emailDto.Id = emailId;

            return emailDto;
        }

        private async Task SendSearchStartedNotification(SearchRelatedEmailToNative requestMessage)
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

        private async Task SendSearchCompletedNotification(SearchRelatedEmailToNative requestMessage)
        {
            // A missing started notification, or one already answered, means nothing is sent.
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
