namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoBulkLinkCatchwordControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Panel pnlData;

        protected SelectCatchword scCatchword;

        protected global::System.Web.UI.WebControls.Button btnClearSelection;

        protected global::System.Web.UI.WebControls.Button btnOk;
    }
}
