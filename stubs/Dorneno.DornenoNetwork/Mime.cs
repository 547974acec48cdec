// Stand-in for the maker's network library (Dorneno.DornenoNetwork), which is not served here: MIME parts, the
// parser and the constructor the mail library (456) calls, on MimeKit.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using MimeKit;
using MimeKit.Utils;

namespace Dorneno.DornenoNetwork.Mime
{
	/// <summary>A file sent with a message; CID names an inline (related) part.</summary>
	public class Attachment
	{
		public string FileName = "";
		public string OriginalFile = "";
		public string CID = "";
		public byte[] FileData;

		public Attachment(string sFile) : this(sFile, File.ReadAllBytes(sFile)) { OriginalFile = sFile; }

		public Attachment(string sFileName, byte[] btData)
		{
			FileName = Path.GetFileName(sFileName ?? "");
			FileData = btData ?? new byte[0];
		}

		public Attachment(string sFileName, Stream stream) : this(sFileName, ReadAll(stream)) { }

		private static byte[] ReadAll(Stream stream)
		{
			if (stream == null) return new byte[0];
			using (MemoryStream ms = new MemoryStream()) { stream.CopyTo(ms); return ms.ToArray(); }
		}

		internal MimePart ToPart()
		{
			MimePart part = new MimePart(MimeTypes.GetMimeType(FileName))
			{
				Content = new MimeContent(new MemoryStream(FileData)),
				ContentTransferEncoding = ContentEncoding.Base64,
				FileName = FileName
			};
			if (CID.Length > 0)
			{
				part.ContentId = CID;
				part.ContentDisposition = new ContentDisposition(ContentDisposition.Inline) { FileName = FileName };
			}
			else
				part.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment) { FileName = FileName };
			return part;
		}
	}

	/// <summary>Builds a message's MIME text from its addresses, bodies and attachments.</summary>
	public class MimeConstructor
	{
		public bool SecureEmail;
		public string From = "";
		public string[] To = new string[0];
		public string[] Cc = new string[0];
		public string ReplyTo = "";
		public string[] CustomHeaderKeys;
		public string[] CustomHeaderValues;
		public string Subject = "";
		public string Body = "";
		public string BodyHtml = "";
		public DateTime Date = DateTime.Now;
		/// <summary>1 high, 3 normal, 5 low.</summary>
		public int Priority = 3;
		public string MessageID = "";
		public ArrayList Attachments = new ArrayList();
		public ArrayList RelatedAttachments = new ArrayList();

		public MimeMessage ToMessage()
		{
			MimeMessage msg = new MimeMessage();
			msg.From.Add(InternetAddress.Parse(From));
			foreach (string s in To ?? new string[0]) if (!string.IsNullOrEmpty(s)) msg.To.Add(InternetAddress.Parse(s));
			foreach (string s in Cc ?? new string[0]) if (!string.IsNullOrEmpty(s)) msg.Cc.Add(InternetAddress.Parse(s));
			if (!string.IsNullOrEmpty(ReplyTo)) msg.ReplyTo.Add(InternetAddress.Parse(ReplyTo));
			msg.Subject = Subject ?? "";
			msg.Date = Date;
			if (!string.IsNullOrEmpty(MessageID)) msg.MessageId = MessageID.Trim('<', '>');
			msg.Priority = Priority <= 2 ? MessagePriority.Urgent : Priority >= 4 ? MessagePriority.NonUrgent : MessagePriority.Normal;
			if (CustomHeaderKeys != null && CustomHeaderValues != null)
				for (int i = 0; i < Math.Min(CustomHeaderKeys.Length, CustomHeaderValues.Length); i++)
					if (!string.IsNullOrEmpty(CustomHeaderKeys[i])) msg.Headers.Add(CustomHeaderKeys[i], CustomHeaderValues[i] ?? "");

			BodyBuilder bb = new BodyBuilder { TextBody = Body ?? "" };
			if (!string.IsNullOrEmpty(BodyHtml)) bb.HtmlBody = BodyHtml;
			foreach (Attachment a in RelatedAttachments) bb.LinkedResources.Add(a.ToPart());
			foreach (Attachment a in Attachments) bb.Attachments.Add(a.ToPart());
			msg.Body = bb.ToMessageBody();
			return msg;
		}

		public string ConstructMime()
		{
			using (MemoryStream ms = new MemoryStream())
			{
				ToMessage().WriteTo(FormatOptions.Default, ms);
				return System.Text.Encoding.GetEncoding(1252).GetString(ms.ToArray());
			}
		}
	}

	/// <summary>One part of a parsed message; a multipart or message part holds its entries.</summary>
	public class MimeEntry
	{
		public ArrayList MimeEntries;
		public string ContentType = "";
		public string FileName = "";
		public string ContentID = "";
		public bool IsRelated;
		public byte[] Data = new byte[0];
		public string DataS = "";

		internal MimeEntry(MimeEntity entity, bool bRelated)
		{
			ContentType = entity.ContentType.MimeType;
			ContentID = entity.ContentId == null ? "" : "<" + entity.ContentId + ">";
			IsRelated = bRelated;
			if (entity is Multipart mp)
			{
				MimeEntries = new ArrayList();
				foreach (MimeEntity child in mp)
					MimeEntries.Add(new MimeEntry(child, mp is MultipartRelated));
			}
			else if (entity is MessagePart msgPart)
			{
				using (MemoryStream ms = new MemoryStream()) { msgPart.Message.WriteTo(ms); Data = ms.ToArray(); }
			}
			else if (entity is MimePart part)
			{
				FileName = part.FileName ?? "";
				using (MemoryStream ms = new MemoryStream()) { part.Content?.DecodeTo(ms); Data = ms.ToArray(); }
				if (entity is TextPart tp) DataS = tp.Text ?? "";
			}
		}
	}

	/// <summary>Parses a message's MIME text: headers, the plain body and the entries.</summary>
	public class MimeParser
	{
		private readonly MimeMessage m_msg;

		public MimeParser(byte[] btData)
		{
			m_msg = MimeMessage.Load(new MemoryStream(btData));
			MimeEntries = new ArrayList();
			if (m_msg.Body != null)
			{
				if (m_msg.Body is Multipart mp)
					foreach (MimeEntity child in mp) MimeEntries.Add(new MimeEntry(child, mp is MultipartRelated));
				else if (!(m_msg.Body is TextPart tp && tp.IsPlain))
					MimeEntries.Add(new MimeEntry(m_msg.Body, false));
			}
		}

		public ArrayList MimeEntries { get; }
		public string[] From { get { return Addresses(m_msg.From); } }
		public string[] To { get { return Addresses(m_msg.To); } }
		public string[] Cc { get { return Addresses(m_msg.Cc); } }
		public string[] Bcc { get { return Addresses(m_msg.Bcc); } }
		public string Subject { get { return m_msg.Subject ?? ""; } }
		public string MessageID { get { return m_msg.MessageId == null ? "" : "<" + m_msg.MessageId + ">"; } }
		public DateTime MessageDate { get { return m_msg.Date.LocalDateTime; } }
		public DateTime SentDate { get { return m_msg.Date.LocalDateTime; } }
		public DateTime ReceivedDate
		{
			get
			{
				string s = m_msg.Headers[HeaderId.Received];
				int i = s == null ? -1 : s.LastIndexOf(';');
				DateTimeOffset d;
				return i >= 0 && DateUtils.TryParse(s.Substring(i + 1).Trim(), out d) ? d.LocalDateTime : MessageDate;
			}
		}
		public string BodyText { get { return m_msg.TextBody ?? ""; } }

		/// <summary>Decodes an encoded-word text (=?charset?..?=).</summary>
		public string CDecode(string s)
		{
			return string.IsNullOrEmpty(s) ? "" : MimeKit.Utils.Rfc2047.DecodeText(System.Text.Encoding.UTF8.GetBytes(s));
		}

		private static string[] Addresses(InternetAddressList list)
		{
			string[] a = list.Mailboxes.Select(m => m.ToString()).ToArray();
			return a.Length == 0 ? new[] { "" } : a;
		}
	}
}
