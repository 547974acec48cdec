namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralWeeklyReport
    {
        private Dorneno.Kcs.Reports.DataSource.ReportSettings reportSettings;
        private Dorneno.Kcs.Reports.DataSource.ReportDataBuilder reportDataBuilder;
        private string location;
        private System.Collections.Generic.List<Telerik.Reporting.TextBox> headerTextBoxList;
        private System.Collections.Generic.List<Telerik.Reporting.TextBox> blankHeaderTextBoxList;
        private Telerik.Reporting.Drawing.FormattingRule formattingRuleBlank;
        private Telerik.Reporting.Drawing.FormattingRule formattingRule;
    }
}
