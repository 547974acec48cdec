namespace Dorneno.TorraDex
{
    public partial class DornenoPendingItemStatusBar
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPendingItemStatus;

        protected global::System.Web.UI.WebControls.DataList dlStatusList;
    }
}
