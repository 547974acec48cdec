/*
 * Registers the common, event and scan viewer scripts that the thumbnail view page needs on the
 * client; the page does nothing else on the server.
 */
using System;
using System.Web;
using Dorneno.TorraDex;
using Dorneno.DornenoApp;

namespace Dorneno.SydaFen {
	public partial class ViewFileThumbView : Dorneno.TorraDex.DornenoBasePage {

		protected void Page_Init(object sender, EventArgs e) {
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
			Common.IncludeJSFile(Page, "scanviewer.js");
		}
	}
}
