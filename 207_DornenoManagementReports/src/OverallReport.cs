/*
 * Defines the overall report. It registers seven overall parts and, ignoring its input, returns
 * the hierarchical book keys under the configured root book for ReportDataCollector.CollectData.
 * Its file name OverallReport.trdx is also checked by NumberOfCasesCalculator, which then counts a
 * processed case as started and processed even when its DATE5 lies outside the window.
 */
namespace Dorneno.ManagementReports
{
    public class OverallReport:ReportBase
    {
       public OverallReport(Dorneno.DornenoApp.App app) : base(app) { }
        public override void InitReportParts()
        {
            this.Parts.Add(new ReportParts.Overall.TotalNumberOfCases(this));
            this.Parts.Add(new ReportParts.Overall.TotalOfOpenCases(this));
            this.Parts.Add(new ReportParts.Overall.TotalNumberOfCasesByDepartment(this));
            this.Parts.Add(new ReportParts.Overall.TotalOfProcessedCases(this));
            this.Parts.Add(new ReportParts.Overall.TotalOfOpenCasesByDepartment(this));
            this.Parts.Add(new ReportParts.Overall.TotalOfProcessedCasesByDepartment(this));
            this.Parts.Add(new ReportParts.Overall.TotalNumberOfCasesByDate(this));
        }

        public override string ReportFileName
        {
            get { return "OverallReport.trdx"; }
        }
        public override ReportBase.CaseReportType ReportType
        {
            get { return ReportBase.CaseReportType.OverallReport; }
        }

        public override string collectData(string keys)
        {
            keys = this.App.Item.GetPossibleHierachicalBookKeys(this.App.Config.ZtcRootBookKey, string.Empty, this.App.Config.ZtcRootBookKey, "R");
            return keys;
        }
    }
}
