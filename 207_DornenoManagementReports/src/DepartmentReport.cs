/*
 * Defines the department report: it registers ten department parts and supplies the hierarchical
 * book keys under the configured root book. ReportBase.Generate recognises its file name and
 * passes these keys to CollectDepartmentData, together with the caller's key as the department
 * name. Generate also adds the department title parameter for this report.
 */
using System.Resources;
using Telerik.Reporting;
using Telerik.Reporting.XmlSerialization;
using Telerik.Reporting.Processing;
using Dorneno.EvdaBex;
using System.Web.Caching;

namespace Dorneno.ManagementReports
{
    public class DepartmentReport : ReportBase
    {
        public DepartmentReport(Dorneno.DornenoApp.App app) : base(app) { }
        public override void InitReportParts()
        {
            this.Parts.Add(new ReportParts.Department.NumberOfCases(this));
            this.Parts.Add(new ReportParts.Department.ClosedCases(this));
            this.Parts.Add(new ReportParts.Department.OpenCases(this));
            this.Parts.Add(new ReportParts.Department.TotalNumberOfCases(this));
            this.Parts.Add(new ReportParts.Department.NumberOfCasesByDate(this));
            this.Parts.Add(new ReportParts.Department.TotalOfOpenCases(this));
            this.Parts.Add(new ReportParts.Department.TotalOfProcessedCases(this));
            this.Parts.Add(new ReportParts.Department.NumberOfCasesByTeam(this));
            this.Parts.Add(new ReportParts.Department.TotalOfOpenCasesByTeam(this));
            this.Parts.Add(new ReportParts.Department.TotalOfProcessedCasesByTeam(this));
        }
        public override string ReportFileName
        {
            get { return "DepartmentReport.trdx"; }
        }
        public override ReportBase.CaseReportType ReportType
        {
            get { return ReportBase.CaseReportType.DepartmentReport; }
        }
        public override string collectData(string keys)
        {
            // The incoming keys value is always discarded: the query covers all books under the
            // root, and the department filter comes from the caller's key, which Generate passes
            // separately.
            keys = this.App.Item.GetPossibleHierachicalBookKeys(this.App.Config.ZtcRootBookKey, string.Empty, this.App.Config.ZtcRootBookKey, "R");
            return keys;
        }
    }
}
