// The controls its markup declares (the markup is not in the first commit).

public partial class AuditOverview
{
    protected global::Dorneno.TorraDex.DornenoButtonBar dbbReportButtons;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl frameReport;
}
