/*
 * Shows a read-only preview of an outgoing HTML mail that was saved as a data file in the current
 * user's outbox folder, and leaves the actual sending to client script. Page_Load reads the outbox
 * directory on every request. On the first load, GeneratePreview finds the file from the DOCID
 * query value, parses it into a Message, fills the header literals and hidden fields, and rewrites
 * inline cid: image sources to point at DornenoStreamImage.aspx. Each helper catches and traces
 * its own exceptions, so a failure leaves fields empty instead of propagating.
 */
using System;
using System.Diagnostics;
using System.Web;
using Microsoft.Security.Application;
using System.IO;
using Dorneno.EvdaBex;
using Dorneno.IxviDex;
using Dorneno.TorraDex;
using Dorneno.Html;


namespace Dorneno.SydaFen
{
	public partial class DornenoHtmlEmailPreviewer : DornenoBasePage
	{

		/// <summary>
		/// Set in Page_Load on every request, postbacks included, so cmdSend_Click, which runs
		/// after Load, sees the configured value.
		/// </summary>
		private String m_sOutboxPath = String.Empty;


		#region Page Event Handlers

		protected void Page_PreInit(object sender, EventArgs e)
		{
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Background.js");
			Common.IncludeJSFile(Page, "aspx.decoshtmlemailpreviewer.js");
		}

		protected void Page_Init(object sender, EventArgs e)
		{
			Page.Title = DornenoGlobal.HtmlEncode(DornenoApp.Config.AppTitleLong + " - " + (String)HttpContext.GetGlobalResourceObject("SydaFen", "HtmlMail_Preview_PopupDornenoPageTitle"));
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			m_sOutboxPath = DornenoApp.Config.OutboxDirectory;

			if (!IsPostBack)
			{
				GeneratePreview();
			}
		}

		protected void cmdSend_Click(object sender, EventArgs e)
		{
			// Removes the whole per-user outbox folder, not only the DOCID subfolder, before
			// registering the client call to SendHTMLMail.
			DornenoFSO.DeleteDirectory(DornenoGlobal.AssemblePath(m_sOutboxPath, DornenoApp.User.UserName));
			Page.ClientScript.RegisterStartupScript(GetType(), "SendMail", "SendHTMLMail();", true);
		}
		#endregion


