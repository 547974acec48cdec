namespace Dorneno.TorraDex
{
    public partial class ReportViewer
    {
        protected global::System.Web.UI.WebControls.Label Title;

        protected global::System.Web.UI.WebControls.ImageButton btnToPdf;

        protected global::System.Web.UI.WebControls.ImageButton btnReportSchedular;

        protected global::System.Web.UI.WebControls.Label ExplainingText;

        protected global::System.Web.UI.HtmlControls.HtmlIframe iFrame;
    }
}
