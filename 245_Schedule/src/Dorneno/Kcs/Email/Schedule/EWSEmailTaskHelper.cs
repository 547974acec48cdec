/*
 * Reads task-reply emails from Exchange mailboxes, archives them and forwards them as one batch to
 * the tasks queue; it also reports per-mailbox folder counts. ProcessEmailContents picks the
 * mailboxes (either the system sender only, or every mailbox named in user preferences plus the
 * sender) and filters each message by subject and type. It then archives the message, extracts the
 * reply text, saves attachments to temp files and sends a single HandleTaskRelatedEmailRequest.
 * CheckEmailCount reuses the same mailbox list and combines EWS folder counts with parked email
 * sessions read through NHibernate. All Exchange access goes through the shared
 * EWSClient.Instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using EmailDto = Dorneno.Kcs.Email.Dtos.EmailDto;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Entities;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using NHibernate;

namespace Dorneno.Kcs.Email.Schedule
{
    internal class EWSEmailTaskHelper
    {
        /// <summary>
        /// Static, so the logger passed to any constructor replaces it for every instance.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(typeof(EWSEmailTaskHelper));
        #region Properties

        private readonly IBus _bus;
        internal IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        #endregion

        #region Ctor

        internal EWSEmailTaskHelper(IBus bus, ILog logger)
        {
            _bus = bus;
            _logger = logger;
        }

        #endregion

        #region Method
        /// <summary>
        /// Collects qualifying emails from all mailboxes first and sends at most one message at the
        /// end; nothing is sent when no email qualifies. An exception outside the per-email block,
        /// such as one from fetching the mailbox list, abandons the whole run.
        /// </summary>
        internal async System.Threading.Tasks.Task ProcessEmailContents()
        {
            try
            {
                List<TaskRelatedEmailDto> taskRelatedEmailContentList = new List<TaskRelatedEmailDto>();
                // With SendViaSystemEmail set, only the configured sender mailbox is polled;
                // otherwise the list comes from user preferences, and that list already includes
                // the sender.
                List<string> mailboxAccounts = !EwsHandlerSettings.SendViaSystemEmail ? GetMailboxAccounts() : new List<string> { EwsHandlerSettings.MailSenderFrom };
                if (mailboxAccounts != null && mailboxAccounts.Any())
                {
                    foreach (string mailAccount in mailboxAccounts)
                    {
                        int totalTaskEmailFound = 0;
                        List<EmailDto> emails = EWSClient.Instance.GetEmailListFromMailServer(mailAccount);
                        if (emails != null && emails.Count > 0)
                        {
                            _logger.Debug($"Total mail found - {emails.Count}");
                            foreach (EmailDto emailDto in emails)
                            {
                                string referenceNumber;
                                // An email qualifies only if its subject yields a non-empty
                                // reference number, does not start with an auto-reply prefix and
                                // is not of type Sent.
                                if (Global.IsTaskReplyMail(emailDto.Header.Subject, out referenceNumber) && !string.IsNullOrEmpty(referenceNumber) &&
                                    (!IsAutoReply(emailDto.Header.Subject) && emailDto.Header.EmailType != EmailType.Sent))
                                {
                                    // A failure on one message is logged here, and the loop moves
                                    // on to the next message.
                                    try
                                    {
                                        // The full message supplies the body and recipients used
                                        // below; if this fetch throws, the email is not archived.
                                        Microsoft.Exchange.WebServices.Data.EmailMessage emailObj =
                                            EWSClient.Instance.GetEmailById(mailAccount, emailDto.Id);
                                        var archived = ArchievedTaskRelatedEmail(emailDto, referenceNumber, mailAccount);
                                        // Archiving happens for any non-zero
                                        // HandlingEmailRelatedType, but only type 1 forwards the
                                        // email, so with other types a matching email is just
                                        // moved to the archive.
                                        if (archived && HandlerSettings.HandlingEmailRelatedType == 1)
                                        {
                                            // The first To recipient's name and address go to
                                            // GetLastPartOfMailContent along with
                                            // EmailReplyPatterns; with no To recipient, the name
                                            // is empty and the polled mailbox is used as the
                                            // address.
                                            var toRecipient = emailObj.ToRecipients.FirstOrDefault();
                                            taskRelatedEmailContentList.Add(new TaskRelatedEmailDto
                                            {
                                                ReferenceNumber = referenceNumber,
                                                EmailAddress = emailDto.Header.Sender,
                                                EmailBodyContent = Global.GetLastPartOfMailContent(emailObj.Body.Text, emailObj.Body.BodyType == BodyType.HTML, toRecipient?.Name ?? string.Empty, toRecipient?.Address ?? mailAccount, EwsHandlerSettings.EmailReplyPatterns),
                                                EmailUniqueId = emailDto.Id,
                                                AttachmentList = GetAttachments(emailDto.AttachmentList),
                                                ObjectSource = "Dorneno.Kcs.Email.EWS"
                                            });
                                            totalTaskEmailFound++;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _logger.Error(ex);
                                    }
                                }
                            }
                        }
                        // This count includes only emails added to the batch, not every archived
                        // one.
                        _logger.Debug("List of Task Related Mails Found: " + totalTaskEmailFound +
                                      ", For Mailbox: " + mailAccount);
                    }

                    if (taskRelatedEmailContentList != null && taskRelatedEmailContentList.Count > 0)
                    {
                        _logger.Debug("Total Task Related Mails Found: " + taskRelatedEmailContentList.Count);
                        // Emails from every mailbox go into this one request under the static
                        // system session id.
                        HandleTaskRelatedEmailRequest emailRequest = new HandleTaskRelatedEmailRequest { TaskRelatedEmailContentList = taskRelatedEmailContentList, SessionId = SessionTokenManager.StaticSystemSessionId };
                        await AldevikBus.Send(Bus, ComponentQueueName.TASKS_CDR, emailRequest);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Saves each attachment to a temp file and returns DTOs with OnServer set, FileName
        /// holding the saved path and Name holding the original file name. Because the try wraps
        /// the whole loop, an error on one attachment returns only those saved before it; null or
        /// empty input gives an empty list.
        /// </summary>
        private List<AttachmentDto> GetAttachments(List<EmailAttachmentDto> attachmentList)
        {
            List<AttachmentDto> attachmentDtoList = new List<AttachmentDto>();
            try
            {
                if (attachmentList != null && attachmentList.Any())
                {
                    foreach (EmailAttachmentDto attachment in attachmentList)
                    {
                        AttachmentDto attachmentDto = new AttachmentDto();
                        attachmentDto.OnServer = true;
                        attachmentDto.FileName = SaveAttachment(attachment);
                        attachmentDto.Name = attachment.FileName;
                        attachmentDtoList.Add(attachmentDto);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return attachmentDtoList;
        }

        /// <summary>
        /// Writes the attachment bytes to a new file in the application temp folder and returns its
        /// full path. The file name is a fresh Guid, an underscore and the original name without
        /// any directory part, so "report.pdf" becomes "&lt;guid&gt;_report.pdf". Two attachments
        /// with the same name therefore never overwrite each other, and a null name leaves just
        /// "&lt;guid&gt;_".
        /// </summary>
        private string SaveAttachment(EmailAttachmentDto attachment)
        {
            string sourcePath = Path.Combine(StringFunctions.GetApplicationTempFolderPath(),
                Guid.NewGuid().ToString() + "_" + Path.GetFileName(attachment.FileName ?? string.Empty));
            using (FileStream stream = File.Create(sourcePath))
            {
                stream.Write(attachment.Content, 0, attachment.Content.Length);
                stream.Close();
            }

            return sourcePath;
        }

        /// <summary>
        /// Returns true when the subject starts with any '|'-separated entry of AutoEmailSubjects,
        /// ignoring case; for example, "Out of Office|Automatic reply" makes "AUTOMATIC REPLY: x"
        /// match. A null or empty subject or setting gives false, while an empty entry, such as one
        /// left by a trailing '|', matches every subject.
        /// </summary>
        private static bool IsAutoReply(string subject)
        {
            bool iAutoRepl = false;
            if (!string.IsNullOrEmpty(subject) && !string.IsNullOrEmpty(EwsHandlerSettings.AutoEmailSubjects))
            {
                var autoEmailSubjects = EwsHandlerSettings.AutoEmailSubjects.Split('|').ToList();
                foreach (string autoEmailSubject in autoEmailSubjects)
                {
                    iAutoRepl = subject.ToUpperInvariant().StartsWith(autoEmailSubject.ToUpperInvariant(),
                        StringComparison.OrdinalIgnoreCase);
                    if (iAutoRepl)
                    {
                        break;
                    }
                }
            }
            return iAutoRepl;
        }

        /// <summary>
        /// Reports success only when ArchiveEmail returns a non-null result; a thrown exception is
        /// logged and counts as failure, which keeps the email out of the batch.
        /// </summary>
        private bool ArchievedTaskRelatedEmail(EmailDto emailDto, string referenceNumber, string mailbox)
        {
            bool archival = false;
            _logger.Debug($"Callback note reference number - {referenceNumber}");
            try
            {
                // move email to archieve folder. 
                archival = EWSClient.Instance.ArchiveEmail(emailDto.Id, mailbox) != null;
                if (archival)
                {
                    _logger.Debug($"Handler of callbacknote - {emailDto.Header.Sender}");
                }
                else
                {
                    _logger.Debug($"Achieve failed for email uid - {emailDto.Id} and subject - {emailDto.Header.Subject}");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return archival;
        }

        /// <summary>
        /// Builds the distinct, upper-cased list of mailboxes to poll from the OData UsersSettings
        /// rows whose KEY is mailboxPreference, then appends the system sender mailbox if it is not
        /// blank and not already listed.
        /// </summary>
        private List<string> GetMailboxAccounts()
        {
            List<string> mailboxCollection = new List<string>();
            using (KcsWebClient client = new KcsWebClient())
            {
                JArray parameters = null;
                string urlparameter = string.Format("{0}UsersSettings?$select=USERID,KEY,VALUE&$filter=KEY%20eq%20%27mailboxPreference%27&callback=?", EnvironmentVariable.ODataBaseURL);
                _logger.Debug("Url from GetMailboxAccounts " + urlparameter);
                string list = client.DownloadString(urlparameter);
                if (!string.IsNullOrEmpty(list))
                {
                    // The response comes wrapped as a callback, so the leading "?(" and trailing
                    // ");" are trimmed before parsing; for example, "?([{...}]);" becomes
                    // "[{...}]".
                    parameters = JsonConvert.DeserializeObject<JArray>(list.TrimStart('?', '(').TrimEnd(')', ';'));
                }
                if (parameters != null && parameters.Count > 0)
                {
                    foreach (var data in parameters)
                    {
                        JObject obj = (JObject)data;
                        if (obj != null && obj.Property("VALUE") != null)
                        {
                            // VALUE is '|'-separated, and the mailbox is its second part, so
                            // "X|support@host" yields "SUPPORT@HOST". Values with fewer than two
                            // parts are skipped, and duplicates differing only in case are dropped
                            // because each entry is upper-cased before the Contains check.
                            string[] settings = obj["VALUE"].ToString().Split('|');
                            if (settings != null && settings.Length > 1 && !mailboxCollection.Contains(settings[1].ToUpperInvariant()))
                            {
                                mailboxCollection.Add(settings[1].ToUpperInvariant());
                            }
                        }
                    }
                }
                var mailbox = EwsHandlerSettings.MailSenderFrom.ToUpperInvariant();
                if (!string.IsNullOrWhiteSpace(mailbox) && !mailboxCollection.Contains(mailbox))
                {
                    mailboxCollection.Add(mailbox);
                }
            }
            return mailboxCollection;
        }

        /// <summary>
        /// For each mailbox, reads folder counts and the oldest email date from EWS, adds parked
        /// email session counts and logs one EmailCountDto, waiting synchronously for each send.
        /// The try wraps the whole loop, so one failing mailbox also skips all later ones.
        /// </summary>
        internal void CheckEmailCount()
        {
            try
            {
                List<string> mailboxAccounts = GetMailboxAccounts();
                if (mailboxAccounts != null && mailboxAccounts.Any())
                {
                    foreach (string mailboxAccount in mailboxAccounts)
                    {
                        EmailCountDto emailCountDto = new EmailCountDto();
                        DateTime? oldestEmail;
                        Dictionary<string, int> dictEmailCount = EWSClient.Instance.GetEmailListFromMailServerByFolder(mailboxAccount, out oldestEmail);
                        // The parked-session query runs again for every mailbox, and its result is
                        // filtered by mailbox below.
                        List<Session> parkedEmailSessions = GetParkedEmailSession();
                        if (dictEmailCount != null && dictEmailCount.Any())
                        {
                            // Each of these keys must be present in the returned dictionary; a
                            // missing one throws KeyNotFoundException, which the outer handler
                            // catches.
                            emailCountDto.CallbackCount = dictEmailCount["CALLBACKNOTE"];
                            emailCountDto.ArchiveCount = dictEmailCount["ARCHIVE"];
                            emailCountDto.InboxCount = dictEmailCount["INBOX"];
                            emailCountDto.DeleteCount = dictEmailCount["AUTOEMAIL"];
                            emailCountDto.SentEmailCount = dictEmailCount["SENTBOX"];
                            emailCountDto.TotalCount = dictEmailCount["TOTALINBOXCOUNT"];
                            emailCountDto.Mailbox = mailboxAccount;
                            emailCountDto.OnDateTime = DateTime.Now;
                            emailCountDto.OldestEmail = oldestEmail;
                            // Sessions match a mailbox by ContactTypeSource, compared
                            // case-insensitively. TotalParkCount counts all of them and ParkCount
                            // only those created today, so one session from yesterday and one from
                            // today give 2 and 1.
                            emailCountDto.TotalParkCount = parkedEmailSessions.Count(x => !string.IsNullOrEmpty(x.ContactTypeSource) && x.ContactTypeSource.ToLowerInvariant() == mailboxAccount.ToLowerInvariant() && x.CreatedOn != null);
                            emailCountDto.ParkCount = parkedEmailSessions.Count(x => !string.IsNullOrEmpty(x.ContactTypeSource) && x.ContactTypeSource.ToLowerInvariant() == mailboxAccount.ToLowerInvariant() && x.CreatedOn != null && x.CreatedOn.Value.Date == DateTime.Now.Date);
                            emailCountDto.ReceivedInboxCount = dictEmailCount["RECEIVEDINBOXCOUNT"];
                            _logger.DebugFormat("Total mail found: {0}", emailCountDto.TotalCount);
                            LogReportHandler logReportHandler = new LogReportHandler(Bus);
                            logReportHandler.LogEmailCount(emailCountDto, LogReportAction.Add).GetAwaiter().GetResult();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Loads every session that is not finished, not locked by a user, of email contact type
        /// and with a creation date; these are the sessions counted as parked.
        /// </summary>
        private List<Session> GetParkedEmailSession()
        {
            List<Session> parkedEmailSessionDtos = new List<Session>();
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager session = persistenceManager.NativePersistenceManager())
                {
                    IQuery query = session.Session.CreateQuery(
                                  $"select s from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.LockedByUser =:LockedStatus and s.ContactType =:ContactType and s.CreatedOn Is Not Null");
                    query.SetTimeout(-1);
                    query.SetParameter("CurrentStatus", SessionStatus.Finished);  // 3 indication for closed session. 
                    query.SetParameter("LockedStatus", false);
                    query.SetParameter("ContactType", ContactTypeOption.Email);
                    parkedEmailSessionDtos = query.List<Session>().ToList();
                }
            }
            return parkedEmailSessionDtos;
        }

        #endregion
    }
}
