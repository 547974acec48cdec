/*
 * Fetches single messages and their attachments over IMAP, using connection settings read from a
 * dictionary with string keys. FetchSingleMail connects and logs in, maps the EmailSource text to
 * a folder name from the settings and selects that folder. It then fetches by UID through an
 * IKcsImapClient created on first use. GetAttachmentList splits a "uid|source" id and returns each
 * attachment's name, content type and bytes. Connection and login failures are only logged, so
 * they show up as a null mail or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Chilkat;
using Dorneno.Kcs.Core.Global;
using log4net;
using AttachementDto = Dorneno.Kcs.Email.Dtos.EmailAttachmentDto;
using EmailDto = Dorneno.Kcs.Email.Dtos.EmailDto;
using AttachmentHeaderDto = Dorneno.Kcs.Email.Dtos.EmailAttachmentHeaderDto;

namespace Dorneno.Kcs.SupportClasses.EmailChilkat
{
    public class KcsImapHelper : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(KcsImapHelper));
        /// <summary>
        /// Created lazily by ConnectToMailServer; FetchMail and SelectMailbox assume it already
        /// exists.
        /// </summary>
        private IKcsImapClient _client;
        private string _mailServer;
        private string _login;
        private string _password;
        /// <summary>
        /// Each read by key throws KeyNotFoundException if that setting is missing.
        /// </summary>
        private Dictionary<string, string> receiveHandlerSetting;

        public KcsImapHelper(Dictionary<string, string> RreceiveHandlerSetting)
        {
            receiveHandlerSetting = RreceiveHandlerSetting;
        }

        /// <summary>
        /// Needs an id with a folder suffix: "42|Inbox" gives UID "42" and source "Inbox", while a
        /// bare "42" yields an empty list without contacting the server. Attachment content is
        /// loaded.
        /// </summary>
        public List<AttachementDto> GetAttachmentList(EmailDto emailDto)
        {
            List<AttachementDto> attachementDtoList = new List<AttachementDto>();
            if (emailDto != null)
            {
                var mailBox = string.Empty;
                var emailId = ParseId(emailDto.Id, out mailBox);
                if (!string.IsNullOrEmpty(emailId) && !string.IsNullOrEmpty(mailBox))
                {
                    var imapMail = FetchSingleMail(emailId, mailBox);
                    attachementDtoList = GetAttachmentListFromChilkat(imapMail, true);
                }

            }
            return attachementDtoList;
        }
        /// <summary>
        /// With the default false, Content stays null and only names and content types are read.
        /// The file name is copied to both the header and the DTO.
        /// </summary>
        private static List<AttachementDto> GetAttachmentListFromChilkat(Chilkat.Email imapMail,
            bool contentRequired = false)
        {
            var attachmentList = new List<AttachementDto>();
            if (imapMail != null)
            {
                var attachmentCount = imapMail.NumAttachments;
                if (attachmentCount > 0)
                {
                    for (int ai = 0; ai < attachmentCount; ai++)
                    {
                        var dto = new AttachementDto
                        {
                            Header = new AttachmentHeaderDto(),
                            Content = contentRequired ? imapMail.GetAttachmentData(ai) : null
                        };
                        dto.Header.ContentType = imapMail.GetAttachmentContentType(ai);
                        dto.Header.FileName = imapMail.GetAttachmentFilename(ai);
                        dto.FileName = dto.Header.FileName;
                        attachmentList.Add(dto);
                    }
                }
            }
            return attachmentList;
        }

        /// <summary>
        /// emailSourceText is parsed case-insensitively, so "inbox" works, while text that names no
        /// EmailSource value makes Enum.Parse throw ArgumentException. Each call connects and logs
        /// in again. A source without a case below leaves the folder name empty, and the method
        /// returns null.
        /// </summary>
        public Chilkat.Email FetchSingleMail(string uid,
            string emailSourceText)
        {
            Chilkat.Email imapMail = null;
            if (!string.IsNullOrEmpty(uid) && !string.IsNullOrEmpty(emailSourceText))
            {
                var emailSource = (Core.Global.EmailSource)Enum.Parse(typeof(Core.Global.EmailSource), emailSourceText, true);
                string mailBoxName = "";
                // Connect and login run before the folder lookup. Their failures are only logged,
                // and the guarded client calls then return null.
                ConnectToMailServer();
                Authenticate();
                switch (emailSource)
                {
                    case Core.Global.EmailSource.Inbox:
                        mailBoxName = receiveHandlerSetting["MAILRECEIVERBOX"];
                        break;

                    case Core.Global.EmailSource.SentBox:
                        mailBoxName = receiveHandlerSetting["SENTBOXFOLDERNAME"];
                        break;

                    case Core.Global.EmailSource.Archive:
                        mailBoxName = receiveHandlerSetting["ARCHIVEFOLDERNAME"];
                        break;

                    case Core.Global.EmailSource.CallbackNote:
                        mailBoxName = receiveHandlerSetting["CALLBACKNOTEFOLDERNAME"];
                        break;
                }

                if (!string.IsNullOrEmpty(mailBoxName))
                {
                    SelectMailbox(mailBoxName, emailSource);
                    imapMail = FetchMail(uid);
                }
            }
            return imapMail;
        }

        /// <summary>
        /// Strips the suffix and fetches by UID from whatever folder is currently selected; _client
        /// must already exist.
        /// </summary>
        public Chilkat.Email FetchMail(string emailId)
        {
            return _client.FetchMessage(ParseId(emailId));
        }

        private void SelectMailbox(string mailboxName,
            Core.Global.EmailSource emailSource)
        {
            _client.SelectMailbox(mailboxName, emailSource);
        }

        /// <summary>
        /// Also stores the login and password in fields. A failed login is only logged, at debug
        /// level.
        /// </summary>
        private void Authenticate()
        {
            var authenticationMode = receiveHandlerSetting["MAILRECEIVERAUTHENTICATIONMODE"];
            _login = receiveHandlerSetting["MAILRECEIVERLOGIN"];
            _password = receiveHandlerSetting["MAILRECEIVERPASSWORD"];
            if (!_client.Login(_login, _password, authenticationMode))
            {
                Logger.Debug("Login failed for the user: " + _login);
            }
        }

        /// <summary>
        /// The port and SSL settings are converted before the server check, so a non-numeric port
        /// or non-boolean SSL text throws even when the server is empty. An empty server skips
        /// connecting, and Login then returns false.
        /// </summary>
        private void ConnectToMailServer()
        {
            if (_client == null)
            {
                _client = new KcsImapClient();
            }

            _mailServer = receiveHandlerSetting["MAILRECEIVERSERVER"];
            int portNumber = Convert.ToInt32(receiveHandlerSetting["MAILRECEIVERPORTNUMBER"], CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(_mailServer))
            {

                if (!_client.Connect(_mailServer,
                                    portNumber,
                                    receiveHandlerSetting["MAILRECEIVERLOGIN"],
                                    receiveHandlerSetting["MAILRECEIVERPASSWORD"],
                                    bool.Parse(receiveHandlerSetting["MAILRECEIVERENABLESSL"])))
                {
                    Logger.Debug("Could not connect to mail server: " + _mailServer.ToUpper(CultureInfo.InvariantCulture) + System.Environment.NewLine + "on port number: " + portNumber.ToString());
                }
            }
        }

        /// <summary>
        /// Splits on "|": "42|Archive" gives "42" and mailbox "Archive". Without "|" the whole id
        /// is returned and mailbox is empty. Any parts after the second are ignored.
        /// </summary>
        public static string ParseId(string id, out string mailbox)
        {
            string emailId = id;
            mailbox = "";
            if (!string.IsNullOrEmpty(id))
            {
                var idComponents = id.Split('|');
                if (idComponents.Length > 0)
                {
                    emailId = idComponents[0];
                }
                if (idComponents.Length > 1)
                {
                    mailbox = idComponents[1];
                }
            }
            return emailId;
        }

        /// <summary>
        /// Same split as the two-argument form, without the mailbox part.
        /// </summary>
        public static string ParseId(string id)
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
        /// Disposes the client only if ConnectToMailServer created one.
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
