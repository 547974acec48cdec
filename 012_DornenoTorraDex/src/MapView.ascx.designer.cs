namespace Dorneno.TorraDex
{
    public partial class MapView
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnHandlerUI;
        protected global::Dorneno.TorraDex.DornenoButtonBar dbbScan;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl scan;
        protected global::System.Web.UI.HtmlControls.HtmlIframe mapframe;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl nodata;
    }
}
