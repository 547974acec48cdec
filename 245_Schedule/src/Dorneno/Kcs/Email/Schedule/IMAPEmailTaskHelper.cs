/*
 * Polls an IMAP mailbox for replies to tasks and reports mailbox statistics. ProcessEmailContents
 * connects, reads every message header in the receive box, and keeps mails whose subject carries a
 * task reference number and which are not automatic replies. It archives each kept mail into the
 * callback note folder and, in CTP handling mode, records the archived copy's id and the trimmed
 * body. After disconnecting, it sends all collected entries as one request on the bus.
 * CheckEmailCount opens the same connection, counts today's mails per folder along with parked
 * email sessions from the database, and logs the totals. Both paths share one lazily created IMAP
 * client, and every fetch follows a SelectMailbox call on it.
 */
using log4net;
using Rebus.Bus;

namespace Dorneno.Kcs.Email.Schedule
{
    #region using ...

    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.Email.Dtos;
    using EmailDto = Dorneno.Kcs.Email.Dtos.EmailDto;
    using Dorneno.Kcs.Email.Messages;
    using Dorneno.Kcs.Reports.Dtos;
    using Dorneno.Kcs.Reports.Messages;
    using Dorneno.Kcs.Sessions.Dtos;
    using Dorneno.Kcs.Sessions.Entities;
    using Dorneno.Kcs.SupportClasses.EmailChilkat;
    using NHibernate;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    #endregion

    /// <summary>
    /// Built with only a bus and a logger; the IMAP client is created on the first
    /// ConnectToMailServer call, so a public method must connect before any other helper is used.
    /// </summary>
    class IMAPEmailTaskHelper
    {
        #region Variables

        /// <summary>
        /// Create Logger object
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Carries the batched task request and is handed to LogReportHandler when counts are
        /// reported.
        /// </summary>
        private IBus _bus;

        /// <summary>
        /// Set by ConnectToMailServer through ??= and kept for the life of this instance, so later
        /// connects reuse the same client object. The folder count helpers call it with no null
        /// check and depend on that earlier connect.
        /// </summary>
        IKcsImapClient kcsImapClient;

        #endregion

        #region cstor

        /// <summary>
        /// Initializes a new instance of the <see cref="IMAPEmailTaskHelper"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        /// <param name="logger">The logger.</param>
        internal IMAPEmailTaskHelper(IBus bus, ILog logger)
        {
            this._bus = bus;
            this._logger = logger;
        }

        #endregion

