namespace Dorneno.TorraDex
{
    public partial class DornenoProgressBarCtl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable tblProgressImage;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trReportProgressImage;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdShowResult;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnShowReport;
    }
}
