/*
 * Sends an outgoing e-mail or appointment invitation for a SendEmailRequest and reports the
 * outcome over the bus as a Rebus saga. The request handler picks Exchange or SMTP and fills the
 * message from the request's EmailDto. It rewrites inline img sources into cid references through
 * the shared _imageContentList, then sends. After sending, a request that carries a LoadedEmail is
 * followed either by a link-reply request (archivable mail) or a delete request to the e-mail
 * receive queue, each with UniqueId set to the saga's Data.Id so the LinkReplyEmailResponse and
 * DeleteEmailResponse replies can find this saga again. Outcomes go out through
 * SendResponseMessage, which also marks the saga complete.
 */
namespace Dorneno.Kcs.Email.Send
{

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Mail;
    using Attachment = System.Net.Mail.Attachment;
    using System.IO;
    using Dorneno.Kcs.Core.Messages;
    using Dorneno.Kcs.Email.Dtos;
    using Dorneno.Kcs.Core.Dtos;
    using log4net;
    using Microsoft.Exchange.WebServices.Data;
    using Rebus.Bus;
    using Rebus.Handlers;
    using Rebus.Pipeline;
    using Rebus.Sagas;
    using Dorneno.Kcs.Email.Messages;
    using Dorneno.Kcs.Core.Global;
    using HtmlAgilityPack;
    using Dorneno.Kcs.SupportClasses.Email;
    using Dorneno.Kcs.SupportClasses.EmailChilkat;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Core.ITOps;
    using Dorneno.Kcs.Core.Exceptions;

