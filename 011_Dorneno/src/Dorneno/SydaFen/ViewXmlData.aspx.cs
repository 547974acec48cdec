using System;
using System.Web;
using System.Web.UI;
using System.Text;
using Dorneno.TorraDex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using System.Web.Services;
using System.Threading.Tasks;

namespace Dorneno.SydaFen {
	public partial class ViewXmlData : DornenoBasePage {
		/// <summary>
		/// Set only by LoadItem; Render reads it only after LoadItem has returned true, so it is
		/// non-null there.
		/// </summary>
		private IGaltaNia m_di;

		protected void Page_Init(object sender, EventArgs e) {
			Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
			Common.IncludeJSFile(Page, "jquery-3.7.1.js");
			Common.AddWebFonts(Header);
		}

		protected void Page_Load(object sender, EventArgs e) {
			// Withdraw signing semmost when the user click on button stop connecting.
			if (DornenoGlobal.ConvertNullToBool(Common.GetSafeHtmlQueryString("WDRTRN"))){
			   ProcessWithdrawSiginingTransaction();
			}
		}

		protected override void Render(HtmlTextWriter writer) {
			try {
				string accessMessage = String.Empty;
				App app = DornenoApp;
				if (LoadItem(app)) {
					// An item with no container is treated as belonging to an active book.
					bool activeBook = (m_di.Container != null) ? m_di.Container.CheckBookProperty(App.BookProperty.active) : true;
					string xmlData = app.DBXML.GetExternalItemDataAsHTML(m_di.ItemKey, activeBook);
					// If there is no data yet and the caller asked for progress, a placeholder
					// page is used instead: a wait image, the transaction message and the
					// viewxmldata script.
					if (xmlData.Length == 0 && DornenoGlobal.ConvertNullToBool(Common.GetSafeHtmlQueryString("ShowProgress"))) {
						xmlData = "<head><title>" + app.LoadString("EDITFORMBUTTON_ITEMINFO") + "</title>"
                            + CommonWeb.IncludeJavascriptMarkup("aspx.viewxmldata.js", true, true, "|Dorneno.TorraDex.Background|")
                            + "<style>.element {font-family: 'Proxima Nova Rg', sans-serif; font-weight: bold; color:  #333333; font-size: 15px;}</style></head><body><table><tr><td class='element'><img id='imgSignInfoMsg' width='18px' style='vertical-align: bottom' src='images/wait24black.gif'/>&nbsp;" + app.LoadString("DOCUMENT_TRANSACTION_INFO") + "</td></tr></table>";
					}
					System.Text.StringBuilder formattedHtml = CommonShared.FormatHtmlIScroll(app, ref xmlData);
					// Only when the XSL file name contains bag.xslt (case-insensitive) are the
					// Google key placeholders in the map and street view URLs replaced with the
					// configured keys.
					if (m_di.XslFileName.IndexOf("bag.xslt", StringComparison.InvariantCultureIgnoreCase) >= 0) {
						formattedHtml.Replace("maps?key=YOUR_GOOGLE_API_KEY", "maps?key=" + app.Config.GMapApiKey);
						formattedHtml.Replace("streetview?key=YOUR_GOOGLE_API_KEY", "streetview?key=" + app.Config.GStreetviewApiKey);
					}
					writer.Write(formattedHtml.ToString());
				}
				else {
					// The {0} placeholder in the NoAccess resource text is filled with the
					// ViewChangeHistory text.
					accessMessage = GetGlobalResourceObject("SydaFen", "NoAccess").ToString();
					accessMessage = accessMessage.Replace("{0}", GetGlobalResourceObject("SydaFen", "ViewChangeHistory").ToString());
					writer.Write(accessMessage);
				}
			}
			catch (Exception ex) {
				// Any failure is traced and reported to the client with an error status.
				System.Diagnostics.Trace.WriteLine(ex);
				Response.StatusCode = 500;
			}
		}

		/// <summary>
		/// Returns true only when a non-empty key resolves to an existing item; with an empty key,
		/// m_di is left untouched.
		/// </summary>
		private bool LoadItem(Dorneno.DornenoApp.App app) {
			string itemKey = Common.GetSafeHtmlQueryString("I");
			if (!String.IsNullOrEmpty(itemKey)) {
				m_di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(itemKey, app);
				if (m_di != null && m_di.Exists)
					return true;
			}
			return false;
		}

		[WebMethod]
		public static string GetItemTimestamp() {
			if (HttpContext.Current.User.Identity.IsAuthenticated) {
				return CommonWeb.GetDornenoApp(HttpContext.Current).Item.GetItemTimeStamp(Dorneno.TorraDex.Common.GetSafeHtmlQueryString("I"));
			}
			return null;
		}

		/// <summary>
		/// Withdraw signing semost when the user click on button stop connecting.
		/// </summary>
        private async Task ProcessWithdrawSiginingTransaction() {
			try {
				string docKey = Common.GetSafeHtmlQueryString("I");
				string transactionId = Common.GetSafeHtmlQueryString("TID");
				// A missing or malformed TID makes Guid.Parse throw, and the catch below only
				// traces that exception.
				if (DornenoApp.Config.SigningServiceEnabledWithZynyoServiceProvider && !String.IsNullOrEmpty(docKey)){		
					using (var signing = new Signing(DornenoApp)) {
						await signing.WithdrawSiginingTransaction(docKey, Guid.Parse(transactionId));
					}
				}
			}
			catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(ex);
			}			
		}

	}

}
