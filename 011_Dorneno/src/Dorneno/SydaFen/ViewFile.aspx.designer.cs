namespace Dorneno.SydaFen
{
    public partial class ViewFile
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl fsScanviewer;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl fsScanviewerSidebar;
    }
}
