/*
 * Declares the IMAP operations a mail client offers: connecting, logging in, selecting a folder,
 * fetching or searching messages as Chilkat emails or EmailDto lists, and deleting or archiving
 * messages by id. Callers connect, log in and select a mailbox before they fetch anything.
 */
using System;
using System.Collections.Generic;
using Chilkat;
using Dorneno.Kcs.Core.Global;
using EmailDto = Dorneno.Kcs.Email.Dtos.EmailDto;

namespace Dorneno.Kcs.SupportClasses.EmailChilkat
{
    public interface IKcsImapClient : IDisposable
    {
        bool Connect(string hostName,
            int port,
            string userName,
            string password,
            bool enableSsl);

        bool Login(string userName,
            string password,
            string authMethod);

        void SelectMailbox(string mailboxName,
            EmailSource emailSource);

        List<EmailDto> FetchAllMessages();

        Chilkat.Email FetchSingleHeader(int uniqueId);

        Chilkat.Email FetchMessage(string uniqueId);

        bool DeleteEmailPermanently(string emailUniqueId);

        /// <summary>
        /// archievedId receives the message's id in the archive folder, or an empty string when
        /// none is found.
        /// </summary>
        bool ArchiveEmail(string emailUniqueId,
            string archiveFolder,
            out string archievedId);

        bool IsFolderExists(string folderName);

        int GetTotalCount();

        void Disconnect();

        Chilkat.Email GetMail(string emailUniqueId,
            string sourceMailbox,
            EmailSource emailSource);

        List<EmailDto> SearchEmail(string filter);

        EmailDto GetMailDto(Chilkat.Email imapMail);

        /// <summary>
        /// criteria is a search key and query is its value, which gets quoted; the one-argument
        /// overload takes the full search text.
        /// </summary>
        List<EmailDto> FetchMessagesbyQuery(string criteria,
            string query);

        List<EmailDto> FetchMessagesbyQuery(string queryWithCriteria);

        List<string> GetAllUIDs();
    }
}
