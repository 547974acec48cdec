// Stand-in for Aspose.Email, which is not served here: a message is loaded as the bytes of its
// file and saved as they are; no conversion between mail formats is made.
using System;
using System.IO;

namespace Aspose.Email
{
    public class LoadOptions
    {
    }

    public class EmlLoadOptions : LoadOptions
    {
    }

    public class SaveOptions
    {
        public static SaveOptions DefaultMsg { get; } = new SaveOptions();
    }

    public class MailMessage : IDisposable
    {
        private byte[] _content;

        public static MailMessage Load(string filePath)
        {
            return Load(filePath, null);
        }

        /// <summary>No mail format is parsed here: the HTML body is empty.</summary>
        public string HtmlBody => string.Empty;

        /// <summary>Likewise the text body, subject and sender are empty, no recipients or attachments are read, and the
        /// date is not known (MinValue).</summary>
        public string Body => string.Empty;
        public string Subject => string.Empty;
        public DateTime Date => DateTime.MinValue;
        public MailAddress From => new MailAddress();
        public MailAddressCollection To { get; } = new MailAddressCollection();
        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        public void Dispose()
        {
        }

        public static MailMessage Load(string filePath, LoadOptions options)
        {
            return new MailMessage { _content = File.ReadAllBytes(filePath) };
        }

        public void Save(string filePath, SaveOptions options)
        {
            File.WriteAllBytes(filePath, _content);
        }
    }

    public class MailAddress
    {
        public string DisplayName { get; set; } = string.Empty;
        public string Address { get; set; } = string.Empty;
    }

    public class MailAddressCollection : System.Collections.Generic.List<MailAddress>
    {
    }

    public class Attachment
    {
        public string Name { get; set; } = string.Empty;
    }

    public class AttachmentCollection : System.Collections.Generic.List<Attachment>
    {
    }
}
