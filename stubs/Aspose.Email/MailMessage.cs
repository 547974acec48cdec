// Stand-in for Aspose.Email, which is not served here: a message is loaded as the bytes of its
// file and saved as they are; no conversion between mail formats is made.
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

    public class MailMessage
    {
        private byte[] _content;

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
