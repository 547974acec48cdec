using System;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
	public partial class XmlSchema : Dorneno.TorraDex.DornenoBasePage
	{
		protected override void OnPreInit(EventArgs e) {
			// The master page must be chosen in PreInit, before the page builds its control tree.
			Dorneno.TorraDex.Common.SetWaplMasterPage(this, typeof(Dorneno.TorraDex.DornenoPopupMaster));
			base.OnPreInit(e);
		}

		protected void Page_Init(object sender, EventArgs e) {
			DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, "XmlSchema");
			
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
		}
		protected void Page_Load(object sender, EventArgs e) {
			string nodeKey = Common.GetSafeHtmlQueryString("I");
			if (nodeKey != null && nodeKey.Length > 0) {
				xmlSchema.XmlSchemaKey = nodeKey;
				string query = Common.GetSafeHtmlQueryString("QRY");
				if (query != null && query.Length > 0)
					xmlSchema.XPathQuery = query;
			}
		}
	}
}
