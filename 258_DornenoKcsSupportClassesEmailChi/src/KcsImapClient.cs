/*
 * Adapts a Chilkat Imap session to the Kcs email DTOs: Connect and Login open the session,
 * SelectMailbox picks the folder and records its EmailSource, and the fetch, search, delete and
 * archive calls then work on that folder. Ids built by GetMailDto and GetChilketMail are the IMAP
 * UID, then "|", then the folder's EmailSource text, such as "42|Inbox". ParseId strips that
 * suffix again before a UID goes to the server. Searches return UIDs whose headers are fetched as
 * a bundle and mapped to EmailDto objects. ExpungeAndClose after a delete or archive leaves no
 * folder selected until SelectMailbox runs again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Chilkat;
using Dorneno.Kcs.Core.Global;
using log4net;
using EmailDto = Dorneno.Kcs.Email.Dtos.EmailDto;
using EmailHeaderDto = Dorneno.Kcs.Email.Dtos.EmailHeaderDto;
using BaseDto = Dorneno.Kcs.Core.Dtos.BaseDto;

namespace Dorneno.Kcs.SupportClasses.EmailChilkat
{
    /// <summary>
    /// Wraps a Chilkat Imap object. Most calls are guarded by _isConnected, which Connect sets and
    /// Disconnect clears, and log exceptions instead of throwing, returning an empty list, false or null.
    /// _emailSource is the last selected folder and is appended to every id built here.
    /// </summary>
    public sealed class KcsImapClient : IKcsImapClient
    {
        /// <summary>
        /// Single Chilkat session for the lifetime of this object; Disconnect and Dispose both
        /// dispose it, and no code here creates a new one.
        /// </summary>
        private readonly Imap _client;
        private readonly ILog _logger;
        /// <summary>
        /// Set by SelectMailbox and used as the id suffix in GetMailDto and GetChilketMail, so ids
        /// name the most recently selected folder.
        /// </summary>
        private EmailSource _emailSource;
        /// <summary>
        /// Guard flag checked by most public methods; it is true only after a successful Connect
        /// and is cleared by Disconnect.
        /// </summary>
        private bool _isConnected;
        /// <summary>
        /// Holds the UID set from the last FetchAllMessages search; nothing else here reads it.
        /// </summary>
        private MessageSet _messageInfoCollection;

        public KcsImapClient()
        {
            _isConnected = false;
            _client = new Imap();
            // Unlocks the Chilkat component before any other call is made on it.
            _client.UnlockComponent("CHILKAT_IMAP_UNLOCK_CODE");

            // Chilkat takes this timeout in seconds, so an unreachable host makes Connect fail
            // after about 5 seconds.
            _client.ConnectTimeout = 5;
            _logger = LogManager.GetLogger(GetType());
        }

        /// <summary>
        /// The attribute lets catch (Exception) also catch corrupted-state exceptions, such as
        /// access violations raised by native code, on .NET Framework. The method sets the port and
        /// optional TLS, then connects, and the result becomes _isConnected. Any exception is
        /// logged and yields false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool Connect(string hostName,
            int port,
            string userName,
            string password,
            bool enableSsl)
        {
            try
            {
                _client.Port = port;
                if (enableSsl)
                {
                    _client.Ssl = true;
                }
                _logger.Debug("KcsImapClient connecting");
                // Only this result decides _isConnected; a false return makes every guarded method
                // do nothing.
                _isConnected = _client.Connect(hostName);
            }
            catch (Exception e)
            {
                _logger.Error(e); _isConnected = false;

            }
            return _isConnected;
        }

        /// <summary>
        /// Runs only when connected and otherwise returns false without contacting the server. An
        /// exception calls Disconnect, which also disposes the Chilkat object, and the method
        /// returns false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool Login(string userName,
            string password,
            string authMethod)
        {
            bool isLogin = false;
            try
            {
                if (_isConnected)
                {
                    _client.AuthMethod = authMethod;
                    isLogin = _client.Login(userName,
                         password);
                    _logger.Debug("KcsImapClient.Login successful");
                }
            }
            catch (Exception e)
            {
                Disconnect();
                _logger.Error(e); isLogin = false;
            }
            return isLogin;
        }

        [HandleProcessCorruptedStateExceptions]
        public void SelectMailbox(string mailboxName,
            EmailSource emailFolder)
        {
            try
            {
                if (_isConnected)
                {
                    // _emailSource is set before the server call, and that call's result is not
                    // looked at, so a failed select still changes the suffix used for later ids.
                    _emailSource = emailFolder;
                    _client.SelectMailbox(mailboxName);
                    _logger.Debug("KcsImapClient.SelectFolder");
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }


        /// <summary>
        /// Builds search text as criteria, a space, then query in double quotes with its quotes and
        /// backslashes escaped. For example, criteria SUBJECT and query Re: "x" give SUBJECT "Re:
        /// \"x\"". The text then goes to the one-argument overload.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public List<EmailDto> FetchMessagesbyQuery(string criteria,
            string query)
        {
            List<EmailDto> messages = new List<EmailDto>();
            try
            {
                if (_isConnected)
                {
                    messages = FetchMessagesbyQuery(criteria + " \"" + EscapeSearchValue(query) + "\"");
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            return messages;
        }

        /// <summary>
        /// Runs the IMAP SEARCH with UIDs requested, fetches headers only for the matches and maps
        /// them with ConvertEmailBundleToEmailDto. No connection, a null result set or an exception
        /// each give an empty list.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public List<EmailDto> FetchMessagesbyQuery(string queryWithCriteria)
        {
            List<EmailDto> messages = new List<EmailDto>();
            try
            {
                if (_isConnected)
                {
                    _logger.Debug("Query String " + queryWithCriteria);
                    MessageSet searchResult = _client.Search(queryWithCriteria, true);
                    if (searchResult != null)
                    {
                        EmailBundle bundle = _client.FetchHeaders(searchResult);
                        messages = ConvertEmailBundleToEmailDto(bundle);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

            return messages;
        }

        [HandleProcessCorruptedStateExceptions]
        public List<EmailDto> FetchAllMessages()
        {
            List<EmailDto> messages = new List<EmailDto>();
            try
            {
                if (_isConnected)
                {
                    // ALL matches every message in the selected folder.
                    _messageInfoCollection = _client.Search("ALL", true);

                    if (_messageInfoCollection != null)
                    {
                        EmailBundle bundle = _client.FetchHeaders(_messageInfoCollection);
                        messages = ConvertEmailBundleToEmailDto(bundle);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

            return messages;
        }

        [HandleProcessCorruptedStateExceptions]
        public List<string> GetAllUIDs()
        {
            List<string> messageIds = new List<string>();
            try
            {
                if (_isConnected)
                {
                    MessageSet uids = _client.GetAllUids();
                    if (uids != null)
                    {
                        // The UIDs come from the comma-separated text of the set, with empty
                        // pieces dropped, and they carry no folder suffix, unlike the ids from
                        // GetMailDto.
                        messageIds = new List<string>(uids.ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            return messageIds;
        }

        /// <summary>
        /// Fetches by sequence number, not by UID, because the second argument is false. When the
        /// client is not connected or the call throws, the method returns the empty Chilkat.Email
        /// created first.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public Chilkat.Email FetchSingleHeader(int uniqueId)
        {
            Chilkat.Email mail = new Chilkat.Email();
            try
            {
                if (_isConnected)
                {
                    mail = _client.FetchSingleHeader(uniqueId, false);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            return mail;
        }

        /// <summary>
        /// Lists every mailbox with the * pattern and compares names exactly, case-sensitively.
        /// Unlike the other calls it neither checks _isConnected nor catches exceptions, so errors
        /// reach the caller, which in ArchiveEmail is its own catch.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool IsFolderExists(string folderName)
        {
            var mailBoxes = _client.ListMailboxes("",
                "*");
            if (mailBoxes != null && mailBoxes.Count > 0)
            {
                for (int i = 0; i < mailBoxes.Count; i++)
                {
                    if (mailBoxes.GetName(i) == folderName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts either a bare UID or a suffixed id such as "42|Inbox". The part before "|" must
        /// parse as an int, or null is returned. The full message is fetched by UID from the
        /// selected folder.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public Chilkat.Email FetchMessage(string uniqueId)
        {
            Chilkat.Email mailMessage = null;
            try
            {
                int chilkatUID;
                if (_isConnected &&
                    int.TryParse(ParseId(uniqueId),
                        out chilkatUID))
                {
                    mailMessage = _client.FetchSingle(chilkatUID,
                        /*UID*/true);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

            return mailMessage;
        }

        /// <summary>
        /// Fetches the message and discards it, then adds the Deleted flag by UID and expunges.
        /// didDelete reflects only SetFlag. ExpungeAndClose leaves no mailbox selected, so the next
        /// fetch needs SelectMailbox first.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool DeleteEmailPermanently(string emailUniqueId)
        {
            bool didDelete = false;
            try
            {
                int chilkatUID;
                if (_isConnected &&
                    int.TryParse(ParseId(emailUniqueId),
                        out chilkatUID))
                {
                    _client.FetchSingle(chilkatUID,
                        /*UID*/true);
                    didDelete = _client.SetFlag(chilkatUID,
                        /*UID*/true,
                        "DELETED",
                        /*Add*/1);
                    _client.ExpungeAndClose();
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                didDelete = false;
            }
            return didDelete;
        }

        /// <summary>
        /// Copies the message into archiveFolder before deleting it from the current folder, so a
        /// failed copy returns false early and the message is not deleted. The copy does not report
        /// the new UID, so the subject read before deletion is searched for in the archive. The id
        /// found there, with the Archive suffix, goes to updatedArchiveId. The archive folder stays
        /// selected afterwards.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public bool ArchiveEmail(string emailUniqueId,
            string archiveFolder,
            out string updatedArchiveId)
        {
            // Starts false, so skipping the branch (not connected, folder missing, non-numeric id)
            // returns false with an empty id.
            bool isArchived = false;
            updatedArchiveId = string.Empty;
            try
            {
                int chilkatUID;
                if (_isConnected && IsFolderExists(archiveFolder) &&
                    int.TryParse(ParseId(emailUniqueId),
                        out chilkatUID))
                {
                    if (!_client.Copy(chilkatUID,
                        /*UID*/true,
                        archiveFolder))
                    {
                        return false;
                    }
                    // Read before flagging and expunging, because after ExpungeAndClose the
                    // message is gone from this folder and no folder is selected.
                    Chilkat.Email emailForSearch = _client.FetchSingle(chilkatUID,
                        /*UID*/true);
                    isArchived = _client.SetFlag(chilkatUID,
                        /*UID*/true,
                        "DELETED",
                        /*Add*/1);
                    _client.ExpungeAndClose();
                    // With no subject there is nothing to search on, so updatedArchiveId stays
                    // empty even when isArchived is true.
                    if (isArchived && emailForSearch != null &&
                        !string.IsNullOrEmpty(emailForSearch.Subject))
                    {
                        SelectMailbox(archiveFolder,
                            EmailSource.Archive);
                        // If several archived messages share the subject, GetChilketMail returns
                        // the last one in bundle order, which need not be the copied message.
                        updatedArchiveId = GetChilketMail("SUBJECT \"" +
                                                          EscapeSearchValue(emailForSearch.Subject) +
                                                          "\"");
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                isArchived = false;
            }

            return isArchived;
        }

        /// <summary>
        /// Escapes backslashes before quotes so that the backslashes added for quotes are not
        /// doubled again. For example, a"b becomes a\"b and a\b becomes a\\b. Null and empty values
        /// pass through unchanged.
        /// </summary>
        private static string EscapeSearchValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Searches the selected folder by UID and keeps overwriting emaiLId in the loop, so it
        /// returns the id of the last message in the header bundle. The result is an empty string
        /// when the search yields null or no messages.
        /// </summary>
        private string GetChilketMail(string filter)
        {
            string emaiLId = string.Empty;
            MessageSet searchedEmail = _client.Search(filter,
                true);
            if (searchedEmail != null)
            {
                EmailBundle bundle = _client.FetchHeaders(searchedEmail);
                if (bundle.MessageCount > 0)
                {
                    for (int index = 0; index <= bundle.MessageCount - 1; index++)
                    {
                        Chilkat.Email imapMail = bundle.GetEmail(index);
                        if (imapMail != null)
                        {
                            if (!string.IsNullOrEmpty(_emailSource.ToString()))
                            {
                                emaiLId = imapMail.GetImapUid().ToString(CultureInfo.InvariantCulture) + "|" +
                                          _emailSource.ToString();
                            }
                            else
                            {
                                emaiLId = imapMail.GetImapUid().ToString(CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }

            }
            return emaiLId;
        }

        /// <summary>
        /// Clears _isConnected first, so guarded methods stop working even if the Chilkat
        /// disconnect throws. It then disconnects and disposes the Chilkat object, and errors are
        /// only logged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void Disconnect()
        {
            try
            {
                _isConnected = false;
                if (_client != null)
                {
                    _client.Disconnect();
                    _client.Dispose();
                }
                _logger.Debug("Disconnected");
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        /// <summary>
        /// Maps header fields of a Chilkat email to a new EmailDto; a null email yields a DTO with
        /// an empty header. Sender and From both take FromAddress, and the same id fills
        /// Header.Uid, Header.Id and Id. The id suffix comes from _emailSource, the last selected
        /// folder, not from the email itself.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public EmailDto GetMailDto(Chilkat.Email imapMail)
        {
            EmailDto dto = new EmailDto();
            dto.Header = new EmailHeaderDto();
            if (imapMail != null)
            {
                dto.Header.Cc = GetCcRecipients(imapMail);
                dto.Header.Date = imapMail.LocalDate;
                dto.Header.From = imapMail.FromAddress;
                dto.Header.ReplyTo = imapMail.ReplyTo;
                dto.Header.Sender = imapMail.FromAddress;
                dto.Header.Subject = imapMail.Subject;
                dto.Header.To = GetToRecipients(imapMail);
                string identifier;
                if (!string.IsNullOrEmpty(_emailSource.ToString()))
                {
                    identifier = imapMail.GetImapUid().ToString(CultureInfo.InvariantCulture) + "|" + _emailSource.ToString();
                    dto.Header.EmailSource = _emailSource;
                }
                else
                {
                    identifier = imapMail.GetImapUid().ToString(CultureInfo.InvariantCulture);
                }
                dto.Header.Uid = identifier;
                dto.Header.Id = identifier;
                dto.Id = identifier;

                // Any non-null value for this header marks the mail as AutoReply; otherwise
                // EmailType keeps its default.
                if (imapMail.GetHeaderField("X-Auto-Response-Suppress") != null)
                {
                    dto.Header.EmailType = EmailType.AutoReply;
                }
            }
            return dto;
        }

        /// <summary>
        /// Selects sourceMailbox, which sets emailSource as the id suffix, then fetches the full
        /// message. Parsing here and again in FetchMessage gives the same UID, since a bare UID
        /// passes through unchanged. The result is null when the id is not numeric before "|" or
        /// the fetch fails.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public Chilkat.Email GetMail(string emailUniqueId,
            string sourceMailbox,
            EmailSource emailSource)
        {
            Chilkat.Email originalMessageDto = null;
            try
            {
                SelectMailbox(sourceMailbox,
                    emailSource);
                originalMessageDto = FetchMessage(ParseId(emailUniqueId));
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            return originalMessageDto;
        }

        /// <summary>
        /// Unlike FetchMessagesbyQuery, this runs without the _isConnected guard or a catch. It
        /// sorts the headers newest first, since SortByDate takes false for descending, and it does
        /// not set ObjectSource on the DTOs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public List<EmailDto> SearchEmail(string filter)
        {
            List<EmailDto> foundEmailDtoList = new List<EmailDto>();
            MessageSet searchedEmail = _client.Search(filter, /*UID*/
                true);
            if (searchedEmail != null)
            {
                EmailBundle bundle = _client.FetchHeaders(searchedEmail);
                bundle.SortByDate(false);
                if (bundle.MessageCount > 0)
                {
                    for (int index = 0; index <= bundle.MessageCount - 1; index++)
                    {
                        Chilkat.Email imapMail = bundle.GetEmail(index);
                        if (imapMail != null)
                        {
                            foundEmailDtoList.Add(GetMailDto(imapMail));
                        }
                    }
                }
            }
            return foundEmailDtoList;
        }

        /// <summary>
        /// NumMessages counts the messages in the currently selected mailbox; the result is 0 when
        /// not connected.
        /// </summary>
        public int GetTotalCount()
        {
            int numOfMsg = 0;
            if (_isConnected)
            {
                numOfMsg = _client.NumMessages;
            }
            return numOfMsg;
        }


        /// <summary>
        /// Maps every non-null email in the bundle with GetMailDto and stamps ObjectSource with
        /// this class's namespace; a null bundle gives an empty list.
        /// </summary>
        private List<EmailDto> ConvertEmailBundleToEmailDto(EmailBundle bundle)
        {
            List<EmailDto> messageList = new List<EmailDto>();
            if (bundle != null)
            {
                _logger.Debug("Email List Found by Chilket is " + bundle.MessageCount);
                for (int index = 0; index < bundle.MessageCount; index++)
                {
                    Chilkat.Email imapMail = bundle.GetEmail(index);
                    if (imapMail != null)
                    {
                        EmailDto dto = GetMailDto(imapMail);
                        dto.ObjectSource = GetType().Namespace;
                        messageList.Add(dto);
                    }
                }
            }
            _logger.Debug("No. of Emails returning from ConvertEmailBundleToEmailDto " +
                          messageList.Count.ToString());
            return messageList;
        }

        /// <summary>
        /// Returns the text before the first "|", so "42|Inbox" gives "42". An id without "|" comes
        /// back whole, and null or empty is returned unchanged.
        /// </summary>
        private static string ParseId(string id)
        {
            string emailId = id;
            if (!string.IsNullOrEmpty(id))
            {
                var idComponents = id.Split('|');
                if (idComponents.Length > 0)
                {
                    emailId = idComponents[0];
                }
            }
            return emailId;
        }

        /// <summary>
        /// Reads To addresses by index until the first empty one, with a cap of 20. Three
        /// recipients stop at index 3, while 25 recipients yield only the first 20. An exception
        /// keeps the addresses read so far.
        /// </summary>
        private List<string> GetToRecipients(Chilkat.Email imapMail)
        {
            List<string> toReceipents = new List<string>();
            try
            {
                for (int i = 0; i < 20; i++)
                {
                    string recipentEmailId = imapMail.GetToAddr(i);
                    if (string.IsNullOrEmpty(recipentEmailId))
                    {
                        break;
                    }

                    toReceipents.Add(recipentEmailId);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            return toReceipents;
        }

        /// <summary>
        /// Same scan as GetToRecipients, over the Cc addresses and with the same limit of 20.
        /// </summary>
        private List<string> GetCcRecipients(Chilkat.Email imapMail)
        {
            List<string> ccRecipents = new List<string>();
            try
            {
                for (int i = 0; i < 20; i++)
                {
                    string recipentEmailId = imapMail.GetCcAddr(i);
                    if (string.IsNullOrEmpty(recipentEmailId))
                    {
                        break;
                    }
                    ccRecipents.Add(recipentEmailId);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            return ccRecipents;
        }

        /// <summary>
        /// Disposes the Chilkat object without calling Disconnect first.
        /// </summary>
        public void Dispose()
        {
            if (_client != null)
            {
                _client.Dispose();
            }
        }
    }
}
