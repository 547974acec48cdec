namespace Dorneno.TorraDex
{
    public partial class DornenoSubTitle
    {
        protected global::System.Web.UI.WebControls.ImageButton imgPendingItemsList;

        protected global::System.Web.UI.HtmlControls.HtmlImage imgBookType;

        protected global::System.Web.UI.WebControls.Label lblActionCode;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPlus;

        protected global::System.Web.UI.WebControls.Button btnStatus;

        protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender1;

        protected global::System.Web.UI.WebControls.Panel pnlNewItemMenu;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulNewItemMenu;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSettings;

        protected global::AjaxControlToolkit.PopupControlExtender popupPendingItemSettings;

        protected global::System.Web.UI.WebControls.Panel pnlSettings;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstColumns;

        protected global::System.Web.UI.WebControls.HiddenField hdnPendingItemKey;

        protected global::System.Web.UI.WebControls.HiddenField hdnPostpone;
    }
}
