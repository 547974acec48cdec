/*
 * Provides report operations for the REST API: starting a background generation, reading
 * generation status and returning a report's output file name. Each public method first calls
 * GetReportItem. That call throws FormatException for an empty key or for a report not available
 * in the reports API, and runs the view-rights validation in between. ReportStatusParser reads the
 * status from the report's status file, and GenerateReport reads it right after starting the
 * background process.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;
using SydaFen.RestApi.Model;
using SydaFen.RestApi.Model.Pagination;
using SydaFen.RestApi.Services.Hateoas;
using SydaFen.RestApi.Services.Item;
using System;

namespace SydaFen.RestApi.Services.Report
{
    public class ReportsService : BaseApiService, IReportsService
    {
        private IItemRightsService m_ItemRightsService;
        private IHateoasService m_HateoasService;

        public ReportsService(
            IItemRightsService rightsService,
            IHateoasService hateoasService
            )
        {
            m_ItemRightsService = rightsService;
            m_HateoasService = hateoasService;
        }

        /// <summary>
        /// Setting App also passes it to both injected services, so rights checks and link building
        /// use the same application as this service.
        /// </summary>
        public override App App { get => base.App; set
            {
                base.App = value;
                m_ItemRightsService.App = value;
                m_HateoasService.App = value;
            }
        }

        public ReportStatus GenerateReport(string sReportKey)
        {
            // Set the reportDate to current date when we start refreshing and invoke  GenerateReport.
            var oDornenoReport = GetReportItem(sReportKey);
            // The generation date is updated before the background process is started.
            oDornenoReport.UpdateGenerationDate();

            // Parameters are passed as an XML string carrying the report key, a fixed report type
            // and an email flag of "0".
            var sParameters = $@"<PARAMETERS><PARAMETER KEY=""REPORTKEY"" VALUE=""{sReportKey}""/><PARAMETER KEY=""REPORTTYPE"" VALUE=""5""/><PARAMETER KEY=""EMAILREPORT"" VALUE=""0""/></PARAMETERS>";
            DornenoGlobal.StartBackgroundProcess("WEBREPORTGENERATION", sParameters, App);

            // The status path comes from App.Item.GetStatusFilePath, whereas GetReportStatus uses
            // the report's own StatusFilePath.
            ReportStatusParser statusParser = new ReportStatusParser(m_HateoasService, sReportKey, App.Item.GetStatusFilePath(sReportKey));
            return statusParser.GetReportStatus();
        }

        public ReportStatus GetReportStatus(string sReportKey)
        {
            var oDornenoReport = GetReportItem(sReportKey);
            ReportStatusParser statusParser = new ReportStatusParser(m_HateoasService, sReportKey, oDornenoReport.StatusFilePath);
            return statusParser.GetReportStatus();
        }

        public string GetReportXML(string sReportKey)
        {
            var oDornenoReport = GetReportItem(sReportKey);
            // The report is loaded by key before its OutputFileName property is read and returned.
            oDornenoReport.FromKey(sReportKey);

            return oDornenoReport.OutputFileName;
        }

        private DornenoRpt GetReportItem(string sReportKey)
        {
            if (string.IsNullOrEmpty(sReportKey))
                throw new FormatException();

            // Test the validity of the reportKey
            IGaltaNia oGaltaNia;
            // Only the validation matters here: the returned item in oGaltaNia is not used
            // afterwards.
            m_ItemRightsService.ValidateItem(sReportKey, ValidationType.View, out oGaltaNia);

            // get report
            var oDornenoReport = new DornenoRpt(App) { Key = sReportKey, };

            // This check runs after Key is set, so it applies to the requested report.
            if (!oDornenoReport.AvailableInReportsApi)
                throw new FormatException();

            return oDornenoReport;
        }
    }
}
