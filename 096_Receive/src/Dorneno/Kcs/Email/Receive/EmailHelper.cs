using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.EmailChilkat;
using log4net;

namespace Dorneno.Kcs.Email.Receive
{
    /// <summary>
    /// Lists, counts and moves the mails of the IMAP mailbox that ConfigureMailInformation names,
    /// for the handlers; each call opens its own connection and closes it again, as Global does.
    /// </summary>
    public static class EmailHelper
    {
        public static ILog Logger { get; set; } = LogManager.GetLogger(typeof(EmailHelper));

        public static ConfigureReceiveMailInformation ConfigureMailInformation { get; set; }

        public static string GetMailboxName(EmailSource emailSource)
        {
            using (var global = new Global { ConfigureMailInformation = ConfigureMailInformation })
            {
                return global.GetMailboxName(emailSource);
            }
        }

        public static List<EmailDto> GetEmailListFromMailServer(string folderName, EmailSource emailSource)
        {
            return WithMailbox(folderName, emailSource, client => client.FetchAllMessages());
        }

        /// <summary>The mails of the request's folder (the inbox when none is named) whose subject or addresses hold the query.</summary>
        public static List<EmailDto> GetEmailList(FullTextSearchEmailRequest message)
        {
            var mailbox = GetMailboxName(message.EmailSource);
            if (string.IsNullOrEmpty(mailbox))
            {
                mailbox = ConfigureMailInformation.MailReceiverBox;
            }
            var query = (message.Query ?? string.Empty).Trim();
            return GetEmailListFromMailServer(mailbox, message.EmailSource)
                .Where(mail => query.Length == 0 || query == "*" || Contains(mail.Header.Subject, query) || Contains(mail.Header.From, query)
                    || (mail.Header.To != null && mail.Header.To.Any(to => Contains(to, query))))
                .ToList();
        }

        /// <summary>The mails of GetEmailList that the requesting user handles (UserMailRelationship).</summary>
        public static List<EmailDto> GetMyEmailsList(FullTextSearchEmailRequest message)
        {
            var mine = Global.GetUserMailRelationshipDtoList().Where(r => r.UserId == message.UserId && !string.IsNullOrEmpty(r.EmailUniqueId)).ToList();
            return GetEmailList(message).Where(mail => mine.Any(r =>
                (r.EmailUniqueId.Contains("|") && r.EmailUniqueId == mail.Id) || Global.ParseId(r.EmailUniqueId) == Global.ParseId(mail.Id))).ToList();
        }

