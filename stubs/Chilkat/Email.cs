// Stand-in for Chilkat's Email object, which is not served here: it reads a MimeKit message.
using System;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Chilkat
{
    public class Email
    {
        private readonly MimeMessage _message;
        private readonly int _uid;

        public Email()
            : this(new MimeMessage(), -1)
        {
        }

        internal Email(MimeMessage message, int uid)
        {
            _message = message;
            _uid = uid;
        }

        public int GetImapUid() => _uid;

        public string Subject => _message.Subject ?? string.Empty;

        public string FromAddress => _message.From.Mailboxes.Select(m => m.Address).FirstOrDefault() ?? string.Empty;

        public string ReplyTo => _message.ReplyTo.Mailboxes.Select(m => m.Address).FirstOrDefault() ?? string.Empty;

        public DateTime EmailDate => _message.Date.UtcDateTime;

        public DateTime LocalDate => _message.Date.LocalDateTime;

        public string Charset { get; set; } = "utf-8";

        public string Body => HasHtmlBody() ? GetHtmlBody() : (_message.TextBody ?? string.Empty);

        public int NumTo => _message.To.Mailboxes.Count();

        public string GetToAddr(int index) => _message.To.Mailboxes.Select(m => m.Address).ElementAtOrDefault(index);

        public string GetToName(int index) => _message.To.Mailboxes.Select(m => m.Name).ElementAtOrDefault(index);

        public string GetCcAddr(int index) => _message.Cc.Mailboxes.Select(m => m.Address).ElementAtOrDefault(index);

        public string GetHeaderField(string fieldName) => _message.Headers[fieldName];

        public bool HasHtmlBody() => _message.HtmlBody != null;

        public string GetHtmlBody() => _message.HtmlBody;

        private MimePart[] Attachments => _message.Attachments.OfType<MimePart>().ToArray();

        public int NumAttachments => Attachments.Length;

        public string GetAttachmentFilename(int index) => Attachments[index].FileName;

        public string GetAttachmentContentType(int index) => Attachments[index].ContentType.MimeType;

        public byte[] GetAttachmentData(int index)
        {
            using (var stream = new MemoryStream())
            {
                Attachments[index].Content.DecodeTo(stream);
                return stream.ToArray();
            }
        }

        public bool SaveEml(string path)
        {
            _message.WriteTo(path);
            return true;
        }

        /// <summary>
        /// Writes the HTML body to unpackDir/htmlFilename and the inline images it refers to
        /// (cid:) into unpackDir/partsSubdir, with the HTML pointing at them by that relative path.
        /// </summary>
        public bool UnpackHtml(string unpackDir, string htmlFilename, string partsSubdir)
        {
            var html = _message.HtmlBody;
            if (html == null) return false;
            var partsDir = Path.Combine(unpackDir, partsSubdir);
            foreach (var part in _message.BodyParts.OfType<MimePart>().Where(p => !string.IsNullOrEmpty(p.ContentId)))
            {
                Directory.CreateDirectory(partsDir);
                var name = part.FileName ?? part.ContentId;
                using (var file = File.Create(Path.Combine(partsDir, name)))
                {
                    part.Content.DecodeTo(file);
                }
                html = html.Replace("cid:" + part.ContentId, partsSubdir + "/" + name);
            }
            Directory.CreateDirectory(unpackDir);
            File.WriteAllText(Path.Combine(unpackDir, htmlFilename), html, Encoding.GetEncoding(Charset));
            return true;
        }
    }
}
