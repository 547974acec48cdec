/*
 * Wraps one process-wide Exchange Web Services connection and uses it to read, count and move
 * mail. The Instance property builds the connection on first use and rebuilds it whenever a probe
 * bind of the Inbox fails. Each build chooses basic credentials or an OAuth client-credentials
 * token from EwsHandlerSettings and installs a certificate validation callback. The instance, the
 * ExchangeService and the logger are static, so all callers share one service whose credentials
 * change when it is rebuilt. Per-mailbox folder names come from an XML setting with fallbacks to
 * single settings, and the listing and counting methods page through FindItems results in
 * ascending received order.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;
using ExchangeVersion = Microsoft.Exchange.WebServices.Data.ExchangeVersion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml;

namespace Dorneno.Kcs.Email.Schedule
{
    /// <summary>
    /// Instances carry no state of their own; every member works on the static fields, so the
    /// constructor matters only for setting the shared logger.
    /// </summary>
    public sealed class EWSClient
    {
        private static EWSClient instance;
        /// <summary>
        /// Shared service that is replaced on each rebuild; every query, bind and move in this
        /// class goes through it.
        /// </summary>
        private static ExchangeService _service;
        private static ILog _logger;

        /// <summary>
        /// Private so that instances are only made by InitEWSClient; it sets the static logger,
        /// which every other method, static ones included, relies on.
        /// </summary>
        private EWSClient()
        {
            _logger = LogManager.GetLogger(typeof(EWSClient));
        }

        public static EWSClient Instance
        {
            get
            {
                // On the first access the null check short-circuits, so IsValidToken never runs
                // before the logger and service are set up; after that, every access costs one
                // server round trip for the probe.
                if (instance == null || !IsValidToken())
                {
                    InitEWSClient();
                }

                return instance;
            }
        }

        private static void InitEWSClient()
        {
            try
            {
                // Creating the instance first also assigns _logger through the constructor, so the
                // next line has a logger on the very first call. Because instance is set before
                // anything can throw, callers still get it back when the rest of the setup fails
                // and is only logged.
                instance = new EWSClient();
                _logger.DebugFormat("Initializing exchange service with {0}", EwsHandlerSettings.AuthenticationMode);

                // Both branches install the same CertificateValidationCallBack, whose handling of
                // self-signed roots depends on IgnoreSslErrors; the else branch also adds TLS 1.2
                // and 1.3 to the allowed protocols.
                if (EwsHandlerSettings.EnableSsl)
                {
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidationCallBack);
                }
                else
                {
                    IgnoreCertification();
                }

                if (EwsHandlerSettings.IgnoreSslErrors)
                {
                    InitiateSSLTrust();
                }

                // Basic mode pins the schema version and sends the receiver login and password;
                // any other mode takes the OAuth branch.
                if (EwsHandlerSettings.AuthenticationMode == AuthenticationMode.Basic)
                {
                    _service = new ExchangeService(ExchangeVersion.Exchange2010_SP1);
                    _service.Credentials = new WebCredentials(EwsHandlerSettings.MailReceiverLogin, EwsHandlerSettings.MailReceiverPassword);
                }
                else
                {
                    _service = new ExchangeService();

                    // Client-credentials flow: the application id, tenant and secret obtain an
                    // app-only token for the configured scopes. Reading Result blocks this thread
                    // until the token request finishes, and a failed request surfaces there as an
                    // exception caught below.
                    Task<AuthenticationResult> result = ConfidentialClientApplicationBuilder
                                        .Create(EwsHandlerSettings.OAuthApplicationId)
                                        .WithAuthority(AzureCloudInstance.AzurePublic, EwsHandlerSettings.OAuthTenantId, true)
                                        .WithClientSecret(EwsHandlerSettings.OAuthClientSecret)
                                        .Build()
                                        .AcquireTokenForClient(EwsHandlerSettings.OAuthScopeUrls)
                                        .ExecuteAsync();

                    _service.Credentials = new OAuthCredentials(result.Result.AccessToken);
                    // An app-only token has no user of its own, so the service acts as the
                    // receiver mailbox through impersonation, and the anchor header names the same
                    // mailbox for routing.
                    _service.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, EwsHandlerSettings.MailReceiverLogin);
                    _service.HttpHeaders.Add("X-AnchorMailbox", EwsHandlerSettings.MailReceiverLogin);
                }

                // Set in both modes; the endpoint comes straight from MailReceiverServer rather
                // than from autodiscover.
                _service.Url = new Uri(EwsHandlerSettings.MailReceiverServer);
                _logger.Debug("Initialized exchange service");
            }
            catch (Exception e)
            {
                // Failures are only logged; _service keeps whatever state it reached, and the next
                // Instance access retries whenever its probe bind fails.
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Installs the same callback that InitEWSClient has already set, and discards any error
        /// from the assignment.
        /// </summary>
        private static void InitiateSSLTrust()
        {
            try
            {
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidationCallBack);
            }
            catch
            {
            }
        }

        private static void IgnoreCertification()
        {
            _logger.Debug("IgnoreCertification");
            // The |= keeps any protocols already enabled and adds TLS 1.2 and 1.3 to them; the
            // setting applies to the whole process.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidationCallBack);

        }

        /// <summary>
        /// Binds the message by EWS item id through the shared service, loading its first-class
        /// properties; an unknown id makes Bind throw to the caller.
        /// </summary>
        public EmailMessage GetEmailById(string mailboxAddress, string id)
        {
            var message = EmailMessage.Bind(_service, new ItemId(id));
            return message;
        }

        /// <summary>
        /// The following is a basic redirection validation callback method. It
        /// inspects the redirection URL and only allows the AutoDiscover
        /// operation to proceed if the redirection URL is using encrypted
        /// communications (HTTPS).
        /// </summary>
        /// <param name="redirectionUrl">The redirection URL.</param>
        /// <returns>True if the URL uses HTTPS; otherwise, false.</returns>
        private static bool RedirectionUrlValidationCallback(string redirectionUrl)
        {
            // The default for the validation callback is to reject the URL.
            bool result = false;

            Uri redirectionUri = new Uri(redirectionUrl);

            // Validate the contents of the redirection URL. In this simple validation
            // callback, the redirection URL is considered valid if it is using HTTPS
            // to encrypt the authentication credentials.
            if (redirectionUri.Scheme == "https")
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Installed through ServicePointManager, so it judges every HTTPS certificate the process
        /// sees, not only the Exchange endpoint. Example: a self-signed certificate whose chain
        /// reports only UntrustedRoot passes when IgnoreSslErrors is true and fails when it is
        /// false; a chain with any other status besides NoError fails either way.
        /// </summary>
        private static bool CertificateValidationCallBack(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // If the certificate is a valid, signed certificate, return true.
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }

            // If there are errors in the certificate chain, look at each error to determine the cause.
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) != 0)
            {
                // A null chain or status array skips the loop, and the final return then yields
                // false.
                if (chain != null && chain.ChainStatus != null)
                {
                    foreach (X509ChainStatus status in chain.ChainStatus)
                    {
                        if ((certificate.Subject == certificate.Issuer) &&
                           (status.Status == X509ChainStatusFlags.UntrustedRoot))
                        {
                            // Self-signed certificates with an untrusted root are invalid, unless
                            // SSL errors are to be ignored.
                            if (!EwsHandlerSettings.IgnoreSslErrors)
                                return false;
                            continue;
                        }
                        else
                        {
                            if (status.Status != X509ChainStatusFlags.NoError)
                            {
                                // If there are any other errors in the certificate chain, the certificate is invalid,
                                // so the method returns false.
                                return false;
                            }
                        }
                    }
                }

                // When processing reaches this line, every status in the certificate chain reported
                // no error, or only an ignored untrusted root of a self-signed certificate, so
                // return true if a chain was available to inspect.
                return chain != null && chain.ChainStatus != null;
            }
            else
            {
                // In all other cases, return false.
                return false;
            }
        }

        /// <summary>
        /// Collects every Inbox message of the given mailbox as EmailDto objects, oldest first. The
        /// view asks only for id, subject and received time, so each hit is bound again to load the
        /// fields GetMailDto reads; a message that fails to bind is logged and left out.
        /// </summary>
        public List<EmailDto> GetEmailListFromMailServer(string mailboxAddress)
        {
            List<EmailDto> emails = new List<EmailDto>();

            bool moreItems = true;

            ItemView view = new ItemView(Int32.MaxValue);
            view.PropertySet = new PropertySet(ItemSchema.Id, ItemSchema.Subject, ItemSchema.DateTimeReceived);
            // Shallow traversal reads only the Inbox itself, not its subfolders.
            view.Traversal = ItemTraversal.Shallow;
            view.OrderBy.Add(ItemSchema.DateTimeReceived, SortDirection.Ascending);
            try
            {
                _logger.Debug("finding items from mailbox : " + mailboxAddress);
                // Loops while the server reports more results, shifting the view offset between
                // pages; a null or empty result ends the loop.
                while (moreItems)
                {
                    FindItemsResults<Item> _results = _service.FindItems(new FolderId(WellKnownFolderName.Inbox, mailboxAddress), view);

                    if (_results != null && _results.TotalCount > 0)
                    {
                        foreach (Item result in _results)
                        {
                            try
                            {
                                EmailMessage emailMessage = EmailMessage.Bind(_service, result.Id);
                                emails.Add(GetMailDto(emailMessage));
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(ex);
                            }
                        }
                        moreItems = _results.MoreAvailable;
                        if (moreItems)
                        {
                            view.Offset += 1000;
                        }
                    }
                    else
                    {
                        moreItems = false;
                    }
                }
            }
            catch (Exception e)
            {
                // An error in the find loop ends the listing, but the messages gathered up to that
                // point are still returned.
                _logger.Error(e);
            }
            return emails;
        }

        /// <summary>
        /// Counts mail per configured folder for one mailbox and reports the oldest Inbox receipt
        /// time. Each folder key maps to its own count, plus TOTALINBOXCOUNT for all Inbox items
        /// and RECEIVEDINBOXCOUNT for items received today in the Inbox or the archive folder.
        /// Example: an Inbox of 3 items with 1 received today, and an archive of 2 items both
        /// modified today with 1 received today, gives INBOX 1, ARCHIVE 2, TOTALINBOXCOUNT 3,
        /// RECEIVEDINBOXCOUNT 2.
        /// </summary>
        public Dictionary<string, int> GetEmailListFromMailServerByFolder(string mailbox, out DateTime? oldestEmail)
        {
            Dictionary<string, int> results = new Dictionary<string, int>();
            int totalInbox = 0;
            int receivedInbox = 0;
            // MinValue is a sentinel for no Inbox item seen yet; GetOldestEmailDateTime tests for
            // it, and the end of the method turns it into null.
            oldestEmail = DateTime.MinValue;

            // Folder names are resolved before the loop and outside its try, so an error loading
            // the XML setting propagates to the caller instead of being logged.
            Dictionary<string, string> folders = new Dictionary<string, string> {
                { "CALLBACKNOTE", GetCallbackNoteFolder(mailbox) },
                { "ARCHIVE", GetArchiveFolderName(mailbox) },
                { "INBOX", GetInboxFolderName(mailbox) },
                { "AUTOEMAIL", GetAutoEmailFolderName(mailbox) },
                { "SENTBOX", GetSentItemFolderName(mailbox) }
            };

            if (folders.Any())
            {
                foreach (KeyValuePair<string, string> folder in folders)
                {
                    int totalCount = 0;
                    bool moreItems = true;
                    ItemView view = new ItemView(Int32.MaxValue);
                    view.PropertySet = new PropertySet(ItemSchema.Id, ItemSchema.Subject, ItemSchema.DateTimeReceived, ItemSchema.LastModifiedTime);
                    view.Traversal = ItemTraversal.Shallow;
                    view.OrderBy.Add(ItemSchema.DateTimeReceived, SortDirection.Ascending);
                    try
                    {
                        _logger.Debug(string.Format("Fetching Ids for [{0}] in folder [{1}] ", mailbox, folder));
                        // A resolved name equal to INBOX in any casing maps to the well-known
                        // Inbox; any other name is looked up by display name and may come back
                        // null, which leaves that folder's count at zero.
                        var folderId = string.Compare(folder.Value, "INBOX", StringComparison.OrdinalIgnoreCase) == 0 ? new FolderId(WellKnownFolderName.Inbox, mailbox) : GetFolderIdByName(folder.Value, mailbox);

                        if (folderId != null)
                        {
                            while (moreItems)
                            {
                                FindItemsResults<Item> _results = _service.FindItems(folderId, view);
                                if (_results != null && _results.TotalCount > 0)
                                {
                                    foreach (Item result in _results)
                                    {
                                        if (result != null)
                                        {
                                            // Get Archive and Today's Mail Count
                                            if (string.Compare(folder.Key, "ARCHIVE", StringComparison.OrdinalIgnoreCase) == 0)
                                            {
                                                // Archive items add to the folder total when
                                                // modified today, and separately to
                                                // RECEIVEDINBOXCOUNT when received today, so one
                                                // item can add to both.
                                                if (result.LastModifiedTime.Date == DateTime.Today)
                                                {
                                                    totalCount++;
                                                }
                                                if (result.DateTimeReceived.Date == DateTime.Today)
                                                {
                                                    receivedInbox++;
                                                }
                                            }
                                            // Get Inbox and Received Today's Mail Count
                                            else if (string.Compare(folder.Key, "INBOX", StringComparison.OrdinalIgnoreCase) == 0)
                                            {
                                                // Every Inbox item adds to TOTALINBOXCOUNT; only
                                                // those received today add to the INBOX entry, and
                                                // the oldest received time is tracked across all of
                                                // them.
                                                totalInbox++;
                                                if (result.DateTimeReceived.Date == DateTime.Today)
                                                {
                                                    totalCount++;
                                                    receivedInbox++;
                                                }
                                                oldestEmail = GetOldestEmailDateTime(oldestEmail, result);
                                            }
                                            else
                                            {
                                                // Callback note, auto email and sent folders count
                                                // only the items last modified today.
                                                if (result.LastModifiedTime.Date == DateTime.Today)
                                                {
                                                    totalCount++;
                                                }
                                            }
                                        }
                                    }
                                    moreItems = _results.MoreAvailable;
                                    if (moreItems)
                                    {
                                        view.Offset += 1000;
                                    }
                                }
                                else
                                {
                                    moreItems = false;
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.Error(e);
                    }
                    // Added even after a caught error, so each of the five folder keys is present,
                    // holding whatever was counted before the failure.
                    results.Add(folder.Key, totalCount);
                }
            }
            results.Add("TOTALINBOXCOUNT", totalInbox);
            results.Add("RECEIVEDINBOXCOUNT", receivedInbox);
            // No Inbox item was seen, so the caller gets null rather than the sentinel.
            if (oldestEmail == DateTime.MinValue)
            {
                oldestEmail = null;
            }
            return results;
        }
        /// <summary>
        /// Keeps the earlier of the running value and this item's received time, and replaces the
        /// MinValue sentinel with the first item seen. Example: with a running value of 10:00, an
        /// item at 09:30 gives 09:30, while an item at 11:00 keeps 10:00.
        /// </summary>
        private DateTime? GetOldestEmailDateTime(DateTime? oldestEmail, Item result)
        {
            if (oldestEmail == DateTime.MinValue)
            {
                oldestEmail = result.DateTimeReceived;
            }
            else if (oldestEmail > result.DateTimeReceived)
            {
                oldestEmail = result.DateTimeReceived;

            }
            return oldestEmail;
        }

        /// <summary>
        /// Maps the header fields of a bound message into a new EmailDto. Cc and To become address
        /// lists, empty when there are no recipients; ReplyTo keeps only the first address, or an
        /// empty string; From and Sender both take the From address. A null message yields a DTO
        /// with only an empty header.
        /// </summary>
        private EmailDto GetMailDto(EmailMessage emailMessage)
        {
            EmailDto email = new EmailDto()
            {
                Header = new EmailHeaderDto()
            };

            if (emailMessage != null)
            {
                email.Id = emailMessage.Id.UniqueId;
                email.Header.Cc = emailMessage.CcRecipients != null
                    && emailMessage.CcRecipients.Any() ? emailMessage.CcRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();
                email.Header.Date = emailMessage.DateTimeReceived;
                email.Header.From = emailMessage.From.Address;
                email.Header.ReplyTo = emailMessage.ReplyTo != null
                    && emailMessage.ReplyTo.Any() ? emailMessage.ReplyTo.First().Address : string.Empty;
                email.Header.Sender = emailMessage.From.Address;
                email.Header.Subject = emailMessage.Subject;
                email.Header.To = emailMessage.ToRecipients != null
                    && emailMessage.ToRecipients.Any() ? emailMessage.ToRecipients.Select(recipient => recipient.Address).ToList() : new List<string>();

                if (emailMessage.InternetMessageHeaders != null && emailMessage.InternetMessageHeaders.Any())
                {
                    // Header names are lowercased before comparing, so any casing of
                    // X-Auto-Response-Suppress marks the mail as an auto reply; without that
                    // header, EmailType keeps the DTO default.
                    if (emailMessage.InternetMessageHeaders.Any(x => x.Name.ToLowerInvariant() == "x-auto-response-suppress"))
                    {
                        email.Header.EmailType = EmailType.AutoReply;
                    }
                }
            }
            return email;
        }

        /// <summary>
        /// Searches the whole folder tree under the mailbox root, loading only ids and display
        /// names, and returns the first folder whose name matches case-insensitively. When names
        /// repeat in different branches, whichever folder the server lists first wins; with no
        /// match the result is null.
        /// </summary>
        public FolderId GetFolderIdByName(string folderName, string mailbox)
        {
            FolderView view = new FolderView(Int32.MaxValue);
            view.PropertySet = new PropertySet(BasePropertySet.IdOnly);
            view.PropertySet.Add(FolderSchema.DisplayName);
            view.Traversal = FolderTraversal.Deep;

            FindFoldersResults allFolders = _service.FindFolders(new FolderId(WellKnownFolderName.Root, mailbox), view);

            foreach (Folder folder in allFolders)
            {
                if (string.Compare(folder.DisplayName, folderName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return folder.Id;
                }
            }
            return null;
        }

        /// <summary>
        /// Moves the message to the mailbox's callback note folder and returns the item that Move
        /// reports. When that folder cannot be found, the message stays where it is and null is
        /// returned. Bind loads only three properties because the move needs just the id.
        /// </summary>
        public Item ArchiveEmail(string uniqueId, string mailbox)
        {
            EmailMessage emailMessage = EmailMessage.Bind(_service, new ItemId(uniqueId), new PropertySet(ItemSchema.Id, ItemSchema.Subject, ItemSchema.DateTimeReceived));
            string callbackNoteFolder = GetCallbackNoteFolder(mailbox);
            FolderId callbackNoteFolderId = GetFolderIdByName(callbackNoteFolder, mailbox);
            if (callbackNoteFolderId != null)
            {
                return emailMessage.Move(callbackNoteFolderId);
            }
            _logger.Debug(string.Format("callbackNoteFolder:{0} is not found for mailbox {1}", callbackNoteFolder, mailbox));
            return null;
        }

        /// <summary>
        /// Parses ConfigureMultipleEmailAccount on every call and takes the first MAILBOX element
        /// whose MAILBOXLOGINNAME matches the mailbox case-insensitively and which has a
        /// MAILBOXCALLBACKNOTE child. A match with empty text, or no match at all, falls back to
        /// CallbackNoteFolderName. Malformed XML makes LoadXml throw to the caller.
        /// </summary>
        private string GetCallbackNoteFolder(string mailbox)
        {
            _logger.Debug(string.Format("Getting callback note folder name for mailbox: {0}", mailbox));
            string callbackNoteFolderName = string.Empty;
            XmlDocument ewsHandlerConfigXml = new XmlDocument();
            ewsHandlerConfigXml.LoadXml(EwsHandlerSettings.ConfigureMultipleEmailAccount);

            foreach (XmlNode node in ewsHandlerConfigXml.SelectNodes("//MAILBOX"))
            {
                if (node.HasChildNodes && node["MAILBOXLOGINNAME"] != null && string.Compare(node["MAILBOXLOGINNAME"].InnerText, mailbox, StringComparison.OrdinalIgnoreCase) == 0 && node["MAILBOXCALLBACKNOTE"] != null)
                {
                    callbackNoteFolderName = node["MAILBOXCALLBACKNOTE"].InnerText;
                    break;
                }
            }
            if (string.IsNullOrEmpty(callbackNoteFolderName))
            {
                callbackNoteFolderName = EwsHandlerSettings.CallbackNoteFolderName;
            }
            _logger.Debug(string.Format("Callback note folder name: {0}", callbackNoteFolderName));
            return callbackNoteFolderName;
        }
        /// <summary>
        /// Same lookup as GetCallbackNoteFolder, reading MAILBOXARCHIVE with ArchiveFolderName as
        /// the fallback.
        /// </summary>
        private string GetArchiveFolderName(string mailbox)
        {
            _logger.Debug(string.Format("Getting archive folder name for mailbox: {0}", mailbox));
            string archiveFolderName = string.Empty;
            XmlDocument ewsHandlerConfigXml = new XmlDocument();
            ewsHandlerConfigXml.LoadXml(EwsHandlerSettings.ConfigureMultipleEmailAccount);

            foreach (XmlNode node in ewsHandlerConfigXml.SelectNodes("//MAILBOX"))
            {
                if (node.HasChildNodes && node["MAILBOXLOGINNAME"] != null && string.Compare(node["MAILBOXLOGINNAME"].InnerText, mailbox, StringComparison.OrdinalIgnoreCase) == 0 && node["MAILBOXARCHIVE"] != null)
                {
                    archiveFolderName = node["MAILBOXARCHIVE"].InnerText;
                    break;
                }
            }
            if (string.IsNullOrEmpty(archiveFolderName))
            {
                archiveFolderName = EwsHandlerSettings.ArchiveFolderName;
            }
            _logger.Debug(string.Format("Archive folder name: {0}", archiveFolderName));
            return archiveFolderName;
        }
        /// <summary>
        /// Same lookup, reading MAILBOXAUTOEMAIL with AutoEmailFolderName as the fallback.
        /// </summary>
        private string GetAutoEmailFolderName(string mailbox)
        {
            _logger.Debug(string.Format("Getting autoemail folder name for mailbox: {0}", mailbox));
            string autoEmailFolderName = string.Empty;
            XmlDocument ewsHandlerConfigXml = new XmlDocument();
            ewsHandlerConfigXml.LoadXml(EwsHandlerSettings.ConfigureMultipleEmailAccount);

            foreach (XmlNode node in ewsHandlerConfigXml.SelectNodes("//MAILBOX"))
            {
                if (node.HasChildNodes && node["MAILBOXLOGINNAME"] != null && string.Compare(node["MAILBOXLOGINNAME"].InnerText, mailbox, StringComparison.OrdinalIgnoreCase) == 0 && node["MAILBOXAUTOEMAIL"] != null)
                {
                    autoEmailFolderName = node["MAILBOXAUTOEMAIL"].InnerText;
                    break;
                }
            }
            if (string.IsNullOrEmpty(autoEmailFolderName))
            {
                autoEmailFolderName = EwsHandlerSettings.AutoEmailFolderName;
            }
            _logger.Debug(string.Format("Auto email folder name: {0}", autoEmailFolderName));
            return autoEmailFolderName;
        }
        /// <summary>
        /// Same lookup, reading MAILBOXINBOX with MailReceiverBox as the fallback; a result of
        /// INBOX is what lets the folder count use the well-known Inbox.
        /// </summary>
        private string GetInboxFolderName(string mailbox)
        {
            _logger.Debug(string.Format("Getting inbox folder name for mailbox: {0}", mailbox));
            string inboxFolderName = string.Empty;
            XmlDocument ewsHandlerConfigXml = new XmlDocument();
            ewsHandlerConfigXml.LoadXml(EwsHandlerSettings.ConfigureMultipleEmailAccount);

            foreach (XmlNode node in ewsHandlerConfigXml.SelectNodes("//MAILBOX"))
            {
                if (node.HasChildNodes && node["MAILBOXLOGINNAME"] != null && string.Compare(node["MAILBOXLOGINNAME"].InnerText, mailbox, StringComparison.OrdinalIgnoreCase) == 0 && node["MAILBOXINBOX"] != null)
                {
                    inboxFolderName = node["MAILBOXINBOX"].InnerText;
                    break;
                }
            }
            if (string.IsNullOrEmpty(inboxFolderName))
            {
                inboxFolderName = EwsHandlerSettings.MailReceiverBox;
            }
            _logger.Debug(string.Format("Inbox folder name: {0}", inboxFolderName));
            return inboxFolderName;
        }

        /// <summary>
        /// Same lookup, reading SENTBOXFOLDERNAME with SentBoxFolderName as the fallback.
        /// </summary>
        private string GetSentItemFolderName(string mailbox)
        {
            _logger.Debug(string.Format("Getting sent item folder name for mailbox: {0}", mailbox));
            string folderName = string.Empty;
            XmlDocument ewsHandlerConfigXml = new XmlDocument();
            ewsHandlerConfigXml.LoadXml(EwsHandlerSettings.ConfigureMultipleEmailAccount);

            foreach (XmlNode node in ewsHandlerConfigXml.SelectNodes("//MAILBOX"))
            {
                if (node.HasChildNodes && node["MAILBOXLOGINNAME"] != null && string.Compare(node["MAILBOXLOGINNAME"].InnerText, mailbox, StringComparison.OrdinalIgnoreCase) == 0 && node["SENTBOXFOLDERNAME"] != null)
                {
                    folderName = node["SENTBOXFOLDERNAME"].InnerText;
                    break;
                }
            }
            if (string.IsNullOrEmpty(folderName))
            {
                folderName = EwsHandlerSettings.SentBoxFolderName;
            }
            _logger.Debug(string.Format("Sent item folder name: {0}", folderName));
            return folderName;
        }

        /// <summary>
        /// Probes the connection by binding the Inbox; success means the current credentials still
        /// work. A 401 response is logged as an expired token, and any other exception also reports
        /// false, which makes Instance rebuild the client.
        /// </summary>
        private static bool IsValidToken()
        {
            _logger.Debug("Checking the existing token...");
            bool isValid;
            try
            {
                var folder = Folder.Bind(_service, WellKnownFolderName.Inbox);
                isValid = true;
            }
            catch (WebException e) when (((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.Unauthorized)
            {
                _logger.Info("Token is expired");
                // token is expired
                isValid = false;
            }
            catch (Exception)
            {
                isValid = false;
            }
            _logger.DebugFormat("Token is valid: {0}", isValid);
            return isValid;
        }
    }
}