        /// <summary>Splits automatic replies (AUTOEMAILSUBJECTS) off; task reply mails are left out.</summary>
        public static List<EmailDto> FilterEmailList(List<EmailDto> emailList, out List<EmailDto> autoEmailList)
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
                    else if (HandlerSettings.ShowRepliedTaskEmail || !Global.IsTaskReplyMail(emailDto.Header.Subject))
                    {
                        filteredEmailList.Add(emailDto);
                    }
                }
            }
            return filteredEmailList;
        }

        private static bool IsAutoReply(string subject)
        {
            if (string.IsNullOrEmpty(subject) || string.IsNullOrEmpty(HandlerSettings.AutoEmailSubjects))
            {
                return false;
            }
            return HandlerSettings.AutoEmailSubjects.Split('|').Any(prefix => subject.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Moves automatic replies from the inbox into the AUTOEMAILFOLDERNAME folder.</summary>
        public static void MoveAutoEmail(List<EmailDto> autoEmailList)
        {
            try
            {
                var autoFolder = HandlerSettings.AutoEmailFolderName;
                if (autoEmailList == null || autoEmailList.Count == 0 || string.IsNullOrEmpty(autoFolder))
                {
                    return;
                }
                WithMailbox(ConfigureMailInformation.MailReceiverBox, EmailSource.Inbox, client =>
                {
                    foreach (var emailDto in autoEmailList)
                    {
                        string movedId;
                        client.ArchiveEmail(emailDto.Id, autoFolder, out movedId);
                    }
                    return true;
                });
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }
        }

        /// <summary>Item1: the inbox count, Item2: the inbox uids, Item3: the archive count.</summary>
        public static Tuple<int, List<string>, int> GetEmailCountListFromMailServer()
        {
            var uids = WithMailbox(ConfigureMailInformation.MailReceiverBox, EmailSource.Inbox, client => client.GetAllUIDs());
            var archiveCount = string.IsNullOrEmpty(ConfigureMailInformation.ArchiveFolderName) ? 0
                : WithMailbox(ConfigureMailInformation.ArchiveFolderName, EmailSource.Archive, client => client.GetTotalCount());
            return Tuple.Create(uids.Count, uids, archiveCount);
        }

        /// <summary>The mails of the source's folder with the Subject of the index, sent to its To when one is given.</summary>
        public static List<EmailDto> GetEmailListByQuery(Dictionary<string, string> dictionaryIndex, EmailSource emailSource)
        {
            string subject, to;
            dictionaryIndex.TryGetValue("Subject", out subject);
            dictionaryIndex.TryGetValue("To", out to);
            var filter = string.IsNullOrEmpty(subject) ? "ALL" : "SUBJECT \"" + subject.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            return WithMailbox(GetMailboxName(emailSource), emailSource, client => client.SearchEmail(filter))
                .Where(mail => string.IsNullOrEmpty(to) || (mail.Header.To != null && mail.Header.To.Any(address => to.IndexOf(address, StringComparison.OrdinalIgnoreCase) >= 0)))
                .ToList();
        }

        public static void AssignLookingOn(List<EmailDto> emailDtoList)
        {
            if (emailDtoList == null || emailDtoList.Count == 0)
            {
                return;
            }
            var locks = GetEmailLocks(null);
            foreach (var email in emailDtoList)
            {
                var entityLock = locks.LastOrDefault(l => l.EntityId == email.Id);
                if (entityLock != null)
                {
                    if (email.Header == null)
                    {
                        email.Header = new EmailHeaderDto();
                    }
                    email.Header.LookingOn = entityLock.LockedBy;
                }
            }
        }

        public static void AssignLookingOn(EmailDto emailDto)
        {
            var entityLock = GetEmailLocks(emailDto.Id).FirstOrDefault();
            if (entityLock != null)
            {
                if (emailDto.Header == null)
                {
                    emailDto.Header = new EmailHeaderDto();
                }
                emailDto.Header.LookingOn = entityLock.LockedBy;
            }
        }

        private static IList<EntityLock> GetEmailLocks(string emailId)
        {
            using (var pm = new PersistenceManager())
            using (IPersistenceManager cdr = pm.CdrPersistenceManager())
            {
                var query = cdr.Session.CreateQuery("select el from Dorneno.Kcs.Core.Entities.EntityLock el where el.EntityType = :entityType" + (emailId != null ? " and el.EntityId = :entityId" : string.Empty));
                query.SetParameter("entityType", "Dorneno_Kcs_Email_Entities_Email");
                if (emailId != null)
                {
                    query.SetParameter("entityId", emailId);
                }
                return query.List<EntityLock>();
            }
        }

        private static bool Contains(string text, string part)
        {
            return !string.IsNullOrEmpty(text) && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static T WithMailbox<T>(string mailboxName, EmailSource emailSource, Func<IKcsImapClient, T> work)
        {
            var info = ConfigureMailInformation;
            IKcsImapClient client = new KcsImapClient();
            try
            {
                client.Connect(info.MailReceiveServer, Convert.ToInt32(info.MailReceiverPortNumber, CultureInfo.InvariantCulture), info.MailReceiverLogin, info.MailReceiverPassword, info.EnableSsl);
                client.Login(info.MailReceiverLogin, info.MailReceiverPassword, info.MailReceiverAuthenticationMode);
                client.SelectMailbox(mailboxName, emailSource);
                return work(client);
            }
            finally
            {
                client.Disconnect();
            }
        }
    }
}
