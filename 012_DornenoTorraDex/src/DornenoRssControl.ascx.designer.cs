namespace Dorneno.TorraDex
{
    public partial class DornenoRssControl
    {
        protected global::System.Web.UI.WebControls.Panel pnlBookContent;

        protected DornenoPaginationControl dpc;

        protected global::System.Web.UI.WebControls.ImageButton btnRefresh;
    }
}
