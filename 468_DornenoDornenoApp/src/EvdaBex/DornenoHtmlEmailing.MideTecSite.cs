// The MideTec site's (011) send e-mail page keeps the mail it sends as a file of the answer document: the mail (from,
// to, cc, subject, the HTML body, the files sent with it) is written as an .eml file (System.Net.Mail's pickup folder,
// under the temporary path) and stored as a new file (BLOB) of the linked item.
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Email;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoHtmlEmailing
	{
		/// <summary>Stores the mail as an .eml file of the item (named sFileName, else after the subject); true when the file was stored.</summary>
		public bool CreateAndLinkMailFile(SendEmailParameter eParam, IGaltaNia diLinkedItem, string sFileName, bool bUnused)
		{
			if (eParam == null || diLinkedItem == null || !diLinkedItem.Exists)
				return false;
			string sDir = DornenoGlobal.AssemblePath(string.IsNullOrEmpty(m_App.Config.TempPath) ? Path.GetTempPath() : m_App.Config.TempPath, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(sDir);
			try
			{
				string sSubject = string.IsNullOrEmpty(eParam.Subject) ? m_sSubject : eParam.Subject;
				string sFrom = string.IsNullOrEmpty(eParam.From) ? (m_sReplyAddress.Length > 0 ? m_sReplyAddress : m_App.Email.DornenoMailboxFrom()) : eParam.From;
				using (MailMessage mail = new MailMessage())
				{
					if (!string.IsNullOrEmpty(sFrom))
						mail.From = new MailAddress(sFrom);
					foreach (string s in (eParam.To ?? string.Empty).Split(';', ',').Select(a => a.Trim()).Where(a => a.Length > 0))
						mail.To.Add(s);
					foreach (string s in (eParam.Cc ?? string.Empty).Split(';', ',').Select(a => a.Trim()).Where(a => a.Length > 0))
						mail.CC.Add(s);
					mail.Subject = sSubject;
					mail.IsBodyHtml = !string.IsNullOrEmpty(eParam.HtmlBodyText) || HtmlTemplate != null;
					mail.Body = !string.IsNullOrEmpty(eParam.HtmlBodyText) ? eParam.HtmlBodyText : HtmlTemplate != null ? HtmlTemplate.GetTemplateContent() : eParam.BodyText ?? string.Empty;
					foreach (string sAttachment in eParam.Attachments.Where(File.Exists))
						mail.Attachments.Add(new Attachment(sAttachment));
					using (SmtpClient smtp = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = sDir })
						smtp.Send(mail);
				}
				string sEml = Directory.GetFiles(sDir, "*.eml").FirstOrDefault();
				if (sEml == null)
					return false;
				string sName = !string.IsNullOrEmpty(sFileName) ? sFileName : DornenoGlobal.StripIlligalDirChars(string.IsNullOrEmpty(sSubject) ? "mail" : sSubject) + ".eml";
				IGaltaNiaBlob diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
				if (diBlob == null)
					return false;
				diBlob.Application = m_App;
				return diBlob.NewItem(diLinkedItem.ItemKey, "BLOB") && diBlob.StoreFile(diLinkedItem.ItemKey, sEml, sName);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return false;
			}
			finally
			{
				try { Directory.Delete(sDir, true); } catch (IOException) { }
			}
		}
	}
}
