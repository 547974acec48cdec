/*
 * Sends an outgoing email, or a calendar appointment, through Exchange Web Services as a Rebus
 * saga started by a SendEmailRequest. The saga takes the sender from the request, the user's
 * default mailbox or the system settings. It builds the EWS message with recipients, importance,
 * inline images and file attachments, saves it to the sender's Drafts and sends it with a copy
 * kept in Sent Items. When the request carries a loaded email, the saga sends a local
 * archive/link-reply or delete request and waits for the matching response before it reports back.
 * Every response path ends the saga with MarkAsComplete, and the image streams gathered while the
 * body is built are disposed once the request is handled.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
 
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;

using Microsoft.Exchange.WebServices.Data;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Sagas;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// Saga handler whose state lives in SendEmailSagaData. The saga is created only by
    /// SendEmailRequest. LinkReplyEmailResponse and DeleteEmailResponse continue it, and they are
    /// matched by UniqueId against Data.Id, which is set when the saga starts.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class SendEmailHandler : Saga<SendEmailSagaData>,
        IAmInitiatedBy<SendEmailRequest>,
        IHandleMessages<LinkReplyEmailResponse>,
        IHandleMessages<DeleteEmailResponse>
    {
        private readonly IBus _bus;
        /// <summary>
        /// Property-set GUID of the named MAPI string property "SentEmailEWSId". SendMail stamps
        /// GUI-sent mails with it so the copy in Sent Items can be found again.
        /// </summary>
        private const string SEND_EMAIL_EXTERNAL_PROPERTY_GUID = "{7e5d7883-e396-49ae-93cb-004a6e5cc97a}";
        /// <summary>
        /// Relative image paths in an HTML body that start with this folder name, with or without a
        /// leading backslash, are prefixed with the web physical path before the image is
        /// downloaded.
        /// </summary>
        private const string CACHING_FOLDER = "CachedData";
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(SendEmailHandler));
        public IBus Bus { get => _bus; }
        /// <summary>
        /// Inline image streams shared by three methods: SearchImgSrcsInContents fills it,
        /// ReplaceImgSrcWithContentId attaches its entries, and CloseMemoryStream disposes and
        /// clears them at the end of Handle.
        /// </summary>
        private List<ImageContent> _imageContentList = new List<ImageContent>();
        public SendEmailHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Entry point of the saga. It sets up the saga data, settles whether the system sender is
        /// used, then sends either an appointment or an email. An exception thrown inside the
        /// Task.Run lambda comes back through the await and is reported as an Error response.
        /// </summary>
        public async Task Handle(SendEmailRequest requestMessage)
        {
            _logger.Debug(">> SendEmailRequest");
            try
            {
                await Task.Run(async () =>
                {
                    // A request whose UniqueId matches an existing saga's Id is not new, so a
                    // request that is delivered again does not send a second time.
                    if (!IsNew) return;

                    if (requestMessage == null || !HandlerSettings.IsHandlerEnabled) return;

                    if (requestMessage.LoadedEmail != null)
                    {
                        // A loaded email with no ObjectSource, or one that came from the Receive
                        // or Send modules, is not sent again; the request is dropped without a
                        // response.
                        if (string.IsNullOrEmpty(requestMessage.LoadedEmail.ObjectSource) || requestMessage.LoadedEmail.ObjectSource == "Dorneno.Kcs.Email.Receive" || requestMessage.LoadedEmail.ObjectSource == "Dorneno.Kcs.Email.Send")
                        {
                            return;
                        }
                    }
                    
                    // Data.Id is the correlation key. The delete, archive and link-reply requests
                    // carry it as UniqueId, so their responses find this saga again.
                    Data.Id = Guid.NewGuid();
                    Data.OriginalMessageId = requestMessage.MessageId;
                    Data.UserId = requestMessage.UserId;
                	Data.UniqueId = Data.Id.ToString();
                    // The system sender is used only for module registration, send-communication
                    // and new-notification requests, and then only when the handler setting allows
                    // it. Every other origin is forced to false, whatever the request carried.
                    requestMessage.SendViaSystemEmail = requestMessage.SendEmailRequestFrom == SendEmailRequestFrom.ModuleEmailRegistration || requestMessage.SendEmailRequestFrom == SendEmailRequestFrom.SendCommunication || requestMessage.SendEmailRequestFrom == SendEmailRequestFrom.EmailNewNotification ? HandlerSettings.SendViaSystemEmail : false;

                    if (requestMessage.SendAsAppointment)
                    {
                        SendAppointment(requestMessage);
                        // When no UserId is given, SendAppointment does not save the appointment,
                        // so the result is reported as Error.
                        await SendResponseMessage(string.IsNullOrEmpty(requestMessage.UserId) ? ActionResult.Error : ActionResult.Success, requestMessage, requestMessage.EmailDetail, requestMessage.OriginalSagaUniqueId);
                    }
                    else
                    {
                        await SendEmail(requestMessage);
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendResponseMessage(ActionResult.Error, requestMessage, requestMessage.EmailDetail, requestMessage.OriginalSagaUniqueId);
            }
            // Runs after both the normal path and a handled failure, so the image streams are
            // released whichever way sending ended.
            CloseMemoryStream();
            _logger.Debug("<< SendEmailRequest");
        }

        /// <summary>
        /// Builds an EWS appointment in the mailbox resolved from the request's EntityId and saves
        /// it to the user's default calendar. Saving with SendToAllAndSaveCopy also sends the
        /// invitations.
        /// </summary>
        private void SendAppointment(SendEmailRequest requestMessage)
        {
            using (var ewsClient = new EWSClient(Helper.GetMailbox(requestMessage.EntityId)))
            {
                // Create an appointment
                Appointment appointment = new Appointment(ewsClient.Service);

                if (requestMessage.EmailDetail != null)
                {
                    // Start and end are converted to UTC before they are set. Without EmailDetail,
                    // no times, subject or body are set at all.
                    appointment.Start = Convert.ToDateTime(requestMessage.AppointmentStart.ToUniversalTime(), System.Globalization.CultureInfo.InvariantCulture);
                    appointment.End = Convert.ToDateTime(requestMessage.AppointmentEnd.ToUniversalTime(), System.Globalization.CultureInfo.InvariantCulture);
                    appointment.Subject = requestMessage.EmailDetail.Header.Subject;
                    appointment.Body = requestMessage.EmailDetail.Body.Body;
                }

                // Only non-empty To addresses become required attendees; Cc and Bcc are not used
                // for appointments.
                if (requestMessage.EmailDetail != null && requestMessage.EmailDetail.Header.To != null && requestMessage.EmailDetail.Header.To.Any())
                {
                    foreach (string recipient in requestMessage.EmailDetail.Header.To)
                    {
                        if (!string.IsNullOrEmpty(recipient))
                        {
                            appointment.RequiredAttendees.Add(new Attendee(recipient));
                            _logger.Debug("SendAppointment : TO email address: " + recipient);
                        }
                    }
                }

                if (requestMessage.MeetingRoomList != null && requestMessage.MeetingRoomList.Count > 0)
                {
                    foreach (string resource in requestMessage.MeetingRoomList)
                    {
                        // Meeting rooms are added as resources, not as attendees.
                        appointment.Resources.Add(new Attendee(resource));
                    }
                }

                if (!string.IsNullOrEmpty(requestMessage.UserId))
                {
                    string defaultMailBox = EmailHelper.GetDefaultMailboxForUser(requestMessage.UserId);
                    _logger.Debug("SendAppointment: Default mailbox: " + defaultMailBox + " for user: " + requestMessage.UserId);
                    // The appointment is saved into the Calendar folder of the user's default
                    // mailbox, not the mailbox the client was opened with.
                    appointment.Save(new FolderId(WellKnownFolderName.Calendar, mailbox: defaultMailBox), SendInvitationsMode.SendToAllAndSaveCopy);
                }
            }
        }

        /// <summary>
        /// Chooses between the secure SMTP path and the EWS path, works out the sender, builds the
        /// EWS message and hands it to SendMail. Failures on the EWS path are caught here and
        /// reported as Error.
        /// </summary>
        private async Task SendEmail(SendEmailRequest requestMessage)
        {
            _logger.Debug(">> SendEmail");
            var emailData = requestMessage.EmailDetail;
            // EmailId is stored so that the later delete or link-reply response handlers can
            // rebuild the email DTO from saga data.
            if (emailData != null) Data.EmailId = emailData.Id;
            // Becomes false when the system sender address is used; it is then passed to SendMail
            // as its sendResponse argument.
            bool customSender = true;
            string sender = string.Empty;

            // The secure path is taken only when both the request and the handler setting ask for
            // it. If emailData is null on this path, nothing is sent and no response is sent.
            if (requestMessage.SendEmailSecurely && HandlerSettings.EnableSecureEmail)
            {
                _logger.Debug("Sending email securely");
                if (emailData != null)
                {
                    using (SecureEmailClient emailClient = new SecureEmailClient())
                    {
                        MailMessage mailMessage = emailClient.SendSecureEmailThroughSmtp(requestMessage);
                        // A non-null MailMessage means the secure send went through, so the loaded
                        // email is archived or deleted before the response is sent.
                        if (mailMessage != null)
                            ProcessMailMessage(mailMessage, requestMessage);
                        await SendResponseMessage(mailMessage != null ? ActionResult.Success : ActionResult.Error, requestMessage, emailData, requestMessage.OriginalSagaUniqueId);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(requestMessage.UserId))
                {
                    // The header's From wins; when it is empty, the user's default mailbox is
                    // used. When SendViaSystemEmail is set, the next step overrides both with the
                    // configured system sender, either external or standard.
                    sender = string.IsNullOrEmpty(requestMessage.EmailDetail.Header.From) ? EmailHelper.GetDefaultMailboxForUser(requestMessage.UserId) : requestMessage.EmailDetail.Header.From;
                    if (requestMessage.SendViaSystemEmail)
                    {
                        sender = requestMessage.SendViaExternalEmail? HandlerSettings.SendViaEnternalEmail: HandlerSettings.MailSenderFrom;
                    }
                    _logger.Debug("SendEmail: Default mailbox: " + sender + " for user: " + requestMessage.UserId);
                }

                _logger.DebugFormat("SendViaSystemEmail: {0} SendViaExternalEmail: {1} UserId: {2}", requestMessage.SendViaSystemEmail, requestMessage.SendViaExternalEmail, requestMessage.UserId);

                // The EWS client is opened with the resolved sender, which stays empty when there
                // is no UserId.
                using (var ewsClient = new EWSClient(requestMessage.SendViaExternalEmail, sender))
                {
                    try
                    {
                        EmailMessage mailMessage = new EmailMessage(ewsClient.Service);

                        // A personal From is used only when the system sender is off and both
                        // UserId and sender are known. Otherwise the configured system address is
                        // used and customSender becomes false.
                        if (!requestMessage.SendViaSystemEmail && !string.IsNullOrEmpty(requestMessage.UserId) && !string.IsNullOrEmpty(sender))
                        {
                            // SendAsPersonal keeps the From from the header. Otherwise the
                            // resolved sender is used and also written back into the header, so
                            // the DTO returned in the response shows the real sender.
                            if (requestMessage.SendAsPersonal)
                                mailMessage.From = emailData.Header.From;
                            else
                            {
                                mailMessage.From = sender;
                                emailData.Header.From = sender;
                            }
                        }
                        else
                        {
                            string senderEmail = requestMessage.SendViaExternalEmail? HandlerSettings.SendViaEnternalEmail : HandlerSettings.MailSenderFrom;
                            mailMessage.From = senderEmail;
                            emailData.Header.From = senderEmail;
                            customSender = false;
                        }

                        _logger.Debug("Sending email from : " + mailMessage.From?.ToString());

                        EmailHelper.SetMailAddress(mailMessage.ToRecipients, requestMessage.EmailDetail.Header.To);
                        EmailHelper.SetMailAddress(mailMessage.CcRecipients, requestMessage.EmailDetail.Header.Cc);
                        EmailHelper.SetMailAddress(mailMessage.BccRecipients, requestMessage.EmailDetail.Header.Bcc);
                        mailMessage.Body = requestMessage.EmailDetail.Body.Body;
                        mailMessage.Body.BodyType = requestMessage.EmailDetail.Body.IsBodyHtml ? BodyType.HTML : BodyType.Text;
                        mailMessage.Subject = requestMessage.EmailDetail.Header.Subject;
                        // An EmailImportance value other than LOW, NORMAL or HIGH leaves the
                        // message's Importance at its EWS default.
                        if (requestMessage.EmailDetail.EmailImportance == (int)Importance.LOW)
                        {
                            mailMessage.Importance = Microsoft.Exchange.WebServices.Data.Importance.Low;
                        }
                        else if (requestMessage.EmailDetail.EmailImportance == (int)Importance.NORMAL)
                        {
                            mailMessage.Importance = Microsoft.Exchange.WebServices.Data.Importance.Normal;
                        }
                        else if (requestMessage.EmailDetail.EmailImportance == (int)Importance.HIGH)
                        {
                            mailMessage.Importance = Microsoft.Exchange.WebServices.Data.Importance.High;
                        }

                        string emailContent = requestMessage.EmailDetail.Body.Body;
                        // The body is replaced by the rewritten HTML, in which img sources point
                        // at inline content IDs. This step must run before any file attachment is
                        // added, because the inline images are addressed by attachment index
                        // starting at 0.
                        mailMessage.Body = ReplaceImgSrcWithContentId(mailMessage, emailContent, requestMessage.SendEmailRequestFrom);
                        mailMessage.Body.BodyType = requestMessage.EmailDetail.Body.IsBodyHtml ? BodyType.HTML : BodyType.Text;

                        if (requestMessage.EmailDetail.AttachmentList != null)
                        {
                            // In a forward, attachments that came from the email module, found by
                            // a case-insensitive match on ObjectSource, are taken from the loaded
                            // email's own attachments and matched by FileName. All other
                            // attachments are read from the configured upload folder.
                            if (requestMessage.EmailDetail.EmailType == EmailType.FORWARD)
                            {
                                List<EmailAttachmentDto> lstAttachments = Helper.GetAttachmentList(requestMessage.LoadedEmail);
                                foreach (var attachmentDto in requestMessage.EmailDetail.AttachmentList)
                                {
                                    if (attachmentDto.ObjectSource != null && attachmentDto.ObjectSource.ToUpper().Contains("DORNENO.KCS.EMAIL"))
                                    {
                                        // If no loaded attachment has the same FileName, that
                                        // attachment is skipped without a log entry.
                                        var loadedAttachment = lstAttachments.FirstOrDefault(x => x.FileName == attachmentDto.FileName);
                                        if(loadedAttachment != null)
                                        {
                                            // The attachment bytes are written out as a local
                                            // download file, and the file is then attached by its
                                            // local path.
                                            DownloadTicket ticket = DownloadTicket.CreateFromByteArray(loadedAttachment.Content, requestMessage.SessionId, loadedAttachment.FileName);
                                            if (ticket != null)
                                            {
                                                mailMessage.Attachments.AddFileAttachment(loadedAttachment.FileName, ticket.LocalFileName);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a forward, the upload path setting is read again for
                                        // each attachment; the branch below reads it once before
                                        // its loop.
                                        string forwardFilePath = StringFunctions.GetPhysicalFileName(attachmentDto.FileName, ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Files.Cdr", "FILEUPLOADPATH"));
                                        if (!string.IsNullOrEmpty(forwardFilePath))
                                        {
                                            mailMessage.Attachments.AddFileAttachment(attachmentDto.Name, forwardFilePath);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                string filePath = string.Empty;
                                string defaultUploadPath = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Files.Cdr", "FILEUPLOADPATH");
                                foreach (EmailAttachmentDto attachmentDto in requestMessage.EmailDetail.AttachmentList)
                                {
                                    // An attachment whose physical path resolves to empty is
                                    // skipped but still logged, with an empty path.
                                    filePath = StringFunctions.GetPhysicalFileName(attachmentDto.FileName, defaultUploadPath);
                                    if (!string.IsNullOrEmpty(filePath))
                                    {
                                        mailMessage.Attachments.AddFileAttachment(attachmentDto.Name, filePath);
                                    }
                                    _logger.Debug("Name of file: " + attachmentDto.Name);
                                    _logger.Debug("Path of file: " + filePath);
                                }
                            }
                        }
                        // The customSender flag is passed as SendMail's sendResponse parameter.
                        await SendMail(mailMessage, requestMessage, emailData, customSender);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                        // EWS errors often hold the useful detail in the inner exception, so that
                        // is logged as well.
                        if (ex.InnerException != null)
                        {
                            _logger.Error(ex.InnerException);
                        }
                        await SendResponseMessage(ActionResult.Error, requestMessage, emailData, requestMessage.OriginalSagaUniqueId);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a secure send has succeeded: archives the loaded email if it is archivable
        /// and deletes it otherwise. Both are done through local bus messages.
        /// </summary>
        private void ProcessMailMessage(MailMessage mailMessage, SendEmailRequest requestMessage)
        {
            _logger.Debug("Start ProcessMailMessage for Zivver");

            if (requestMessage.LoadedEmail != null)
            {
                _logger.Debug("LoadedEmail");
                if (requestMessage.LoadedEmail.IsArchivable)
                {
                    _logger.Debug("Archiving email...");
                    ArchiveMail(requestMessage.LoadedEmail, requestMessage);
                }
                else
                {
                    _logger.Debug("Deleting email..");
                    DeleteMail(requestMessage.LoadedEmail, requestMessage);
                }
            }
        }

        /// <summary>
        /// Sends an ArchiveEmailRequest for the loaded email to this endpoint's own queue. Nothing
        /// is sent when the email or its Id is missing.
        /// </summary>
        private void ArchiveMail(EmailDto emailData, SendEmailRequest requestMessage)
        {
            if (emailData != null && !string.IsNullOrEmpty(emailData.Id))
            {
                ArchiveEmailRequest archiveMessage = new ArchiveEmailRequest();
                archiveMessage.FromHandler = "Dorneno.Kcs.Email.EWS";
                archiveMessage.MessageId = requestMessage.MessageId;
                archiveMessage.UniqueId = Data.Id.ToString();
                archiveMessage.UserId = requestMessage.UserId;
                archiveMessage.SessionId = requestMessage.SessionId;
                archiveMessage.EntityId = emailData.Id;
                // The send is awaited synchronously, so the request is queued before the secure
                // path sends its response.
                Bus.SendLocal(archiveMessage).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Turns embedded images into inline attachments. SearchImgSrcsInContents fills
        /// _imageContentList and rewrites each src to "cid:imageN"; this method then attaches each
        /// stream under the same name and content ID. Any failure gives back the original body.
        /// </summary>
        private string ReplaceImgSrcWithContentId(EmailMessage mailMessage, string bodyContent, SendEmailRequestFrom sendEmailRequestFrom)
        {
            string strBody = bodyContent;

            try
            {
                strBody = SearchImgSrcsInContents(mailMessage, bodyContent, sendEmailRequestFrom);

                if (_imageContentList != null && _imageContentList.Count > 0)
                {
                    _logger.Debug("Image Content List " + _imageContentList.Count.ToString());
                    // Numbering matches SearchImgSrcsInContents because both count only entries
                    // that have content and an extension. For example, with three img tags where
                    // the second download fails, the first and third become cid:image1 and
                    // cid:image2, stored at attachment indexes 0 and 1.
                    int preIndex = 1;
                    foreach (ImageContent imageContent in _imageContentList)
                    {
                        if (imageContent != null && imageContent.Content != null && !string.IsNullOrEmpty(imageContent.ImageExtension))
                        {
                            mailMessage.Attachments.AddFileAttachment($"image{preIndex.ToString()}", imageContent.Content);
                            // The just-added attachment is reached as index preIndex - 1. This
                            // holds only because no other attachment was added before the inline
                            // images.
                            mailMessage.Attachments[preIndex - 1].IsInline=true;
                            mailMessage.Attachments[preIndex - 1].ContentId = $"image{preIndex.ToString()}";
                            preIndex++;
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
                strBody = bodyContent;
            }
            return strBody;
        }

        /// <summary>
        /// Parses the HTML body and downloads every img src that is allowed. Each downloaded image
        /// is stored as an ImageContent and its src is rewritten to a content ID. The list is reset
        /// on each call, so only the images of the current body remain.
        /// </summary>
        private string SearchImgSrcsInContents(EmailMessage mailMessage, string bodyContent, SendEmailRequestFrom sendEmailRequestFrom)
        {
            string newContent = bodyContent;
            try
            {
                _imageContentList = new List<ImageContent>();
                _logger.Debug("bodyContent " + bodyContent);
                // An empty body comes back unchanged and leaves the image list empty.
                if (!string.IsNullOrEmpty(bodyContent))
                {
                    HtmlAgilityPack.HtmlDocument documentNode = new HtmlAgilityPack.HtmlDocument();
                    using (MemoryStream contentMemberStream = new MemoryStream(Encoding.UTF8.GetBytes(bodyContent)))
                    {
                        string imageExtension = string.Empty;
                        int preIndex = 1;
                        if (contentMemberStream != null)
                        {
                            documentNode.Load(contentMemberStream, Encoding.UTF8);
                            if (documentNode != null && documentNode.DocumentNode != null && documentNode.DocumentNode.SelectNodes("//img[@src]") != null)
                            {
                                foreach (HtmlAgilityPack.HtmlNode node in documentNode.DocumentNode.SelectNodes("//img[@src]"))
                                {
                                    imageExtension = string.Empty;
                                    if (node != null && node.Attributes["src"] != null)
                                    {
                                        string imagePathUrl = node.Attributes["src"].Value;
                                        if (!string.IsNullOrEmpty(imagePathUrl))
                                        {
                                            try
                                            {
                                                // Links starting with "http" (which includes https)
                                                // are fetched only when external links are enabled.
                                                // Relative and local paths are always processed.
                                                if (HandlerSettings.EnableExternalLink || (!HandlerSettings.EnableExternalLink && !imagePathUrl.StartsWith("http", StringComparison.OrdinalIgnoreCase)))
                                                {
                                                    if (imagePathUrl.StartsWith(CACHING_FOLDER, StringComparison.OrdinalIgnoreCase) || imagePathUrl.StartsWith("\\" + CACHING_FOLDER, StringComparison.OrdinalIgnoreCase))
                                                    {
                                                        // Example: "CachedData/a.png" becomes the physical
                                                        // web path, followed by "/CachedData/a.png".
                                                        imagePathUrl = StringFunctions.GetPhysicalPathForWeb() + "/" + imagePathUrl;
                                                    }
                                                    imagePathUrl = imagePathUrl.Replace("\\", "/");
                                                    // When the URI cannot be resolved, imageBytes stays
                                                    // null and the image is left as it is in the body.
                                                    Uri imageUri = StringFunctions.ResolveImageUri(imagePathUrl, CACHING_FOLDER);
                                                    byte[] imageBytes = null;
                                                    if (imageUri != null)
                                                    {
                                                        using (WebClient myWebClient = new WebClient())
                                                        {
                                                            imageBytes = myWebClient.DownloadData(imageUri);
                                                        }
                                                    }
                                                    // The extension is taken from the path, without its
                                                    // dot: "logo.png" gives "png". A src with no
                                                    // extension is not inlined even if it downloaded.
                                                    string extension = Path.GetExtension(imagePathUrl);
                                                    if (!string.IsNullOrEmpty(extension))
                                                    {
                                                        imageExtension = extension.Replace(".", "");
                                                    }

                                                    if (imageBytes != null && !string.IsNullOrEmpty(imageExtension))
                                                    {
                                                        ImageContent imageContent = new ImageContent();
                                                        imageContent.Content = new MemoryStream(imageBytes);
                                                        imageContent.ImageExtension = imageExtension;
                                                        _imageContentList.Add(imageContent);
                                                        // preIndex is raised only for images that are
                                                        // actually kept, so the cid numbers stay without
                                                        // gaps and line up with the attachment loop.
                                                        node.Attributes["src"].Value = "cid:image" + preIndex.ToString();
                                                        // For module registration mails, the src is replaced
                                                        // by the base64 representation of the image whenever
                                                        // the helper returns one. The image is still added
                                                        // to the list and attached.
                                                        if (sendEmailRequestFrom == SendEmailRequestFrom.ModuleEmailRegistration)
                                                        {
                                                            string base64ImageRepresentation = Helper.ConvertImageToBase64(imageContent.Content, imageExtension);
                                                            if (!string.IsNullOrEmpty(base64ImageRepresentation))
                                                            {

                                                                node.Attributes["src"].Value = base64ImageRepresentation;
                                                            }
                                                        }
                                                        preIndex++;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                _logger.Error("Url present in the mail doesnot found or some excpetion is thrown while processing images, Image Url Value " + imagePathUrl);
                                                _logger.Error(ex);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (documentNode != null && documentNode.DocumentNode != null)
                    {
                        // The whole document is serialized again even when no src changed.
                        newContent = documentNode.DocumentNode.OuterHtml;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
                newContent = bodyContent;
            }
            return newContent;
        }

        /// <summary>
        /// Tags GUI-originated mails so they can be found in Sent Items, saves and sends the
        /// message in the sender's own mailbox, and then either replies at once or hands off to
        /// archive or delete handling. A null message does nothing and sends no response.
        /// </summary>
        private async Task SendMail(EmailMessage mailMessage, SendEmailRequest requestMessage, EmailDto emailDto, bool sendResponse)
        {
            if (mailMessage != null)
            {
                if (requestMessage.EmailDetail.EmailType == EmailType.NORMAL ||
                    requestMessage.EmailDetail.EmailType == EmailType.REPLY ||
                    requestMessage.EmailDetail.EmailType == EmailType.FORWARD)
                {
                    if (requestMessage.SendEmailRequestFrom == Dorneno.Kcs.Core.Global.SendEmailRequestFrom.GUI)
                    {
                        // For sent box email
                        string sendEmailExternalPropertyValue = Guid.NewGuid().ToString();
                        // Each GUI send gets a new GUID stored in the named extended property.
                        // EmailDetail.Id becomes that GUID followed by "|Sentbox", and this value
                        // is also saved as Data.SentEmailId for the response.
                        ExtendedPropertyDefinition SendEmailExternalProperty = new ExtendedPropertyDefinition(new Guid(SEND_EMAIL_EXTERNAL_PROPERTY_GUID), "SentEmailEWSId", MapiPropertyType.String);            
                        mailMessage.SetExtendedProperty(SendEmailExternalProperty, sendEmailExternalPropertyValue);
                        requestMessage.EmailDetail.Id = sendEmailExternalPropertyValue + "|Sentbox";
                        requestMessage.EmailDetail.StringRepresentation = mailMessage.Subject;
                        Data.SentEmailId = requestMessage.EmailDetail.Id;
                    }
                }
                _logger.DebugFormat("SendMail: EmailType={0}, SendEmailRequestFrom:{1}, SentEmailId:{2}", requestMessage.EmailDetail.EmailType.ToString(), requestMessage.SendEmailRequestFrom.ToString(), requestMessage.EmailDetail.Id);

                // The returned DTO is marked as coming from this namespace.
                requestMessage.EmailDetail.ObjectSource = this.GetType().Namespace;

                _logger.DebugFormat("SendMail: Before MailMessageId={0}", mailMessage.Id);

                // Move mail to sender's mailbox as EWS do not move for impersonated user
                var mailSenderFolderInSenderBox = new FolderId(WellKnownFolderName.Drafts, mailbox: (mailMessage.From).ToString());
                // Saving into the From mailbox's Drafts places the item in the sender's store
                // before it is sent.
                mailMessage.Save(mailSenderFolderInSenderBox);

                // Send mail and move mail to sender's sent items folder
                var senderSentFolderInSenderBox = new FolderId(WellKnownFolderName.SentItems, mailbox: (mailMessage.From).ToString());
                mailMessage.SendAndSaveCopy(senderSentFolderInSenderBox);

                _logger.DebugFormat("SendMail: After MailMessageId={0}", mailMessage.Id);

                // With a loaded email, the response is not sent here. For an archivable email it
                // comes from the LinkReplyEmailResponse handler; otherwise it comes from the
                // DeleteEmailResponse handler.
                if (requestMessage.LoadedEmail != null)
                {
                    if (requestMessage.LoadedEmail.IsArchivable)
                    {
                        await PostProcess(mailMessage, requestMessage);
                    }
                    else
                    {
                        DeleteMail(requestMessage.LoadedEmail, requestMessage);
                    }
                }
                else
                {
                    await SendResponseMessage(ActionResult.Success, requestMessage, emailDto, requestMessage.OriginalSagaUniqueId);
                }
                
            }
        }

        /// <summary>
        /// For an archivable loaded email, sends a link-reply request built from the sent mail's
        /// subject, sender and first recipient. It then records all recipients in the email basket.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        private async Task PostProcess(EmailMessage mailMessage, SendEmailRequest requestMessage)
        {
            try
            {
                if (requestMessage.LoadedEmail != null && requestMessage.LoadedEmail.IsArchivable)
                {
                    requestMessage.LoadedEmail.ObjectSource = this.GetType().Namespace;
                    // Create search dto to find the archived sent reply email's stringrepresentation in ContactHistory
                    SearchDto searchDto = GetSearchDtoForReplyMail(mailMessage.Subject, mailMessage.From.Address, mailMessage.ToRecipients.Count > 0 ? mailMessage.ToRecipients[0].Address : string.Empty);
                    await SendLinkReplyEmailRequestMessage(searchDto, requestMessage, mailMessage);
                }

                await AddToEmailBasketAddressTable(mailMessage, requestMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Queues a LinkReplyEmailRequest locally. Its UniqueId is this saga's, so the
        /// LinkReplyEmailResponse correlates back here, and the original saga's UniqueId is passed
        /// along so the final response can be routed to it.
        /// </summary>
        private async Task SendLinkReplyEmailRequestMessage(SearchDto searchDto, SendEmailRequest requestMessage, EmailMessage originalMessage)
        {
            LinkReplyEmailRequest linkMessage = new LinkReplyEmailRequest
            {
                FromHandler = "Dorneno.Kcs.Email.EWS",
                ReplyEmailSearchDto = searchDto,
                ArchiveEmail = requestMessage.LoadedEmail,
                OriginalEmailBody = originalMessage.Body.Text,
                MessageId = requestMessage.MessageId,
                UniqueId = Data.UniqueId,
                OriginalSagaUniqueId = requestMessage.OriginalSagaUniqueId,
                UserId = requestMessage.UserId,
                SessionId = requestMessage.SessionId
            };
            await Bus.SendLocal(linkMessage);
        }

        /// <summary>
        /// Gathers the To, Cc and Bcc addresses in that order, keeping duplicates, and sends one
        /// AddEmailBasketAddressRequest. No request is sent when the message has no recipients.
        /// </summary>
        private async Task AddToEmailBasketAddressTable(EmailMessage mailMessage, Message requestMessage)
        {
            List<string> EmailAddressList = new List<string>();
            if (mailMessage.ToRecipients.Count > 0)
            {
                foreach (var toRecipient in mailMessage.ToRecipients)
                {
                    EmailAddressList.Add(toRecipient.Address);
                }
            }
            if (mailMessage.CcRecipients.Count > 0)
            {
                foreach (var ccRecipient in mailMessage.CcRecipients)
                {
                    EmailAddressList.Add(ccRecipient.Address);
                }
            }
            if (mailMessage.BccRecipients.Count > 0)
            {
                foreach (var bccRecipient in mailMessage.BccRecipients)
                {
                    EmailAddressList.Add(bccRecipient.Address);
                }
            }

            if (EmailAddressList.Count > 0)
            {
                AddEmailBasketAddressRequest addEmailBasketAddressRequest = new AddEmailBasketAddressRequest
                {
                    UserId = requestMessage.UserId,
                    EmailAddressList = EmailAddressList,
                    MessageId = requestMessage.MessageId,
                    SessionId = requestMessage.SessionId
                };

                await AldevikBus.Send(Bus, addEmailBasketAddressRequest);
            }
        }

        /// <summary>
        /// Sends the final response and completes the saga. A request with no FromHandler gets a
        /// SendEmailResponse on the basket queue; one from another handler gets an ActionResponse
        /// on that handler's queue unless ResponseNotRequired is set. If an exception occurs, it is
        /// logged and the saga is not marked complete.
        /// </summary>
        private async Task SendResponseMessage(ActionResult result, Message requestMessage, EmailDto emailDto, string originalSagaUniqueId = null)
        {
            try
            {
                if (string.IsNullOrEmpty(requestMessage.FromHandler))
                {
                    // The original request's MessageId is preferred. Without it, the current
                    // message's Rebus correlation-id header is used. UniqueId prefers the calling
                    // saga's id so the response reaches the saga that asked for the send.
                    SendEmailResponse message = new SendEmailResponse
                    {
                        Handler = this.GetType().FullName,
                        MessageId = !string.IsNullOrEmpty(Data.OriginalMessageId) ? Data.OriginalMessageId : MessageContext.Current.Headers["rbs2-corr-id"],
                        SessionId = requestMessage.SessionId,
                        Result = result,
                        EmailDto = emailDto,
                        UserId = Data.UserId,
                        UniqueId = string.IsNullOrEmpty(originalSagaUniqueId) ? Data.UniqueId : originalSagaUniqueId,
                        SentEmailId = Data.SentEmailId
                    };

                    SendEmailResponse response = message.InstantiateFrom<Message, SendEmailResponse>(requestMessage);
                    await AldevikBus.Send(Bus, ComponentQueueName.BASKET_NATIVE, response);

                    // Reply emails are also logged in-process: the response is given the email Id
                    // as its EntityId and passed straight to LogReportHandler rather than over the
                    // bus.
                    if (emailDto != null && emailDto.EmailType == EmailType.REPLY)
                    {
                        //Create Log here
                        response.EntityId = emailDto.Id;
                        LogReportHandler logReport = new LogReportHandler(Bus);
                        await logReport.Handle(response);
                    }
                }
                else
                {
                    if (!requestMessage.ResponseNotRequired)
                    {
                        ActionResponse message = new ActionResponse
                        {
                            Handler = this.GetType().FullName,
                            MessageId = !string.IsNullOrEmpty(Data.OriginalMessageId) ? Data.OriginalMessageId : MessageContext.Current.Headers["rbs2-corr-id"],
                            SessionId = requestMessage.SessionId,
                            UniqueId = string.IsNullOrEmpty(originalSagaUniqueId) ? Data.UniqueId : originalSagaUniqueId,
                            Result = result
                        };
                        ActionResponse response = message.InstantiateFrom<Message, ActionResponse>(requestMessage);
                        await AldevikBus.Send(Bus, ComponentQueueName.GetName(requestMessage.FromHandler), response);
                    }
                }
                // Completing the saga here means later messages with the same UniqueId find no
                // saga data.
                this.MarkAsComplete();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Sends a DeleteEmailRequest for the single loaded email to this endpoint. Its UniqueId is
        /// Data.Id, so the DeleteEmailResponse correlates back to this saga. Nothing is sent when
        /// the email or its Id is missing.
        /// </summary>
        private void DeleteMail(EmailDto emailData, SendEmailRequest requestMessage)
        {
            if (emailData != null && !string.IsNullOrEmpty(emailData.Id))
            {
                List<string> listOfEmailUids = new List<string> { emailData.Id };
                DeleteEmailRequest deleteMessage = new DeleteEmailRequest();
                deleteMessage.FromHandler = "Dorneno.Kcs.Email.EWS";
                deleteMessage.MessageId = requestMessage.MessageId;
                deleteMessage.UniqueId = Data.Id.ToString();
                deleteMessage.OriginalSagaUniqueId = requestMessage.OriginalSagaUniqueId;
                deleteMessage.UserId = requestMessage.UserId;
                deleteMessage.EmailUniqueNumberList =listOfEmailUids;
                deleteMessage.SessionId = requestMessage.SessionId;
                Bus.SendLocal(deleteMessage).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Builds the search for the archived reply from three string criteria: Subject, From and
        /// To.
        /// </summary>
        private static SearchDto GetSearchDtoForReplyMail(string subject, string from, string to)
        {
            SearchDto dto = new SearchDto() 
            { 
                StringCriteriaList = new List<StringCriteriaDto>() 
                { 
                    new StringCriteriaDto() { Name = "Subject", Value = subject }, 
                    new StringCriteriaDto() { Name = "From", Value = from }, 
                    new StringCriteriaDto() { Name = "To", Value = to } 
                } 
            };
            return dto;
        }

        /// <summary>
        /// Disposes every image stream gathered for the body and empties the list. If disposing
        /// throws, the list is replaced by a new empty one so no stream is used again.
        /// </summary>
        private void CloseMemoryStream()
        {
            try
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
            catch (Exception ex)
            {
                _logger.Error(ex);
                _imageContentList = new List<ImageContent>();
            }
        }

        /// <summary>
        /// All three message types are matched by their UniqueId to the saga's Id.
        /// </summary>
        protected override void CorrelateMessages(ICorrelationConfig<SendEmailSagaData> config)
        {
            config.Correlate<LinkReplyEmailResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<DeleteEmailResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<SendEmailRequest>(m => m.UniqueId, d => d.Id);
        }

        /// <summary>
        /// Finishes an archivable send once the link-reply has been processed. The DTO uses the
        /// archived mail's id when one is returned, and otherwise the EmailId saved in saga data.
        /// It is always a REPLY, so SendResponseMessage also writes the reply log when it answers
        /// on the basket queue.
        /// </summary>
        public async Task Handle(LinkReplyEmailResponse message)
        {
            try
            {
                _logger.Debug("found saga data and received [LinkReplyEmailResponse]");
                if (message != null && (!string.IsNullOrEmpty(message.ArchievedMailId)))
                {
                    EmailDto dto = new EmailDto();
                    dto.Header = new EmailHeaderDto();
                    dto.Header.Uid = message.ArchievedMailId;
                    dto.Header.Id = message.ArchievedMailId;
                    dto.Id = message.ArchievedMailId;
                    dto.EmailType = EmailType.REPLY;
                    dto.ObjectSource = this.GetType().Namespace;
                    await SendResponseMessage(ActionResult.Success, message, dto, message.OriginalSagaUniqueId);
                }
                else
                {
                    _logger.Debug("No email got archived");
                    EmailDto dto = new EmailDto();
                    dto.Header = new EmailHeaderDto();
                    dto.Id = Data.EmailId;
                    dto.Header.Id = Data.EmailId;
                    dto.Header.Uid = Data.EmailId;
                    dto.Header.EmailSource = Core.Global.EmailSource.GOOGLE;
                    dto.EmailType = EmailType.REPLY;
                    dto.ObjectSource = this.GetType().Namespace;
                    await SendResponseMessage(ActionResult.Success, message, dto, message.OriginalSagaUniqueId);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Finishes a send whose loaded email was deleted. It rebuilds the DTO from Data.EmailId,
        /// passes on the delete result, sends a SendEmailResponse to the basket queue and completes
        /// the saga.
        /// </summary>
        public async Task Handle(DeleteEmailResponse message)
        {
            try
            {
                _logger.Debug("found saga data and received [DeleteEmailResponse]");
                EmailDto dto = new EmailDto();
                dto.Header = new EmailHeaderDto();
                dto.Id = Data.EmailId;
                dto.Header.Id = Data.EmailId;
                dto.Header.Uid = Data.EmailId;

                SendEmailResponse m = new SendEmailResponse
                {
                    Handler = this.GetType().FullName,
                    MessageId = !string.IsNullOrEmpty(Data.OriginalMessageId) ? Data.OriginalMessageId : MessageContext.Current.Headers["rbs2-corr-id"],
                    SessionId = Data.SessionId,
                    Result = message.Result,
                    UserId = Data.UserId,
                    UniqueId = string.IsNullOrEmpty(message.OriginalSagaUniqueId) ? Data.UniqueId : message.OriginalSagaUniqueId,
                    EmailDto = dto
                };

                SendEmailResponse response = m.InstantiateFrom<DeleteEmailResponse, SendEmailResponse>(message);
                await AldevikBus.Send(Bus, ComponentQueueName.BASKET_NATIVE, response);
                this.MarkAsComplete();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
