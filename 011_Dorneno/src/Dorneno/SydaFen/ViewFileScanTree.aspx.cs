/*
 * Sets up the scan tree page. Users who may view scan frame mode get the viewer scripts and a
 * client variable holding the initial selection mode. Other users get only a no-access message,
 * added at the top of the page.
 */
using System;
using System.Web;
using System.Web.UI;
using Dorneno.TorraDex;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen {
	public partial class ViewFileScanTree : Dorneno.TorraDex.DornenoBasePage {

		public string InitialSelection {
			// The selection-mode enum is cast to its integer value, converted to a string and
			// JS-encoded, so it can be placed directly into script.
			get { return Dorneno.EvdaBex.DornenoGlobal.JSEncode(Dorneno.EvdaBex.DornenoGlobal.ConvertNumToStr((int)DornenoApp.User.CurrentPageSelectionMode)); }
		}

		protected void Page_Init(object sender, EventArgs e) {
			if (DornenoApp.User.CanViewScanFrameMode) {
				Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
				Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
				Common.IncludeJSFile(Page, "scanviewer.js");
				Common.IncludeJSFile(Page, "aspx.viewfilescantree.js");
				Common.IncludeJSFile(Page, "Dorneno.TorraDex.Background.js");
				string pageSelection = Common.GetSafeHtmlQueryString("SelectedNodes");
				string selection = InitialSelection;
				// Any non-empty SelectedNodes query value forces selection mode 2, which overrides
				// the user's stored mode.
				if (!string.IsNullOrEmpty(pageSelection)) {
					selection = "2";
				}
				ScriptManager.RegisterClientScriptBlock(Page, GetType(), "InitialSelection", "m_iPageSelection=" + selection + ";", true);
			} else {
				System.Web.UI.HtmlControls.HtmlGenericControl div = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
				div.InnerText = DornenoApp.LoadString("NO_ACCESS_BULK_SCAN");
				Page.Controls.AddAt(0, div);
			}
		}
	}
}
