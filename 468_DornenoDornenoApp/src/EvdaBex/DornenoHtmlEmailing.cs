// An HTML mailing, which the bulk actions (390), the computer actions and the background services send and the first
// commit declares nowhere, written from its callers: the HTML template (an HTMLTEMPLATE item's content) goes to the
// e-mail addresses (EMAIL1) of the main item, or of the addresses and contacts linked to it or chosen, one mail each;
// as a preview it is written to a file instead.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Email;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoHtmlEmailing
	{
		private readonly App m_App;
		private readonly string m_sReplyName;
		private readonly string m_sSubject;
		private readonly string m_sReplyAddress;
		private readonly List<string> m_lstRecipients = new List<string>();
		private IGaltaNia m_diMainItem;

		/// <summary>A mailing whose reply is given as "Name &lt;address&gt;".</summary>
		public DornenoHtmlEmailing(App app, string sMailingKey, string sReply, string sSubject)
			: this(app, sMailingKey, ReplyPart(sReply, false), sSubject, ReplyPart(sReply, true), false)
		{
		}

		private static string ReplyPart(string sReply, bool bAddress)
		{
			string s = sReply ?? string.Empty;
			int i = s.LastIndexOf('<');
			if (i < 0)
				return bAddress ? s.Trim() : string.Empty;
			return bAddress ? s.Substring(i + 1).TrimEnd('>', ' ') : s.Substring(0, i).Trim();
		}

		public DornenoHtmlEmailing(App app, string sMailingKey, string sReplyName, string sSubject, string sReplyAddress, bool bIncludeAttachedFile)
		{
			m_App = app;
			m_sReplyName = sReplyName ?? string.Empty;
			m_sSubject = sSubject ?? string.Empty;
			m_sReplyAddress = sReplyAddress ?? string.Empty;
			IncludeAttachedFile = bIncludeAttachedFile;
			if (!string.IsNullOrEmpty(sMailingKey))
				HtmlTemplate = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMailingKey, app) as IGaltaNiaHtmlTemplate;
		}

		public IGaltaNiaHtmlTemplate HtmlTemplate { get; private set; }
		/// <summary>The address that answers go to: the mail goes from it when no reply address was given.</summary>
		public string ReplyTo { get; set; }
		/// <summary>The case's result remarks (CaseResultRemarks) follow the template's text.</summary>
		public bool IncludeCaseResultRemarks { get; set; }
		public string CaseResultRemarks { get; set; }
		/// <summary>The main item's files go with each mail.</summary>
		public bool IncludeAttachedFile { get; set; }
		/// <summary>The mailing is written to a preview file, not sent.</summary>
		public bool ShowPreview { get; set; }
		public string SelectedRoleKey { get; set; }
		/// <summary>The addresses and contacts chosen (keys separated by "|"); none: those linked to the main item.</summary>
		public string SelectedAddressesContacts { get; set; }
		/// <summary>The preview file's name (in the temp folder, .html) of the last preview.</summary>
		public string MailPreviewFileGUID { get; private set; }
		public int MailsSent { get; private set; }

		public void AddMainItem(IGaltaNia diItem)
		{
			m_diMainItem = diItem;
		}

		public void AddRecipientsFromMainItem()
		{
			AddRecipientsFromMainItem(false);
		}

		/// <summary>The main item's own address; with bFromRelations those of the chosen, else the linked, addresses and
		/// contacts.</summary>
		public void AddRecipientsFromMainItem(bool bFromRelations)
		{
			if (m_diMainItem == null)
				return;
			var lstKeys = new List<string>();
			if (!bFromRelations)
				lstKeys.Add(m_diMainItem.ItemKey);
			else if (!string.IsNullOrEmpty(SelectedAddressesContacts))
				lstKeys.AddRange(SelectedAddressesContacts.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
			else
				foreach (DataRow dr in m_App.ParamQuery("ITEMREL", "SELECT CHILD_KEY FROM ITEMREL WHERE PARENT_KEY = {0} AND CHILD_TYPE IN ('ADDRESS', 'CONTACT') AND ITEMREL_DELETED IS NULL", m_diMainItem.ItemKey).Rows)
					lstKeys.Add(dr[0].ConvertNullAndTrim());
			foreach (string sKey in lstKeys)
			{
				string sAddress = m_App.Item.QueryField("EMAIL1", sKey).ConvertNullAndTrim();
				if (sAddress.Length > 0 && !m_lstRecipients.Contains(sAddress))
					m_lstRecipients.Add(sAddress);
			}
		}

		/// <summary>Sends the template to each recipient (bSend), else writes the preview file; true when every mail went.</summary>
		public bool Send(bool bSend)
		{
			string sHtml = HtmlTemplate == null ? string.Empty : HtmlTemplate.GetTemplateContent();
			if (IncludeCaseResultRemarks && !string.IsNullOrEmpty(CaseResultRemarks))
				sHtml += "<p>" + System.Net.WebUtility.HtmlEncode(CaseResultRemarks) + "</p>";
			if (!bSend)
			{
				MailPreviewFileGUID = Guid.NewGuid().ToString("N");
				string sDir = string.IsNullOrEmpty(m_App.Config.TempPath) ? System.IO.Path.GetTempPath() : m_App.Config.TempPath;
				System.IO.File.WriteAllText(DornenoGlobal.AssemblePath(sDir, MailPreviewFileGUID + ".html"), sHtml);
				return true;
			}
			bool bAll = true;
			foreach (string sTo in m_lstRecipients)
			{
				var p = new SendEmailParameter();
				p.Initialize();
				p.To = sTo;
				p.Subject = m_sSubject;
				p.HtmlBodyText = sHtml;
				p.ItemKey = m_diMainItem == null ? string.Empty : m_diMainItem.ItemKey;
				if (m_sReplyAddress.Length == 0 && !string.IsNullOrEmpty(ReplyTo))
					p.From = ReplyTo;
				if (m_sReplyAddress.Length > 0)
					p.From = m_sReplyName.Length > 0 ? m_sReplyName + " <" + m_sReplyAddress + ">" : m_sReplyAddress;
				if (IncludeAttachedFile && m_diMainItem != null)
				{
					p.SelectedFiles = "ALL";
					m_App.Email.SetAttachments(p, p.SelectedFiles, string.Empty, m_diMainItem);
				}
				if (m_App.Email.SendEmail(p))
					MailsSent++;
				else
					bAll = false;
			}
			return bAll;
		}
	}
}
