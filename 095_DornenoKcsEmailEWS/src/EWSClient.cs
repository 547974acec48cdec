using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Dorneno.Kcs.Core.Global;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;
using ExchangeVersion = Microsoft.Exchange.WebServices.Data.ExchangeVersion;

namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// The Exchange calls of the EWS component for one mailbox: the service is set up from the
    /// handler settings as the schedule component (245) sets up its own, basic or OAuth, with the
    /// mailbox impersonated.
    /// </summary>
    internal sealed class EWSClient : IDisposable
    {
        private const string SentEmailPropertySetId = "{7e5d7883-e396-49ae-93cb-004a6e5cc97a}";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EWSClient));
        private readonly string _mailbox;

        public EWSClient(string mailbox)
            : this(false, mailbox)
        {
        }

        /// <summary>With sendViaExternalEmail the external account's log-on is used instead of the receiver's.</summary>
        public EWSClient(bool sendViaExternalEmail, string mailbox)
        {
            _mailbox = mailbox;
            if (HandlerSettings.IgnoreSslErrors)
            {
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            }
            var login = sendViaExternalEmail ? HandlerSettings.ExternalEmailUserName : HandlerSettings.MailReceiverLogin;
            var password = sendViaExternalEmail ? HandlerSettings.ExternalEmailPassword : HandlerSettings.MailReceiverPassword;
            if (HandlerSettings.AuthenticationMode == AuthenticationMode.Basic)
            {
                Service = new ExchangeService(ExchangeVersion.Exchange2010_SP1) { Credentials = new WebCredentials(login, password) };
            }
            else
            {
                var token = ConfidentialClientApplicationBuilder.Create(HandlerSettings.OAuthApplicationId)
                    .WithAuthority(AzureCloudInstance.AzurePublic, HandlerSettings.OAuthTenantId, true)
                    .WithClientSecret(HandlerSettings.OAuthClientSecret)
                    .Build()
                    .AcquireTokenForClient(HandlerSettings.OAuthScopeUrls)
                    .ExecuteAsync().Result;
                Service = new ExchangeService { Credentials = new OAuthCredentials(token.AccessToken) };
                Service.HttpHeaders.Add("X-AnchorMailbox", string.IsNullOrEmpty(mailbox) ? login : mailbox);
            }
            if (!string.IsNullOrEmpty(mailbox))
            {
                Service.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, mailbox);
            }
            Service.Url = new Uri(HandlerSettings.MailReceiverServer);
        }

        public ExchangeService Service { get; }

        public static string GetFromAddressInEmailMessage(EmailMessage emailMessage)
        {
            if (emailMessage == null || emailMessage.From == null)
            {
                return string.Empty;
            }
            return emailMessage.From.Address;
        }

        public EmailMessage GetEmailById(string mailboxAddress, string id)
        {
            return EmailMessage.Bind(Service, new ItemId(id));
        }

        /// <summary>The sent mail that carries the SentEmailImapId property the send handlers set.</summary>
        public EmailMessage GetEmailByExtendedId(Guid extendedId, string userId)
        {
            var sentEmailImapId = new ExtendedPropertyDefinition(new Guid(SentEmailPropertySetId), "SentEmailImapId", MapiPropertyType.String);
            var view = new ItemView(1) { PropertySet = new PropertySet(BasePropertySet.FirstClassProperties, sentEmailImapId) };
            var found = Service.FindItems(new FolderId(WellKnownFolderName.SentItems, _mailbox), new SearchFilter.IsEqualTo(sentEmailImapId, extendedId.ToString()), view);
            return found.Items.OfType<EmailMessage>().FirstOrDefault();
        }

        /// <summary>Moves the mail into the folder that the mailbox's MULTIPLEEMAILCONFIGURATION entry names under folderKey.</summary>
        public EmailMessage MoveEmailToFolder(string emailId, string mailbox, string folderKey)
        {
            var folderName = GetConfiguredFolderName(mailbox ?? _mailbox, folderKey);
            var folderId = GetFolderIdByName(folderName, mailbox ?? _mailbox);
            if (folderId == null)
            {
                Logger.DebugFormat("Folder {0} ({1}) is not found for mailbox {2}", folderName, folderKey, mailbox);
                return null;
            }
            return EmailMessage.Bind(Service, new ItemId(emailId)).Move(folderId) as EmailMessage;
        }

        public bool DeleteEmail(string emailId)
        {
            EmailMessage.Bind(Service, new ItemId(emailId)).Delete(DeleteMode.MoveToDeletedItems);
            return true;
        }

        public List<string> GetEmailIdList(string mailbox, string folderName)
        {
            return FindAll(FolderOf(mailbox, folderName)).Select(item => item.Id.UniqueId).ToList();
        }

        /// <summary>createdCount: the mails received today; openedCount: all mails in the folder.</summary>
        public void FetEmailCount(string mailbox, string folderName, out int createdCount, out int openedCount)
        {
            var items = FindAll(FolderOf(mailbox, folderName)).ToList();
            openedCount = items.Count;
            createdCount = items.Count(item => item.DateTimeReceived.Date == DateTime.Today);
        }

        /// <summary>The mails of the mailbox's inbox folder whose subject or body holds the query.</summary>
        public List<EmailMessage> SearchEmail(string mailbox, string folderName, string query)
        {
            var folderId = FolderOf(mailbox, folderName);
            if (string.IsNullOrEmpty(query) || query == "*")
            {
                return FindAll(folderId).OfType<EmailMessage>().ToList();
            }
            return Service.FindItems(folderId, query, new ItemView(int.MaxValue)).Items.OfType<EmailMessage>().ToList();
        }

        /// <summary>The mails of the folder whose subject holds the filter text.</summary>
        public List<EmailMessage> SearchEmail(FolderId folderId, string filter)
        {
            var searchFilter = new SearchFilter.ContainsSubstring(ItemSchema.Subject, filter ?? string.Empty);
            return Service.FindItems(folderId, searchFilter, new ItemView(int.MaxValue)).Items.OfType<EmailMessage>().ToList();
        }

        /// <summary>The inbox mails of the mailbox, oldest first; isError is set when the mailbox cannot be read.</summary>
        public List<EmailMessage> GetOldestEmails(string mailbox, ref bool isError)
        {
            try
            {
                var view = new ItemView(int.MaxValue);
                view.OrderBy.Add(ItemSchema.DateTimeReceived, SortDirection.Ascending);
                return Service.FindItems(FolderOf(mailbox, Helper.GetInboxFolderName(mailbox)), view).Items.OfType<EmailMessage>().ToList();
            }
            catch (Exception e)
            {
                Logger.Error(e);
                isError = true;
                return new List<EmailMessage>();
            }
        }

        /// <summary>The mails sent by or to the customer's address, per folder of the configured mailbox.</summary>
        public Dictionary<EmailSource, List<EmailMessage>> SearchEmailFromCustomerEmailAddress(MailboxAccount mailboxAccount, string customerEmailAddress)
        {
            var result = new Dictionary<EmailSource, List<EmailMessage>>();
            var folders = new Dictionary<EmailSource, string>
            {
                { EmailSource.Inbox, mailboxAccount.InboxFolder },
                { EmailSource.Archive, mailboxAccount.ArchiveFolder },
                { EmailSource.SentBox, mailboxAccount.SentItemsFolder },
            };
            foreach (var folder in folders.Where(f => !string.IsNullOrEmpty(f.Value)))
            {
                var filter = new SearchFilter.SearchFilterCollection(LogicalOperator.Or,
                    new SearchFilter.ContainsSubstring(EmailMessageSchema.From, customerEmailAddress),
                    new SearchFilter.ContainsSubstring(EmailMessageSchema.ToRecipients, customerEmailAddress));
                var folderId = FolderOf(mailboxAccount.EmailAddress, folder.Value);
                if (folderId != null)
                {
                    result[folder.Key] = Service.FindItems(folderId, filter, new ItemView(int.MaxValue)).Items.OfType<EmailMessage>().ToList();
                }
            }
            return result;
        }

        public void Dispose()
        {
        }

        private IEnumerable<Item> FindAll(FolderId folderId)
        {
            return folderId == null ? Enumerable.Empty<Item>() : Service.FindItems(folderId, new ItemView(int.MaxValue)).Items;
        }

        /// <summary>INBOX (or no name) is the well-known inbox; any other name is looked up among the mailbox's folders.</summary>
        private FolderId FolderOf(string mailbox, string folderName)
        {
            if (string.IsNullOrEmpty(folderName) || string.Equals(folderName, "INBOX", StringComparison.OrdinalIgnoreCase))
            {
                return new FolderId(WellKnownFolderName.Inbox, mailbox);
            }
            return GetFolderIdByName(folderName, mailbox);
        }

        private FolderId GetFolderIdByName(string folderName, string mailbox)
        {
            if (string.IsNullOrEmpty(folderName))
            {
                return null;
            }
            var view = new FolderView(int.MaxValue) { Traversal = FolderTraversal.Deep };
            return Service.FindFolders(new FolderId(WellKnownFolderName.Root, mailbox), view)
                .Where(folder => string.Equals(folder.DisplayName, folderName, StringComparison.OrdinalIgnoreCase))
                .Select(folder => folder.Id).FirstOrDefault();
        }

        private static string GetConfiguredFolderName(string mailbox, string folderKey)
        {
            var xml = new XmlDocument();
            xml.LoadXml(HandlerSettings.ConfigureMultipleEmailAccount);
            foreach (XmlNode mailboxNode in xml.SelectNodes("//MAILBOX"))
            {
                if (mailboxNode[MailboxSetting.EMAIL_ADDRESS] != null && mailboxNode[folderKey] != null
                    && string.Equals(mailboxNode[MailboxSetting.EMAIL_ADDRESS].InnerText, mailbox, StringComparison.OrdinalIgnoreCase))
                {
                    return mailboxNode[folderKey].InnerText;
                }
            }
            return string.Empty;
        }
    }
}
