using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Microsoft.Security.Application;

using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.GaltaNia;

namespace Dorneno.SydaFen
{
public class BlobItem : DornenoBasePage
{
	protected System.Web.UI.HtmlControls.HtmlIframe ddcframe;
	protected System.Web.UI.WebControls.Label lblInfo;
	protected System.Web.UI.WebControls.Button btnClose;

	/// <summary>
	/// The master page must be set before base.OnPreInit, because ASP.NET does not allow it to
	/// change after PreInit.
	/// </summary>
	protected override void OnPreInit(EventArgs e)
	{
		Common.SetWaplMasterPage(Page, typeof(DornenoPopupMaster));
		base.OnPreInit(e);
	}

	protected void Page_Init(object sender, EventArgs e)
	{
		// Dorneno common JavaScript
		Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
		Common.IncludeJSFile(Page, "jquery-3.7.1.js");
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		string sBlobKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
        string sDmdKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["DMD_KEY"]);

		// The cast to DornenoPopupMaster holds because OnPreInit set that master type.
		DornenoPopupMaster dornenoMasterPage = Master as DornenoPopupMaster;
		dornenoMasterPage.DornenoPageTitle = DornenoApp.LoadString("EDITFORMBUTTON_OPENFILE");

		Common.AddWebFonts(Header);

		// When no key is given, or the blob is missing or not viewable, the page renders with no
		// file and no message.
		if (!string.IsNullOrEmpty(sBlobKey))
		{
			// The as cast gives null when the key resolves to an object that is not an
			// IGaltaNiaBlob, which the next check covers.
			IGaltaNiaBlob galtaNia = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, DornenoApp, "BLOB") as IGaltaNiaBlob;

			if (galtaNia != null && galtaNia.Rights.MayView)
			{
				// For Firefox/Mozilla browsers the close button is hidden and only a message is
				// shown.
				if (CommonShared.BrowserTypeStartsWith("firefox|mozilla"))
				{
					btnClose.Visible = false;
					lblInfo.Text = galtaNia.Application.LoadString("FILE_CLOSE_MSG_FF");
				}
				else
				{
					btnClose.Text = galtaNia.Application.LoadString("EDITFORMBUTTON_CLOSEADMINDATA");
					// The tablet UI closes the window directly, and other clients call
					// CloseBlobItem.
					if (DornenoApp.User.CanViewTabletUI)
					{
						btnClose.OnClientClick = "javascript:window.close(); return false;";
					}
					else
					{
						btnClose.OnClientClick = "CloseBlobItem(); return false;";
					}
					lblInfo.Text = galtaNia.Application.LoadString("FILE_CLOSE_MSG");
				}
				
				// Blobitem ophalen
				CommonWebDAV.OpenFileMethod openFileMethod;
				string sOpenFileRef = CommonShared.GetOpenFileRefForBlob(galtaNia, out openFileMethod);
                // The DMD_KEY is inserted after the open action only when that text occurs past
                // position 0; for example "...&DDCACTION=OPEN" with key "K" becomes
                // "...&DDCACTION=OPEN&DMD_KEY=K".
                if (sOpenFileRef.IndexOf("&DDCACTION=OPEN") > 0 && !string.IsNullOrEmpty(sDmdKey))
                {
                    sOpenFileRef = sOpenFileRef.Replace("&DDCACTION=OPEN", "&DDCACTION=OPEN&DMD_KEY=" + sDmdKey);
                }
				switch (openFileMethod)
				{
					case CommonWebDAV.OpenFileMethod.InlineDDC: // InlineDDC direct
						ddcframe.Attributes["src"] = sOpenFileRef;
						break;
					case CommonWebDAV.OpenFileMethod.DDCWindow: // Niet via inline DDC
						// The reference is URL-encoded so it arrives at ddc.aspx as the single
						// value of u.
						ddcframe.Attributes["src"] = "ddc.aspx?u=" + System.Web.HttpUtility.UrlEncode(sOpenFileRef);
						break;
					// No iframe source is set for this method.
					case CommonWebDAV.OpenFileMethod.DCSHandler: // DCS WEB aanroep 
						break;
					case CommonWebDAV.OpenFileMethod.Streaming:
						// The token is derived from the item key and the current user name and
						// goes with the item key as R.
						string sBlobToken = CommonShared.CalculateBlobToken(galtaNia.ItemKey, galtaNia.Application.User.UserName);

						// When a tablet is detected, the blob is streamed straight into this
						// response instead of through an iframe.
						if (Dorneno.DornenoApp.Config.TabletDetected)
						{
							DornenoCommon.StreamAuthenticatedBlob(galtaNia.ItemKey, sBlobToken);
						}
						else
						{
							ddcframe.Attributes["src"] = "StreamFile.aspx?I=" + galtaNia.ItemKey + "&R=" + sBlobToken;
						}
						break;		
					case CommonWebDAV.OpenFileMethod.NotAllowed:
						// The status message is HTML-encoded before it is placed in the label.
						lblInfo.Text = DornenoGlobal.HtmlEncode (galtaNia.Application.DailyUsage.StatusMessage);
						break;
					default:
						break;
				}
			}
		}
	}
}
}
