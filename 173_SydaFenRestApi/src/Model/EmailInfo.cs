using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// The default empty strings and arrays keep serialized e-mails free of nulls for the subject,
    /// sender and recipients.
    /// </summary>
    public class EmailInfo : BaseHateoasObject
    {
        /// <summary>
        /// Email subject 
        /// </summary>
        public string Subject { get; set; } = string.Empty;

        /// <summary>
        /// Email sender address 
        /// </summary>
        public string From { get; set; } = string.Empty;
      
        /// <summary>
        /// All To: addresses in an array 
        /// </summary>
        public string[] TO { get; set; } = new string[0];

        /// <summary>
        /// All CC: addresses in an array 
        /// </summary>
        public string[] CC { get; set; } = new string[0];

        /// <summary>
        /// Datetime of the email. 
        /// e.g
        /// "2015-07-17T11:56:47.803Z"
        /// </summary>
        public DateTime ReceivedDate {get; set;}

        /// <summary>
        /// This is the body of the HTML email. If the email does not contain any HTML body then HTMLBody will be returned as blank. 
        /// </summary>
        public string HtmlBody { get; set; }

        /// <summary>
        /// Text Body of the email
        /// </summary>
        public string TextBody { get; set; }
    }

    /// <summary>
    /// Describes one attachment of an e-mail. A size of 0 is the default when no size has been set.
    /// </summary>
    public class EmailAttachment : BaseHateoasObject
    {
        /// <summary>
        /// The full name the attachment.  
        /// e.g myDocument.pdf
        /// </summary>
        public string AttachmentName { get; set; }

        /// <summary>
        /// Determines if the attachment is inline or not.
        /// </summary>
        public bool IsInline { get; set; } = false;

        /// <summary>
        /// The size of the attachment (bytes) 
        /// e.g 
        /// 104300 
        /// </summary>
        public int AttachmentSize { get; set; } = 0;
    }
}
