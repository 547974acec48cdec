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
}