        /// <summary>
        /// Every exception is caught and logged here, so a caller that awaits this method always
        /// sees it complete normally.
        /// </summary>
        internal async Task ProcessEmailContents()
        {
            try
            {
                // Holds one entry per qualifying mail; nothing is sent until the whole header list
                // has been walked.
                List<TaskRelatedEmailDto> taskRelatedEmailContentSet = new List<TaskRelatedEmailDto>();

                _logger.Debug("Connecting to Server using login");
                // Connect or login failures come back as false rather than an exception, and in
                // that case the rest of the method is skipped.
                var connectedState = this.ConnectToMailServer();

                _logger.Debug($"Connction state: {connectedState}");

                if (connectedState)
                {
                    /// Get email header from server
                    List<EmailDto> emailHeaderSet = this.GetEmailListFromMailServer();
                    // GetEmailListFromMailServer returns an empty list when the fetch throws; the
                    // null check also covers a null result from FetchAllMessages.
                    if (emailHeaderSet != null && emailHeaderSet.Count > 0)
                    {
                        _logger.Debug($"Total mail found: {emailHeaderSet.Count}");
                        foreach (EmailDto emailDto in emailHeaderSet)
                        {
                            // A mail counts as a task reply only if Global.IsTaskReplyMail accepts
                            // the subject and also returns a non-empty reference number; a match
                            // that yields an empty reference is rejected.
                            var isTaskReplyMail = Global.IsTaskReplyMail(emailDto.Header.Subject, out string referenceNumber) && !string.IsNullOrEmpty(referenceNumber);
                            // True when the subject starts with one of the configured
                            // automatic-reply prefixes, ignoring case.
                            var isAutoReply = IsAutoReply(emailDto.Header.Subject);

                            // Mails whose header is typed OutgoingAutomatic are also excluded. All
                            // three tests must pass at the next line for a mail to be processed.
                            var skipAutoReply = emailDto.Header.EmailType == EmailType.OutgoingAutomatic;

                            if (isTaskReplyMail && !isAutoReply && !skipAutoReply)
                            {
                                // This per-mail try means one failing mail is logged and the loop
                                // moves on to the next header.
                                try
                                {
                                    // The full message is fetched by id from the receive box named
                                    // explicitly. This matters because GetMailFromMailbox selects
                                    // the callback note folder during the previous iteration.
                                    var mail = this.kcsImapClient.GetMail(emailDto.Id, HandlerSettings.MailReceiverBox, EmailSource.Inbox);
                                    // A mail is collected only when archiving succeeds; a null
                                    // fetch result or a failed archive makes this false.
                                    if (this.ArchievedTaskRelatedEmail(emailDto, referenceNumber, mail))
                                    {
                                        // In any other handling mode the mail is still archived
                                        // but never added to the request.
                                        if (HandlerSettings.HandlingEmailRelatedType == (int)HandlingEmailRelatedType.CTP)
                                        {
                                            //get Unique Id from callbacknote folder
                                             string callBackEmailUniqueId = this.GetMailFromMailbox(emailDto);

                                            // The id is an empty string when no match was found in
                                            // the callback note folder.
                                            _logger.Debug($"Email Unique id is{callBackEmailUniqueId}");
                                            // When the mail has at least one To recipient, that
                                            // first recipient's name and address go to
                                            // GetLastPartOfMailContent together with the reply
                                            // patterns. With no recipients, empty strings are
                                            // passed instead.
                                            taskRelatedEmailContentSet.Add(new TaskRelatedEmailDto
                                            {
                                                ReferenceNumber = referenceNumber,
                                                EmailAddress = emailDto.Header.Sender,
                                                EmailBodyContent = mail.NumTo > 0 ? Global.GetLastPartOfMailContent(mail.Body, mail.HasHtmlBody(), mail.GetToName(0), mail.GetToAddr(0), HandlerSettings.EmailReplyPatterns) : Global.GetLastPartOfMailContent(mail.Body, mail.HasHtmlBody(), string.Empty, string.Empty, HandlerSettings.EmailReplyPatterns),
                                                ObjectSource = "Dorneno.Kcs.Email.Receive",
                                                EmailUniqueId = callBackEmailUniqueId

                                            });
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Only this mail is skipped; entries already collected stay in
                                    // the batch.
                                    _logger.Error(ex);
                                }
                            }
                        }
                    }
                    // The IMAP session is closed before the bus send, so the connection is not
                    // held open while the send is awaited.
                    this.DisconnectFromMailServer();
                    _logger.Debug("List of Task Related Mails Found " + taskRelatedEmailContentSet.Count);
                    // No message is sent when no mail qualified.
                    if (taskRelatedEmailContentSet != null && taskRelatedEmailContentSet.Count > 0)
                    {
                        HandleTaskRelatedEmailRequest handleTaskRelatedEmailRequest = new HandleTaskRelatedEmailRequest
                        {
                            TaskRelatedEmailContentList = taskRelatedEmailContentSet,
                        };
                        // The request runs under the static system session id because no user
                        // session exists in this scheduled path.
                        handleTaskRelatedEmailRequest.SessionId = SessionTokenManager.StaticSystemSessionId;
                        // The whole batch goes to the TASKS_CDR component queue as one message.
                        await AldevikBus.Send(this._bus, ComponentQueueName.TASKS_CDR, handleTaskRelatedEmailRequest);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        #region Private Members

        /// <summary>
        /// Determines whether [is Auto Reply mail] [the specified subject].
        /// </summary>
        /// <param name="subject"></param>
        /// <returns></returns>
        private static bool IsAutoReply(string subject)
        {
            // Stays false for an empty subject or an empty AutoEmailSubjects setting.
            var isAutoReply = false;
            if (!string.IsNullOrEmpty(subject) && !string.IsNullOrEmpty(HandlerSettings.AutoEmailSubjects))
            {
                // The setting is a pipe-separated list of prefixes. An empty segment, such as one
                // from a trailing pipe, yields an empty prefix, and StartsWith with an empty
                // string is true for every subject.
                foreach (var autoSubject in HandlerSettings.AutoEmailSubjects.Split('|').ToList())
                {
                    // Both sides are upper-cased and the comparison also ignores case. For
                    // example, with the setting "Automatic reply|Out of Office", the subject "out
                    // of office: away" matches the second entry.
                    isAutoReply = subject.ToUpperInvariant().StartsWith(autoSubject.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase);
                    if (isAutoReply)
                    {
                        // The loop stops at the first matching prefix, so isAutoReply is not
                        // overwritten by later entries.
                        break;
                    }
                }
            }

            return isAutoReply;
        }

        /// <summary>
        /// Returns true only when the fetched mail is non-null and ArchiveEmail moves it into the
        /// callback note folder by id. Exceptions are logged and give false.
        /// </summary>
        private bool ArchievedTaskRelatedEmail(EmailDto emailDto, string referenceNumber, Chilkat.Email imapMail)
        {
            var isArchieved = false;
            var errorMessage = string.Empty;
            _logger.Debug($"Callback note reference number - {referenceNumber}");

            try
            {
                if (imapMail != null)
                {
                    // The caller's later GetMailFromMailbox search depends on this folder being
                    // the callback note folder.
                    isArchieved = kcsImapClient.ArchiveEmail(emailDto.Id, HandlerSettings.CallbackNoteFolderName, out errorMessage);

                    if (isArchieved)
                    {
                        _logger.Debug($"Handler of callbacknote - {emailDto.Header.Sender}");
                    }
                    else
                    {
                        _logger.Debug($"Achieve failed for email uid - {emailDto.Id} and subject - {emailDto.Header.Subject}");
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return isArchieved;
        }

        /// <summary>
        /// Connects the email to service and gets email response.
        /// </summary>
        /// <returns>Returns connection status</returns>
        private bool ConnectToMailServer()
        {
            // Returns false whenever connecting or logging in fails, including when either step
            // throws.
            var isConnected = false;
            try
            {
                // The client is created once and then reused by every later call on this instance.
                this.kcsImapClient ??= new KcsImapClient();
                var address = HandlerSettings.MailReceiverServer;
                _logger.Debug("Connecting to MailServer ");
                // The port setting is parsed with the invariant culture. A non-numeric value
                // throws FormatException, which is caught below and returns false.
                var port = Convert.ToInt32(HandlerSettings.MailReceiverPortNumber, CultureInfo.InvariantCulture);
                var authMode = HandlerSettings.MailReceiverAuthenticationMode;
                var userName = HandlerSettings.MailReceiverLogin;
                var password = HandlerSettings.MailReceiverPassword;

                // Connect takes the host, port, login, password and SSL flag. Login is then called
                // separately with the authentication mode, and both calls must succeed.
                if (this.kcsImapClient.Connect(address, port, HandlerSettings.MailReceiverLogin, HandlerSettings.MailReceiverPassword, HandlerSettings.EnableSsl))
                {
                    if (this.kcsImapClient.Login(userName, password, authMode))
                    {
                        isConnected = true;
                    }
                    else
                    {
                        _logger.Error("Login failed for the user");
                    }
                }
                else
                {
                    _logger.Error("Could not connect to mail server on this port number");
                }

                _logger.Debug("Done with the connection to MailServer with status as " + isConnected);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return isConnected;
        }

        /// <summary>
        /// Gets the email list from mail server.
        /// </summary>
        /// <returns>email response</returns>
        private List<EmailDto> GetEmailListFromMailServer()
        {
            // Starts as an empty list, so a failed select or fetch returns no mails rather than
            // null.
            List<EmailDto> emailList = new List<EmailDto>();
            try
            {
                var mailbox = HandlerSettings.MailReceiverBox;
                // An unset receive box falls back to the standard IMAP name INBOX.
                if (string.IsNullOrEmpty(mailbox))
                {
                    mailbox = "INBOX";
                }

                // Switch to the mailbox (IMAP folder)               
                kcsImapClient.SelectMailbox(mailbox, EmailSource.Inbox);
                //get the emails list
                emailList = this.kcsImapClient.FetchAllMessages();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return emailList;
        }


        /// <summary>
        /// Gets the email list from mail server.
        /// </summary>
        /// <returns>email response</returns>
        private int GetEmailListFromArchiveCount()
        {
            // Counts mails in the archive folder whose IMAP internal date is today; returns 0 on
            // any error.
            var archievedEmailCount = 0;
            try
            {
                List<EmailDto> emailList = new List<EmailDto>();

                var mailbox = HandlerSettings.ArchiveFolderName;
                // Falls back to a folder named Archive when the setting is empty.
                if (string.IsNullOrEmpty(mailbox))
                {
                    mailbox = "Archive";
                }

                // Switch to the mailbox (IMAP folder)               
                kcsImapClient.SelectMailbox(mailbox, EmailSource.Archieved);
                //get the emails list
                emailList = this.kcsImapClient.FetchMessagesbyQuery("ON", DateTime.Now.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture));

                archievedEmailCount = emailList.Count;

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return archievedEmailCount;
        }

        /// <summary>
        /// Gets the email list from mail server.
        /// </summary>
        /// <returns>email response</returns>
        private int GetEmailListFromInboxCount()
        {
            // Counts only today's mails in the receive box, unlike TotalCount in CheckEmailCount,
            // which counts every mail fetched there.
            var inboxEmailCount = 0;
            try
            {
                List<EmailDto> emailList = new List<EmailDto>();

                var mailbox = HandlerSettings.MailReceiverBox;
                if (string.IsNullOrEmpty(mailbox))
                {
                    mailbox = "INBOX";
                }

                // Switch to the mailbox (IMAP folder)               
                kcsImapClient.SelectMailbox(mailbox, EmailSource.Inbox);
                //get the emails list
                emailList = this.kcsImapClient.FetchMessagesbyQuery("ON", DateTime.Now.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture));

                inboxEmailCount = emailList.Count;

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return inboxEmailCount;
        }

        /// <summary>
        /// Gets the email list from mail server.
        /// </summary>
        /// <returns>email response</returns>
        private int GetEmailListFromSentItemCount()
        {
            // Uses the IMAP SENTON key, which matches the message's Date header, instead of ON,
            // which matches the server's internal date.
            var sentItemEmailCount = 0;
            try
            {
                List<EmailDto> emailList = new List<EmailDto>();

                var mailbox = HandlerSettings.SentBoxFolderName;
                if (string.IsNullOrEmpty(mailbox))
                {
                    // Falls back to SentItems when the setting is empty.
                    mailbox = "SentItems";
                }

                // Switch to the mailbox (IMAP folder)               
                kcsImapClient.SelectMailbox(mailbox, EmailSource.SendItems);
                //get the emails list
                emailList = this.kcsImapClient.FetchMessagesbyQuery("SENTON", DateTime.Now.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture));

                sentItemEmailCount = emailList.Count;

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return sentItemEmailCount;
        }

        /// <summary>
        /// Gets the email list from mail server.
        /// </summary>
        /// <returns>email response</returns>
        private int GetEmailListFromCallbackCount()
        {
            // Selecting the callback note folder here leaves it as the selected folder for
            // whichever helper runs next.
            var callbackEmailCount = 0;
            try
            {
                List<EmailDto> emailList = new List<EmailDto>();

                var mailbox = HandlerSettings.CallbackNoteFolderName;
                if (string.IsNullOrEmpty(mailbox))
                {
                    mailbox = "CallBackNotes";
                }

                // Switch to the mailbox (IMAP folder)               
                kcsImapClient.SelectMailbox(mailbox, EmailSource.Callback);
                //get the emails list
                emailList = this.kcsImapClient.FetchMessagesbyQuery("ON", DateTime.Now.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture));

                callbackEmailCount = emailList.Count;

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return callbackEmailCount;
        }

        /// <summary>
        /// Disconnects the mail server.
        /// </summary>
        private void DisconnectFromMailServer()
        {
            try
            {
                // Does nothing when no client has been created yet.
                this.kcsImapClient?.Disconnect();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Finds the copy of an archived mail in the callback note folder and returns its id, or an
        /// empty string when the client is null, the filter is empty, the header has no date, or
        /// nothing matches.
        /// </summary>
        private string GetMailFromMailbox(EmailDto emailDto)
        {
            string emailHeaderUId = "";

            if (emailDto != null && kcsImapClient != null)
            {
                var filter = Global.GetSearchFilterForMail(emailDto);
                _logger.Debug($"Filter is : {filter}");
                // Blocks the calling thread for FetchEmailTimeout milliseconds before the search
                // that follows the archive call.
                Thread.Sleep(HandlerSettings.FetchEmailTimeout);
                if (!string.IsNullOrEmpty(filter))
                {
                    // Switches the selected folder away from the receive box; later reads in the
                    // caller pass the box name explicitly.
                    this.kcsImapClient.SelectMailbox(HandlerSettings.CallbackNoteFolderName, EmailSource.Callback);
                    _logger.Debug("SelectMailbox CallbackNoteFolderName : " + HandlerSettings.CallbackNoteFolderName);
                    List<EmailDto> emailList = this.kcsImapClient.SearchEmail(filter);
                    _logger.Debug("email dto count : " + emailList.Count);
                    if (emailList != null && emailList.Count > 0)
                    {
                        _logger.Debug($"Found {emailList.Count} mails in CallbackNote with filter:{filter}");
                        var from = emailDto.Header.From;
                        // When the original mail has no To recipients, the empty string is
                        // contained in any address, so only From and date decide the match.
                        var to = emailDto.Header.To != null && emailDto.Header.To.Any() ? emailDto.Header.To[0] : "";

                        if (emailDto.Header.Date != null)
                        {
                            var emailUTCDate = emailDto.Header.Date.Value.Date;

                            _logger.Debug($"Matching conditions using from:{from}, to:{to}, mail date:{emailUTCDate}");

                            foreach (EmailDto item in emailList)
                            {
                                _logger.Debug("item subject : " + item.Header.Subject);
                                _logger.Debug("emaildto subject : " + emailDto.Header.Subject);
                                _logger.Debug($"Data in found mails for from:{item.Header.From}, to:{item.Header.To}, mail date:{emailUTCDate}");
                                // A candidate needs a date, a From that contains the original
                                // sender (case-insensitive) and a first To that contains the
                                // original's first To.
                                if (item.Header.Date != null && item.Header.From.ToUpperInvariant().Contains(from.ToUpperInvariant())
                                    && item.Header.To != null && item.Header.To.Any() && item.Header.To[0].ToUpperInvariant().Contains(to.ToUpperInvariant()))
                                {

                                    var emailUTCDate1 = emailUTCDate.Date;
                                    // Only the calendar day is compared, so two mails from the
                                    // same sender to the same recipient on the same day cannot be
                                    // told apart. The first one in search order wins.
                                    if (emailUTCDate1.CompareTo(item.Header.Date.Value.Date) == 0)
                                    {
                                        item.ObjectSource = GetType().Namespace;
                                        item.Header.EmailSource = EmailSource.Callback;
                                        emailHeaderUId = item.Id;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return emailHeaderUId;
        }

        /// <summary>
        /// Checks the email count.
        /// </summary>
        internal void CheckEmailCount()
        {
            // Runs synchronously, and the order of steps matters: the receive box is selected and
            // fully fetched first, then parked sessions are read, then each count helper reselects
            // its own folder.
            try
            {
                _logger.Debug("Connecting to Server using login");
                var connectedState = this.ConnectToMailServer();

                _logger.Debug($"Connction state: {connectedState}");

                if (connectedState)
                {
                    /// Get email header from server
                    EmailCountDto emailCount = new EmailCountDto();
                    List<EmailDto> emailHeaderSet = this.GetEmailListFromMailServer();
                    var sessionSet = this.GetParkedEmailSession();
                    emailCount.Mailbox = HandlerSettings.MailReceiverLogin;
                    // The full number of mails in the receive box, regardless of date.
                    emailCount.TotalCount = emailHeaderSet.Count;

                    emailCount.ArchiveCount = this.GetEmailListFromArchiveCount();
                    emailCount.CallbackCount = this.GetEmailListFromCallbackCount();
                    emailCount.InboxCount = this.GetEmailListFromInboxCount();
                    emailCount.SentEmailCount = this.GetEmailListFromSentItemCount();

                    emailCount.OnDateTime = DateTime.Now;

                    // Counts parked email sessions that have a contact type source, with no date
                    // limit.
                    emailCount.TotalParkCount = sessionSet.Count(x => !string.IsNullOrEmpty(x.ContactTypeSource) && x.CreatedOn != null);
                    // The same count restricted to sessions created on the local calendar day of
                    // this run.
                    emailCount.ParkCount = sessionSet.Count(x => !string.IsNullOrEmpty(x.ContactTypeSource) && x.CreatedOn != null && x.CreatedOn.Value.Date == DateTime.Now.Date);

                    _logger.Debug("Total mail found: " + emailCount.TotalCount);
                    LogReportHandler logReportHandler = new LogReportHandler(this._bus);
                    // Blocks on the asynchronous log call so the counts are recorded before
                    // disconnecting.
                    logReportHandler.LogEmailCount(emailCount, LogReportAction.EmailCounts).GetAwaiter().GetResult();
                    // After an exception above, the catch below disconnects instead.
                    this.DisconnectFromMailServer();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Reached only when an exception escaped, so the connection is closed on this path
                // too.
                this.DisconnectFromMailServer();
            }
        }

        /// <summary>
        /// Loads email sessions that are not archived, not locked by a user and have a creation
        /// time. Returns an empty list on any error, which makes both park counts zero.
        /// </summary>
        private List<Session> GetParkedEmailSession()
        {
            var sessionSet = new List<Session>();
            try
            {
                using (PersistenceManager pm = new())
                {
                    using (IPersistenceManager db = pm.NativePersistenceManager())
                    {
                        // Status, lock state and contact type are bound as parameters below; the
                        // HQL names the entity by its full type name.
                        IQuery q = db.Session.CreateQuery("select s from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.LockedByUser =:LockedStatus and s.ContactType =:ContactType and s.CreatedOn Is Not Null");
                        q.SetTimeout(-1);
                        q.SetParameter<SessionStatus>("CurrentStatus", SessionStatus.ArchivedSession);
                        q.SetParameter<bool>("LockedStatus", false);
                        q.SetParameter<ContactTypeOption>("ContactType", ContactTypeOption.Email);
                        sessionSet = q.List<Session>().ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return sessionSet;
        }

        #endregion
    }
}
