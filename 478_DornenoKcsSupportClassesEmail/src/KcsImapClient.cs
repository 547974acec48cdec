/*
 * Wraps an Aspose.Email IMAP client to work on one mailbox: it connects with a timeout, selects a
 * folder, lists headers as EmailHeaderDto, fetches, deletes or moves messages, and then
 * disconnects. An isConnected flag, set only by a successful connection, gates most operations,
 * which otherwise do nothing and return an empty or false result. Message calls act on whichever
 * folder was selected last, so SelectMailbox, or GetMail, which selects first, must come before
 * fetches and deletes. Exceptions are logged and turned into false, null or empty results instead
 * of being rethrown.
 */
using Aspose.Email;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Email.Dtos;
using log4net;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.SupportClasses.Email
{
    public interface IKcsImapClient : IDisposable
    {
        bool Connect(string hostName, int port, string userName, string password, bool enableSsl, int secondsToWait = 5);

        void SelectMailbox(string mailboxName);

        List<EmailHeaderDto> FetchAllMessages();

        MailMessage FetchMessage(string uniqueId);

        bool DeleteEmailPermanently(string emailUniqueId);

        bool ArchiveEmail(string emailUniqueId, string archiveFolder);

        bool IsFolderExists(string folderName);

        void Disconnect();

        MailMessage GetMail(string emailUniqueId, string sourceMailbox);
    }

    public sealed class KcsImapClient : IKcsImapClient
    {
        /// <summary>
        /// A single Aspose client, created in the constructor and reused for every connection;
        /// Disconnect and Dispose both dispose it.
        /// </summary>
        private Aspose.Email.Clients.Imap.ImapClient client;

        private ILog logger;

        /// <summary>
        /// True only after CreateConnection has returned without throwing; reset by Disconnect and
        /// by a timed-out Connect.
        /// </summary>
        private bool isConnected;

        public KcsImapClient()
        {
            isConnected = false;
            client = new Aspose.Email.Clients.Imap.ImapClient();
            // The timeout is in milliseconds, so each client operation waits up to 5 seconds.
            client.Timeout = 5000;
            logger = LogManager.GetLogger(GetType());

        }
        /// <summary>
        /// Runs on a worker thread started by Connect. It sets host, port and credentials on the
        /// shared client and opens the connection; any error is logged and reported as false.
        /// </summary>
        private bool ConnectNeedsTimeout(string hostName, int port, string userName, string password, bool enableSsl, int secondsToWait)
        {
            try
            {
                client.Host = hostName;
                client.Port = port;

                client.Username = userName;
                client.Password = password;

                logger.Debug("KcsImapClient connecting");
                // Cleared before connecting so that a failure or a hang never leaves an earlier
                // true value visible.
                isConnected = false;
                client.CreateConnection();
                isConnected = true;
            }
            catch (Exception e)
            {
                logger.Error(e);
                isConnected = false;
            }

            return isConnected;
        }

        /// <summary>
        /// Delegate type that lets Connect run ConnectNeedsTimeout asynchronously through
        /// BeginInvoke.
        /// </summary>
        private delegate bool ConnectNeedsTimeoutDelegate(string hostName, int port, string userName, string password, bool enableSsl, int secondsToWait);

        /// <summary>
        /// Starts the connection on a worker and waits up to secondsToWait seconds for it; with the
        /// default of 5, the wait is 5000 ms. On a time-out the client is disposed, EndInvoke waits
        /// for the worker to finish, and false is returned. Otherwise the worker's own result is
        /// returned.
        /// </summary>
        public bool Connect(string hostName, int port, string userName, string password, bool enableSsl, int secondsToWait = 5)
        {
            bool returnValue = false;
    
            var work = new ConnectNeedsTimeoutDelegate(ConnectNeedsTimeout);
            var result = work.BeginInvoke(hostName, port, userName, password, enableSsl, secondsToWait, null, new object());

            // WaitOne returns false when the wait expires before the worker completes.
            if (!result.AsyncWaitHandle.WaitOne(secondsToWait * 1000, false))
            { 
                returnValue = false;
                Disconnect();
                work.EndInvoke(result);
                // Set again after EndInvoke because the worker may have set it to true after the
                // time-out.
                isConnected = false;
            }
            else
            {
                returnValue = work.EndInvoke(result);
            }

            return returnValue;
        }

        /// <summary>
        /// Makes mailboxName the current folder for later list, fetch, copy and delete calls. The
        /// call is ignored when not connected, and failures are only logged.
        /// </summary>
        public void SelectMailbox(string mailboxName)
        {
            try
            {
                if (isConnected)
                {
                    client.SelectFolder(mailboxName);
                    logger.Debug("KcsImapClient.SelectFolder");
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// Lists the current folder's messages and turns each into a header DTO tagged with this
        /// class's namespace as ObjectSource. Returns an empty list when not connected; on an error
        /// it returns only the headers collected before the error.
        /// </summary>
        public List<EmailHeaderDto> FetchAllMessages()
        {
            List<EmailHeaderDto> retValue = new List<EmailHeaderDto>();

            try
            {
                if (isConnected)
                {
                    foreach (ImapMessageInfo msg in client.ListMessages())
                    {
                        EmailHeaderDto mer = GetMailHeaderDto(msg);
                        mer.ObjectSource = GetType().Namespace;
                        retValue.Add(mer);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            return retValue;
        }

        /// <summary>
        /// Selects the folder as a side effect, so the current folder may have changed after this
        /// call. Returns true only when a folder with a name is current and the server reports that
        /// folderName exists.
        /// </summary>
        public bool IsFolderExists(string folderName)
        {
            bool returnValue = false;
            if(!string.IsNullOrEmpty(folderName))
            {
                SelectMailbox(folderName);

                if(client != null && client.CurrentFolder != null && !string.IsNullOrEmpty(client.CurrentFolder.Name) && client.ExistFolder(folderName))
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Has three outcomes: the fetched message when connected, a new empty MailMessage when not
        /// connected, and null on error.
        /// </summary>
        public MailMessage FetchMessage(string uniqueId)
        {
            MailMessage retValue = new MailMessage();
            try
            {
                if (isConnected)
                {
                    retValue = client.FetchMessage(uniqueId);
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
                retValue = null;
            }

            return retValue;
        }

        public bool DeleteEmailPermanently(string emailUniqueId)
        {
            bool returnValue = false;
            try
            {
                if (isConnected)
                {
                    // Deletes by unique id in the current folder; the result is true only when
                    // this call returns without an exception.
                    client.DeleteMessage(emailUniqueId);
                    returnValue = true;
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Moves a message by copying it to archiveFolder and then deleting it from the current
        /// folder. If the copy throws, the delete is skipped and the original stays. Returns false
        /// when not connected or when archiveFolder does not exist.
        /// </summary>
        public bool ArchiveEmail(string emailUniqueId, string archiveFolder)
        {
            bool returnValue = false;
            try
            {
                if (isConnected && client.ExistFolder(archiveFolder))
                {
                    client.CopyMessage(emailUniqueId, archiveFolder);

                    client.DeleteMessage(emailUniqueId);
                    returnValue = true;
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Disposes the shared client rather than only logging out; errors are logged.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                isConnected = false;
                if (client != null)
                {
                    client.Dispose();
                }

                logger.Debug("Disconnected");
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// Keeps only the first address of Cc, From, ReplyTo and To, using its User part, while
        /// Sender uses the full Address. The unique id fills both Uid and Id, and missing or empty
        /// fields stay at the DTO's defaults.
        /// </summary>
        private static EmailHeaderDto GetMailHeaderDto(ImapMessageInfo imapMail)
        {
            EmailHeaderDto emailHeaderDto = new EmailHeaderDto();

            if (imapMail.CC != null && imapMail.CC.Count > 0)
            {
                emailHeaderDto.Cc = new List<string> { imapMail.CC[0].User };
            }

            emailHeaderDto.Date = imapMail.Date;

            if (imapMail.From != null && imapMail.From.Count > 0)
            {
                emailHeaderDto.From = imapMail.From[0].User;
            }

            if (imapMail.ReplyTo != null && imapMail.ReplyTo.Count > 0)
            {
                emailHeaderDto.ReplyTo = imapMail.ReplyTo[0].User;
            }

            if (imapMail.Sender != null && imapMail.Sender.Count > 0)
            {
                emailHeaderDto.Sender = imapMail.Sender[0].Address;
            }

            if (imapMail.Subject != null)
            {
                emailHeaderDto.Subject = imapMail.Subject;
            }

            if (imapMail.To != null && imapMail.To.Count > 0)
            {
                emailHeaderDto.To = new List<string> { imapMail.To[0].User };
            }

            if (imapMail.UniqueId != null)
            {
                emailHeaderDto.Uid = imapMail.UniqueId;
                emailHeaderDto.Id = imapMail.UniqueId;
            }

            return emailHeaderDto;
        }

        /// <summary>
        /// Selects sourceMailbox and fetches the message from it, returning whatever FetchMessage
        /// returns: null on a fetch error, or an empty message when not connected.
        /// </summary>
        public MailMessage GetMail(string emailUniqueId, string sourceMailbox)
        {
            MailMessage message = null;

            try
            {
                SelectMailbox(sourceMailbox);
                message = FetchMessage(emailUniqueId);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            return message;
        }

        #region IDisposable Members

        /******** This class implements the dispose pattern properly *********/

        public void Dispose()
        {
            if (client != null)
            {
                client.Dispose();
            }

            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Members
    }

    #region ImapAuthentication

    /// <summary>
    /// Names of IMAP authentication mechanisms, held as string constants.
    /// </summary>
    public static class KcsImapAuthentication
    {
        public const string CRAM_MD5 = "CRAMMD5";
        public const string LOGIN = "LOGIN";
        public const string TEXT = "TEXT";
        public const string DIGEST = "DIGEST";
    }

    #endregion
}
