namespace Dorneno.SydaFen
{
    public partial class ViewEmail
    {
        protected global::System.Web.UI.HtmlControls.HtmlTitle pageTitle;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Dorneno.TorraDex.DornenoScriptManager smViewEmail;

        protected global::Dorneno.TorraDex.IxviDexViewer EmailViewerMain;
    }
}
