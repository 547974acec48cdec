/*
 * Saves sticky notes on a scan from a popup window, then reloads the window that opened it with
 * notes shown. The scan key and the note position come from the query string, and the text comes
 * from the text area. After saving, a startup script rewrites the opener's URL and closes the
 * popup.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
using System.Text;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;


namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for SetNotes.
    /// </summary>
	public class SetNotes : Dorneno.TorraDex.DornenoBasePage
	{                    
        #region ControlID's
        protected HtmlTextArea txtNotes;
		protected Button btnSaveNotes;
        #endregion
	
        #region Event Handlers
        protected override void OnPreInit(EventArgs e)
        {
            // The master page is set before base.OnPreInit, while the page cycle still allows the
            // master page to be changed.
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }
         
		protected void Page_Load(object sender, System.EventArgs e)
		{
            this.btnSaveNotes.Text = DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_SAVENOTES"));
		}

        protected void btnSaveNotes_Click(object sender, System.EventArgs e)
		{
			string sScanKey = string.Empty;
			string sLeft = string.Empty;
			string sTop = string.Empty;
            
			try
			{
				sScanKey = Common.GetSafeHtmlQueryString("SCAN");
				sLeft = Common.GetSafeHtmlQueryString("LEFT");				
				sTop = Common.GetSafeHtmlQueryString("TOP");

                // The key is resolved as a SCAN item, and the LEFT and TOP strings are converted
                // to numbers for the note position. Any exception here is only traced, and the
                // popup then stays open because no close script is added.
                IGaltaNiaScan dicScan = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sScanKey, this.DornenoApp, "SCAN") as IGaltaNiaScan;
                dicScan.SaveStickyNotes(this.txtNotes.Value.Trim(), DornenoGlobal.ConvertStrToNum(sLeft), DornenoGlobal.ConvertStrToNum(sTop));               				

				this.AddClientScript();
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		#endregion

		#region Private Class Procedures
		private void AddClientScript()
		{			
			try
			{
				string sShowMarkers = Common.GetSafeHtmlQueryString("SHOWMARKERS");

				StringBuilder sJavascript = new StringBuilder();
				sJavascript.Append("<script language='javascript'>");
                // Example: an opener URL containing &SHOWNOTES=0 gets &SHOWNOTES=1 instead. One
                // already holding &SHOWNOTES=1 is kept, and any other gets &SHOWNOTES=1 appended.
                sJavascript.Append("  var s = self.opener.location.href; ");
                sJavascript.Append(" var pos = s.indexOf('&SHOWNOTES=0'); ");
				sJavascript.Append(" if (pos != -1)  { s = s.replace('&SHOWNOTES=0', '&SHOWNOTES=1'); } ");
                sJavascript.Append(" else if (s.indexOf('&SHOWNOTES=1') !=-1) {} else { s+='&SHOWNOTES=1'; } ");
				// Any non-empty SHOWMARKERS value appends &SHOWMARKERS=1, even if the URL already
				// contains it.
				if(sShowMarkers.Length > 0)
				{
					sJavascript.Append(" s+='&SHOWMARKERS=1'; ");
				}

                // location.replace is used where available, so the reload does not add a browser
                // history entry. Otherwise the location is assigned.
                sJavascript.Append(" if (typeof self.opener.document.location.replace != 'undefined') self.opener.document.location.replace(s); ");
                sJavascript.Append(" else ");
                sJavascript.Append("  self.opener.document.location = s; ");
                sJavascript.Append("  self.close(); ");
                sJavascript.Append(" </script>");

				if(!this.ClientScript.IsClientScriptBlockRegistered("CloseStickyNotes"))
				{
					this.ClientScript.RegisterStartupScript(this.GetType(), "CloseStickyNotes", sJavascript.ToString(), false);
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
		#endregion			
	}
}
