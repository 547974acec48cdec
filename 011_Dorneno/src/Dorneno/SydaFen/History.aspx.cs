/*
 * Popup page that shows the change history of the item named by the query values "I" and
 * "ITEMTYPE". The title comes from the string whose id is in TITLE_ID, or else from a default
 * resource. History is shown only when the user holds the HistoryView action right and the item
 * itself allows viewing. Otherwise the localized no-access text, with "{0}" replaced by the action
 * name, is made visible. Exceptions are traced and leave the page as far as it got.
 */
namespace Dorneno.SydaFen
{
    using System;
    using System.Web;
    using Dorneno.GaltaNia;
	using Dorneno.TorraDex;

	public class History : DornenoBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl divHistory;
		protected GaltaNiaHistoryControl hist;
		protected System.Web.UI.WebControls.Label dtNoAccess;

		protected override void OnPreInit(EventArgs e)
		{
			// A master page can only be chosen in PreInit or earlier, hence this override and the
			// call before the base handler.
			Dorneno.TorraDex.Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
			base.OnPreInit(e);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
            try
            {
                string sPopupTitle = string.Empty;
                string sTitleId = Dorneno.TorraDex.Common.GetSafeHtmlQueryString("TITLE_ID");
                if (!string.IsNullOrEmpty(sTitleId))
                    sPopupTitle = DornenoApp.LoadString(sTitleId);
                else
                    sPopupTitle = (String)HttpContext.GetGlobalResourceObject("SydaFen", "History_PopupDornenoPageTitle");

				((DornenoPopupMaster)Master).DornenoPageTitle = sPopupTitle;

				string sAccessDenied = string.Empty;
                bool bAccessDenied = false;
                if (DornenoApp.User.CheckActionButtonRight(Dorneno.EvdaBex.DornenoUser.DornenoActionButtonRights.HistoryView))
                {
                    // LoadHistory returns false both for a missing item key and for an item the
                    // user may not view, so both cases show the same no-access text.
                    if (!LoadHistory())
                        bAccessDenied = true;
				}
                else
                    bAccessDenied = true;

                if (bAccessDenied)
                {
                    sAccessDenied = GetGlobalResourceObject("SydaFen", "NoAccess").ToString();
                    sAccessDenied = sAccessDenied.Replace("{0}", GetGlobalResourceObject("SydaFen", "ViewChangeHistory").ToString());
                    this.dtNoAccess.Text = sAccessDenied;
                    this.dtNoAccess.Visible = true;
                }
			}
			catch(Exception exc)
			{
				System.Diagnostics.Trace.WriteLine(exc);
			}
		}

        private bool LoadHistory()
        {
            string sItemKey = Dorneno.TorraDex.Common.GetSafeHtmlQueryString("I");
            string sItemType = Dorneno.TorraDex.Common.GetSafeHtmlQueryString("ITEMTYPE");
            if (!string.IsNullOrEmpty(sItemKey))
            {
                IGaltaNia tItem = GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp, sItemType);
                if (tItem.Rights.MayView)
                {
                    this.hist.Item = tItem;
                    this.divHistory.Visible = true;
                    return true;
                }
            }
            return false;
        }
    }
}
