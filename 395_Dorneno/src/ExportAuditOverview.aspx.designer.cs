// The controls its markup declares (the markup is not in the first commit).

public partial class ExportAuditOverview
{
    protected global::System.Web.UI.WebControls.CheckBox chkDeleteRecords;
    protected global::Dorneno.TorraDex.DornenoButtonBar dbbReportButtons;
    protected global::System.Web.UI.WebControls.Image imgTargetDatabase;
    protected global::System.Web.UI.WebControls.Label lblTargetDatabase;
}
