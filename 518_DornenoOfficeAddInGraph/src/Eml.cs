/*
 * Parses raw MIME text into a Graph Message using MimeKit. CreateGraphMessageFromEmlData decodes
 * the text, can write the parsed message out as an EML file, and maps subject, body, addresses,
 * date and every MimePart attachment onto Graph objects. The helpers convert address lists and
 * pick the body text. Each attachment becomes a FileAttachment with decoded bytes, and
 * HasAttachments is set only when some part is not treated as inline. A failure during parsing or
 * mapping yields null instead of an exception.
 */
using Microsoft.Graph;
using MimeKit;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using Dorneno.EvdaBex;

namespace Dorneno.Office.AddIn.Graph
{
    public class Eml
    {
        /// <summary>
        /// Returns null when parsing or mapping throws, whereas a failure while writing the EML
        /// alone is traced and ignored. A null or empty sEmlPath skips the writing step.
        /// </summary>
        public static Message CreateGraphMessageFromEmlData(StringBuilder sb, string sEmlPath = null)
        {
            // parses sb-content to create EML and then creates a graph message the of EML
            try
            {
                string sEmailContent = sb.ToString();
                // Slice content is either base64 of the raw MIME or plain text. Plain text is
                // turned back into bytes as UTF-8 (Encoding.UTF8) before MimeKit parses it.
                using (Stream stream = DornenoGlobal.IsBase64String(sEmailContent) ? 
                    new MemoryStream(Convert.FromBase64String(sEmailContent)) : 
                    new MemoryStream(Encoding.UTF8.GetBytes(sEmailContent)))
                {
                    // Parse the MIME message
                    using (MimeMessage mimeMessage = MimeMessage.Load(stream))
                    {
                        // Save MimeMessage to EML-file for possible debugging and improving the MailClassification metadata mapping
                        try
                        {
                            if (!string.IsNullOrEmpty(sEmlPath))
                            {
                                // FileMode.Create overwrites any file at sEmlPath, and the EML is
                                // written from the parsed MimeMessage.
                                using (FileStream fs = new FileStream(sEmlPath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                                {
                                    mimeMessage.WriteTo(fs);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                            // it is okay not to have the EML file saved
                        }

                        // Convert MimeMessage to Graph Message
                        Message graphMessage = new Message
                        {
                            Subject = mimeMessage.Subject,
                            Body = new ItemBody
                            {
                                ContentType = mimeMessage.HtmlBody != null ? BodyType.Html : BodyType.Text,
                                Content = ProcessInlineImages(mimeMessage)
                            },
                            From = ConvertToGraphRecipient(mimeMessage.From),
                            ToRecipients = ConvertToGraphRecipients(mimeMessage.To),
                            CcRecipients = ConvertToGraphRecipients(mimeMessage.Cc),
                            BccRecipients = ConvertToGraphRecipients(mimeMessage.Bcc),
                            Attachments = new MessageAttachmentsCollectionPage(),
                            HasAttachments = false,
                            ReceivedDateTime = mimeMessage.Date,
                            AdditionalData = new Dictionary<string, object>()
                        };
                        // The body above is typed Html whenever an HTML body exists, and
                        // ProcessInlineImages also prefers HTML, so the type and the content
                        // agree. Only ReceivedDateTime is taken from the Date header, and From
                        // keeps only the first mailbox. sBody feeds the cid lookup below, and it
                        // falls back to an empty string when the message has no body.
                        string sBody = graphMessage.Body?.Content ?? string.Empty;

                        // Convert attachments
                        foreach (var attachment in mimeMessage.Attachments)
                        {
                            // Parts that are not MimePart, such as attached messages, are skipped
                            // and appear neither in Attachments nor in HasAttachments.
                            if (attachment is MimePart mimeAttachment)
                            {
                                using (MemoryStream attachmentStream = new MemoryStream())
                                {
                                    // DecodeTo undoes the transfer encoding, so ContentBytes holds
                                    // the raw file bytes; a part without a file name is named
                                    // attachment.dat.
                                    mimeAttachment.Content.DecodeTo(attachmentStream);

                                    FileAttachment fileAttachment = new FileAttachment
                                    {
                                        Name = mimeAttachment.FileName ?? "attachment.dat",
                                        ContentBytes = attachmentStream.ToArray(),
                                        ContentType = mimeAttachment.ContentType.MimeType
                                    };

                                    // A part with a Content-ID is inline when it is an image or
                                    // its cid is referenced in the body, unless its disposition is
                                    // attachment with a matching file name. For example, an
                                    // image/png with a Content-ID and no attachment disposition
                                    // becomes inline, while a PDF with an unreferenced Content-ID
                                    // counts as an attachment.
                                    bool bIsInline = !string.IsNullOrEmpty(mimeAttachment.ContentId);
                                    bool bIsMimeImage = mimeAttachment.ContentType.MediaType.Equals("image", StringComparison.OrdinalIgnoreCase);
                                    bool bIsInBody = bIsInline && sBody.Contains("cid:" + mimeAttachment.ContentId);
                                    bool bContentDispositionIsAttachment = 
                                        mimeAttachment.ContentDisposition != null 
                                        && mimeAttachment.ContentDisposition.Disposition.Equals("attachment", StringComparison.OrdinalIgnoreCase)
                                        && string.Compare(mimeAttachment.ContentDisposition.FileName, mimeAttachment.FileName, StringComparison.OrdinalIgnoreCase) == 0;
                                    if (bIsInline)
                                    {
                                        // Set Content-ID & check if it is an inline image
                                        fileAttachment.ContentId = mimeAttachment.ContentId;
                                        if ((bIsMimeImage || bIsInBody) && !bContentDispositionIsAttachment) // SLE-9011
                                        {
                                            // Mark as inline only if it is an image or referenced in the body
                                            fileAttachment.IsInline = true;
                                        }
                                        else
                                        {
                                            graphMessage.HasAttachments = true;
                                        }
                                    }
                                    else
                                    {
                                        graphMessage.HasAttachments = true;
                                    }

                                    // Inline parts are added too, so HasAttachments can be false
                                    // while Attachments is non-empty; Email filters them out by
                                    // IsInline.
                                    graphMessage.Attachments.Add(fileAttachment);
                                }
                            }
                        }
                        return graphMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Gets the HTML body of the MimeMessage, or its text body if there is no HTML body,
        /// keeping the <c>cid:</c> links of its inline parts.
        /// </summary>
        /// <param name="mimeMessage">The MimeMessage containing the HTML body and inline images.</param>
        /// <returns>The body text of the message.</returns>
        private static string ProcessInlineImages(MimeMessage mimeMessage)
        {
            // Falls back to the text body when there is no HTML body, and returns null when the
            // message has neither.
            string htmlBody = mimeMessage.HtmlBody ?? mimeMessage.TextBody;

            if (mimeMessage.BodyParts != null && htmlBody != null)
            {
                foreach (MimeEntity bodyPart in mimeMessage.BodyParts)
                {
                    if (bodyPart is MimePart imagePart && !string.IsNullOrEmpty(imagePart.ContentId))
                    {
                        string cidReference = $"cid:{imagePart.ContentId}";
                        string embeddedImage = $"cid:{imagePart.ContentId}";

                        htmlBody = htmlBody.Replace(cidReference, embeddedImage);
                    }
                }
            }

            return htmlBody;
        }






        /// <summary>
        /// Keeps only the first mailbox and returns null for a null or empty list, or for a list
        /// that contains no mailboxes.
        /// </summary>
        private static Recipient ConvertToGraphRecipient(InternetAddressList addressList)
        {
            if (addressList == null || addressList.Count == 0)
                return null;

            var firstAddress = addressList.Mailboxes.FirstOrDefault();
            if (firstAddress == null)
                return null;

            return new Recipient
            {
                EmailAddress = new EmailAddress
                {
                    Address = firstAddress.Address,
                    Name = firstAddress.Name
                }
            };
        }



        /// <summary>
        /// Every mailbox becomes a Recipient, so an empty list gives an empty result rather than
        /// null, unlike ConvertToGraphRecipient.
        /// </summary>
        private static List<Recipient> ConvertToGraphRecipients(InternetAddressList addressList)
        {
            var recipients = new List<Recipient>();
            foreach (var mailbox in addressList.Mailboxes)
            {
                recipients.Add(new Recipient
                {
                    EmailAddress = new EmailAddress
                    {
                        Address = mailbox.Address,
                        Name = mailbox.Name
                    }
                });
            }
            return recipients;
        }
    }
}
