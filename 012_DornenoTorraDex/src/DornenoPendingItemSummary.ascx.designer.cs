namespace Dorneno.TorraDex
{
    public partial class DornenoPendingItemSummary
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummaryfirstrow;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummarydatafirstrow;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor hlMoreinfo;

        protected global::System.Web.UI.WebControls.Label lblMoreInfo;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummarysecondrow;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummarydatasecondrow;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divShareSettings;

        protected global::System.Web.UI.HtmlControls.HtmlAnchor hlShare;

        protected global::System.Web.UI.WebControls.Label lblShare;

        protected global::AjaxControlToolkit.PopupControlExtender popupPendingItemShareOptions;

        protected global::System.Web.UI.WebControls.Panel pnlShareSettings;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstColumns;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummarythirdrow;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divsummarydatathirdrow;
    }
}
