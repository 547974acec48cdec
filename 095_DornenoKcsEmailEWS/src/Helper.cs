/*
 * Static helpers for the Exchange mail handler pull attachments and inline images from EWS
 * messages and build and split the pipe-separated email ids. They filter auto-replies and task
 * replies out of fetched lists, read per-mailbox folder names from the multiple-account XML
 * setting, and read or write NHibernate-backed records such as mail locks, entity locks, memos and
 * mailbox preferences. GenerateEmailId builds ids as "uid|folder" or "uid|folder|encrypted
 * mailbox", and the three-output ParseId splits them back. That lets GetAttachmentList and
 * MoveAutoEmail open an EWSClient for the right mailbox. Each database helper opens its own
 * PersistenceManager and disposes it before returning, so no session is shared between calls.
 * Several helpers log and swallow exceptions, while the XML, OData and entity-lock lookups let
 * them propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using System.IO;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// Holds no instance state; every member except GetMailboxesAlongWithFolderNames and Dispose is
    /// static, so most callers use it without constructing it.
    /// </summary>
    internal sealed class Helper : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Helper));
        /// <summary>
        /// Lock object shared by all threads in the process; only LockEmailByUserId takes it, to
        /// run its look-up-then-insert of a UserMailRelationship row one call at a time.
        /// </summary>
        private static readonly object SynchRoot = new object();
        /// <summary>
        /// Folder names under the web application's physical root where GetBodyContent writes
        /// inline images, giving root/CachedData/sessionId/EmailContent/guid.
        /// </summary>
        private const string CACHING_FOLDER = "CachedData";
        private const string EMAIL_CONTENT_FOLDER = "EmailContent";

        /// <summary>
        /// Converts each non-null attachment of an already-fetched message into a DTO with content,
        /// file name and content type, and returns an empty list, never null, for a null message or
        /// one without attachments. Each attachment is loaded from the server here, one round trip
        /// per attachment.
        /// </summary>
        internal static List<EmailAttachmentDto> GetAttachmentList(EmailMessage emailMessage)
        {
            List<EmailAttachmentDto> emailAttachmentDtoList = new List<EmailAttachmentDto>();
            if (emailMessage != null && emailMessage.HasAttachments)
            {
                for (int i = 0; i < emailMessage.Attachments.Count; i++)
                {
                    if (emailMessage.Attachments[i] != null)
                    {
                        // Header is created up front because both branches below write
                        // Header.FileName.
                        EmailAttachmentDto emailAttachmentDto = new EmailAttachmentDto { Header = new EmailAttachmentHeaderDto() };

                        FileAttachment fileAttachment = emailMessage.Attachments[i] as FileAttachment;
                        if (fileAttachment != null)
                        {
                            // Attachment content is only populated after Load fetches it from the
                            // server, so this must run before Content is read.
                            emailMessage.Attachments[i].Load();
                            emailAttachmentDto.Content = fileAttachment.Content;
                            emailAttachmentDto.Header.FileName = emailMessage.Attachments[i].Name;
                            emailAttachmentDto.FileName = emailMessage.Attachments[i].Name;
                        }
                        else
                        {
                            ItemAttachment itemAttachment = emailMessage.Attachments[i] as ItemAttachment;
                            if (itemAttachment != null)
                            {
                                // An embedded item is loaded with only its MIME content, which
                                // yields the full message bytes that the .eml name below
                                // describes.
                                itemAttachment.Load(new PropertyDefinitionBase[] { ItemSchema.MimeContent });
                                emailAttachmentDto.Content = itemAttachment.Item.MimeContent.Content;
                            }
                            // Every attachment that is not a file attachment gets the .eml suffix,
                            // including one that is neither file nor item and so has no content
                            // set.
                            emailAttachmentDto.Header.FileName = emailMessage.Attachments[i].Name + ".eml";
                            emailAttachmentDto.FileName = emailMessage.Attachments[i].Name + ".eml";
                        }
                        emailAttachmentDto.Header.ContentType = emailMessage.Attachments[i].ContentType;
                        emailAttachmentDtoList.Add(emailAttachmentDto);
                    }
                }
            }

            return emailAttachmentDtoList;
        }

        /// <summary>
        /// Resolves the DTO's id to a message id and mailbox, fetches the message through a new
        /// EWSClient bound to that mailbox, and hands it to the EmailMessage overload. An empty
        /// parsed id returns an empty list. Any exception is logged and the method returns whatever
        /// list was assigned before the failure, usually the empty one.
        /// </summary>
        internal static List<EmailAttachmentDto> GetAttachmentList(EmailDto emailDto)
        {
            Logger.Debug(">> GetAttachmentList");
            List<EmailAttachmentDto> emailAttachmentDtoList = new List<EmailAttachmentDto>();
            try
            {
                if (emailDto != null)
                {
                    string mailbox, folderName;
                    // The third '|' segment, when present, is the encrypted mailbox; without it
                    // mailbox stays empty and EWSClient is built with an empty mailbox name.
                    string emailId = ParseId(emailDto.Id, out folderName, out mailbox);
                    Logger.Debug("Getting attachments for ID: " + emailId);
                    if (string.IsNullOrEmpty(emailId))
                    {
                        return emailAttachmentDtoList;
                    }

                    using (var ewsClient = new EWSClient(mailbox))
                    {
                        var emailMessage = ewsClient.GetEmailById(string.Empty, emailId);
                        if (emailMessage != null)
                        {
                            Logger.Debug("got the complete email message from EWS");
                        }
                        // A null message from the fetch is passed on as is, and the other overload
                        // then returns an empty list.
                        emailAttachmentDtoList = GetAttachmentList(emailMessage);
                    }

                    if (emailAttachmentDtoList != null)
                    {
                        Logger.Debug("total attachments found : " + emailAttachmentDtoList.Count);
                    }
                    else
                    {
                        Logger.Debug("not found any attachments, emailAttachmentDtoList is null");
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }
            Logger.Debug("<< GetAttachmentList");
            return emailAttachmentDtoList;
        }

        /// <summary>
        /// True only when replied task emails are configured to be hidden and the subject contains
        /// a bracketed task marker. For example "Re: [#42#] Printer" matches, while "[#42]" and "[#
        /// 42#]" do not. With ShowRepliedTaskEmail on, every subject returns false.
        /// </summary>
        internal static bool IsTaskReplyMail(string subject)
        {
            bool taskMail = false;
            if (!HandlerSettings.ShowRepliedTaskEmail && !string.IsNullOrEmpty(subject))
            {
                // The pattern needs a literal '[', '#', one or more digits, '#', ']' anywhere in
                // the subject.
                var regex = new System.Text.RegularExpressions.Regex(@"\[(#[0-9]+#)\]");
                taskMail = regex.IsMatch(subject);
            }
            return taskMail;
        }

        /// <summary>
        /// Splits a GenerateEmailId-style id on '|' into uid, folder and, when the third segment is
        /// non-empty, the decrypted mailbox. For example "uid|Inbox|enc" gives "uid", folder
        /// "Inbox" and Decrypt("enc"). A null or empty id comes back unchanged with both outputs
        /// empty, and segments past the third are ignored.
        /// </summary>
        internal static string ParseId(string id, out string folderName, out string mailbox)
        {
            string emailId = id;
            mailbox = "";
            folderName = "";
            if (!string.IsNullOrEmpty(id))
            {
                string[] emailIdFragments = id.Split('|');
                // Split always yields at least one element, so this branch runs for every
                // non-empty id; an id without '|' is returned whole.
                if (emailIdFragments.Length > 0)
                {
                    emailId = emailIdFragments[0];
                }
                if (emailIdFragments.Length > 1)
                {
                    folderName = emailIdFragments[1];
                }
                // An empty third segment, as in "uid|Inbox|", leaves mailbox empty instead of
                // decrypting an empty string.
                if (emailIdFragments.Length > 2 && !string.IsNullOrEmpty(emailIdFragments[2]))
                {
                    mailbox = Cryptographer.Decrypt(emailIdFragments[2]);
                }
            }
            return emailId;
        }

        /// <summary>
        /// Returns only the decrypted third segment of an id, or an empty string when the id has
        /// fewer than three segments or the third is empty; uid and folder are ignored.
        /// </summary>
        internal static string GetMailbox(string emailId)
        {
            string mailbox = string.Empty;
            if (!string.IsNullOrEmpty(emailId))
            {
                string[] emailIdFragments = emailId.Split('|');
                if (emailIdFragments.Length > 2 && !string.IsNullOrEmpty(emailIdFragments[2]))
                {
                    mailbox = Cryptographer.Decrypt(emailIdFragments[2]);
                }
            }
            return mailbox;
        }

        /// <summary>
        /// Treats the second '|' segment, as written and undecrypted, as the mailbox and ignores
        /// later ones. For example "uid|Inbox|enc" yields "uid" with mailbox "Inbox".
        /// </summary>
        internal static string ParseId(string id, out string mailbox)
        {
            string emailId = id;
            mailbox = "";
            if (!string.IsNullOrEmpty(id))
            {
                string[] emailIdFragments = id.Split('|');
                if (emailIdFragments.Length > 0)
                {
                    emailId = emailIdFragments[0];
                }
                if (emailIdFragments.Length > 1)
                {
                    mailbox = emailIdFragments[1];
                }
            }
            return emailId;
        }

        /// <summary>
        /// Returns the text before the first '|', or the id unchanged when it is null, empty or has
        /// no '|'.
        /// </summary>
        internal static string ParseId(string id)
        {
            string emailId = id;
            if (!string.IsNullOrEmpty(id))
            {
                string[] emailIdFragments = id.Split('|');
                if (emailIdFragments.Length > 0)
                {
                    emailId = emailIdFragments[0];
                }
            }
            return emailId;
        }

        /// <summary>
        /// Matches by name, ignoring case, against the string forms of the personal-email and email
        /// entity types; null or empty returns false.
        /// </summary>
        internal static bool IsEmailContentType(string contentType)
        {
            if (!string.IsNullOrEmpty(contentType)
                && (string.Compare(contentType, StringFunctions.ToString(EntityFqdn.Dorneno_Kcs_Email_Personal_Entities_PersonalEmail), StringComparison.OrdinalIgnoreCase) == 0
                    || string.Compare(contentType, StringFunctions.ToString(EntityFqdn.Email), StringComparison.OrdinalIgnoreCase) == 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test on the enum value itself, with no string conversion.
        /// </summary>
        internal static bool IsEmailContentType(EntityFqdn entityFqdn)
        {
            if (entityFqdn == EntityFqdn.Dorneno_Kcs_Email_Personal_Entities_PersonalEmail || entityFqdn == EntityFqdn.Email)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares two ids ignoring case. When both have a second '|' segment the whole strings
        /// must match; otherwise only the parts before the first '|' are compared. For example
        /// "ab|Inbox" and "AB|inbox" match, "ab" and "AB|Inbox" match on "ab", and "ab|Inbox" and
        /// "ab|Sent" do not. Either id null or empty gives false.
        /// </summary>
        internal static bool IsEmailIdEqual(string emailIdSource, string emailIdTarget)
        {
            bool emailIdMatched = false;
            if (!string.IsNullOrEmpty(emailIdSource) && !string.IsNullOrEmpty(emailIdTarget))
            {
                string mailboxSource;
                string emailIdS = ParseId(emailIdSource, out mailboxSource);

                string mailboxTarget;
                string emailIdT = ParseId(emailIdTarget, out mailboxTarget);

                if (!string.IsNullOrEmpty(mailboxSource) && !string.IsNullOrEmpty(mailboxTarget))
                {
                    if (string.Compare(emailIdSource, emailIdTarget, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        emailIdMatched = true;
                    }
                }
                else if (string.Compare(emailIdS, emailIdT, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    emailIdMatched = true;
                }
            }
            return emailIdMatched;
        }

        /// <summary>
        /// Wraps a bare header DTO into an EmailDto whose id, source and partial flag are copied
        /// from the header; any other object, including null, is returned as is.
        /// </summary>
        internal static object ParseEmailObject(object item)
        {
            object emailObject = item;
            var emailHeader = item as EmailHeaderDto;
            if (emailHeader != null)
            {
                var emailDto = new EmailDto
                {
                    Header = emailHeader,
                    Id = emailHeader.Uid,
                    ObjectSource = emailHeader.ObjectSource,
                    Partial = emailHeader.Partial
                };
                emailObject = emailDto;
            }

            return emailObject;
        }

        /// <summary>
        /// Loads every UserMailRelationship row and returns them, or an empty list when none exist.
        /// A call with no arguments binds to this overload rather than the one with an optional
        /// userId, because C# prefers the candidate that needs no default arguments.
        /// </summary>
        internal static List<UserMailRelationship> GetUserMailRelationshipList()
        {
            Logger.Debug(">> GetUserMailRelationshipList");
            List<UserMailRelationship> userMailRelationshipList = new List<UserMailRelationship>();
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = pm.NativePersistenceManager())
                {
                    var query = nativePersistenceManager.Session.CreateQuery("select um from Dorneno.Kcs.Email.Entities.UserMailRelationship um");
                    query.SetTimeout(-1);
                    var list = query.List<UserMailRelationship>();
                    if (list != null && list.Any())
                    {
                        userMailRelationshipList = list.ToList();
                    }
                }
            }
            Logger.Debug("<< GetUserMailRelationshipList, User mail relationship count: " + userMailRelationshipList.Count);
            return userMailRelationshipList;
        }

        /// <summary>
        /// Rewrites the message body in place so inline images point at copies saved on the web
        /// server. Each image attachment with a content id is saved into a fresh per-call cache
        /// folder, and its "cid:" reference in the body is replaced by the saved file path. The
        /// physical application root in that path is then replaced by the configured application
        /// URL. A null message, null body or empty body text returns an empty string before
        /// anything is written.
        /// </summary>
        internal static string GetBodyContent(EmailMessage emailMessage, string sessionId)
        {
            string bodyContent = string.Empty;
            if (emailMessage == null || emailMessage.Body == null || string.IsNullOrEmpty(emailMessage.Body.Text))
            {
                return bodyContent;
            }

            string appUrl = GetApplicationUrlFromSettings();
            string appPysicalPath = StringFunctions.GetPhysicalPathForWeb();
            string cachedPath = string.Empty;
            // When the physical path cannot be found, cachedPath stays empty, no folder is created
            // and the body keeps its cid: references.
            if (!string.IsNullOrEmpty(appPysicalPath))
            {
                cachedPath = Path.Combine(appPysicalPath, CACHING_FOLDER);
                // A new GUID with its dashes removed, 32 hex characters, gives every call its own
                // folder, so images from different messages in one session do not overwrite each
                // other.
                cachedPath = Path.Combine(cachedPath, sessionId, EMAIL_CONTENT_FOLDER, Guid.NewGuid().ToString().Replace("-", ""));
                if (!Directory.Exists(cachedPath))
                    Directory.CreateDirectory(cachedPath);
                Logger.Debug("Cache folder path: " + cachedPath);
            }
            else
            {
                Logger.Debug("Physical path of an application could not found");
            }

            if (!string.IsNullOrEmpty(cachedPath) && emailMessage.Attachments != null && emailMessage.Attachments.Count > 0)
            {
                for (int i = 0; i < emailMessage.Attachments.Count; i++)
                {
                    try
                    {
                        var fileAttachment = emailMessage.Attachments[i] as FileAttachment;
                        // Only file attachments with a content type, a name and a content id
                        // qualify; the content id is what the body's cid: reference points to.
                        if (fileAttachment != null && !string.IsNullOrEmpty(fileAttachment.ContentType) && !string.IsNullOrEmpty(fileAttachment.Name) && !string.IsNullOrEmpty(fileAttachment.ContentId))
                        {
                            string contentType = fileAttachment.ContentType.ToLower();
                            // Any content type containing "image" after lowercasing counts, such
                            // as "image/png" or "IMAGE/JPEG".
                            if (contentType.Contains("image"))
                            {
                                // GetFileName drops any directory part of the attachment name, so
                                // "..\x.png" becomes "x.png". IsInsideFolder then confirms the
                                // resolved path stays in the cache folder, so a bare ".." or an
                                // empty result is skipped.
                                string fileName = Path.GetFileName(fileAttachment.Name);
                                string filePath = cachedPath + Path.DirectorySeparatorChar + fileName;
                                if (string.IsNullOrEmpty(fileName) || !IsInsideFolder(filePath, cachedPath))
                                {
                                    Logger.Debug("Skipping inline image with invalid file name: " + fileAttachment.Name);
                                    continue;
                                }
                                // Load with a path writes the attachment content to that file on
                                // disk.
                                fileAttachment.Load(filePath);

                                string cid = fileAttachment.ContentId;
                                contentType = contentType.Replace("image/", String.Empty);

                                string value = "cid:" + cid;
                                // For example a body "<img src="cid:img1">" with saved file P
                                // becomes "<img src="P">"; the next line then swaps the physical
                                // root at the start of P for the application URL.
                                emailMessage.Body.Text = emailMessage.Body.Text.Replace(value, filePath);
                                emailMessage.Body.Text = emailMessage.Body.Text.Replace(appPysicalPath, appUrl);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // A failure on one attachment is logged and the loop moves on to the next
                        // one.
                        Logger.Error("Error while finding attachments");
                        Logger.Error(exp);
                    }
                }
            }
            return bodyContent;
        }

        /// <summary>
        /// Resolves both paths, including any ".." segments, and checks, ignoring case, that the
        /// file path starts with the folder plus exactly one trailing separator. The added
        /// separator stops a sibling such as "C:\cache2\x" from passing for folder "C:\cache".
        /// </summary>
        private static bool IsInsideFolder(string filePath, string folder)
        {
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(filePath).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads the "KcsApplicationUrl" setting through a short-lived ApplicationSettings that is
        /// disposed before returning.
        /// </summary>
        internal static string GetApplicationUrlFromSettings()
        {
            string kcsApplicationUrl;
            using (ApplicationSettings appSettings = new ApplicationSettings())
            {
                kcsApplicationUrl = appSettings.GetApplicationSetting("KcsApplicationUrl");
            }

            return kcsApplicationUrl;
        }

        /// <summary>
        /// Splits a fetched list three ways: auto-replies go to autoEmailList, task replies (as
        /// decided by IsTaskReplyMail) are dropped from both lists, and the rest are returned in
        /// their original order. Auto-reply wins when a subject matches both. A null input gives
        /// two empty lists, and each item's Header is read directly.
        /// </summary>
        internal static List<EmailDto> FilterEmailList(List<EmailDto> emailList, out List<EmailDto> autoEmailList)
        {
            var filteredEmailList = new List<EmailDto>();
            autoEmailList = new List<EmailDto>();
            if (emailList != null)
            {
                foreach (var emailDto in emailList)
                {
                    if (IsAutoReply(emailDto.Header.Subject))
                    {
                        autoEmailList.Add(emailDto);
                    }
                    else if (!IsTaskReplyMail(emailDto.Header.Subject))
                    {
                        filteredEmailList.Add(emailDto);
                    }
                }
            }

            return filteredEmailList;
        }

        /// <summary>
        /// True when the subject starts, ignoring case, with any '|'-separated prefix from the
        /// AutoEmailSubjects setting. For example the setting "Automatic reply|Out of office" flags
        /// "AUTOMATIC REPLY: away". The loop stops at the first match. An empty segment, such as
        /// one left by a trailing '|', matches every subject, because every string starts with the
        /// empty string.
        /// </summary>
        internal static bool IsAutoReply(string subject)
        {
            bool isAutomaticEmail = false;
            if (!string.IsNullOrEmpty(subject) && !string.IsNullOrEmpty(HandlerSettings.AutoEmailSubjects))
            {
                string[] emailSubjects = HandlerSettings.AutoEmailSubjects.Split(new char[] { '|' }).ToList().ToArray();

                foreach (string emailSubject in emailSubjects)
                {
                    isAutomaticEmail = subject.ToUpperInvariant().StartsWith(emailSubject.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase);
                    if (isAutomaticEmail)
                    {
                        break;
                    }
                }
            }

            return isAutomaticEmail;
        }

        /// <summary>
        /// No instance state is held, so there is nothing to release.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Loads UserMailRelationship rows for one user, or all rows when userId is null or empty,
        /// and returns an empty list when none match. The user id is bound as a named parameter
        /// rather than spliced into the query text.
        /// </summary>
        internal static List<UserMailRelationship> GetUserMailRelationshipList(string userId = "")
        {
            List<UserMailRelationship> userMailRelationshipList = new List<UserMailRelationship>();
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = pm.NativePersistenceManager())
                {
                    IQuery query;
                    const string sSQConditionUserIdEquals = "select um from Dorneno.Kcs.Email.Entities.UserMailRelationship um where um.UserId = :userId";
                    const string sSQ = "select um from Dorneno.Kcs.Email.Entities.UserMailRelationship um";
                    if (!string.IsNullOrEmpty(userId))
                    {
                        query = nativePersistenceManager.Session.CreateQuery(sSQConditionUserIdEquals);
                        query.SetParameter("userId", userId);
                    }
                    else
                    {
                        query = nativePersistenceManager.Session.CreateQuery(sSQ);
                    }
                    query.SetTimeout(-1);
                    var list = query.List<UserMailRelationship>();
                    if (list != null && list.Any())
                    {
                        userMailRelationshipList = list.ToList();
                    }
                }
            }
            return userMailRelationshipList;
        }

        /// <summary>
        /// Reads the user's mailboxPreference setting through the OData service and returns its
        /// mailbox list. The stored value has the form "mb1;mb2|default", and only the part before
        /// the first '|' is returned, split on ';', so "mb1;mb2|mb2" gives mb1 and mb2. A value
        /// without '|', no matching row or an empty response gives an empty list, and network or
        /// JSON errors are not caught here.
        /// </summary>
        internal static List<string> GetDefaultMailboxForUser(string userId)
        {
            List<string> mailboxes = new List<string>();
            using (KcsWebClient w = new KcsWebClient())
            {
                JArray jsonObject = null;
                // Doubling single quotes escapes them inside the OData string literal, and
                // EscapeDataString then percent-encodes the result, so "O'Neil" becomes
                // "O%27%27Neil"; a null user id becomes an empty literal.
                string escapedUserId = Uri.EscapeDataString((userId ?? string.Empty).Replace("'", "''"));
                // Once decoded, the filter reads USERID eq 'id' and KEY eq 'mailboxPreference';
                // the trimming below removes the callback wrapper around the response.
                string odataUri = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "UsersSettings?$select=KEY,VALUE&$filter=USERID%20eq%20%27" + escapedUserId + "%27and%20KEY%20eq%20%27mailboxPreference%27&callback=?";
                Logger.Debug("odata url for fetching default mailbox: " + odataUri);
                string response = w.DownloadString(odataUri);
                Logger.Debug("received mailbox from odata");
                if (!string.IsNullOrEmpty(response))
                {
                    // Strips leading '?' and '(' and trailing ')' and ';' so the rest parses as a
                    // JSON array; for example "?([{...}]);" becomes "[{...}]".
                    jsonObject = JsonConvert.DeserializeObject<JArray>(response.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                }
                if (jsonObject != null && jsonObject.Count > 0)
                {
                    // Only the first returned row is used.
                    JObject data = (JObject)jsonObject[0];

                    if (data != null && data.Property("VALUE") != null)
                    {
                        string[] settingsValues = data["VALUE"].ToString().Split('|');

                        if (settingsValues != null && settingsValues.Length > 1)
                        {
                            mailboxes = settingsValues[0].ToString().Split(';').ToList();
                        }
                    }
                }
            }
            return mailboxes;
        }

        /// <summary>
        /// Scans every MAILBOX element of the multiple-account XML setting and returns the
        /// MAILBOXARCHIVE text of the entry whose MAILBOXLOGINNAME equals the mailbox, ignoring
        /// case. The loop does not stop early, so with duplicate entries the last one wins. No
        /// match gives an empty string, and LoadXml throws on empty or malformed setting text.
        /// </summary>
        internal static string GetArchiveFolderName(string mailbox)
        {
            Logger.DebugFormat("Getting archive folder name for mailbox [{0}]", mailbox);
            string archiveFolderName = string.Empty;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(HandlerSettings.ConfigureMultipleEmailAccount);
            foreach (XmlNode mailboxNode in xmlDoc.SelectNodes("//MAILBOX"))
            {
                if (mailboxNode.HasChildNodes && mailboxNode["MAILBOXLOGINNAME"] != null
                    && mailboxNode["MAILBOXARCHIVE"] != null
                    && mailboxNode["MAILBOXLOGINNAME"].InnerText.ToUpperInvariant() == mailbox.ToUpperInvariant())
                {
                    archiveFolderName = mailboxNode["MAILBOXARCHIVE"].InnerText;
                }
            }
            Logger.DebugFormat("Archive folder name [{0}] ", archiveFolderName);
            return archiveFolderName;
        }

        /// <summary>
        /// Same lookup as GetArchiveFolderName, but it returns the MAILBOXINBOX element instead.
        /// </summary>
        internal static string GetInboxFolderName(string mailbox)
        {
            Logger.DebugFormat("Getting inbox folder name for mailbox [{0}]", mailbox);
            string inboxFolderName = string.Empty;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(HandlerSettings.ConfigureMultipleEmailAccount);
            foreach (XmlNode mailboxNode in xmlDoc.SelectNodes("//MAILBOX"))
            {
                if (mailboxNode.HasChildNodes && mailboxNode["MAILBOXLOGINNAME"] != null
                    && mailboxNode["MAILBOXINBOX"] != null
                    && mailboxNode["MAILBOXLOGINNAME"].InnerText.ToUpperInvariant() == mailbox.ToUpperInvariant())
                {
                    inboxFolderName = mailboxNode["MAILBOXINBOX"].InnerText;
                }
            }
            Logger.DebugFormat("Inbox folder name [{0}] ", inboxFolderName);
            return inboxFolderName;
        }

        /// <summary>
        /// Returns the login name of each MAILBOX element that has a non-empty MAILBOXLOGINNAME,
        /// lowercased, in document order, skipping a name that already appears in the list exactly
        /// as written.
        /// </summary>
        internal static List<string> GetMailboxes(string configureMultipleEmailXml)
        {
            List<string> mailBoxes = new List<string>();

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(configureMultipleEmailXml);

            XmlNodeList mailboxes = xmlDoc.SelectNodes("//MAILBOX");
            if (mailboxes != null)
            {
                foreach (XmlNode mailboxNode in mailboxes)
                {
                    if (mailboxNode.HasChildNodes && mailboxNode["MAILBOXLOGINNAME"] != null)
                    {
                        if (!string.IsNullOrEmpty(mailboxNode["MAILBOXLOGINNAME"].InnerText))
                        {
                            if (!mailBoxes.Contains(mailboxNode["MAILBOXLOGINNAME"].InnerText))
                            {
                                mailBoxes.Add(mailboxNode["MAILBOXLOGINNAME"].InnerText.ToLowerInvariant());
                            }
                        }
                    }
                }
            }
            return mailBoxes;
        }

        /// <summary>
        /// Builds one MailboxAccount per login name, compared ignoring case, taking the display
        /// name and the inbox, archive and auto-email folder names from the same MAILBOX element;
        /// the auto-email folder is stored as SentItemsFolder. Each qualifying element needs
        /// MAILBOXNICENAME, MAILBOXINBOX, MAILBOXARCHIVE and MAILBOXAUTOEMAIL children, because a
        /// missing one makes the indexer return null and reading its InnerText throws.
        /// </summary>
        internal List<MailboxAccount> GetMailboxesAlongWithFolderNames(string configureMultipleEmailXml)
        {
            List<MailboxAccount> mailBoxes = new List<MailboxAccount>();

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(configureMultipleEmailXml);

            XmlNodeList mailboxes = xmlDoc.SelectNodes("//MAILBOX");
            if (mailboxes != null)
            {
                foreach (XmlNode node in mailboxes)
                {
                    if (node.HasChildNodes && node["MAILBOXLOGINNAME"] != null)
                    {
                        if (!string.IsNullOrEmpty(node["MAILBOXLOGINNAME"].InnerText))
                        {
                            if (!mailBoxes.Exists(delegate (MailboxAccount m) { return string.Compare(m.EmailAddress, node["MAILBOXLOGINNAME"].InnerText, StringComparison.OrdinalIgnoreCase) == 0; }))
                            {
                                mailBoxes.Add(new MailboxAccount()
                                {
                                    Name = node["MAILBOXNICENAME"].InnerText,
                                    EmailAddress = node["MAILBOXLOGINNAME"].InnerText.ToLowerInvariant(),
                                    InboxFolder = node["MAILBOXINBOX"].InnerText,
                                    ArchiveFolder = node["MAILBOXARCHIVE"].InnerText,
                                    SentItemsFolder = node["MAILBOXAUTOEMAIL"].InnerText
                                });
                            }
                        }
                    }
                }
            }
            return mailBoxes;
        }

        /// <summary>
        /// Compares the cached multiple-account XML with the value now stored for this handler and,
        /// when a mailbox has been removed, repairs every user's mailboxPreference setting that
        /// still lists it. A setting listing only that mailbox is deleted; otherwise the mailbox is
        /// dropped and, if it was the default after '|', the first remaining mailbox becomes the
        /// default. Removing mb1 turns "mb1;mb2|mb1" into "mb2|mb2" and "mb2;mb1|mb2" into
        /// "mb2|mb2", and deletes "mb1|mb1". Exceptions are logged and swallowed.
        /// </summary>
        internal static void IsMultipleEmailsConfigurationChanged()
        {
            try
            {
                List<string> mailboxesToDelete = new List<string>();
                var settings = ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Email.EWS");
                if (settings != null && settings.ContainsKey("MULTIPLEEMAILCONFIGURATION"))
                {
                    string newConfigureMultipleEmailAccount = settings["MULTIPLEEMAILCONFIGURATION"];
                    // The XML texts are compared ignoring case, so a change in letter case alone
                    // leaves settings untouched.
                    if (string.Compare(HandlerSettings.ConfigureMultipleEmailAccount, newConfigureMultipleEmailAccount, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        // Both lists are lowercased by GetMailboxes, so changing only the letter
                        // case of a login name does not count as a removal.
                        List<string> mailboxes = GetMailboxes(HandlerSettings.ConfigureMultipleEmailAccount);
                        List<string> newMailboxes = GetMailboxes(newConfigureMultipleEmailAccount);
                        mailboxesToDelete.AddRange(mailboxes.Where(mailbox => !newMailboxes.Contains(mailbox))); //list those mailboxes which are not configured in new one.

                        if (mailboxesToDelete.Any())
                        {
                            using (PersistenceManager pm = new PersistenceManager())
                            {
                                using (IPersistenceManager nativePersistenceManager = pm.NativePersistenceManager())
                                {
                                    foreach (string mailboxToDelete in mailboxesToDelete)
                                    {
                                        //List all user settings for the key mailboxPreference.
                                        var query = nativePersistenceManager.Session.CreateQuery("select us from Dorneno.Kcs.Users.Entities.UserSettings us where us.Key=:Key");
                                        // All mailboxPreference rows are reloaded for each removed
                                        // mailbox and filtered in memory below.
                                        query.SetParameter("Key", "mailboxPreference");
                                        query.SetTimeout(-1);
                                        var list = query.List<UserSettings>();
                                        List<UserSettings> userSettings = list.ToList();

                                        //keep only the settings that contain this mailbox.
                                        userSettings = userSettings.FindAll(delegate (UserSettings us) { return us.Value.Split('|')[0].Split(';').Any(m => string.Compare(m, mailboxToDelete, StringComparison.OrdinalIgnoreCase) == 0); });
                                        if (userSettings.Any())
                                        {
                                            List<UserSettings> userSettingsToDelete = new List<UserSettings>(); //setting that has only one mailbox, so should be deleted
                                            List<UserSettings> userSettingsToUpdate = new List<UserSettings>(); //setting to be updated, means replaced mailbox to be deleted with any other mailbox from preference list

                                            foreach (UserSettings userSetting in userSettings)
                                            {
                                                string[] splitMailboxAndDefaultSetting = userSetting.Value.Split('|');
                                                // Values without a '|' default part are left as they
                                                // are, even when they list the removed mailbox.
                                                if (splitMailboxAndDefaultSetting.Length > 1)
                                                {
                                                    List<string> mailboxesInSetting = splitMailboxAndDefaultSetting[0].Split(';').ToList();
                                                    if (mailboxesInSetting.Count == 1) //means only one mailbox to be deleted, so should be deleted from user settings as well
                                                    {
                                                        userSettingsToDelete.Add(userSetting);
                                                    }
                                                    else
                                                    {
                                                        // FindIndex finds a match here because the filter
                                                        // above kept only settings whose list contains this
                                                        // mailbox, compared the same way.
                                                        mailboxesInSetting.RemoveAt(mailboxesInSetting.FindIndex(m => string.Compare(m, mailboxToDelete, StringComparison.OrdinalIgnoreCase) == 0));
                                                        userSetting.Value = string.Join(";", mailboxesInSetting) + "|" + (string.Compare(splitMailboxAndDefaultSetting[1], mailboxToDelete, StringComparison.OrdinalIgnoreCase) != 0 ? splitMailboxAndDefaultSetting[1] : mailboxesInSetting[0]);
                                                        userSettingsToUpdate.Add(userSetting);
                                                    }
                                                }
                                            }

                                            //Now delete and update user setting wherever required.
                                            if (userSettingsToDelete.Any())
                                            {
                                                userSettingsToDelete.ForEach(us => nativePersistenceManager.Delete(us));
                                            }

                                            if (userSettingsToUpdate.Any())
                                            {
                                                userSettingsToUpdate.ForEach(us => nativePersistenceManager.Save(us));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }
        }

        /// <summary>
        /// Moves each auto-reply to the folder configured under MAILBOXAUTOEMAIL, opening one
        /// EWSClient per email on the mailbox decrypted from its header uid. The try block
        /// surrounds the whole loop, so the first failure is logged and the remaining emails are
        /// not moved.
        /// </summary>
        internal static void MoveAutoEmail(List<EmailDto> autoEmailList)
        {
            try
            {
                if (autoEmailList != null && autoEmailList.Count > 0)
                {
                    foreach (var emailDto in autoEmailList)
                    {
                        string mailbox, folderName;
                        string emailId = ParseId(emailDto.Header.Uid, out folderName, out mailbox);
                        using (var ewsClient = new EWSClient(mailbox))
                        {
                            // The client is bound to the mailbox parsed from the uid, while the
                            // mailbox argument comes from emailDto.Mailbox; "MAILBOXAUTOEMAIL" is
                            // the same element name used in the multiple-account XML.
                            ewsClient.MoveEmailToFolder(emailId, emailDto.Mailbox, "MAILBOXAUTOEMAIL");
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }
        }

        /// <summary>
        /// Returns the email data ids the user may access under the MailboxAccess right, as decided
        /// by AuthorizationManager for the given UI culture; errors propagate to the caller.
        /// </summary>
        internal static List<string> GetMailboxIdsByRights(string userId, string uiCulture)
        {
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = pm.NativePersistenceManager())
                {
                    using (AuthorizationManager am = new AuthorizationManager(nativePersistenceManager, uiCulture))
                    {
                        return am.GetAllowedDataAsPerRights(StringFunctions.ToString(EntityFqdn.Email), OperationType.MailboxAccess, userId);
                    }
                }
            }
        }

        /// <summary>
        /// Records that a user holds an email: the first existing UserMailRelationship for the
        /// email id has its user replaced, otherwise a new row is saved. The static lock makes
        /// lookup and insert run one call at a time within this process, so two concurrent calls
        /// here cannot both insert a row for the same email. Failures are logged, not rethrown, so
        /// callers cannot tell whether the record was written.
        /// </summary>
        internal static void LockEmailByUserId(string emailId, string userId)
        {
            Logger.Debug(">>LockEmailByUserId: Email id: " + emailId + " & User id: " + userId);
            try
            {
                lock (SynchRoot)
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager nativePersistenceManager = pm.NativePersistenceManager())
                        {
                            var query = nativePersistenceManager.Session.CreateQuery("select u from Dorneno.Kcs.Email.Entities.UserMailRelationship u where u.EmailUniqueId = :EmailUniqueId");
                            query.SetParameter("EmailUniqueId", emailId);
                            query.SetTimeout(-1);
                            var list = query.List<UserMailRelationship>();
                            if (list != null && list.Count > 0)
                            {
                                Logger.Debug("User mail relationship found already with user id: " + list[0].UserId + ", so updating it");
                                list[0].UserId = userId;
                                nativePersistenceManager.Save(list[0]);
                            }
                            else
                            {
                                Logger.Debug("Saving user mail relationship");
                                UserMailRelationship umr = new UserMailRelationship { UserId = userId, EmailUniqueId = emailId };
                                nativePersistenceManager.Save(umr);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }

            Logger.Debug("<<LockEmailByUserId");
        }

        /// <summary>
        /// Builds a request carrying the incoming message's ids, session and user, plus a single
        /// TaskRelatedEmailDto pairing the old and updated email ids with the body content;
        /// ObjectSource is the same handler name used to read this handler's settings.
        /// </summary>
        internal static HandleTaskRelatedEmailRequest GetEmailTaskRequest(Message message, string emailUniqueId,
          string updatedEmailUniqueId, string emailBodyContent)
        {
            HandleTaskRelatedEmailRequest updateTaskLinkedToEmailRequest = new HandleTaskRelatedEmailRequest();

            updateTaskLinkedToEmailRequest.UniqueId = message.UniqueId;
            updateTaskLinkedToEmailRequest.MessageId = message.MessageId;
            updateTaskLinkedToEmailRequest.SessionId = message.SessionId;
            updateTaskLinkedToEmailRequest.UserId = message.UserId;
            updateTaskLinkedToEmailRequest.TaskRelatedEmailContentList = new List<TaskRelatedEmailDto>();

            var taskRelatedEmail = new TaskRelatedEmailDto()
            {
                EmailUniqueId = emailUniqueId,
                UpdatedEmailUniqueId = updatedEmailUniqueId,
                EmailBodyContent = emailBodyContent,
                ObjectSource = "Dorneno.Kcs.Email.EWS"
            };

            updateTaskLinkedToEmailRequest.TaskRelatedEmailContentList.Add(taskRelatedEmail);

            return updateTaskLinkedToEmailRequest;
        }

        /// <summary>
        /// Sets Header.LookingOn for each email to the user holding an entity lock on it. All
        /// email-type locks are loaded once and matched in memory by exact, case-sensitive id, so
        /// the work grows with emails times locks, and when several locks match one email the last
        /// one wins. A null email list throws only when some locks exist.
        /// </summary>
        internal static void AssignLookingOn(List<EmailDto> emailDtoList)
        {
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = pm.CdrPersistenceManager())
                {
                    var query = nativePersistenceManager.Session.CreateQuery("select el from Dorneno.Kcs.Core.Entities.EntityLock el where el.EntityType = :entityType");
                    // Lock rows are matched by this exact EntityType string.
                    query.SetParameter("entityType", "Dorneno_Kcs_Email_Entities_Email");
                    query.SetTimeout(-1);
                    var list = query.List<EntityLock>();

                    if (list != null && list.Any())
                    {
                        foreach (var email in emailDtoList)
                        {
                            foreach (var entityLock in list)
                            {
                                if (entityLock.EntityId == email.Id)
                                {
                                    if (email.Header == null)
                                    {
                                        email.Header = new EmailHeaderDto();
                                    }

                                    email.Header.LookingOn = entityLock.LockedBy;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Queries only the locks for this email's id and takes the first row's LockedBy; with no
        /// lock the header is left unchanged, not cleared.
        /// </summary>
        internal static void AssignLookingOn(EmailDto emailDto)
        {
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager nativePersistenceManager = pm.CdrPersistenceManager())
                {
                    var query = nativePersistenceManager.Session.CreateQuery("select el from Dorneno.Kcs.Core.Entities.EntityLock el where el.EntityType = :entityType and el.EntityId = :entityId");
                    query.SetParameter("entityType", "Dorneno_Kcs_Email_Entities_Email");
                    query.SetParameter("entityId", emailDto.Id);
                    query.SetTimeout(-1);
                    var list = query.List<EntityLock>();

                    if (list != null && list.Any())
                    {
                        if (emailDto.Header == null)
                        {
                            emailDto.Header = new EmailHeaderDto();
                        }

                        emailDto.Header.LookingOn = list[0].LockedBy;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the composite id that the three-output ParseId splits: "uid|folder" normally, or
        /// "uid|folder|" plus the encrypted mailbox when mailbox-wise access is enabled.
        /// Lowercasing first means Encrypt gets the same input for any letter case of the mailbox.
        /// </summary>
        internal static string GenerateEmailId(string uid, string folder, string mailbox)
        {
            if (!HandlerSettings.IsMailboxWiseAccessEnabled)
            {
                return string.Format("{0}|{1}", uid, folder);
            }
            else
            {
                return string.Format("{0}|{1}|{2}", uid, folder, Cryptographer.Encrypt(mailbox.ToLowerInvariant()));
            }
        }

        /// <summary>
        /// Fills Memo for each email from the first property of the ExternalEntity whose ObjectId
        /// equals the email id, loading all email-type external entities in one query and matching
        /// in memory. Emails without a match keep their existing Memo, and any exception is logged
        /// and swallowed.
        /// </summary>
        internal static void AssignMemo(List<EmailDto> emailDtoList)
        {
            try
            {
                if (emailDtoList != null && emailDtoList.Any())
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager nativePersistenceManager = pm.CdrPersistenceManager())
                        {
                            var query = nativePersistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.ExternalEntity e where e.ObjectContentType=:ObjectContentType");
                            query.SetTimeout(-1);
                            query.SetParameter("ObjectContentType", StringFunctions.ToString(EntityFqdn.Email));
                            var externalEntityList = query.List<ExternalEntity>().ToList();

                            if (externalEntityList != null && externalEntityList.Any())
                            {
                                foreach (var emailDto in emailDtoList)
                                {
                                    var externalEntity = externalEntityList.FirstOrDefault(e => e.ObjectId == emailDto.Id);
                                    if (externalEntity != null && externalEntity.PropertyList != null && externalEntity.PropertyList.Any())
                                    {
                                        emailDto.Memo = externalEntity.PropertyList[0].PropertyValue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }
        }

        /// <summary>
        /// Runs only when Memo is still empty and looks up external entities by ObjectId alone,
        /// without the content-type filter used by the list version, taking the first one found.
        /// </summary>
        internal static void AssignMemo(EmailDto emailDto)
        {
            try
            {
                if (emailDto != null && string.IsNullOrEmpty(emailDto.Memo))
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager nativePersistenceManager = pm.CdrPersistenceManager())
                        {
                            var query = nativePersistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Core.Entities.ExternalEntity e where e.ObjectId=:ObjectId");
                            query.SetTimeout(-1);
                            query.SetParameter("ObjectId", emailDto.Id);
                            var externalEntityList = query.List<ExternalEntity>().ToList();

                            if (externalEntityList != null && externalEntityList.Any())
                            {
                                var externalEntity = externalEntityList[0];
                                if (externalEntity != null && externalEntity.PropertyList != null && externalEntity.PropertyList.Any())
                                {
                                    emailDto.Memo = externalEntity.PropertyList[0].PropertyValue;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }
        }

        /// <summary>
        /// Builds a data URI from the stream's bytes and a file extension, so ".PNG" with bytes 1,
        /// 2, 3 gives "data:image/png;base64,AQID". ToArray copies the whole buffer whatever the
        /// stream position. A null stream or empty extension returns null.
        /// </summary>
        internal static string ConvertImageToBase64(MemoryStream imageContent, string extension)
        {
            if (imageContent == null || string.IsNullOrEmpty(extension))
            {
                return null;
            }
            string base64String = Convert.ToBase64String(imageContent.ToArray());
            string imageFormat = "image/" + extension.Trim('.').ToLower();
            string base64Content = "data:" + imageFormat + ";base64," + base64String;
            return base64Content;
        }
    }
}
