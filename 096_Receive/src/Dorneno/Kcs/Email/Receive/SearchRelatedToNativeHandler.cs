/*
 * Handles a SearchRelatedEmailToNative bus message by turning the email ids it lists into EmailDto
 * objects and sending them back on the EMAIL hub queue. Handle runs three steps on a worker
 * thread, in order: a started notification, the search itself, then a completed notification.
 * SearchRelatedEmail keeps only the objects whose ObjectSource matches this handler's namespace. A
 * single id is fetched directly, from Exchange for sent items keyed by a GUID and otherwise
 * through Global. Several ids are grouped by source and matched against each folder's listing. The
 * isSearchStartedMessageSent field links the two notifications, so a completed message only
 * follows a started one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.Email;
using Microsoft.Exchange.WebServices.Data;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Email.Receive
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedEmailToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when a SearchStarted message is sent and cleared when the matching SearchCompleted
        /// is sent. SendSearchCompletedNotification does nothing while it is false, so the
        /// completed message in Handle's catch block is skipped if the started one was never
        /// attempted.
        /// </summary>
        private bool isSearchStartedMessageSent;
        public IBus Bus
        {
            get { return _bus; }
        }
        /// <summary>
        /// Property-set GUID used to build the SentEmailImapId extended property that
        /// GetEmailFromServer filters Sent Items on.
        /// </summary>
        const string SEND_EMAIL_EXTERNAL_PROPERTY_GUID = "{7e5d7883-e396-49ae-93cb-004a6e5cc97a}";
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        /// <summary>
        /// Does nothing when the list is null or empty, so no notifications are sent in that case.
        /// Each step is blocked on with Wait inside Task.Run, so the steps run strictly one after
        /// another. Any exception from them is logged by the catch.
        /// </summary>
        public async Task Handle(SearchRelatedEmailToNative message)
        {
            try
            {
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await Task.Run(() =>
                    {
                        SendSearchStartedNotification(message).Wait();

                        SearchRelatedEmail(message).Wait();

                        SendSearchCompletedNotification(message).Wait();
                    });
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Sends SearchCompleted only if SearchStarted already went out, which closes the
                // pair opened before the failure.
                await SendSearchCompletedNotification(message);
            }
        }

        /// <summary>
        /// Sends at most one SearchRelatedResponse. When no email is resolved, nothing is sent and
        /// only a debug line is logged.
        /// </summary>
        private async Task SearchRelatedEmail(SearchRelatedEmailToNative message)
        {
            List<EmailDto> emailDtoList = new List<EmailDto>();
            List<string> searchEmailIdList = new List<string>();

            foreach (var searchRelatedObject in message.SearchRelatedObjectList)
            {
                // Only objects tagged with this handler's own namespace are treated as email ids.
                // The comparison ignores case, and objects with an empty source are skipped.
                if (!string.IsNullOrEmpty(searchRelatedObject.ObjectSource)
                    && string.Compare(searchRelatedObject.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    searchEmailIdList.Add(searchRelatedObject.ObjectId);
                }
            }

            if (searchEmailIdList.Any())
            {
                // One id takes the direct lookup path. Two or more ids are grouped by mailbox
                // source and matched against full folder listings in FetchAllEmails.
                if (searchEmailIdList.Count == 1)
                {
                    string extractedSourceValueOfEmailId;
                    // ParseId returns the id part of the stored id and puts its source part in the
                    // out value. That source is compared to EmailSource names such as Sentbox.
                    string extractedIdValueOfEmailId = Global.ParseId(searchEmailIdList[0], out extractedSourceValueOfEmailId);
                    EmailDto emailDto = new EmailDto();
                    // The Global instance is disposed at the end of this block, so the fetch and
                    // the DTO conversion that use it must stay inside.
                    using (Global clsGlobalObject = new Global())
                    {
                        clsGlobalObject.ConfigureMailInformation = Global.CreateConfigureMailInformation(message.UserId, message.SessionId);
                        Guid emailExternalPropertyId;
                        // A Sentbox id whose id part parses as a GUID is looked up on Exchange by
                        // that GUID. Every other case, including a Sentbox id that is not a GUID,
                        // goes through FetchSingleMail.
                        if (extractedSourceValueOfEmailId == EmailSource.Sentbox.ToString() && Guid.TryParse(extractedIdValueOfEmailId, out emailExternalPropertyId))
                        {
                            emailDto = GetEmailFromServer(emailExternalPropertyId, extractedSourceValueOfEmailId, clsGlobalObject);
                        }
                        else
                        {
                            Chilkat.Email email = clsGlobalObject.FetchSingleMail(extractedIdValueOfEmailId, extractedSourceValueOfEmailId);
                            // When FetchSingleMail returns null, emailDto stays the empty EmailDto
                            // created above and is still added to the list.
                            if (email != null)
                            {
                                emailDto = clsGlobalObject.Client.GetMailDto(email);
                            }
                        }
                        // Marks the result as a header-only, partial DTO with an empty flag list
                        // and sets its ObjectSource to this namespace.
                        if (emailDto != null)
                        {
                            emailDto.Flags = new List<string>();
                            emailDto.HeaderOnly = true;
                            emailDto.Partial = true;
                            emailDto.ObjectSource = this.GetType().Namespace;
                        }
                    }
                    emailDtoList.Add(emailDto);
                }
                else
                {
                    // Maps each source name to the id parts under it. For example, ids parsed as
                    // (Inbox, 12), (Inbox, 15) and (Sentbox, 7) give Inbox -> [12, 15] and Sentbox
                    // -> [7].
                    Dictionary<string, List<string>> emailSourceList = new Dictionary<string, List<string>>();
                    foreach (var searchEmailId in searchEmailIdList)
                    {
                        string extractedSourceValue;
                        string extractedIdValue = Global.ParseId(searchEmailId, out extractedSourceValue);
                        // A source already seen gets the id appended to its list. A new source
                        // starts a list holding this id.
                        if (emailSourceList.Count > 0 && emailSourceList.ContainsKey(extractedSourceValue))
                        {
                            List<string> emailList = (List<string>)emailSourceList[extractedSourceValue];
                            emailList.Add(extractedIdValue);
                        }
                        else
                        {
                            List<string> emailList = new List<string>();
                            emailList.Add(extractedIdValue);
                            emailSourceList.Add(extractedSourceValue, emailList);
                        }
                    }
                    if (emailSourceList.Count > 0)
                    {
                        List<EmailDto> ofMailSourceList = FetchAllEmails(message, emailSourceList);
                        if (ofMailSourceList != null &&  ofMailSourceList.Count > 0)
                            emailDtoList.AddRange(ofMailSourceList);
                    }

                }
            }
            if (emailDtoList.Count > 0)
            {                
                _logger.Debug("No. of email " + emailDtoList.Count);
                // Each EmailDto is cast to BaseDto because the response carries a List<BaseDto>.
                await SendResponseMessage(emailDtoList.Select(x => (BaseDto)x).ToList(), message);
            }
            else
            {
                _logger.Debug("No. of email is 0 ");
            }


        }

        /// <summary>
        /// Builds one mail configuration from the user and session. For each source key it then
        /// lists the matching configured folder and keeps only the requested ids from it. Keys are
        /// parsed into EmailSource ignoring case, and a name that is not an EmailSource makes
        /// Enum.Parse throw, which ends the whole search in Handle's catch. A source whose folder
        /// name is empty, or whose listing is empty, adds nothing. Empty keys are skipped.
        /// </summary>
        private List<EmailDto> FetchAllEmails(SearchRelatedEmailToNative message, Dictionary<string, List<string>> emailSourceList)
        {
            List<EmailDto> emailDtoList = new List<EmailDto>();

            if (emailSourceList != null && emailSourceList.Count > 0)
            {
                var configureMailInformation = Global.CreateConfigureMailInformation(message.UserId, message.SessionId);
                foreach (var mailSourceKey in emailSourceList.Keys)
                {
                    List<EmailDto> dtoList = null;
                    if (!string.IsNullOrEmpty(mailSourceKey))
                    {
                        var mailSourceValue = (EmailSource)Enum.Parse(typeof(EmailSource), mailSourceKey, true);
                        switch (mailSourceValue)
                        {
                            case EmailSource.Inbox:
                                var inboxFolderName = configureMailInformation.MailReceiverBox;
                                if (!string.IsNullOrEmpty(inboxFolderName))
                                {
                                    dtoList = EmailHelper.GetEmailListFromMailServer(inboxFolderName, EmailSource.Inbox);
                                    if (dtoList != null && dtoList.Count > 0)
                                    {
                                        var inboxEmailDtoList = FetchSourceRelatedEmails(EmailSource.Inbox, dtoList, emailSourceList[mailSourceKey]);
                                        emailDtoList.AddRange(inboxEmailDtoList);
                                    }
                                }
                                break;
                            case EmailSource.Sentbox:
                                var sentFolderName = configureMailInformation.SentBoxFolderName;
                                if (!string.IsNullOrEmpty(sentFolderName))
                                {
                                    dtoList = EmailHelper.GetEmailListFromMailServer(sentFolderName, EmailSource.Sentbox);
                                    if (dtoList != null && dtoList.Count > 0)
                                    {
                                        var sentEmailDtoList = FetchSourceRelatedEmails(EmailSource.Sentbox, dtoList, emailSourceList[mailSourceKey]);
                                        emailDtoList.AddRange(sentEmailDtoList);
                                    }
                                }
                                break;
                            case EmailSource.Archivebox:
                                var archiveFolderName = configureMailInformation.ArchiveFolderName;
                                if (!string.IsNullOrEmpty(archiveFolderName))
                                {
                                    dtoList = EmailHelper.GetEmailListFromMailServer(archiveFolderName, EmailSource.Archivebox);
                                    if (dtoList != null && dtoList.Count > 0)
                                    {
                                        var archiveEmailDtoList = FetchSourceRelatedEmails(EmailSource.Archivebox, dtoList, emailSourceList[mailSourceKey]);
                                        emailDtoList.AddRange(archiveEmailDtoList);
                                    }
                                }
                                break;
                            case EmailSource.Callbackbox:
                                var callbackFolderName = configureMailInformation.CallbackNoteFolderName;
                                if (!string.IsNullOrEmpty(callbackFolderName))
                                {
                                    dtoList = EmailHelper.GetEmailListFromMailServer(callbackFolderName, EmailSource.Callbackbox);
                                    if (dtoList != null && dtoList.Count > 0)
                                    {
                                        var callbackEmailDtoList = FetchSourceRelatedEmails(EmailSource.Callbackbox, dtoList, emailSourceList[mailSourceKey]);
                                        emailDtoList.AddRange(callbackEmailDtoList);
                                    }
                                }
                                break;
                            // Sources other than the four folder-backed ones add nothing.
                            default:
                                break;
                        }
                    }
                }
            }
            return emailDtoList;
        }

        /// <summary>
        /// Looks up each requested id in the folder listing by comparing it, ignoring case, with
        /// the parsed Id of each listed item. Empty ids and ids with no match are dropped, and the
        /// output follows the order of emailList. A match is the object found in the listing, so
        /// its fields are changed in place.
        /// </summary>
        private List<EmailDto> FetchSourceRelatedEmails(EmailSource emailSource, List<EmailDto> emailDtoList, List<string> emailList)
        {
            List<EmailDto> emailListFromMailSource = new List<EmailDto>();
            if (emailDtoList != null && emailDtoList.Count > 0 && emailList != null && emailList.Count > 0)
            {
                foreach (var emailUid in emailList)
                {
                    EmailDto emailDtoItem = null;
                    if (!string.IsNullOrEmpty(emailUid))
                    {
                        emailDtoItem = emailDtoList.Find(item => string.Compare(Global.ParseId(item.Id), emailUid, StringComparison.OrdinalIgnoreCase) == 0);
                    }
                    if (emailDtoItem !=null)
                    {
                        if (emailDtoItem.Header != null)
                        {
                            emailDtoItem.Header.EmailSource = EmailSource.Inbox;
                        }
                        emailDtoItem.ObjectSource = this.GetType().Namespace;
                        emailDtoItem.Partial = true;
                        emailListFromMailSource.Add(emailDtoItem);
                    }
                }
            }
            return emailListFromMailSource;
        }

        private async Task SendResponseMessage(List<BaseDto> emailDtoList, SearchRelatedEmailToNative requestMessage)
        {
            var searchRelatedResponse = new SearchRelatedResponse();
            // The response comes from InstantiateFrom on the request, and the fields below are
            // then set on it.
            var responseMessage = searchRelatedResponse.InstantiateFrom(requestMessage);
            responseMessage.Handler = this.GetType().FullName;
            // MessageId takes the Rebus correlation id header of the message being handled.
            // MessageContext.Current and that header must therefore be present when this runs.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            responseMessage.DtoList = emailDtoList;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.UICulture = requestMessage.UICulture;
            responseMessage.ResponseEntityType = EntityFqdn.Email;
            await AldevikBus.Send(Bus, HubQueueName.EMAIL, responseMessage);
        }

        private async Task SendSearchStartedNotification(SearchRelatedEmailToNative requestMessage)
        {
            var searchStartedMessage = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Email,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };
            var responseMessage = searchStartedMessage.InstantiateFrom(requestMessage);
            // The flag is set before the send, so a failing send still leaves it true. The catch
            // in Handle will then try to send a completed message.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, HubQueueName.EMAIL, responseMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedEmailToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                var searchCompleteMessage = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Email,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                };
                var responseMessage = searchCompleteMessage.InstantiateFrom(requestMessage);
                // Clearing the flag before sending stops a second call from sending another
                // completed message.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, HubQueueName.EMAIL, responseMessage);
            }
        }

        /// <summary>
        /// Connects to Exchange with the receiver credentials and server from HandlerSettings. It
        /// finds the sent item whose SentEmailImapId extended property equals the GUID. It then
        /// uses that item's subject, display-to list and creation date as a query into the sent
        /// mailbox through EmailHelper and takes the first hit. The returned DTO gets an ExtendedId
        /// of the form guid|mailbox, for example "&lt;guid&gt;|Sentbox".
        /// </summary>
        private EmailDto GetEmailFromServer(Guid emailExternalPropertyId, string mailBox, Global globalClass)
        {
            EmailDto email = new EmailDto();
            NetworkCredential nc = new NetworkCredential(HandlerSettings.MailReceiverLogin, HandlerSettings.MailReceiverPassword);
            var serviceUri = new Uri(HandlerSettings.MailReceiverServer);
            using (KcsExchangeService kcsService = new KcsExchangeService(nc, serviceUri, true))
            {
                var SentEmailImapId = new Microsoft.Exchange.WebServices.Data.ExtendedPropertyDefinition(new Guid(SEND_EMAIL_EXTERNAL_PROPERTY_GUID), "SentEmailImapId", Microsoft.Exchange.WebServices.Data.MapiPropertyType.String);
                // At most five matches are requested, but only the first is used.
                var view = new ItemView(5);
                var searchFilter = new SearchFilter.IsEqualTo(SentEmailImapId, emailExternalPropertyId.ToString());
                view.PropertySet = new PropertySet(BasePropertySet.FirstClassProperties, ItemSchema.Subject, ItemSchema.ParentFolderId, SentEmailImapId);
                Microsoft.Exchange.WebServices.Data.Item item = kcsService.ExchangeService.FindItems(WellKnownFolderName.SentItems, searchFilter, view).Items.FirstOrDefault();

                var dictionaryIndex = new Dictionary<string, string>
                {
                    {"Subject", item.Subject },
                    {"To", item.DisplayTo }
                };
                dictionaryIndex.Add("CreatedDate", item.DateTimeCreated.ToString());
                var mailSource = EmailSource.Sentbox;
                // EmailHelper is configured through static properties, so the logger and mail
                // configuration are set right before GetEmailListByQuery is called.
                EmailHelper.Logger = _logger;
                EmailHelper.ConfigureMailInformation = globalClass.ConfigureMailInformation;
                email = EmailHelper.GetEmailListByQuery(dictionaryIndex, mailSource).FirstOrDefault();
                email.ExtendedId = String.Concat(emailExternalPropertyId.ToString(), "|", mailBox);
            }
            return email;
        }

    }
}
