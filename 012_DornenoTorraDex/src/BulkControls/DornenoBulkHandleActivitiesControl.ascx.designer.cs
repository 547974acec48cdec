namespace Dorneno.TorraDex.BulkControls
{
    public partial class DornenoBulkHandleActivitiesControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Panel pnlData;

        protected EditForm MainEditForm;

        protected global::System.Web.UI.WebControls.Button btnHandle;
    }
}