    /// <summary>
    /// Saga state lives in SendEmailSagaData. Id is the correlation key. OriginalMessageId, UserId,
    /// UniqueId and EmailId are copied from the first request so the reply handlers can build a
    /// response without the original message.
    /// </summary>
    public class SendEmailHandler : Saga<SendEmailSagaData>, IAmInitiatedBy<SendEmailRequest>, IHandleMessages<LinkReplyEmailResponse>, IHandleMessages<DeleteEmailResponse>
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(SendEmailHandler));
        private readonly IBus _bus;
        /// <summary>
        /// Holds the images downloaded from the HTML body. SearchImgSrcsInContents appends one
        /// entry per img tag it rewrites to "cid:imageN". Both ReplaceImgSrcWithContentId overloads
        /// read the entries in that same order, and CloseMemoryStream disposes their streams and
        /// empties the list. Because this is instance state, entries still present when another
        /// body is processed would be numbered and attached again.
        /// </summary>
        private List<ImageContent> _imageContentList = new List<ImageContent>();
        /// <summary>
        /// Destination queue for SendEmailResponse messages, used by SendResponseMessage when the
        /// request named no FromHandler and by the DeleteEmailResponse handler.
        /// </summary>
        private const string BASKETSNATIVEQUEUE = "dorneno.kcs.baskets.native";
        /// <summary>
        /// Property-set GUID of the extended MAPI string property "SentEmailImapId" that is stamped
        /// on Outlook-type mails sent through Exchange.
        /// </summary>
        private const string SEND_EMAIL_EXTERNAL_PROPERTY_GUID = "{7e5d7883-e396-49ae-93cb-004a6e5cc97a}";
        /// <summary>
        /// Image sources that start with this folder name (ignoring case) are treated as paths
        /// under the web application's physical path; the same name is passed to
        /// StringFunctions.ResolveImageUri.
        /// </summary>
        private const string CACHING_FOLDER = "CachedData";
        /// <summary>
        /// Rebus injects the bus; it is only stored and exposed through the Bus property for every
        /// outgoing send.
        /// </summary>
        public SendEmailHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Collects every To, CC and Bcc address of a sent SMTP message, duplicates included. It
        /// sends them in one AddEmailBasketAddressRequest carrying the request's user, session, UI
        /// culture and message id. A message with no recipients at all produces no request.
        /// </summary>
        private void AddToEmailBasketAddressTable(System.Net.Mail.MailMessage mailMessage, Message requestMessage)
        {
            List<string> mailAddressList = new List<string>();

            if (mailMessage.To.Count > 0)
            {
                mailAddressList.AddRange(mailMessage.To.Select(mailAddress => mailAddress.Address));
            }

            if (mailMessage.CC.Count > 0)
            {
                mailAddressList.AddRange(mailMessage.CC.Select(mailAddress => mailAddress.Address));
            }

            if (mailMessage.Bcc.Count > 0)
            {
                mailAddressList.AddRange(mailMessage.Bcc.Select(mailAddress => mailAddress.Address));
            }

            if (mailAddressList.Count <= 0)
            {
                return;
            }

            AddEmailBasketAddressRequest emailBasketAddressRequest = new AddEmailBasketAddressRequest
            {
                EmailAddressList = mailAddressList,
                UserId = requestMessage.UserId,
                SessionId = requestMessage.SessionId,
                UICulture = requestMessage.UICulture,
                MessageId = requestMessage.MessageId
            };

            AldevikBus.Send(Bus, emailBasketAddressRequest);
        }
        /// <summary>
        /// Exchange counterpart of AddToEmailBasketAddressTable that reads ToRecipients,
        /// CcRecipients and BccRecipients. Its request carries UserId, UniqueId and MessageId, but
        /// not SessionId or UICulture.
        /// </summary>
        private void AddToExchangeEmailBasketAddressTable(EmailMessage mailMessage, Message requestMessage)
        {
            List<string> mailAddressList = new List<string>();

            if (mailMessage.ToRecipients.Count > 0)
            {
                mailAddressList.AddRange(mailMessage.ToRecipients.Select(mailAddress => mailAddress.Address));
            }

            if (mailMessage.CcRecipients.Count > 0)
            {
                mailAddressList.AddRange(mailMessage.CcRecipients.Select(mailAddress => mailAddress.Address));
            }

            if (mailMessage.BccRecipients.Count > 0)
            {
                mailAddressList.AddRange(mailMessage.BccRecipients.Select(mailAddress => mailAddress.Address));
            }

            if (mailAddressList.Count <= 0)
            {
                return;
            }

            AddEmailBasketAddressRequest emailBasketAddressRequest = new AddEmailBasketAddressRequest
            {
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId,
                EmailAddressList = mailAddressList,
                MessageId = requestMessage.MessageId
            };

            AldevikBus.Send(Bus, emailBasketAddressRequest);
        }

        /// <summary>
        /// Every AldevikBus.Send call in this class goes through this property.
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Starts the saga for a SendEmailRequest. Any failure in the send paths, including
        /// exceptions rethrown by them, is logged and turned into an EmailBusinessExceptionMessage
        /// sent on the bus. The exception therefore leaves this handler only if building or sending
        /// that message fails.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(SendEmailRequest requestMessage)
        {
            try
            {
                // IsNew is false when the request's UniqueId already equals the Id of a stored
                // saga; such a request is ignored and nothing is sent.
                if (!IsNew)
                {
                    return;
                }

                // The new Guid becomes the correlation key. Follow-up requests from this saga
                // carry it as UniqueId, and CorrelateMessages maps the UniqueId of the replies
                // onto Data.Id. The request's own UniqueId is kept separately in Data.UniqueId for
                // the final response.
                Data.Id = System.Guid.NewGuid();
                Data.OriginalMessageId = requestMessage.MessageId;
                Data.UserId = requestMessage.UserId;
                Data.UniqueId = requestMessage.UniqueId;

                ConfigureSendMailInformation configureSendMailInformation = new ConfigureSendMailInformation();
                // Exchange is used when either the request asks for it or the handler setting
                // forces it. The last argument of FetchConfiguredAccountAgainstLocation is true on
                // this branch and false on the SMTP branch.
                if (requestMessage.SendThroughExchange || HandlerSettings.IsEmailSendThroughExchange)
                {
                    configureSendMailInformation.FetchConfiguredAccountAgainstLocation(requestMessage.UserId, requestMessage.SessionId, requestMessage.SendViaExternalEmail, true);

                    // Appointments are created as calendar items only on the Exchange path. On the
                    // SMTP path, SendAsAppointment instead reshapes the MailMessage through
                    // EmailHelper.UpdateMailMessageForAppointment.
                    if (requestMessage.SendAsAppointment)
                    {
                        SendAppointmentThroughExchange(configureSendMailInformation, requestMessage);
                    }
                    else
                    {
                        SendEmailThroughExchange(configureSendMailInformation, requestMessage);
                    }
                }
                else
                {
                    configureSendMailInformation.FetchConfiguredAccountAgainstLocation(requestMessage.UserId, requestMessage.SessionId, requestMessage.SendViaExternalEmail, false);
                    SendEmailThroughSmtp(configureSendMailInformation, requestMessage);
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);

                // With no bus, the error stays in the log only. Otherwise ExceptionTransmitter
                // builds the business exception message from the request and the exception.
                if (Bus == null)
                {
                    return;
                }

                BusinessExceptionMessage businessException = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(requestMessage, ex);
                await AldevikBus.Send(Bus, businessException);
            }
        }

        /// <summary>
        /// All three message types are matched by their UniqueId against the saga's Id. Replies
        /// find the saga as long as they return the UniqueId that DeleteMail, ExchangePostProcess
        /// and SendLinkReplyEmailRequestMessage set to Data.Id. A SendEmailRequest matches only
        /// when its UniqueId already equals a stored saga's Id.
        /// </summary>
        protected override void CorrelateMessages(ICorrelationConfig<SendEmailSagaData> config)
        {
            config.Correlate<LinkReplyEmailResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<DeleteEmailResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<SendEmailRequest>(m => m.UniqueId, d => d.Id);
        }

        /// <summary>
        /// Creates a calendar appointment through Exchange using the configured Exchange login,
        /// password, domain and server URL. Saving with SendToAllAndSaveCopy sends the invitations
        /// and keeps a copy in the sender's calendar. This path sends no response message.
        /// </summary>
        private void SendAppointmentThroughExchange
        (
            ConfigureSendMailInformation configureSendMailInformation,
            SendEmailRequest requestMessage
        )
        {
            NetworkCredential networkCredential = new NetworkCredential(configureSendMailInformation.ExchangeLogin, configureSendMailInformation.ExchangePassword, configureSendMailInformation.ExchangeDomain);
            // The Uri constructor throws for a null or malformed ExchangeServer value, and that
            // exception reaches Handle's catch.
            Uri serverUrl = new Uri(configureSendMailInformation.ExchangeServer);
            using (var exchangeService = new KcsExchangeService(networkCredential, serverUrl, HandlerSettings.ExchangeIgnoreSslErrors))
            {
                Appointment appointment = new Appointment(exchangeService.ExchangeService);

                // Times, subject, body and required attendees are set only when EmailDetail
                // exists; each non-empty To address becomes one required attendee.
                if (requestMessage.EmailDetail != null)
                {
                    // ToUniversalTime treats a DateTime of Unspecified kind as local time before
                    // converting it.
                    appointment.Start = Convert.ToDateTime(requestMessage.AppointmentStart.ToUniversalTime(), System.Globalization.CultureInfo.InvariantCulture);
                    appointment.End = Convert.ToDateTime(requestMessage.AppointmentEnd.ToUniversalTime(), System.Globalization.CultureInfo.InvariantCulture);
                    appointment.Subject = requestMessage.EmailDetail.Header.Subject;
                    appointment.Body = requestMessage.EmailDetail.Body.Body;

                    if (requestMessage.EmailDetail.Header.To != null &&
                        requestMessage.EmailDetail.Header.To.Any())
                    {
                        foreach (var emailString in requestMessage.EmailDetail.Header.To)
                        {
                            if (!string.IsNullOrEmpty(emailString))
                            {
                                appointment.RequiredAttendees.Add(new Microsoft.Exchange.WebServices.Data.Attendee(emailString));
                            }
                        }
                    }
                }

                // Meeting rooms become resources and are added whether or not EmailDetail is
                // present.
                if (requestMessage.MeetingRoomList != null && requestMessage.MeetingRoomList.Count > 0)
                {
                    foreach (var emailString in requestMessage.MeetingRoomList)
                    {
                        appointment.Resources.Add(new Microsoft.Exchange.WebServices.Data.Attendee(emailString));
                    }
                }

                // Save the appointment to your calendar.
                exchangeService.SaveAppointment(appointment, SendInvitationsMode.SendToAllAndSaveCopy);
            }
        }
        /// <summary>
        /// Builds a System.Net.Mail.MailMessage from the request and hands it to SendMail. The
        /// steps run in this order: sender, recipients, body and subject, attachments, inline image
        /// rewrite, optional appointment reshaping, then the send.
        /// </summary>
        private void SendEmailThroughSmtp
        (
            ConfigureSendMailInformation configureSendMailInformation,
            SendEmailRequest requestMessage
        )
        {
            EmailDto emailDto = requestMessage.EmailDetail;

            if (emailDto != null)
            {
                // Data.EmailId is the id the reply handlers put into the EmailDto they report
                // back.
                Data.EmailId = emailDto.Id;
            }
            // Disposing the MailMessage at the end of this block also disposes its attachments,
            // after SendMail has returned or thrown.
            using (MailMessage mailMessage = new MailMessage())
            {
                // An empty From falls back to the configured sender address. The fallback is also
                // written into the request's EmailDto, so the response carries the address
                // actually used and SendMail later sees a non-empty From.
                if (string.IsNullOrEmpty(requestMessage.EmailDetail.Header.From))
                {
                    mailMessage.From = new MailAddress(configureSendMailInformation.MailSenderFrom);
                    emailDto.Header.From = configureSendMailInformation.MailSenderFrom;
                }
                else
                {
                    mailMessage.From = new MailAddress(requestMessage.EmailDetail.Header.From);
                }
                EmailHelper.SetMailAddress(mailMessage.To, requestMessage.EmailDetail.Header.To);
                EmailHelper.SetMailAddress(mailMessage.CC, requestMessage.EmailDetail.Header.Cc);
                EmailHelper.SetMailAddress(mailMessage.Bcc, requestMessage.EmailDetail.Header.Bcc);
                // This body is replaced again below by the rewritten HTML; the IsBodyHtml flag set
                // here stays in force.
                mailMessage.Body = requestMessage.EmailDetail.Body.Body;
                mailMessage.IsBodyHtml = requestMessage.EmailDetail.Body.IsBodyHtml;
                mailMessage.Subject = requestMessage.EmailDetail.Header.Subject;
                if (requestMessage.EmailDetail.AttachmentList != null)
                {
                    // Draft attachments come from two sources. Those whose ObjectSource contains
                    // "DORNENO.KCS.EMAIL" in any casing, since it is compared after ToUpper, are
                    // read back from the loaded mail through the IMAP helper and matched by
                    // FileName. They are written to a local file through DownloadTicket and
                    // attached under the loaded file name. All other attachments are opened from
                    // the path in FileName, with Name as the displayed name.
                    if (requestMessage.EmailDetail.EmailType == EmailType.Draft)
                    {
                        // The IMAP settings come from the "Dorneno.Kcs.Email.Receive" handler
                        // configuration, and the helper is disposed when the attachment loop ends.
                        using (KcsImapHelper helper = new KcsImapHelper(ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Email.Receive")))
                        {
                            List<EmailAttachmentDto> loadedMailAttachments = helper.GetAttachmentList(requestMessage.LoadedEmail);
                            foreach (var attachmentDto in requestMessage.EmailDetail.AttachmentList)
                            {
                                if (attachmentDto.ObjectSource != null && attachmentDto.ObjectSource.ToUpper().Contains("DORNENO.KCS.EMAIL"))
                                {
                                    var loadedMailAttachment = loadedMailAttachments.First(x => x.FileName == attachmentDto.FileName);
                                    if (loadedMailAttachment != null)
                                    {
                                        // The attachment bytes are stored as a local file for the
                                        // session, and the Attachment constructor opens that file
                                        // by its path.
                                        DownloadTicket newTicket = DownloadTicket.CreateFromByteArray(loadedMailAttachment.Content, requestMessage.SessionId, loadedMailAttachment.FileName, "");

                                        if (newTicket != null)
                                        {
                                            Attachment draftAttachment = new Attachment(newTicket.LocalFileName);
                                            draftAttachment.Name = loadedMailAttachment.FileName;
                                            mailMessage.Attachments.Add(draftAttachment);
                                        }
                                    }
                                }
                                else
                                {
                                    Attachment draftAttachment = new Attachment(attachmentDto.FileName);
                                    draftAttachment.Name = attachmentDto.Name;
                                    mailMessage.Attachments.Add(draftAttachment);
                                }
                            }
                        }

                    }
                    else
                    {
                        // Non-draft attachments: FileName is a path on disk opened by the
                        // Attachment constructor, and Name is the name shown to the recipient.
                        foreach (var attachmentDto in requestMessage.EmailDetail.AttachmentList)
                        {
                            Attachment attchment = new Attachment(attachmentDto.FileName);
                            attchment.Name = attachmentDto.Name;
                            mailMessage.Attachments.Add(attchment);
                        }
                    }
                }
                // Parses the HTML body, downloads the img sources, rewrites them to cid references
                // and attaches the images to an HTML AlternateView; the returned HTML becomes the
                // plain Body as well.
                string htmlBody = requestMessage.EmailDetail.Body.Body;
                mailMessage.Body = ReplaceImgSrcWithContentId(mailMessage, htmlBody);
                if (requestMessage.SendAsAppointment)
                {
                    EmailHelper.UpdateMailMessageForAppointment(mailMessage, requestMessage);
                }
                SendMail(configureSendMailInformation, mailMessage, requestMessage, emailDto);
            }
            // Runs after the using block, so the image streams held by the linked resources are
            // disposed only once the MailMessage has been disposed.
            CloseMemoryStream();
        }

        /// <summary>
        /// Sends an e-mail through EWS with the configured Exchange credentials. From falls back to
        /// the configured sender, the body goes through the same img rewrite with images added as
        /// file attachments, and recipients and attachments are copied. After SaveEmailMessage, the
        /// LoadedEmail branching used by SendMail chooses between a link-reply request, a delete
        /// request or an immediate success response.
        /// </summary>
        private void SendEmailThroughExchange
        (
            ConfigureSendMailInformation configureSendMailInformation,
            SendEmailRequest requestMessage
        )
        {
            try
            {
                NetworkCredential networkCredential = new NetworkCredential(configureSendMailInformation.ExchangeLogin, configureSendMailInformation.ExchangePassword, configureSendMailInformation.ExchangeDomain);
                Uri serverUrl = new Uri(configureSendMailInformation.ExchangeServer);
                using (var exchangeService = new KcsExchangeService(networkCredential, serverUrl, HandlerSettings.ExchangeIgnoreSslErrors))
                {
                    EmailMessage emailMessage = new EmailMessage(exchangeService.ExchangeService);

                    if (requestMessage.EmailDetail != null)
                    {
                        if (string.IsNullOrEmpty(requestMessage.EmailDetail.Header.From))
                        {
                            emailMessage.From = configureSendMailInformation.MailSenderFrom;
                        }
                        else
                        {
                            emailMessage.From = requestMessage.EmailDetail.Header.From;
                        }

                        emailMessage.Subject = requestMessage.EmailDetail.Header.Subject;
                        string htmlBody = requestMessage.EmailDetail.Body.Body;
                        emailMessage.Body = ReplaceImgSrcWithContentId(emailMessage, htmlBody);

                        EmailHelper.SetExchangeMailAddress(emailMessage.ToRecipients, requestMessage.EmailDetail.Header.To);
                        EmailHelper.SetExchangeMailAddress(emailMessage.CcRecipients, requestMessage.EmailDetail.Header.Cc);
                        EmailHelper.SetExchangeMailAddress(emailMessage.BccRecipients, requestMessage.EmailDetail.Header.Bcc);
                        if (requestMessage.EmailDetail.AttachmentList != null)
                        {
                            if (requestMessage.EmailDetail.EmailType == EmailType.Draft)
                            {
                                using (KcsImapHelper helper = new KcsImapHelper(ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Email.Receive")))
                                {
                                    List<EmailAttachmentDto> loadedMailAttachments = helper.GetAttachmentList(requestMessage.LoadedEmail);
                                    foreach (var attachmentDto in requestMessage.EmailDetail.AttachmentList)
                                    {
                                        if (attachmentDto.ObjectSource != null && attachmentDto.ObjectSource.ToUpper().Contains("DORNENO.KCS.EMAIL"))
                                        {
                                            var loadedMailAttachment = loadedMailAttachments.First(x => x.FileName == attachmentDto.FileName);
                                            if (loadedMailAttachment != null)
                                            {
                                                DownloadTicket newTicket = DownloadTicket.CreateFromByteArray(loadedMailAttachment.Content, requestMessage.SessionId, loadedMailAttachment.FileName, "");

                                                if (newTicket != null)
                                                {
                                                    emailMessage.Attachments.AddFileAttachment(loadedMailAttachment.FileName, newTicket.LocalFileName);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            emailMessage.Attachments.AddFileAttachment(attachmentDto.Name, attachmentDto.FileName);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (var attachmentDto in requestMessage.EmailDetail.AttachmentList)
                                {
                                    // Non-draft attachments are added only when both FileName and
                                    // Name are set and FileName names an existing file; any other
                                    // entry is left out without an error.
                                    if (!string.IsNullOrEmpty(attachmentDto.FileName) &&
                                        !string.IsNullOrEmpty(attachmentDto.Name) &&
                                        File.Exists(attachmentDto.FileName))
                                    {
                                        emailMessage.Attachments.AddFileAttachment(attachmentDto.Name, attachmentDto.FileName);
                                    }

                                }

                            }
                        }

                        // Applies to Outlook-type mails when SendEmailRequestFrom is SendEmail. A
                        // new Guid string is stamped as the "SentEmailImapId" property, and the
                        // request's EmailDto is relabelled as a sent-box item of the receive
                        // handler. For a Guid string g, Id becomes "g|Sentbox", ObjectSource
                        // becomes "Dorneno.Kcs.Email.Receive" and StringRepresentation becomes the
                        // subject.
                        if (requestMessage.EmailDetail.EmailType == EmailType.Outlook && requestMessage.SendEmailRequestFrom == SendEmailRequestFrom.SendEmail)
                        {
                            string externalProperty = Guid.NewGuid().ToString();
                            ExtendedPropertyDefinition extendedPropertyDefinition = new ExtendedPropertyDefinition(new Guid(SEND_EMAIL_EXTERNAL_PROPERTY_GUID), "SentEmailImapId", MapiPropertyType.String);
                            emailMessage.SetExtendedProperty(extendedPropertyDefinition, externalProperty);

                            requestMessage.EmailDetail.Id = externalProperty + "|Sentbox";
                            requestMessage.EmailDetail.ObjectSource = "Dorneno.Kcs.Email.Receive";
                            requestMessage.EmailDetail.StringRepresentation = emailMessage.Subject;
                        }

                        exchangeService.SaveEmailMessage(emailMessage);
                    }

                    _logger.Debug("Successfully sent e-mail on " + emailMessage.ToRecipients.FirstOrDefault());

                    // An archivable loaded mail goes to ExchangePostProcess, which requests a
                    // reply link and records the recipient addresses. A non-archivable loaded mail
                    // goes to DeleteMail. Without a loaded mail, a success response is sent at
                    // once, which also completes the saga. The async helpers are waited on
                    // synchronously because this method is synchronous.
                    if (requestMessage.LoadedEmail != null)
                    {
                        if (requestMessage.LoadedEmail.IsArchivable)
                        {
                            ExchangePostProcess(emailMessage, requestMessage).GetAwaiter().GetResult();
                        }
                        else
                        {
                            DeleteMail(requestMessage.LoadedEmail, requestMessage).GetAwaiter().GetResult();
                        }
                    }
                    else
                    {
                        SendResponseMessage(requestMessage, ActionResult.Success, requestMessage.EmailDetail).GetAwaiter().GetResult();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only a ServiceResponseException with error code ErrorSendAsDenied and the
                // matching HResult is answered with a SendAuthorizationFailed response, meaning
                // the server refused to send as the chosen From address. Every other exception is
                // rethrown for Handle to report as a business exception.
                _logger.Error(ex);
                // This error is already thrown from the exchange server, but we may specifically check this to give a better understandable error.
                if (Convert.ToString(ex.HResult) == "-2146233088"
                    && ex is ServiceResponseException
                    && Convert.ToString(((ServiceResponseException)ex).ErrorCode) == "ErrorSendAsDenied")
                {
                    SendResponseMessage(requestMessage, ActionResult.SendAuthorizationFailed, requestMessage.EmailDetail).GetAwaiter().GetResult();
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Sends the prepared MailMessage over SMTP and reports the result. Host and port must both
        /// be configured; otherwise the response is SmtpSettingsNotAvailable and nothing is sent.
        /// The port string is parsed with the invariant culture, so "587" gives 587, and a
        /// non-numeric value throws a FormatException that the general catch logs and rethrows.
        /// </summary>
        private void SendMail
        (
            ConfigureSendMailInformation configureSendMailInformation,
            MailMessage mailMessage,
            SendEmailRequest requestMessage,
            EmailDto emailDto
        )
        {
            NetworkCredential networkCredential = null;

            if (mailMessage == null)
            {
                return;
            }

            try
            {

                string smtpHost = configureSendMailInformation.SmtpHost;
                string smtpPort = configureSendMailInformation.SmtpPort;
                string smtpUser = configureSendMailInformation.SmtpUser;
                string smtpPassword = configureSendMailInformation.SmtpPassword;
                bool useSsl = configureSendMailInformation.UseSsl;

                _logger.Debug("Sending e-mail using host [" + smtpHost + ":" + smtpPort + "] " + (useSsl ? "(SSL)" : ""));

                if (!string.IsNullOrEmpty(smtpHost) && !string.IsNullOrEmpty(smtpPort))
                {
                    using (KcsSmtpClient smtpClient = new KcsSmtpClient(smtpHost, Convert.ToInt32(smtpPort, System.Globalization.CultureInfo.InvariantCulture)))
                    {
                        bool useDefaultCredentials;
                        // Explicit credentials are used only when both user and password are set.
                        // If either is empty, the client is told to use default credentials and
                        // networkCredential stays null.
                        if (!string.IsNullOrEmpty(smtpUser) && !string.IsNullOrEmpty(smtpPassword))
                        {
                            useDefaultCredentials = false;
                            networkCredential = new System.Net.NetworkCredential(smtpUser, smtpPassword);
                        }
                        else
                        {
                            useDefaultCredentials = true;
                        }

                        bool enableSsl = useSsl;
                        smtpClient.Send(mailMessage, useDefaultCredentials, networkCredential, SmtpDeliveryMethod.Network, enableSsl);
                        _logger.DebugFormat("Successfully sent e-mail on {0}", mailMessage.To.FirstOrDefault());
                        // When the request loaded an existing mail, no response is sent here.
                        // PostProcess handles archivable mail and DeleteMail handles the rest, and
                        // the matching reply handler sends the response later.
                        if (requestMessage.LoadedEmail != null)
                        {
                            if (requestMessage.LoadedEmail.IsArchivable)
                            {
                                PostProcess(mailMessage, requestMessage);
                            }
                            else
                            {
                                DeleteMail(requestMessage.LoadedEmail, requestMessage).GetAwaiter().GetResult();
                            }
                        }
                        else
                        {
                            SendResponseMessage(requestMessage, ActionResult.Success, emailDto).GetAwaiter().GetResult();
                        }

                    }
                }
                else
                {
                    SendResponseMessage(requestMessage, ActionResult.SmtpSettingsNotAvailable, emailDto).GetAwaiter().GetResult();
                }
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                this._logger.Error(ex);
                if (!string.IsNullOrEmpty(requestMessage.EmailDetail.Header.From))
                {
                    throw new BusinessException("BE15037", ex);
                }

            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                throw;
            }
        }
        /// <summary>
        /// Sends the final result and completes the saga. A message without FromHandler is answered
        /// with a SendEmailResponse on the baskets queue. A message with FromHandler gets an
        /// ActionResponse on that handler's queue unless ResponseNotRequired is true.
        /// MarkAsComplete runs after either branch, even when no response was sent. MessageId
        /// prefers the stored original id and otherwise uses the incoming message's Rebus
        /// "rbs2-corr-id" correlation header.
        /// </summary>
        private async System.Threading.Tasks.Task SendResponseMessage
        (
            Message message,
            ActionResult result,
            EmailDto emailDto
        )
        {
            if (string.IsNullOrEmpty(message.FromHandler))
            {
                SendEmailResponse response = new SendEmailResponse
                {
                    Handler = this.GetType().FullName,
                    MessageId = (!string.IsNullOrEmpty(Data.OriginalMessageId) ? Data.OriginalMessageId : MessageContext.Current.Headers["rbs2-corr-id"]),
                    SessionId = message.SessionId,
                    Result = result,
                    EmailDto = emailDto,
                    UserId = Data.UserId,
                    UniqueId = Data.UniqueId
                }.InstantiateFrom<Message, SendEmailResponse>(message);

                await AldevikBus.Send(Bus, BASKETSNATIVEQUEUE, response);

                // Inbox-type results are also passed to LogReportHandler, with EntityId set to the
                // mail id, after the basket response has gone out. The LinkReplyEmailResponse
                // handler always builds Inbox-type EmailDtos, so its responses reach this step
                // whenever they carry no FromHandler.
                if (emailDto != null && emailDto.EmailType == EmailType.Inbox)
                {
                    response.EntityId = emailDto.Id;
                    LogReportHandler logReportHandler = new LogReportHandler(Bus);
                    await logReportHandler.Handle(response);
                }
            }
            else
            {
                // ResponseNotRequired is compared with != true, so both null and false mean a
                // response is sent.
                if (message.ResponseNotRequired != true)
                {
                    ActionResponse responseMessage = new ActionResponse
                    {
                        Handler = this.GetType().FullName,
                        MessageId = (!string.IsNullOrEmpty(Data.OriginalMessageId) ? Data.OriginalMessageId : MessageContext.Current.Headers["rbs2-corr-id"]),
                        SessionId = message.SessionId,
                        UniqueId = Data.UniqueId,
                        Result = result
                    }.InstantiateFrom<Message, ActionResponse>(message);

                    await AldevikBus.Send(Bus, ComponentQueueName.GetName(message.FromHandler), responseMessage);
                }
            }

            MarkAsComplete();
        }
        /// <summary>
        /// SMTP variant. It rewrites the img sources through SearchImgSrcsInContents, then wraps
        /// each collected image in a LinkedResource whose ContentId is "imageN", counting from 1 in
        /// list order. For example, with two img tags where only the second downloads, as a .png,
        /// the second tag becomes cid:image1 and one LinkedResource "image1" of type image/png is
        /// attached. On any exception, the original body is returned.
        /// </summary>
        private string ReplaceImgSrcWithContentId(MailMessage mailMessage, string bodyContent)
        {
            string newBody;
            List<LinkedResource> linkedResources = new List<LinkedResource>();
            try
            {
                newBody = SearchImgSrcsInContents(bodyContent);
                if (_imageContentList != null && _imageContentList.Count > 0)
                {
                    _logger.Debug("Image Content List " + _imageContentList.Count.ToString());
                    int index = 1;
                    foreach (ImageContent imageContent in _imageContentList)
                    {
                        if (imageContent != null && imageContent.Content != null && !string.IsNullOrEmpty(imageContent.ImageExtension))
                        {
                            LinkedResource linkedResource = new LinkedResource(imageContent.Content, "image/" + imageContent.ImageExtension);
                            linkedResource.ContentId = "image" + index.ToString();
                            linkedResources.Add(linkedResource);
                            index++;
                        }
                    }
                }
                else
                {
                    _logger.Debug("No Image Content Found");
                }

                if (mailMessage != null && linkedResources.Count > 0)
                {
                    // The AlternateView carries the rewritten HTML together with the images, so
                    // the cid references in it resolve to the linked resources.
                    System.Net.Mail.AlternateView alternateView = AlternateView.CreateAlternateViewFromString(newBody, null, "text/html");
                    foreach (LinkedResource linkedResource in linkedResources)
                    {
                        alternateView.LinkedResources.Add(linkedResource);
                    }
                    mailMessage.AlternateViews.Add(alternateView);
                }
            }
            catch (Exception ex)
            {
                _logger.Debug("Exception while creating the AlternateView " + ex.Message);
                newBody = bodyContent;
            }
            return newBody;
        }
        /// <summary>
        /// Exchange variant. The collected images become ordinary file attachments named "imageN"
        /// built from the image streams, numbered in the same list order as the SMTP variant.
        /// </summary>
        private string ReplaceImgSrcWithContentId(EmailMessage mailMessage, string bodyContent)
        {
            string newBody = bodyContent;
            try
            {
                newBody = SearchImgSrcsInContents(bodyContent);
                if (_imageContentList != null && _imageContentList.Count > 0)
                {
                    _logger.Debug("Image Content List " + _imageContentList.Count.ToString());
                    int index = 1;
                    foreach (ImageContent imageContent in _imageContentList)
                    {
                        if (imageContent != null && imageContent.Content != null && !string.IsNullOrEmpty(imageContent.ImageExtension))
                        {
                            mailMessage.Attachments.AddFileAttachment("image" + index.ToString(), imageContent.Content);
                            index++;
                        }
                    }
                }
                else
                {
                    _logger.Debug("No Image Content Found");
                }
            }
            catch (Exception ex)
            {
                _logger.Debug("Exception while creating the AlternateView " + ex.Message);
                newBody = bodyContent;
            }
            return newBody;
        }

        /// <summary>
        /// Parses the body with HtmlAgilityPack and, for each img with a src, tries to download the
        /// image and point the tag at "cid:imageN". StringFunctions.ResolveImageUri turns the
        /// source into a Uri, and a null Uri means no download. The source's extension without its
        /// dot (".jpg" gives "jpg") is the image type. A failure for one image is logged and leaves
        /// that tag untouched. Returns the re-serialized document, or the original text if parsing
        /// fails.
        /// </summary>
        private string SearchImgSrcsInContents(string bodyContent)
        {
            string newBody = bodyContent;
            try
            {
                _logger.Debug("bodyContent " + bodyContent);

                if (!string.IsNullOrEmpty(bodyContent))
                {
                    HtmlDocument htmlDoc = new HtmlDocument();
                    using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(bodyContent)))
                    {
                        int index = 1;
                        htmlDoc.Load(stream, System.Text.Encoding.UTF8);
                        // SelectNodes returns null rather than an empty collection when no img
                        // with a src exists, hence the check before the loop.
                        if (htmlDoc.DocumentNode != null && htmlDoc.DocumentNode.SelectNodes("//img[@src]") != null)
                        {
                            foreach (HtmlNode imgNode in htmlDoc.DocumentNode.SelectNodes("//img[@src]"))
                            {
                                string imageType = string.Empty;
                                if (imgNode != null && imgNode.Attributes["src"] != null)
                                {
                                    string imageUrl = imgNode.Attributes["src"].Value;
                                    if (!string.IsNullOrEmpty(imageUrl))
                                    {
                                        try
                                        {
                                            // For example, "CachedData/abc.png" becomes the web
                                            // physical path + "/CachedData/abc.png", and any
                                            // backslashes are then turned into slashes.
                                            if (imageUrl.StartsWith(CACHING_FOLDER, StringComparison.OrdinalIgnoreCase))
                                            {
                                                imageUrl = StringFunctions.GetPhysicalPathForWeb() + "/" + imageUrl;
                                            }
                                            imageUrl = imageUrl.Replace("\\", "/");
                                            Uri imageUri = StringFunctions.ResolveImageUri(imageUrl, CACHING_FOLDER);
                                            byte[] imageBytes = null;
                                            if (imageUri != null)
                                            {
                                                using (WebClient webClient = new WebClient())
                                                {
                                                    imageBytes = webClient.DownloadData(imageUri);
                                                }
                                            }
                                            // The type comes from the source text, not the
                                            // downloaded data, so a source without an extension
                                            // yields no type and the image is dropped even if it
                                            // downloaded.
                                            string imageExtension = Path.GetExtension(imageUrl);
                                            if (!string.IsNullOrEmpty(imageExtension))
                                            {
                                                imageType = imageExtension.Replace(".", "");
                                            }

                                            if (imageBytes != null && !string.IsNullOrEmpty(imageType))
                                            {
                                                ImageContent imageContent = new ImageContent();
                                                imageContent.Content = new MemoryStream(imageBytes);
                                                imageContent.ImageExtension = imageType;
                                                _imageContentList.Add(imageContent);
                                                // Only entries with bytes and a type are added, so
                                                // the filters in both ReplaceImgSrcWithContentId
                                                // overloads keep every entry and their imageN
                                                // numbering matches these cid values.
                                                imgNode.Attributes["src"].Value = "cid:image" + index.ToString();
                                                index++;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            _logger.Error("Url present in the mail doesnot found or some excpetion is thrown while processing images " + ex.Message);
                                            _logger.Error("Image Url Value " + imageUrl);
                                        }
                                    }

                                }
                            }
                        }
                    }
                    // The parsed document's OuterHtml is returned even when no image was
                    // rewritten.
                    if (htmlDoc.DocumentNode != null)
                    {
                        newBody = htmlDoc.DocumentNode.OuterHtml;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Debug(ex.Message);
                newBody = bodyContent;
            }
            return newBody;

        }

        /// <summary>
        /// Follow-up for an archivable loaded mail on the SMTP path. It builds a search for the
        /// reply by subject, sender and first To address, asks the receive handler to link it, then
        /// records the recipient addresses. Errors are logged and not rethrown.
        /// </summary>
        private void PostProcess(MailMessage mailMessage, SendEmailRequest requestMessage)
        {
            try
            {
                if (requestMessage.LoadedEmail != null && requestMessage.LoadedEmail.IsArchivable)
                {
                    SearchDto searchDto = GetSearchDtoForReplyMail(mailMessage.Subject, mailMessage.From.Address,
                                                        mailMessage.To.Count > 0 ? mailMessage.To[0].Address : string.Empty);
                    SendLinkReplyEmailRequestMessage(searchDto, requestMessage).GetAwaiter().GetResult();

                }
                AddToEmailBasketAddressTable(mailMessage, requestMessage);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }

        /// <summary>
        /// Exchange counterpart of PostProcess. Its LinkReplyEmailRequest names
        /// "Dorneno.Kcs.Email.Send" as FromHandler and passes the request's MessageId. The SMTP
        /// path's request instead uses Data.Id as MessageId and carries UICulture.
        /// </summary>
        private async System.Threading.Tasks.Task ExchangePostProcess(EmailMessage message, SendEmailRequest requestMessage)
        {
            try
            {
                if (requestMessage.LoadedEmail != null && requestMessage.LoadedEmail.IsArchivable)
                {

                    SearchDto searchDto = GetSearchDtoForReplyMail(message.Subject, message.From.Address,
                                                        message.ToRecipients.Count > 0 ? message.ToRecipients[0].Address : string.Empty);
                    LinkReplyEmailRequest linkReplyEmailRequestMessage = new LinkReplyEmailRequest()
                    {
                        FromHandler = "Dorneno.Kcs.Email.Send",
                        ReplyEmailSearchDto = searchDto,
                        ArchiveEmail = requestMessage.LoadedEmail,
                        MessageId = requestMessage.MessageId,
                        UniqueId = Data.Id.ToString(),
                        UserId = requestMessage.UserId,
                        SessionId = requestMessage.SessionId
                    };
                    await AldevikBus.Send(Bus, ComponentQueueName.EMAIL_RECEIVE, linkReplyEmailRequestMessage);

                }
                AddToExchangeEmailBasketAddressTable(message, requestMessage);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }

        /// <summary>
        /// Builds three string criteria in fixed order: Subject, From, To. A sent message with no
        /// To address passes an empty To value.
        /// </summary>
        private static SearchDto GetSearchDtoForReplyMail(string subject, string from, string to)
        {
            return new SearchDto
                       {
                           StringCriteriaList = new List<StringCriteriaDto>
                                                    {
                                                        new StringCriteriaDto
                                                            {
                                                                Name = "Subject",
                                                                Value = subject
                                                            },
                                                        new StringCriteriaDto
                                                            {
                                                                Name = "From",
                                                                Value = from
                                                            },
                                                        new StringCriteriaDto
                                                            {
                                                                Name = "To",
                                                                Value = to
                                                            }
                                                    }
                       };
        }

        /// <summary>
        /// Sends the SMTP path's link-reply request to the receive queue; setting UniqueId to
        /// Data.Id lets the LinkReplyEmailResponse find this saga.
        /// </summary>
        private async System.Threading.Tasks.Task SendLinkReplyEmailRequestMessage(SearchDto searchDto, SendEmailRequest requestMessage)
        {
            LinkReplyEmailRequest linkReplyEmailRequestMessage = new LinkReplyEmailRequest
            {
                ReplyEmailSearchDto = searchDto,
                ArchiveEmail = requestMessage.LoadedEmail,
                SessionId = requestMessage.SessionId,
                MessageId = Data.Id.ToString(),
                UserId = requestMessage.UserId,
                UniqueId = Data.Id.ToString(),
                UICulture = requestMessage.UICulture
            };

            await AldevikBus.Send(Bus, ComponentQueueName.EMAIL_RECEIVE, linkReplyEmailRequestMessage);
        }

        /// <summary>
        /// Asks the receive handler to delete the loaded mail by its Id. With a null mail or an
        /// empty Id, nothing is sent. The reply is matched through UniqueId = Data.Id and answered
        /// by the DeleteEmailResponse handler.
        /// </summary>
        private async System.Threading.Tasks.Task DeleteMail(EmailDto emailData, SendEmailRequest requestMessage)
        {
            if (emailData != null && !string.IsNullOrEmpty(emailData.Id))
            {
                List<string> emailUniqueNumberList = new List<string> { emailData.Id };

                DeleteEmailRequest deleteEmailRequest = new DeleteEmailRequest
                {
                    EmailUniqueNumberList = emailUniqueNumberList,
                    MessageId = requestMessage.MessageId,
                    UserId = requestMessage.UserId,
                    SessionId = requestMessage.SessionId,
                    UniqueId = Data.Id.ToString(),
                    FromHandler = "Dorneno.Kcs.Email.Send"
                };

                await AldevikBus.Send(Bus, ComponentQueueName.EMAIL_RECEIVE, deleteEmailRequest);
            }
        }
        /// <summary>
        /// Disposes each downloaded image stream and empties _imageContentList, so the next body
        /// starts numbering images against an empty list.
        /// </summary>
        private void CloseMemoryStream()
        {
            if (_imageContentList != null && _imageContentList.Count > 0)
            {
                foreach (ImageContent imageContent in _imageContentList)
                {
                    if (imageContent != null && imageContent.Content != null)
                    {
                        imageContent.Content.Dispose();
                        _logger.Debug("Stream got disposed Succesffuly");
                    }
                }
                _imageContentList.Clear();
            }
            else
            {
                _logger.Debug("No Memory Stream is available to get disposed");
            }
        }

        /// <summary>
        /// Finishes the link-reply flow. When the receive handler reports an archived mail id, the
        /// response EmailDto uses that id for Id, Header.Id and Header.Uid. Otherwise it falls back
        /// to Data.EmailId and marks the header source as SentBox. Both cases are Inbox-type
        /// successes sent through SendResponseMessage, which completes the saga. Exceptions are
        /// logged only.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(LinkReplyEmailResponse message)
        {
            try
            {
                this._logger.Debug("found saga data and received [LinkReplyEmailResponse]");

                if (message != null && !string.IsNullOrEmpty(message.ArchievedMailId))
                {
                    EmailDto emailData = new EmailDto();
                    emailData.Header = new EmailHeaderDto();
                    emailData.Header.Uid = message.ArchievedMailId;
                    emailData.Header.Id = message.ArchievedMailId;
                    emailData.Id = message.ArchievedMailId;
                    emailData.EmailType = EmailType.Inbox;

                    await System.Threading.Tasks.Task.Run(async () => { await SendResponseMessage(message, ActionResult.Success, emailData); });
                }
                else
                {
                    this._logger.Debug("No email got archived");

                    // Hack to set the ID of the email to outgoing in the imap boxes.
                    EmailDto emailData = new EmailDto();
                    emailData.Header = new EmailHeaderDto();
                    emailData.Id = Data.EmailId;
                    emailData.Header.Id = Data.EmailId;
                    emailData.Header.Uid = Data.EmailId;
                    emailData.Header.EmailSource = EmailSource.SentBox;

                    emailData.EmailType = EmailType.Inbox;
                    await System.Threading.Tasks.Task.Run(async () => { await SendResponseMessage(message, ActionResult.Success, emailData); });
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }

        /// <summary>
        /// Reports the outcome of a delete request as a SendEmailResponse on the baskets queue. Its
        /// Result is copied from the delete reply, and its EmailDto carries only the stored
        /// Data.EmailId as Id, Header.Id and Header.Uid. Exceptions are logged only.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(DeleteEmailResponse message)
        {
            try
            {
                this._logger.Debug("found saga data and received [DeleteEmailResponse]");
                EmailDto emailData = new EmailDto();
                emailData.Header = new EmailHeaderDto();
                emailData.Id = Data.EmailId;
                emailData.Header.Id = Data.EmailId;
                emailData.Header.Uid = Data.EmailId;

                var response = new SendEmailResponse
                {
                    Handler = this.GetType().FullName,
                    MessageId = (!string.IsNullOrEmpty(Data.OriginalMessageId) ? Data.OriginalMessageId : MessageContext.Current.Headers["rbs2-corr-id"]),
                    SessionId = Data.SessionId,
                    Result = message.Result,
                    UserId = Data.UserId,
                    UniqueId = Data.UniqueId,
                    EmailDto = emailData
                }.InstantiateFrom<DeleteEmailResponse, SendEmailResponse>(message);

                await AldevikBus.Send(Bus, BASKETSNATIVEQUEUE, response);
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }
    }
}
