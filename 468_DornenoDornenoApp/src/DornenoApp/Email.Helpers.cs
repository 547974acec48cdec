// What the mail library (456) calls of the engine's helpers and the first commit declares nowhere, written from its
// calls: a MIME type's extension with a default, the memo's default font wrapper, an Office file's custom properties, an image as a data URI, the mail send requests (mail*.txt) waiting
// in the outbox, whether a file can be opened yet, a file's text in an encoding, and the mail addresses known.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dorneno.EvdaBex;

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The extension of a MIME type, or sDefault when none is known.</summary>
		public static string GetExtensionFromContentType(string sContentType, string sDefault)
		{
			string s = GetExtensionFromContentType(sContentType);
			return s.Length == 0 ? sDefault : s;
		}

		/// <summary>The opening tag that AddDefaultFontToMemoHtml wraps a memo in for that font and size (points).</summary>
		public static string DefaultMemoFontStyle(string sFont, int iPointSize)
		{
			return "<div style=\"font-family: " + sFont + "; font-size: " + iPointSize + "pt\">";
		}

		/// <summary>A custom document property of an Office (Open XML) file; empty when it has none or is no such file.</summary>
		public static string GetCustomProperty(string sFile, string sName)
		{
			try
			{
				using (DocumentFormat.OpenXml.Packaging.OpenXmlPackage doc = OpenOffice(sFile, false))
				{
					var part = doc == null ? null : CustomPropertiesPart(doc);
					var prop = part == null || part.Properties == null ? null : part.Properties.Elements<DocumentFormat.OpenXml.CustomProperties.CustomDocumentProperty>()
						.FirstOrDefault(p => p.Name != null && p.Name.Value == sName);
					return prop == null ? string.Empty : prop.InnerText;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return string.Empty;
			}
		}

		/// <summary>Sets a custom document property (text) of an Office (Open XML) file; false when it is no such file.</summary>
		public static bool SetCustomProperty(string sFile, string sName, string sValue)
		{
			try
			{
				using (DocumentFormat.OpenXml.Packaging.OpenXmlPackage doc = OpenOffice(sFile, true))
				{
					if (doc == null) return false;
					var part = CustomPropertiesPart(doc);
					if (part == null)
					{
						part = doc is DocumentFormat.OpenXml.Packaging.WordprocessingDocument w ? w.AddCustomFilePropertiesPart()
							: ((DocumentFormat.OpenXml.Packaging.SpreadsheetDocument)doc).AddCustomFilePropertiesPart();
						part.Properties = new DocumentFormat.OpenXml.CustomProperties.Properties();
					}
					var props = part.Properties;
					var prop = props.Elements<DocumentFormat.OpenXml.CustomProperties.CustomDocumentProperty>().FirstOrDefault(p => p.Name != null && p.Name.Value == sName);
					if (prop != null) prop.Remove();
					int iId = props.Elements<DocumentFormat.OpenXml.CustomProperties.CustomDocumentProperty>().Select(p => p.PropertyId == null ? 1 : p.PropertyId.Value).DefaultIfEmpty(1).Max() + 1;
					props.AppendChild(new DocumentFormat.OpenXml.CustomProperties.CustomDocumentProperty(new DocumentFormat.OpenXml.VariantTypes.VTLPWSTR(sValue ?? string.Empty))
						{ FormatId = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}", PropertyId = iId, Name = sName });
					props.Save();
					return true;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return false;
			}
		}

		private static DocumentFormat.OpenXml.Packaging.OpenXmlPackage OpenOffice(string sFile, bool bEdit)
		{
			switch (Path.GetExtension(sFile ?? string.Empty).ToLowerInvariant())
			{
				case ".docx": case ".docm": case ".dotx": return DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(sFile, bEdit);
				case ".xlsx": case ".xlsm": return DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(sFile, bEdit);
				default: return null;
			}
		}

		private static DocumentFormat.OpenXml.Packaging.CustomFilePropertiesPart CustomPropertiesPart(DocumentFormat.OpenXml.Packaging.OpenXmlPackage doc)
		{
			return doc is DocumentFormat.OpenXml.Packaging.WordprocessingDocument w ? w.CustomFilePropertiesPart
				: ((DocumentFormat.OpenXml.Packaging.SpreadsheetDocument)doc).CustomFilePropertiesPart;
		}

		/// <summary>A file's data as a data URI (data:&lt;MIME type&gt;;base64,...).</summary>
		public static string GetImageDataURI(string sFileName, byte[] btData)
		{
			return "data:" + System.Web.MimeMapping.GetMimeMapping(sFileName ?? string.Empty) + ";base64," + Convert.ToBase64String(btData ?? new byte[0]);
		}
	}

	public static partial class DornenoFSO
	{
		/// <summary>A file kept in the database (database file storage) has no file at its path here.</summary>
		public static bool IsDBFile(string sPath)
		{
			return !string.IsNullOrEmpty(sPath) && !File.Exists(sPath);
		}

		/// <summary>The files of the folder matching the pattern last written before dtBefore, oldest first.</summary>
		public static string[] GetEmailFiles(string sPath, string sPattern, DateTime dtBefore)
		{
			if (!Directory.Exists(sPath)) return new string[0];
			return new DirectoryInfo(sPath).GetFiles(sPattern).Where(f => f.LastWriteTime <= dtBefore)
				.OrderBy(f => f.LastWriteTime).Select(f => f.FullName).ToArray();
		}

		/// <summary>Whether the file can be opened for reading while others hold it with the given sharing (a file still
		/// being written cannot).</summary>
		public static bool CanBeOpened(string sFile, FileShare share)
		{
			try
			{
				using (new FileStream(sFile, FileMode.Open, FileAccess.Read, share)) return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		public static string ReadAllText(string sFile, Encoding encoding)
		{
			return File.ReadAllText(sFile, encoding);
		}
	}
}

namespace Dorneno.DornenoApp.Email
{
	public partial class AppEmail
	{
		private static readonly Regex s_rxAddress = new Regex(@"^[^@\s<>""]+@[^@\s<>""]+\.[^@\s<>""]+$");

		/// <summary>A plain address (name@domain.tld).</summary>
		public static bool ValidEmailAddress(string sAddress)
		{
			return !string.IsNullOrEmpty(sAddress) && s_rxAddress.IsMatch(sAddress.Trim());
		}

		/// <summary>Mail goes through SMTP here: MAPI (a mail program on the machine) only when the setting USEMAPI is set.</summary>
		public bool UseMAPI
		{
			get { return DornenoGlobal.ConvertNullToBool(m_App.Config.S("USEMAPI")); }
		}

		/// <summary>Whether the Dorneno mailbox is a secured mailbox (its BOL2).</summary>
		public bool SecuredMailbox()
		{
			return DornenoGlobal.ConvertNullToBool(m_App.Item.QueryField("BOL2", DornenoMailboxKey));
		}

		/// <summary>The mailbox book of the address, made when there is none.</summary>
		public string EnsureEmailBookExists(string sAddress)
		{
			return CreateEmailBook(sAddress);
		}

		/// <summary>The mailbox books (ITEM_KEY, TEXT1 the name a request may address them by, URL the address).</summary>
		public DataTable GetAllEmailAddresses()
		{
			return m_App.ParamQuery("EMAILS", "SELECT I.ITEM_KEY, I.TEXT1, I.URL FROM ITEM I JOIN ITEMREL R ON R.CHILD_KEY = I.ITEM_KEY WHERE R.PARENT_KEY = {0}" +
				" AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL", "EMAIL");
		}

		/// <summary>The address of a mailbox book named by its key (or by "SMTP:" and its address): true, with the
		/// address in sAddress; false when no such book exists.</summary>
		public bool GetEmailIdFromSMTP(string sKey, ref string sAddress)
		{
			string s = (sKey ?? string.Empty).Trim();
			if (s.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase))
				s = EmailAddressKey(s.Substring(5));
			if (!s.StartsWith("EMAIL_", StringComparison.OrdinalIgnoreCase))
				return false;
			string sUrl = m_App.Item.QueryField("URL", s.ToUpperInvariant());
			if (!ValidEmailAddress(sUrl))
				return false;
			sAddress = sUrl;
			return true;
		}

		/// <summary>The plain address of "SMTP:address", "Name &lt;address&gt;" or an address.</summary>
		public string GetSmtpFromEmailAddress(string sAddress)
		{
			string s = (sAddress ?? string.Empty).Trim();
			if (s.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase))
				s = s.Substring(5).Trim();
			int i = s.IndexOf('<');
			if (i >= 0)
				s = s.Substring(i + 1).TrimEnd('>', ' ');
			return s;
		}

		/// <summary>The address (ADDRESS item) and contact (CONTACT item) whose EMAIL1 is the address: a contact's
		/// address is its parent.</summary>
		public void FindAddressFromEmail(string sEmail, ref string sAddressKey, ref string sContactKey)
		{
			foreach (DataRow dr in m_App.ParamQuery("ITEM", "SELECT ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY FROM ITEM WHERE UPPER(EMAIL1) = {0}" +
				" AND ITEMTYPE_KEY IN ('ADDRESS', 'CONTACT') AND ITEM_DELETED IS NULL ORDER BY ITEMTYPE_KEY DESC", GetSmtpFromEmailAddress(sEmail).ToUpperInvariant()).Rows)
			{
				if (dr["ITEMTYPE_KEY"].ToString() == "CONTACT")
				{
					sContactKey = dr["ITEM_KEY"].ToString();
					sAddressKey = DornenoGlobal.ConvertNullAndTrim(dr["IT_PARENT_KEY"]);
				}
				else if (sAddressKey.Length == 0)
					sAddressKey = dr["ITEM_KEY"].ToString();
				return;
			}
		}

		/// <summary>Mail to the Dorneno mailbox is registered for a sender who is a user of the application (a user
		/// item's EMAIL1).</summary>
		public bool RegisterThruDorneno(string sSender)
		{
			return new DornenoUser(m_App).UserNameFromEmailAddress(GetSmtpFromEmailAddress(sSender)).Length > 0;
		}

		private int? m_iSendPeriod, m_iRecvPeriod;

		/// <summary>The minutes between the mail send job's rounds (the setting SENDPERIOD).</summary>
		public int SendPeriod
		{
			get { return m_iSendPeriod ?? m_App.Config.S("SENDPERIOD").ConvertNullToInt32(); }
			set { m_iSendPeriod = value; }
		}

		/// <summary>The minutes between the mail reception job's rounds (the setting RECVPERIOD).</summary>
		public int RecvPeriod
		{
			get { return m_iRecvPeriod ?? m_App.Config.S("RECVPERIOD").ConvertNullToInt32(); }
			set { m_iRecvPeriod = value; }
		}

		/// <summary>Reads the mail settings again (the mailboxes are read anew when next asked).</summary>
		public void ReadSettings()
		{
			m_lAddresses = null;
			m_iSendPeriod = m_iRecvPeriod = null;
		}
	}
}
