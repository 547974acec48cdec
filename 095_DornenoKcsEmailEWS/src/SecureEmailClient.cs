/*
 * Builds an outgoing mail message from a send request, attaches files, embeds images from the HTML
 * body and sends it over SMTP with the configured secure server settings.
 * SendSecureEmailThroughSmtp fills sender, recipients, subject and body, then adds attachments.
 * For replies, files from the original email are rebuilt from the loaded email, and other files
 * are only attached if they lie inside permitted folders; for other email types, files resolved
 * against the upload folder are attached. It then rewrites img sources to cid references, adds the
 * downloaded images as linked resources of an HTML alternate view, sends, and disposes the image
 * streams. SearchImgSrcInContents fills ImageContentList and ReplaceImgSrcWithContentId reads it,
 * so they must run in that order with the list empty at the start.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.Email;
using HtmlAgilityPack;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// Class used to communicate with mail server and send mail
    /// </summary>
    public class SecureEmailClient: IDisposable
    {
        #region "Variables"
        private readonly ILog Logger = LogManager.GetLogger(typeof(SecureEmailClient));
        /// <summary>
        /// Images downloaded for the message being built, in the order their img tags were
        /// rewritten; that order decides each image's content ID, and CloseMemoryStream disposes
        /// and empties the list after each send.
        /// </summary>
        private readonly List<ImageContent> ImageContentList = new List<ImageContent>();
        /// <summary>
        /// An img src starting with this prefix (any casing) is treated as a path under the web
        /// root and must stay inside that folder.
        /// </summary>
        private const string CACHING_FOLDER = "CachedData";
        #endregion

        #region "Contructors"
        public SecureEmailClient()
        {
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Returns the built message even when sending failed, because SendSecureMail logs errors
        /// instead of throwing; a malformed From address throws here before anything else is built.
        /// </summary>
        public MailMessage SendSecureEmailThroughSmtp(SendEmailRequest requestMessage)
        {
            MailMessage outMail = new MailMessage
            {
                From = new MailAddress(requestMessage.EmailDetail.Header.From)
            };
            SetMailAddress(outMail.To, requestMessage.EmailDetail.Header.To);
            SetMailAddress(outMail.CC, requestMessage.EmailDetail.Header.Cc);
            SetMailAddress(outMail.Bcc, requestMessage.EmailDetail.Header.Bcc);
            outMail.Body = requestMessage.EmailDetail.Body.Body;
            outMail.IsBodyHtml = requestMessage.EmailDetail.Body.IsBodyHtml;
            outMail.Subject = requestMessage.EmailDetail.Header.Subject;
            // A null attachment list skips all attachment handling; an empty one adds nothing.
            if (requestMessage.EmailDetail.AttachmentList != null)
            {
                if (requestMessage.EmailDetail.EmailType == Core.Global.EmailType.Reply)
                {
                    // The original email's attachments, which are matched below by exact file
                    // name.
                    List<EmailAttachmentDto> loadedAttachments = Helper.GetAttachmentList(requestMessage.LoadedEmail);
                    foreach (var attachmentDto in requestMessage.EmailDetail.AttachmentList)
                    {
                        // Attachments whose source names the email module are taken from the
                        // original email: the first loaded attachment with the same FileName is
                        // used, and a file with no match is skipped without logging.
                        if (attachmentDto.ObjectSource != null && attachmentDto.ObjectSource.ToUpper().Contains("DORNENO.KCS.EMAIL"))
                        {
                            var loadedAttachment = loadedAttachments.FirstOrDefault(x => x.FileName == attachmentDto.FileName);
                            if (loadedAttachment != null)
                            {
                                // The stored bytes go through a download ticket, and the ticket's
                                // LocalFileName becomes the attachment's file path; a null ticket
                                // leaves the file out.
                                DownloadTicket ticket = DownloadTicket.CreateFromByteArray(loadedAttachment.Content, requestMessage.SessionId, loadedAttachment.FileName, "");
                                if (ticket != null)
                                {
                                    Attachment attachment = new Attachment(ticket.LocalFileName)
                                    {
                                        Name = loadedAttachment.FileName
                                    };
                                    outMail.Attachments.Add(attachment);
                                }
                            }
                        }
                        else
                        {
                            string uploadPath = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Files.Cdr", "FILEUPLOADPATH");
                            string physicalPath = StringFunctions.GetPhysicalFileName(attachmentDto.FileName, uploadPath);
                            // The file must lie in the upload folder or in the application's temp folder,
                            // where download tickets (merged documents) are kept.
                            if (!string.IsNullOrEmpty(physicalPath)
                                && new[] { uploadPath, StringFunctions.GetApplicationTempFolderPath() }.Any(folder => !string.IsNullOrEmpty(folder)
                                    && ToAbsoluteUri(folder.Replace("\\", "/").TrimEnd('/') + "/").IsBaseOf(ToAbsoluteUri(physicalPath.Replace("\\", "/")))))
                            {
                                // The display name comes from Name, not from the file name on
                                // disk.
                                Attachment attachment = new Attachment(physicalPath)
                                {
                                    Name = attachmentDto.Name
                                };
                                outMail.Attachments.Add(attachment);
                            }
                        }
                    }
                }
                else
                {
                    // Outside replies, each non-empty resolved path is attached as is; name and
                    // path are logged for every entry, even when the path came back empty and
                    // nothing was attached.
                    string filePath = string.Empty;
                    string strFilePath = ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Files.Cdr", "FILEUPLOADPATH");
                    foreach (EmailAttachmentDto emailAttachment in requestMessage.EmailDetail.AttachmentList)
                    {
                        filePath = StringFunctions.GetPhysicalFileName(emailAttachment.FileName, strFilePath);
                        if (!string.IsNullOrEmpty(filePath))
                        {
                            Attachment attachment = new Attachment(filePath)
                            {
                                Name = emailAttachment.Name
                            };
                            outMail.Attachments.Add(attachment);
                        }
                        Logger.Debug("Name of file: " + emailAttachment.Name);
                        Logger.Debug("Path of file: " + filePath);
                    }
                }
            }
            // The body is re-read from the request and replaced by the version whose img sources
            // point to content IDs; if images were embedded, the same HTML also goes into an
            // alternate view.
            string bodyContent = requestMessage.EmailDetail.Body.Body;
            outMail.Body = ReplaceImgSrcWithContentId(outMail, bodyContent);
            // Must come before CloseMemoryStream, because the linked resources read their image
            // streams while the message is sent.
            SendSecureMail(outMail);
            CloseMemoryStream();
            return outMail;
        }

        /// <summary>
        /// Returns null for a null message, and returns the message unsent when the secure server
        /// is empty or the port is not positive; send errors are logged and swallowed, so the
        /// return value does not tell whether mail went out.
        /// </summary>
        public MailMessage SendSecureMail(MailMessage mailMessage)
        {
            NetworkCredential networkCredentials = null;

            if (mailMessage == null) return null;
            try
            {

                if (!string.IsNullOrEmpty(HandlerSettings.SecureServer) && HandlerSettings.SecurePortNumber > 0)
                {

                    // The configured port is converted with the invariant culture.
                    using (var mailClient = new KcsSmtpClient(HandlerSettings.SecureServer, Convert.ToInt32(HandlerSettings.SecurePortNumber, CultureInfo.InvariantCulture)))
                    {
                        bool defaultCreds;
                        // Explicit credentials are used only when both user name and password are
                        // set; otherwise the default-credentials flag is passed with null
                        // credentials.
                        if (!string.IsNullOrEmpty(HandlerSettings.SecureUserName) && !string.IsNullOrEmpty(HandlerSettings.SecurePassword))
                        {
                            defaultCreds = false;
                            networkCredentials = new NetworkCredential(HandlerSettings.SecureUserName, HandlerSettings.SecurePassword);
                        }
                        else
                        {
                            defaultCreds = true;
                        }

                        mailClient.Send(mailMessage, defaultCreds, networkCredentials, SmtpDeliveryMethod.Network, true);
                        // With no To address, indexing To[0] throws after the send, and the catch
                        // below logs that as an error.
                        Logger.DebugFormat("Successfully sent e-mail on {0}", mailMessage.To[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return mailMessage;
        }

        /// <summary>
        /// SetMailAddress
        /// To Set the CC And To Address In the Mail Id
        /// </summary>
        /// <param name="mailAddressCollection"></param>
        /// <param name="mailAddresses"></param>
        public void SetMailAddress(MailAddressCollection mailAddressCollection, List<string> mailAddresses)
        {
            // Nothing is added for a null or empty list or a null collection; blank entries are
            // skipped, duplicates are added as given, and a malformed address throws from
            // MailAddress to the caller.
            if (mailAddresses != null && mailAddresses.Any() && mailAddressCollection != null)
            {
                foreach (string email in mailAddresses)
                {
                    if (!string.IsNullOrEmpty(email))
                    {
                        mailAddressCollection.Add(new MailAddress(email));
                    }
                }
            }
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// ReplaceImgSrcWithContentId
        /// Replace the Img Src While Sending the Mail to Have the Unique Content Id
        /// </summary>
        /// <param name="mailMessage"></param>
        /// <param name="bodyContent"></param>
        /// <returns></returns>
        private string ReplaceImgSrcWithContentId(MailMessage mailMessage, string bodyContent)
        {
            string stringContent;
            List<LinkedResource> linkedResourceList = new List<LinkedResource>();
            try
            {
                // Fills ImageContentList and returns the HTML with rewritten sources, or the
                // unchanged body when nothing could be parsed.
                stringContent = SearchImgSrcInContents(bodyContent);
                if (ImageContentList != null && ImageContentList.Count > 0)
                {
                    Logger.Debug("Image Content List " + ImageContentList.Count);
                    // Numbering starts at 1 and advances only for entries with a stream and
                    // extension, matching contId in SearchImgSrcInContents, which adds only such
                    // entries: three img tags where the second fails give image1 and image2 to the
                    // first and third.
                    int contentIdCount = 1;
                    foreach (var imageContent in ImageContentList)
                    {
                        if (imageContent?.Content != null && !string.IsNullOrEmpty(imageContent.ImageExtension))
                        {
                            // The media type is built from the URL's extension, e.g. "png" gives
                            // "image/png".
                            LinkedResource linkedResourceEmbedded = new LinkedResource(imageContent.Content, "image/" + imageContent.ImageExtension)
                            {
                                ContentId = "image" + contentIdCount,
                            };
                            linkedResourceList.Add(linkedResourceEmbedded);
                            contentIdCount++;
                        }
                    }
                }
                else
                {
                    Logger.Debug("No Image Content Found");
                }
                // Without any linked resource no alternate view is added, and the message keeps
                // only its Body.
                if (mailMessage != null && linkedResourceList.Count > 0)
                {
                    AlternateView htmlView = AlternateView.CreateAlternateViewFromString(stringContent, null, "text/html");
                    foreach (var linkedResource in linkedResourceList)
                    {
                        htmlView.LinkedResources.Add(linkedResource);
                    }
                    mailMessage.AlternateViews.Add(htmlView);
                }
            }
            catch (Exception ex)
            {
                // On failure the original body is returned, dropping the cid rewrite; streams
                // already in ImageContentList stay there for CloseMemoryStream.
                Logger.Debug("Exception while creating the AlternateView " + ex);
                stringContent = bodyContent;
            }
            return stringContent;
        }

        /// <summary>
        /// SearchImgSrcInContents
        /// Search the Img Src In Contents And Replace Them with CID
        /// </summary>
        /// <param name="bodyContent"></param>
        /// <returns></returns>
        private string SearchImgSrcInContents(string bodyContent)
        {
            // The original body is the result for empty input and for any exception outside the
            // per-image handling.
            string contentReplaceWithOriginalCID = bodyContent;
            try
            {
                Logger.Debug("bodyContent " + bodyContent);
                if (!string.IsNullOrEmpty(bodyContent))
                {
                    var htmlDoc = new HtmlDocument();
                    // The body is turned into UTF-8 bytes and loaded back with the same encoding,
                    // so characters survive the round trip.
                    using (var htmlStream = new MemoryStream(Encoding.UTF8.GetBytes(bodyContent)))
                    {
                        int contId = 1;
                        htmlDoc.Load(htmlStream, Encoding.UTF8);
                        // SelectNodes returns null when nothing matches, so a body without img
                        // tags skips the loop.
                        if (htmlDoc.DocumentNode?.SelectNodes("//img[@src]") != null)
                        {
                            foreach (HtmlNode node in htmlDoc.DocumentNode.SelectNodes("//img[@src]"))
                            {
                                string fileExtension = string.Empty;
                                if (node != null && node.Attributes["src"] != null)
                                {
                                    string imgUrl = node.Attributes["src"].Value;
                                    if (!string.IsNullOrEmpty(imgUrl))
                                    {
                                        try
                                        {
                                            string cacheRoot = null;
                                            // E.g. src "CachedData/x/a.png" with web path "C:/web"
                                            // gives root "C:/web/CachedData/" and URL
                                            // "C:/web/CachedData/x/a.png", which is inside the
                                            // root; "CachedData/../b.png" normalises outside the
                                            // root and is rejected.
                                            if (imgUrl.StartsWith(CACHING_FOLDER, StringComparison.OrdinalIgnoreCase))
                                            {
                                                string webPath = StringFunctions.GetPhysicalPathForWeb();
                                                cacheRoot = webPath + "/" + imgUrl.Substring(0, CACHING_FOLDER.Length) + "/";
                                                imgUrl = webPath + "/" + imgUrl;
                                            }
                                            imgUrl = imgUrl.Replace("\\", "/");
                                            Uri imgUri = ToAbsoluteUri(imgUrl);
                                            // Any other src is allowed only as an absolute http or
                                            // https URL; relative or local paths become file URIs
                                            // through ToAbsoluteUri and fail this test.
                                            bool isPermitted = cacheRoot != null
                                                ? ToAbsoluteUri(cacheRoot.Replace("\\", "/")).IsBaseOf(imgUri)
                                                : imgUri.Scheme == Uri.UriSchemeHttp || imgUri.Scheme == Uri.UriSchemeHttps;
                                            if (!isPermitted)
                                            {
                                                Logger.Error("Image Url is not permitted " + imgUrl);
                                                // A rejected image keeps its original src and uses
                                                // up no content ID.
                                                continue;
                                            }
                                            byte[] imgContent;
                                            using (var clientWeb = new WebClient())
                                            {
                                                imgContent = clientWeb.DownloadData(imgUri);
                                            }
                                            // The extension is read from the URL text; without one
                                            // the downloaded image is dropped and its src stays
                                            // unchanged.
                                            string imageExtension = Path.GetExtension(imgUrl);
                                            if (!string.IsNullOrEmpty(imageExtension))
                                            {
                                                fileExtension = imageExtension.Replace(".", "");
                                            }
                                            if (imgContent != null && !string.IsNullOrEmpty(fileExtension))
                                            {
                                                ImageContent imgContentEmbedded = new ImageContent
                                                {
                                                    Content = new MemoryStream(imgContent),
                                                    ImageExtension = fileExtension
                                                };
                                                ImageContentList.Add(imgContentEmbedded);
                                                // Content IDs follow the order of successfully
                                                // stored images, which ReplaceImgSrcWithContentId
                                                // repeats.
                                                node.Attributes["src"].Value = "cid:image" + contId;
                                                contId++;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed download or path only skips that image; the
                                            // loop goes on with the next tag.
                                            Logger.Error("Url present in the mail was not found or some exception is thrown while processing images " + ex);
                                            Logger.Error("Image Url Value " + imgUrl);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (htmlDoc.DocumentNode != null)
                    {
                        // The whole document's HTML is returned even when no src was changed.
                        contentReplaceWithOriginalCID = htmlDoc.DocumentNode.OuterHtml;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(ex);
                contentReplaceWithOriginalCID = bodyContent;
            }

            return contentReplaceWithOriginalCID;
        }

        /// <summary>
        /// Strings that already parse as absolute, such as http URLs or "C:/..." paths, are used
        /// directly; anything else is resolved by Path.GetFullPath against the current directory,
        /// which also collapses ".." segments before folder checks.
        /// </summary>
        private static Uri ToAbsoluteUri(string location)
        {
            Uri uri;
            if (!Uri.TryCreate(location, UriKind.Absolute, out uri))
            {
                uri = new Uri(Path.GetFullPath(location));
            }
            return uri;
        }

        /// <summary>
        /// CloseMemoryStream
        /// To Close the Memory Streams to Release
        /// Resources
        /// </summary>
        private void CloseMemoryStream()
        {
            // Disposes every stored stream and clears the list so the next message starts
            // numbering from image1; on an empty list it only logs.
            if (ImageContentList != null && ImageContentList.Count > 0)
            {
                foreach (var imageContent in ImageContentList)
                {
                    if (imageContent?.Content != null)
                    {
                        imageContent.Content.Dispose();
                        Logger.Debug("Stream got disposed Successfully");
                    }
                }
                ImageContentList.Clear();
            }
            else
            {
                Logger.Debug("No Memory Stream is available to get disposed");
            }
        }

        /// <summary>
        /// Releases any image streams still held, for instance when SendSecureEmailThroughSmtp
        /// threw before its own cleanup.
        /// </summary>
        public void Dispose()
        {
            CloseMemoryStream();
        }
        #endregion
    }
}