		#region Internal Implementation
		private void GeneratePreview()
		{
			String sPath = String.Empty;
			String sRecipients = String.Empty;

			try
			{
				sPath = GetMailDataFilePath();
				// An empty path means DOCID was missing or resolved outside the user's folder, so
				// nothing is rendered.
				if (sPath.Length > 0 && DornenoFSO.FileExists(sPath))
				{
					StreamReader reader = new StreamReader(sPath);
					String sMailData = reader.ReadToEnd();
					reader.Close();
					if (sMailData.Length > 0)
					{
						Message oMsg = new Message(DornenoGlobal.ConvertStrToByteArray(sMailData), Message.ReceiverList.RL_FILL);

						sRecipients = String.Empty;
						// Addresses are joined with ";", for example a@x and b@y become "a@x;b@y".
						// An empty list gives an empty string.
						for (int i = 0; i < oMsg.To.Count; i++)
						{
							Address oAdr = (Address)oMsg.To[i];
							if (sRecipients.Length > 0)
							{
								sRecipients += ";";
							}
							sRecipients += oAdr.EmailAddress;
						}
						litToValue.Text = DornenoGlobal.HtmlEncode(sRecipients);

						sRecipients = String.Empty;
						for (int i = 0; i < oMsg.Bcc.Count; i++)
						{
							Address oAdr = (Address)oMsg.Bcc[i];
							if (sRecipients.Length > 0)
							{
								sRecipients += ";";
							}
							sRecipients += oAdr.EmailAddress;
						}
						litBCCValue.Text = DornenoGlobal.HtmlEncode(sRecipients);

						sRecipients = String.Empty;
						for (int i = 0; i < oMsg.Cc.Count; i++)
						{
							Address oAdr = (Address)oMsg.Cc[i];
							if (sRecipients.Length > 0)
							{
								sRecipients += ";";
							}
							sRecipients += oAdr.EmailAddress;
						}
						litCCValue.Text = DornenoGlobal.HtmlEncode(sRecipients);

						litFromValue.Text = DornenoGlobal.HtmlEncode(oMsg.From.EmailAddress);
						litSubjectValue.Text = DornenoGlobal.HtmlEncode(oMsg.Subject);
						litDateValue.Text = DornenoGlobal.HtmlEncode(oMsg.MessageDate.ToShortDateString());

						sRecipients = String.Empty;
						for (int i = 0; i < oMsg.Attachments.Count; i++)
						{
							Attachment oAttach = (Attachment)oMsg.Attachments[i];
							if (sRecipients.Length > 0)
							{
								sRecipients += ";";
							}
							sRecipients += oAttach.FileName;
						}
						// With no attachments, the literal shows "None" instead of staying blank.
						if (sRecipients.Length == 0)
						{
							sRecipients = "None";
						}
						litAttachmentsValue.Text = DornenoGlobal.HtmlEncode(sRecipients);

						// The body is inserted as markup, not encoded, after image sources have
						// been rewritten.
						divPreviewer.InnerHtml = ProcessMailBody(oMsg.HtmlMessage);

						// Hidden fields hold the unencoded values. The attachment flag is the
						// string "true" or "false".
						hfSubject.Value = oMsg.Subject;
						hfSenderAddress.Value = oMsg.From.EmailAddress;
						hfSenderName.Value = oMsg.From.Name;
						hfSendAttachment.Value = (oMsg.Attachments.Count > 0)?"true":"false";
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return;
		}

		/// <summary>
		/// sResultHtml is set to the input before parsing, so a parse failure returns the original
		/// HTML unchanged.
		/// </summary>
		private String ProcessMailBody(String sHtml)
		{
			String sResultHtml = String.Empty;

			try
			{
				sResultHtml = sHtml;
				HtmlDocument oHDoc = HtmlDocument.Create(sHtml);
				ProcessImageTags(oHDoc.Nodes);
				sResultHtml = oHDoc.HTML;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResultHtml;
		}

		/// <summary>
		/// Walks the tree recursively. Image nodes are checked but not descended into, and other
		/// elements are recursed into.
		/// </summary>
		private void ProcessImageTags(HtmlNodeCollection oNodes)
		{

			try
			{

				foreach (HtmlNode oNode in oNodes)
				{
					if (oNode.IsImage())
					{
						HtmlAttribute oAttrib = null;

						oAttrib = (oNode as HtmlElement).Attributes["SRC"];

						if (IsMiraTix(oNode))
						{
							String sSrc = oAttrib.Value;

							if (sSrc.IndexOf("cid:", StringComparison.OrdinalIgnoreCase) >= 0)
							{
								// The whole source is uppercased before "CID:" is removed, so
								// "cid:abc@x" becomes "ABC@X". Replace removes every occurrence of
								// "CID:".
								String sCID = sSrc.ToUpper().Replace("CID:", string.Empty);

								sSrc = "DornenoStreamImage.aspx?CID=" + sCID + "&DOCID=" + GetQueryString("DOCID");

							}

							oAttrib.Value = sSrc;
						}

					}
					else if (oNode.IsElement())
					{
						HtmlElement oElem = oNode as HtmlElement;
						ProcessImageTags(oElem.Nodes);
					}

				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

		}

		/// <summary>
		/// Returns true only for an image whose ID, after its last underscore, is exactly 32
		/// characters long and whose SRC contains "cid:" in any case. Any exception here yields
		/// false.
		/// </summary>
		private Boolean IsMiraTix(HtmlNode oNode)
		{
			Boolean bResult = false;

			try
			{
				if (oNode == null)
				{
					return bResult;
				}

				if (oNode.IsImage())
				{
					HtmlAttribute oAttrib = null;
					HtmlElement oElem = (oNode as HtmlElement);

					oAttrib = oElem.Attributes["SRC"];
					String id = oElem.Attributes["ID"].Value;
					if (id.Length > 0)
					{
						int i = id.LastIndexOf('_');
						if (i >= 0)
						{
							id = id.Substring(i + 1);
						}
					}
					if (id.Length == 32)
					{
						String s = oAttrib.Value;
						if (s.Length > 0)
						{
							bResult = s.ToLower().IndexOf("cid:") >= 0;
						}
					}
				}

			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}


			return bResult;
		}

		private String GetQueryString(String sParam)
		{
			String sResult = String.Empty;

			try
			{
				if (Request != null && Request.QueryString != null)
				{
					// The value passes through the AntiXss sanitizer before it is used as a path
					// segment or placed in a URL.
					sResult = Sanitizer.GetSafeHtmlFragment(Request.QueryString[sParam]);
				}

			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResult;
		}

		private String GetMailDataFilePath()
		{
			String sResult = String.Empty;

			try
			{
				String sDocID = GetQueryString("DOCID");
				if (sDocID.Length > 0)
				{
					String sUserPath = DornenoGlobal.AssemblePath(m_sOutboxPath, DornenoApp.User.UserName);
					String sFilePath = DornenoGlobal.AssemblePath(sUserPath, sDocID);
					sFilePath = DornenoGlobal.AssemblePath(sFilePath, "maildata0001.txt");
					// Rejects DOCID values such as "..\\other" whose full path lands outside the
					// user's folder.
					if (IsInsideFolder(sFilePath, sUserPath))
					{
						sResult = sFilePath;
					}
				}

			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sResult;
		}

		private static Boolean IsInsideFolder(String sPath, String sFolder)
		{
			// A separator is appended so that a folder "C:\out\bob" does not match
			// "C:\out\bobby\file". The comparison ignores case.
			String sBase = Path.GetFullPath(sFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(sPath).StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
		}
		#endregion

	}
}
