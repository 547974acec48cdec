/*
 * Wraps an IMAP client to search, fetch, archive and delete mail in the configured folders, and
 * adds static helpers that turn a Chilkat mail into body, attachment and recipient data. Every
 * instance operation follows the same order: ConnectToMailServer replaces the client and connects,
 * Authenticate logs in, the target folder is selected, the work runs, and Disconnect runs in a
 * finally block. ConfigureMailInformation, usually built by CreateConfigureMailInformation, must
 * be set before any instance operation, because connecting, logging in and folder lookup all read
 * it. Mail ids travel as "uid|source", where the part after the pipe names an EmailSource; ParseId
 * splits them, and GetMailboxName or a local switch maps the source to a folder name.
 */
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.Globalization;
using Microsoft.Web.Administration;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using log4net;
using Chilkat;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.SupportClasses.EmailChilkat;
using System.Linq;
using NHibernate.Transform;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Email.Receive
{
    public sealed class Global : IDisposable
    {
        #region Constants

        /// <summary>
        /// The two folder names are used both for the on-disk cache path and for the URL written
        /// into unpacked HTML, so the two stay in step only while both use these same constants.
        /// </summary>
        private const string CachingFolder = "CachedData";
        private const string EmailContentFolder = "EmailContent";
        #endregion

        #region Private/Static Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof (Global));
        /// <summary>
        /// Source of the server, port, credentials, authentication mode, SSL flag and folder names;
        /// every instance operation dereferences it, so it must be assigned before any of them is
        /// called.
        /// </summary>
        private ConfigureReceiveMailInformation configureMailInformation;
        private IKcsImapClient _client;
        private string _mailServer;
        private string _login;
        private string _password;

        #endregion

        #region Public/Static methods

        #region Public Properties

        public ConfigureReceiveMailInformation ConfigureMailInformation
        {
            get { return configureMailInformation; }
            set { configureMailInformation = value; }
        }

        public IKcsImapClient Client
        {
            get { return _client; }
            set { _client = value; }
        }

        /// <summary>
        /// Whatever is set here is overwritten by ConnectToMailServer with the configured server at
        /// the start of each operation.
        /// </summary>
        public string MailServer
        {
            get { return _mailServer; }
            set { _mailServer = value; }
        }

        /// <summary>
        /// Like Password, this value is replaced by Authenticate with the configured login on every
        /// operation, so setting it by hand has no effect on the next connection.
        /// </summary>
        public string Login
        {
            get { return _login; }
            set { _login = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        #endregion

        /// <summary>
        /// Returns an empty EmailBodyDto when imapMail is null; otherwise the body comes from
        /// GetBodyContent, so it may point at cached picture files, and the plain text and address
        /// list are both derived from that same body string.
        /// </summary>
        public static EmailBodyDto GetBody(Chilkat.Email imapMail , string sessionId)
        {
            EmailBodyDto emailBodyDto = new EmailBodyDto();

            if (imapMail != null)
            {
                emailBodyDto.Body = GetBodyContent(imapMail , sessionId);
                
                //Converting HTML mail body content to plain text
                emailBodyDto.PlainTextBody = HtmlParser.ToPlaintext(emailBodyDto.Body);
                emailBodyDto.IsBodyHtml = imapMail.HasHtmlBody();

                emailBodyDto.AssociatedEmails = HtmlParser.GetEmailList(emailBodyDto.Body);

            }

            return emailBodyDto;
        }

        /// <summary>
        /// ConfiguredXmlValue is filled first because fetchConfiguredAccountAgainstLocation runs
        /// against it. When that call returns true, every server, folder, port, credential,
        /// authentication and SSL value is then taken from HandlerSettings; when it returns false,
        /// those values stay as the call left them.
        /// </summary>
        public static ConfigureReceiveMailInformation CreateConfigureMailInformation(string userId , string sessionId)
        {
            ConfigureReceiveMailInformation configureReceiveMailInformation = new ConfigureReceiveMailInformation();
            
            configureReceiveMailInformation.ConfiguredXmlValue = HandlerSettings.ConfigureMultipleEmailAccount;
            
            if (configureReceiveMailInformation.fetchConfiguredAccountAgainstLocation(userId , sessionId))
            {
                configureReceiveMailInformation.MailReceiveServer = HandlerSettings.MailReceiverServer;
                configureReceiveMailInformation.MailReceiverBox = HandlerSettings.MailReceiverBox;
                configureReceiveMailInformation.SentBoxFolderName = HandlerSettings.SentBoxFolderName;
                configureReceiveMailInformation.ArchiveFolderName = HandlerSettings.ArchiveFolderName;
                configureReceiveMailInformation.CallbackNoteFolderName = HandlerSettings.CallbackNoteFolderName;
                configureReceiveMailInformation.MailReceiverPortNumber = HandlerSettings.MailReceiverPortNumber;
                configureReceiveMailInformation.MailReceiverLogin = HandlerSettings.MailReceiverLogin;
                configureReceiveMailInformation.MailReceiverPassword = HandlerSettings.MailReceiverPassword;
                configureReceiveMailInformation.MailReceiverAuthenticationMode = HandlerSettings.MailReceiverAuthenticationMode;
                configureReceiveMailInformation.EnableSsl = HandlerSettings.EnableSsl;
            }
            
            return configureReceiveMailInformation;
        }

        /// <summary>
        /// Builds an IMAP SEARCH criterion that matches on the subject; a null emailDto yields an
        /// empty string, which SearchEmailInSource treats as "search nothing".
        /// </summary>
        public static string GetSearchFilterForMail(EmailDto emailDto)
        {
            string filter = "";

            if (emailDto != null)
            {
                string subject = emailDto.Header.Subject ?? "";
                // Backslashes are escaped before quotes so the backslashes added for quotes are
                // not doubled. For example, the subject He said "hi" becomes SUBJECT "He said
                // \"hi\"", and a null subject becomes SUBJECT "".
                filter = "SUBJECT \"" + subject.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            }

            return filter;
        }

        /// <summary>
        /// Returns an empty list when filter is empty or the client is null, yet still connects,
        /// logs in and disconnects in that case.
        /// </summary>
        public List<EmailDto> SearchEmailInSource(string filter, string mailBox, EmailSource emailSource)
        {
            // Connecting and logging in run before the try, so the finally-block Disconnect covers
            // only the folder selection and the search.
            ConnectToMailServer();

            Authenticate();

            List<EmailDto> emailHeaderList = new List<EmailDto> {};
            
            try
            {
                if (_client != null && !string.IsNullOrEmpty(filter))
                {
                    _client.SelectMailbox(mailBox, emailSource);
                    emailHeaderList = _client.SearchEmail(filter);
                }
            }
            finally
            {
                Disconnect();
            }

            return emailHeaderList;
        }

        /// <summary>
        /// Each id is expected as "uid|source". The source text picks the folder through
        /// GetMailboxName, and the uid part alone is passed to the client. The method returns false
        /// when the list is null or empty or when no id reaches a delete.
        /// </summary>
        public bool DeleteEmailWithUniqueEmailId(List<string> emailUniqueIdList)
        {
            bool isDeleted = false;
            bool anyDeleteTried = false;
            ConnectToMailServer();

            Authenticate();

            try
            {
                if (emailUniqueIdList != null && emailUniqueIdList.Count > 0)
                {
                    foreach (var emailId in emailUniqueIdList)
                    {
                        string sourceName;
                        EmailSource emailSource = EmailSource.EmailInBox;

                        // Called here only for its out value; the uid part is parsed again at the
                        // delete call.
                        ParseId(emailId, out sourceName);

                        if (!string.IsNullOrEmpty(sourceName))
                        {
                            // The parse ignores case. When the text matches no EmailSource member,
                            // TryParse overwrites emailSource with the enum's zero value, not the
                            // EmailInBox preset.
                            Enum.TryParse(sourceName, true, out emailSource);

                            string mailBoxName = GetMailboxName(emailSource);

                            if (!string.IsNullOrEmpty(mailBoxName))
                            {
                                // Deleting the mail permanently from its folder
                                SelectMailbox(mailBoxName, emailSource);
                                // The result is true only when every id that reached this line was
                                // deleted. Ids without a source part, or whose source maps to no
                                // folder name, are skipped silently.
                                isDeleted = _client.DeleteEmailPermanently(ParseId(emailId)) && (isDeleted || !anyDeleteTried);
                                anyDeleteTried = true;
                            }

                        }
                    }
                }
            }
            finally
            {
                Disconnect();
            }

            return isDeleted;
        }

        /// <summary>
        /// The HTML and its embedded parts are unpacked to &lt;site
        /// path&gt;\CachedData\&lt;sessionId&gt;\EmailContent under a new GUID name, and the folder
        /// references in the HTML are rewritten to URLs under the configured application URL. When
        /// no site path is found, the unpack fails or the result is empty, the raw HTML body, or
        /// else the plain body, is returned without picture files.
        /// </summary>
        public static string GetBodyContent(Chilkat.Email imapMail , string sessionId)
        {
            string bodyContent = string.Empty;

            if (imapMail != null)
            {
                string cachedFolderPath = "";

                // The physical path is read from the first IIS site's first application's first
                // virtual directory; each level is checked for null and for being empty before it
                // is indexed.
                using (ServerManager serverManager = new ServerManager())
                {
                    if (serverManager.Sites != null && serverManager.Sites.Count > 0 && serverManager.Sites[0] != null)
                    {


                        Logger.Debug("Site information : " + serverManager.Sites[0].Name);

                        string physicalPath = "";
                        if (serverManager.Sites[0].Applications != null && serverManager.Sites[0].Applications.Count > 0 &&
                            serverManager.Sites[0].Applications[0] != null &&
                            serverManager.Sites[0].Applications[0].VirtualDirectories != null &&
                            serverManager.Sites[0].Applications[0].VirtualDirectories.Count > 0 && serverManager.Sites[0].Applications[0].VirtualDirectories[0] != null)
                            physicalPath = serverManager.Sites[0].Applications[0].VirtualDirectories[0].PhysicalPath;

                        if (!string.IsNullOrEmpty(physicalPath))
                        {

                            // For example, physical path C:\web and session "abc" give
                            // C:\web\CachedData\abc\EmailContent, which is created if it does not
                            // exist.
                            cachedFolderPath = Path.Combine(physicalPath , CachingFolder);
                            cachedFolderPath = Path.Combine(cachedFolderPath , sessionId + "\\" + EmailContentFolder);

                            if (!Directory.Exists(cachedFolderPath))
                            {
                                Directory.CreateDirectory(cachedFolderPath);
                            }


                        }
                        else
                        {
                            Logger.Debug("Physical path of an application could not found");
                        }

                    }
                }
                if (!string.IsNullOrEmpty(cachedFolderPath))
                {
                    // One GUID names both the HTML file and the subfolder for its parts, so
                    // unpacks within the same session folder do not overwrite each other.
                    string fileName = Guid.NewGuid().ToString();
                    string folderToUnpackHtml = fileName;
                    fileName = fileName + ".html";

                    // The charset is set to UTF-8 before unpacking so the file matches the UTF-8
                    // StreamReader used to read it back.
                    imapMail.Charset = "utf-8";

                    if (imapMail.UnpackHtml(cachedFolderPath , fileName , folderToUnpackHtml))
                    {
                        string unpackPath = cachedFolderPath + "\\" + fileName;

                        string bodyFromFile;

                        using (StreamReader sr = new StreamReader(unpackPath , Encoding.UTF8))
                        {
                            bodyFromFile = sr.ReadToEnd();
                        }

                        // Without an application URL the HTML keeps its relative references to the
                        // GUID folder.
                        string appUrl = GetApplicationUrlFromSettings();

                        if (!string.IsNullOrEmpty(appUrl))
                        {
                            string pathForUnpackedHtml = folderToUnpackHtml + "/";
                            string replacedPath = Path.Combine(appUrl , CachingFolder + "/" + sessionId + "/" + EmailContentFolder + "/" + pathForUnpackedHtml);
                            // Every occurrence of the GUID folder name in the HTML is replaced
                            // with the web path of the cached folder, so picture links resolve
                            // through the application's URL instead of the local disk path.
                            bodyFromFile = bodyFromFile.Replace(folderToUnpackHtml , replacedPath);
                        }

                        bodyContent = bodyFromFile;

                    }
                    else
                    {
                        Logger.Debug("Could not able to unpack html content");
                    }

                }

                // Also reached when the unpacked file was read but was empty.
                if (string.IsNullOrEmpty(bodyContent))
                {
                    Logger.Debug("Set body content without pictures");
                    bodyContent = imapMail.HasHtmlBody() ? imapMail.GetHtmlBody() : imapMail.Body;
                }

            }

            return bodyContent;
        }

        /// <summary>
        /// Attachment bytes are read only when contentRequired is true; otherwise Content stays
        /// null and only the content type and file name are filled. A null mail or one with no
        /// attachments yields an empty list.
        /// </summary>
        public static List<EmailAttachmentDto> GetAttachmentList(Chilkat.Email imapMail, bool contentRequired = false)
        {
            List<EmailAttachmentDto> lstAttachmentDto = new List<EmailAttachmentDto>();
            
            if (imapMail != null)
            {
                int numAttachments = imapMail.NumAttachments;

                if (numAttachments > 0)
                {
                    for (int i = 0; i < numAttachments; i++)
                    {
                        EmailAttachmentDto attachmentDto = new EmailAttachmentDto
                        {
                            Header = new EmailAttachmentHeaderDto(),
                            Content = contentRequired ? imapMail.GetAttachmentData(i) : null
                        };

                        // The file name is stored on both the header and the DTO itself, so
                        // readers of either property see the same value.
                        attachmentDto.Header.ContentType = Convert.ToString(imapMail.GetAttachmentContentType(i));
                        attachmentDto.Header.FileName = imapMail.GetAttachmentFilename(i);
                        attachmentDto.FileName = attachmentDto.Header.FileName;
                        lstAttachmentDto.Add(attachmentDto);
                    }
                }
            }

            return lstAttachmentDto;
        }
        /// <summary>
        /// Archive email by moving the mail in Archive Folder
        /// </summary>
        /// <param name="emailIdList">
        ///    Email Id to be Archived
        /// </param>
        /// <returns></returns>
        public List<string> ArchieveMail(List<string> emailIdList)
        {
            // The returned list holds only the ids that ArchiveEmail reports for moved mail, so it
            // can be shorter than emailIdList and its positions need not match the input.
            string newMail = string.Empty;
            List<string> mailIdList = new List<string> {};

            ConnectToMailServer();

            //Authenticate the user
            Authenticate();
            
            try
            {
                //Archieve Email
                string mailBox = configureMailInformation.MailReceiverBox;
                // Archiving always starts from the configured receive box, so ids from other
                // folders are looked up there.
                SelectMailbox(mailBox , EmailSource.EmailInBox);

                foreach (var uid in emailIdList)
                {
                    // Reset on each pass so a new id from an earlier mail is not added again when
                    // this uid is empty or the archive call sets nothing.
                    newMail = string.Empty;
                    if (!string.IsNullOrEmpty(uid))
                    {
                        _client.ArchiveEmail(uid, configureMailInformation.ArchiveFolderName, out newMail);
                    }

                    if (!string.IsNullOrEmpty(newMail))
                    {
                        mailIdList.Add(newMail);
                    }
                }
            }
            finally
            {
                Disconnect();
            }

            return mailIdList;
        }

        /// <summary>
        /// The folder comes from the header's EmailSource; a null emailDto returns null after
        /// connecting and disconnecting.
        /// </summary>
        public Chilkat.Email GetMail(EmailDto emailDto)
        {
            Chilkat.Email requestedMail = null;
            // Kept when the source matches no case below, such as EmailSource.Mailbox, which
            // GetMailboxName would instead map to the receive box.
            string mailBox = "INBOX";
            ConnectToMailServer();

            //Authenticate the user
            Authenticate();

            try
            {
                if (emailDto != null)
                {
                    switch (emailDto.Header.EmailSource)
                    {
                        case EmailSource.EmailInBox:
                            mailBox = configureMailInformation.MailReceiverBox;
                            break;
                        case EmailSource.EmailSentBox:
                            mailBox = configureMailInformation.SentBoxFolderName;
                            break;
                        case EmailSource.ArchiveEmail:
                            mailBox = configureMailInformation.ArchiveFolderName;
                            break;
                        case EmailSource.CallbackNoteEmail:
                            mailBox = configureMailInformation.CallbackNoteFolderName;
                            break;
                    }
                    SelectMailbox(mailBox, emailDto.Header.EmailSource);
                    requestedMail = FetchMail(emailDto);
                }
            }
            finally
            {
                Disconnect();
            }
            
            return requestedMail;
        }

        /// <summary>
        /// Returns null without connecting when either argument is empty, and returns null after
        /// connecting when the source maps to no folder name.
        /// </summary>
        public Chilkat.Email FetchSingleMail(string uid, string emailSourceText)
        {
            Chilkat.Email requestedMail = null;
            if (!string.IsNullOrEmpty(uid) && !string.IsNullOrEmpty(emailSourceText))
            {
                // Enum.Parse ignores case but throws on text that names no EmailSource member;
                // this happens before any connection is opened.
                EmailSource emailSource = (EmailSource)Enum.Parse(typeof(EmailSource), emailSourceText, true);

                string mailBox = "";
                
                ConnectToMailServer();
                Authenticate();

                try
                {
                    switch (emailSource)
                    {
                        case EmailSource.EmailInBox:
                            mailBox = configureMailInformation.MailReceiverBox;
                            break;
                        case EmailSource.EmailSentBox:
                            mailBox = configureMailInformation.SentBoxFolderName;
                            break;
                        case EmailSource.ArchiveEmail:
                            mailBox = configureMailInformation.ArchiveFolderName;
                            break;
                        case EmailSource.CallbackNoteEmail:
                            mailBox = configureMailInformation.CallbackNoteFolderName;
                            break;
                    }

                    if (!string.IsNullOrEmpty(mailBox))
                    {
                        SelectMailbox(mailBox, emailSource);
                        requestedMail = FetchMail(uid);
                    }
                }
                finally
                {
                    Disconnect();
                }

            }

            return requestedMail;
        }


        /// <summary>
        /// Requires a connected, logged-in client with a folder already selected, as GetMail
        /// provides; the "|source" suffix is stripped before the uid is sent to the server, and an
        /// empty uid part fetches nothing.
        /// </summary>
        public Chilkat.Email FetchMail(EmailDto emailDto)
        {
            Chilkat.Email requestedMail = null;

            if (emailDto != null)
            {
                if(!string.IsNullOrEmpty(ParseId(emailDto.Id)))
                requestedMail = _client.FetchMessage(ParseId(emailDto.Id));
                
            }

            return requestedMail;

        }

        /// <summary>
        /// Same precondition as the other overload, but the id is passed on without an empty check.
        /// </summary>
        public Chilkat.Email FetchMail(string emailId)
        {
            return _client.FetchMessage(ParseId(emailId));
        }
        #endregion

        #region Private/Static Methods

        private void SelectMailbox(string mailboxName, EmailSource emailSource)
        {
            _client.SelectMailbox(mailboxName, emailSource);
        }

        /// <summary>
        /// The configured login and password are copied into the instance fields first, so the
        /// Login and Password properties always show the credentials last used. A failed login is
        /// only logged, and the caller's operation goes on with the client as it is.
        /// </summary>
        private void Authenticate()
        {
            string authenticationMode = configureMailInformation.MailReceiverAuthenticationMode;

            _login = configureMailInformation.MailReceiverLogin;
            _password = configureMailInformation.MailReceiverPassword;

            if (!_client.Login(_login , _password , authenticationMode))
            {
                Logger.Debug("Login failed for the user: ");
            }
        }

        /// <summary>
        /// The port text is converted with the invariant culture: a null string gives port 0, and
        /// non-numeric text throws a FormatException. When no server name is configured, a fresh
        /// client is created but Connect is not called.
        /// </summary>
        private void ConnectToMailServer()
        {
            // Each Disconnect disposes the client's Imap, so every connection gets a fresh client.
            if (_client != null)
            {
                ((IDisposable)_client).Dispose();
            }
            _client = new KcsImapClient();
            _mailServer = configureMailInformation.MailReceiveServer;
            int portNumber = Convert.ToInt32(configureMailInformation.MailReceiverPortNumber, CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(_mailServer))
            {
                if (!_client.Connect(_mailServer, portNumber, configureMailInformation.MailReceiverLogin, configureMailInformation.MailReceiverPassword, configureMailInformation.EnableSsl))
                {
                    Logger.Debug("Could not connect to mail server on some port number: ");
                }
            }
        }

        private void Disconnect()
        {
            _client.Disconnect();
        }

        /// <summary>
        /// Returns false without looking at the subject when ShowRepliedTaskEmail is on. Otherwise
        /// a subject containing a bracketed number between hash marks counts as a reply: "Re:
        /// Printer [#42#]" matches, while "[##]" and "[#4a#]" do not, because at least one digit
        /// and nothing else must sit between the hashes.
        /// </summary>
        public static bool IsTaskReplyMail(string subject)
        {
            bool isReplyTask = false;

            if (!HandlerSettings.ShowRepliedTaskEmail)
            {
                if (!string.IsNullOrEmpty(subject))
                {
                    var regExp = new Regex(@"\[(#[0-9]+#)\]");

                    isReplyTask = regExp.IsMatch(subject);
                }
            }

            return isReplyTask;
        }

        /// <summary>
        /// Splits an id of the form "uid|source". For example, "1234|EmailSentBox" returns "1234"
        /// with mailbox "EmailSentBox", "1234" returns "1234" with mailbox "", and any text after a
        /// second pipe is ignored. A null or empty id is returned as is, with mailbox "".
        /// </summary>
        public static string ParseId(string id, out string mailbox)
        {
            string result = id;
            mailbox = "";

            if (!string.IsNullOrEmpty(id))
            {
                // Split always yields at least one element for a non-empty string, so the first
                // token is always taken.
                string[] idTokens = id.Split('|');

                if (idTokens.Length > 0)
                {
                    result = idTokens[0];
                }

                if (idTokens.Length > 1)
                {
                    mailbox = idTokens[1];
                }
            }

            return result;
        }

        /// <summary>
        /// Same split as the two-argument overload, but only the uid part is returned.
        /// </summary>
        public static string ParseId(string id)
        {
            string result = id;

            if (!string.IsNullOrEmpty(id))
            {
                string[] idTokens = id.Split('|');

                if (idTokens.Length > 0)
                {
                    result = idTokens[0];
                }
            }

            return result;
        }

        /// <summary>
        /// Returns an empty string for any source not listed, which DeleteEmailWithUniqueEmailId
        /// uses to skip that id.
        /// </summary>
        public string GetMailboxName(EmailSource emailSource)
        {
            string mailbox = "";

            switch (emailSource)
            {
                case EmailSource.EmailSentBox:
                    mailbox = configureMailInformation.SentBoxFolderName;
                    break;
                case EmailSource.ArchiveEmail:
                    mailbox = configureMailInformation.ArchiveFolderName;
                    break;
                case EmailSource.EmailInBox:
                case EmailSource.Mailbox:
                    mailbox = configureMailInformation.MailReceiverBox;
                    break;
                case EmailSource.CallbackNoteEmail:
                    mailbox = configureMailInformation.CallbackNoteFolderName;
                    break;
            }

            return mailbox;
        }

        /// <summary>
        /// The string is compared without case against the text forms of EntityFqdn.Email and
        /// EntityFqdn.EmailForProcessing; a null or empty content type is never an email type.
        /// </summary>
        public static bool IsEmailContentType(string contentType)
        {
            return !string.IsNullOrEmpty(contentType) &&
                   (string.Compare(contentType, StringFunctions.ToString(EntityFqdn.Email), StringComparison.OrdinalIgnoreCase) == 0 ||
                    string.Compare(contentType, StringFunctions.ToString(EntityFqdn.EmailForProcessing), StringComparison.OrdinalIgnoreCase) == 0);
        }

        public static bool IsEmailContentType(EntityFqdn entityFqdn)
        {
            return entityFqdn == EntityFqdn.Email || entityFqdn == EntityFqdn.EmailForProcessing;
        }

        /// <summary>
        /// When both ids carry a source part, the whole strings are compared, so "12|EmailInBox"
        /// and "12|ArchiveEmail" differ. When either lacks one, only the uid parts are compared, so
        /// "12|EmailInBox" equals "12". Comparison ignores case, and a null or empty id on either
        /// side gives false.
        /// </summary>
        public static bool IsEmailIdEqual(string emailIdSource, string emailIdTarget)
        {
            bool result = false;

            if (!string.IsNullOrEmpty(emailIdSource) && !string.IsNullOrEmpty(emailIdTarget))
            {
                string mailBox;
                string emailIdSourceTemp = ParseId(emailIdSource, out mailBox);

                string mailBoxTemp;
                string emailIdTargetTemp = ParseId(emailIdTarget, out mailBoxTemp);

                if (!string.IsNullOrEmpty(mailBox) && !string.IsNullOrEmpty(mailBoxTemp))
                {
                    if (string.Compare(emailIdSource, emailIdTarget, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        result = true;
                    }
                }
                else
                {
                    if (string.Compare(emailIdSourceTemp, emailIdTargetTemp, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// An EmailHeaderDto is wrapped in a new EmailDto that shares the header and copies its
        /// uid, source and partial flag; any other object, including null, is returned unchanged.
        /// </summary>
        public static object ParseEmailObject(object item)
        {
            object parseResult = item;

            if (item is EmailHeaderDto)
            {
                EmailHeaderDto emailHeaderDto = item as EmailHeaderDto;

                if (emailHeaderDto != null)
                {
                    EmailDto emailDto = new EmailDto
                    {
                        Header = emailHeaderDto,
                        Id = emailHeaderDto.Uid,
                        ObjectSource = emailHeaderDto.ObjectSource,
                        Partial = emailHeaderDto.Partial
                    };

                    parseResult = emailDto;

                }

            }

            return parseResult;
        }

        /// <summary>
        /// Returns the To addresses in order, stopping at the first empty one. An exception from
        /// the mail object is logged, and the addresses read so far are returned.
        /// </summary>
        public static List<string> GetToRecipients(Chilkat.Email imapMail)
        {
            List<string> recipients = new List<string>();

            try
            {
                // The loop reads at most 20 addresses, so a mail with 25 recipients yields the
                // first 20.
                for (int i = 0; i < 20; i++)
                {
                    string to = imapMail.GetToAddr(i);
                    if (string.IsNullOrEmpty(to))
                    {
                        break;
                    }

                    recipients.Add(to);
                }
                
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return recipients;
        }

        public static List<string> GetCcRecipients(Chilkat.Email imapMail)
        {
            List<string> recipients = new List<string>();

            try
            {
                // Same cap of 20 and the same stop at the first empty address as GetToRecipients.
                for (int i = 0; i < 20; i++)
                {
                    string cc = imapMail.GetCcAddr(i);
                    if (string.IsNullOrEmpty(cc))
                    {
                        break;
                    }

                    recipients.Add(cc);
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return recipients;
        }

        /// <summary>
        /// Loads every UserMailRelationship row through an HQL query on the native NHibernate
        /// session; -1 is passed as the query timeout.
        /// </summary>
        public static IEnumerable<UserMailRelationship> GetUserMailRelationshipDtoList()
        {
            using (PersistenceManager persistenceManager = new PersistenceManager())
            using (IPersistenceManager pm = persistenceManager.NativePersistenceManager())
            {
                var hql = @"select um from Dorneno.Kcs.Email.Entities.UserMailRelationship um";

                var query = pm.Session.CreateQuery(hql);
                query.SetTimeout(-1);
                // List runs the query and fills the list before the session's persistence managers
                // are disposed at the end of the using blocks.
                return query.List<UserMailRelationship>();
            }
        }

        /// <summary>
        /// Reads the "KcsApplicationUrl" setting used by GetBodyContent to build links to cached
        /// mail content; the settings object is disposed before the value is returned.
        /// </summary>
        public static string GetApplicationUrlFromSettings()
        {
            string appUrlSettingValue;

            using (ApplicationSettings appSetings = new ApplicationSettings())
            {
                appUrlSettingValue = appSetings.GetApplicationSetting("KcsApplicationUrl");
            }

            return appUrlSettingValue;

        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes only the current client; earlier clients have already been disposed by
        /// ConnectToMailServer when it replaced them.
        /// </summary>
        public void Dispose()
        {
            if (_client != null)
            {
                ((IDisposable)_client).Dispose();
            }
        }

        #endregion

    }
}
