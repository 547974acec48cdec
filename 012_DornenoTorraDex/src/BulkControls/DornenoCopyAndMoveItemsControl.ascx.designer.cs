namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoCopyAndMoveItemsControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected global::System.Web.UI.WebControls.Label lblCopyAndMove;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblSelect;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSelectTree;

        protected DornenoTreeControl CopyTreeControl;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSelectBook;

        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentItemKey;

        protected DornenoBookTable dbt;

        protected global::System.Web.UI.WebControls.Button btnCopyItem;

        protected global::System.Web.UI.WebControls.Button btnMoveWithNumber;

        protected global::System.Web.UI.WebControls.Button btnMove;
    }
}
