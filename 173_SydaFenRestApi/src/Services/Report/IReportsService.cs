using SydaFen.RestApi.Model;

namespace SydaFen.RestApi.Services.Report
{
    /// <summary>
    /// Report generation is tracked through ReportStatus; poll GetReportStatus after
    /// GenerateReport.
    /// </summary>
    public interface IReportsService : IBaseApiService
    {
        ReportStatus GenerateReport(string sReportKey);

        ReportStatus GetReportStatus(string sReportKey);

        /// short method to create a model and retrieve the report field
        string GetReportXML(string sReportKey);
    }
}
