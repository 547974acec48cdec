namespace Dorneno.SydaFen
{
    public partial class PendingItems
    {
        protected global::Dorneno.TorraDex.DornenoScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel upMain;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divExpand;
        protected global::System.Web.UI.WebControls.ImageButton btnExpand;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPendingItemExplorer;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl leftcol;
        protected global::System.Web.UI.WebControls.HiddenField hdnParentKey;
        protected global::System.Web.UI.WebControls.Panel popupPlaceHolder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCollapse;
        protected global::System.Web.UI.WebControls.ImageButton btnCollapse;
        protected global::Dorneno.TorraDex.DornenoUserImage dui;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCurrentUser;
        protected global::System.Web.UI.WebControls.Label lblUser;
        protected global::System.Web.UI.WebControls.Panel pnlNewDropDown;
        protected global::AjaxControlToolkit.PopupControlExtender mnuUserMenu;
        protected global::System.Web.UI.WebControls.Panel pnlUserMenu;
        protected global::System.Web.UI.WebControls.Menu mnuFilter;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender cpHeader;
        protected global::System.Web.UI.WebControls.Panel pnlMoreFilterHeader;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblDescription;
        protected global::System.Web.UI.WebControls.Image imgExpandCollapse;
        protected global::System.Web.UI.WebControls.Panel pnlMoreFilter;
        protected global::System.Web.UI.WebControls.Menu mnuMoreFilter;
        protected global::Dorneno.TorraDex.DornenoBookTable dbtList;
    }
}
