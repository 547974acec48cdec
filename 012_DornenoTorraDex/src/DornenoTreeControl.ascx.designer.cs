namespace Dorneno.TorraDex
{
    public partial class DornenoTreeControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TreeviewDiv;
        protected global::System.Web.UI.WebControls.TreeView tvwBooks;
        protected global::System.Web.UI.WebControls.Panel pnlButtons;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trButtonBar;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdButtonBarLeft;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdButtonBarRight;
        protected global::Dorneno.TorraDex.DornenoButtonBar dbb;
        protected global::System.Web.UI.WebControls.HiddenField hfSelectedBookKeys;
    }
}
