/*
 * Defines the case-type management report. It registers six case-type parts and names the embedded
 * CaseTypeReport.trdx layout. It also turns the caller's key into one quoted SQL literal, which
 * the data collector puts into both its IN list and its due-date lookup.
 */
using System;
using System.Linq;

namespace Dorneno.ManagementReports
{
    public class CaseTypeReport:ReportBase
    {
        public CaseTypeReport(Dorneno.DornenoApp.App app) : base(app) { }

        /// <summary>
        /// ServiceDueTerm and LegalDueTerm are set by ReportDataCollector.CollectData from NUM2 and
        /// NUM1 of the book's data row; they stay 0 when no such row is found.
        /// </summary>
        public int ServiceDueTerm { get; set; }
        public int LegalDueTerm { get; set; }

        public override void InitReportParts()
        {
            this.Parts.Add(new ReportParts.CaseType.NumberOfCases(this));
            this.Parts.Add(new ReportParts.CaseType.OpenCases(this));
            this.Parts.Add(new ReportParts.CaseType.OpenCasesPie(this));
            this.Parts.Add(new ReportParts.CaseType.ClosedCases(this));
            this.Parts.Add(new ReportParts.CaseType.ClosedCasesPie(this));
            this.Parts.Add(new ReportParts.CaseType.NumberOfCasesByDate(this));
        }

        public override string ReportFileName
        {
            get { return "CaseTypeReport.trdx"; }
        }
        public override ReportBase.CaseReportType ReportType
        {
            get { return ReportBase.CaseReportType.SpecificReport; }
        }
        public override string collectData(string keys)
        {
            // Single quotes are doubled before the key is wrapped, so the key AB'C becomes
            // 'AB''C'; a null key is quoted as an empty literal.
            keys = String.Concat("'", (keys ?? string.Empty).Replace("'", "''"), "'");
            return keys;
        }

    }
}
