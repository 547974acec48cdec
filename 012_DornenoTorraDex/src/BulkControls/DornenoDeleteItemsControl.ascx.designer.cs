namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoDeleteItemsControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected global::System.Web.UI.WebControls.Label lblDelete;

        protected global::System.Web.UI.WebControls.Label lblDeleteWarning;

        protected global::System.Web.UI.WebControls.Button btnDeleteItem;
    }
}
