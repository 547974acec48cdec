using System;
using System.Diagnostics;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.ManagementReports;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// This class is the implementation of a DornenoBackgroundProcess for management reports.
    /// </summary>
    public class DornenoBackgroundProcessManagementReportGeneration : DornenoBackgroundProcess
    {
        /// <summary>
        /// Returns the name of the background process.
        /// </summary>
        public override string GetName()
        {
            return "BACKGROUNDSERVICE_MGMNTREPORT";
        }
       
        /// <summary>
        /// Genererates and shows the management report
        /// </summary>
        public override void Work()
        {
            try
            {
                m_App = this.CreateDornenoApp(this.GetName());
                m_App.User.LoadUserData(User);

                // InitiateParameters returns an empty string on bad dates or an unknown report
                // type. No report was generated then, so no status is written.
                string sOutput = InitiateParameters();
                if (string.IsNullOrEmpty(sOutput))
                    return;
                string sOutputBase = sOutput;

                // Set the output and action
                StatusMessage = m_App.LoadString("RPTGENERATED");
                StatusPercentage = 100;

                // The format value is case-sensitive: only "HTML" and "Pdf" set an output action.
                switch (GetParameterFromXml("OutputFormat"))
                {
                    case "HTML":
                        OutputAction = "OPENCASEREPORTURL";
                        // The HTML viewer is given the report file name without its extension as
                        // the key.
                        Output = string.Format("rptcontent.axd?key={0}&type={1}", DornenoGlobal.UrlEncode(Path.GetFileNameWithoutExtension(sOutput)), "html");
                        break;

                    case "Pdf":
                        OutputAction = "DOWNLOADREPORTPDF";
                        // The short path is used only in the Pdf URL, and it is URL-encoded
                        // there.
                        m_App.Config.ToShortDornenoPath(ref sOutput, false);
                        Output = "DownloadPDF.ashx?downloadLocation=" + DornenoGlobal.UrlEncode(sOutput);
                        break;
                }

                // The status file sits next to the report, with the same base name and a .txt
                // extension.
                StatusFilePath = Path.ChangeExtension(sOutputBase, ".txt");
                StatusAdditionalInfo = sOutputBase;

                // The status text uses the same "|"-separated KEY=VALUE format that the client
                // reads.
                string message = "STATUSMESSAGE=" + StatusMessage + "|STATUSPERCENTAGE=" + StatusPercentage +
                      "|CLOSEME=1" +
                      "|REPORTTYPE=9" +
                      "|OUTPUTACTION=" + OutputAction +
                      "|OUTPUTURL=" + Output;

                File.WriteAllText(StatusFilePath, message);
            }
            catch (System.Exception e)
            {
                Trace.WriteLine(e);
            }
            finally
            {
                Done = true;
                Trace.WriteLine("DornenoBackgroundProcessExcelReportGeneration: End work method.");
            }
        }

        /// <summary>
        /// Initiates all the input from the request parameter. Returns null if an error was encountered.
        /// </summary>
        /// <returns></returns>
        public string InitiateParameters()
        {
            string sStartDate = GetParameterFromXml("StartDate");
            string sEndDate = GetParameterFromXml("EndDate");
            string sOutputFormat = GetParameterFromXml("OutputFormat");
            Dorneno.ManagementReports.ReportBase.ManagementReportOutputFormat outputformat = Dorneno.ManagementReports.ReportBase.ManagementReportOutputFormat.Unknown;

            // Convert the output format to the output format
            if (sOutputFormat == "HTML")
                outputformat = ManagementReports.ReportBase.ManagementReportOutputFormat.Html;
            else if (sOutputFormat == "Pdf")
                outputformat = ManagementReports.ReportBase.ManagementReportOutputFormat.Pdf;

            // Parse the string to date
            DateTime dtStartDate = DornenoDate.StringToDate(sStartDate);
            DateTime dtEndDate = DornenoDate.StringToDate(sEndDate);

            try
            {
                // Try to use a hard kind of datetime because of foreign language settings.
                dtEndDate = new DateTime(int.Parse(sEndDate.Substring(0, 4)), int.Parse(sEndDate.Substring(4, 2)), int.Parse(sEndDate.Substring(6, 2)));
                dtStartDate = new DateTime(int.Parse(sStartDate.Substring(0, 4)), int.Parse(sStartDate.Substring(4, 2)), int.Parse(sStartDate.Substring(6, 2)));
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            // Is the input correct?
            if (DornenoDate.StringToDate(sStartDate) == DateTime.MinValue && dtStartDate == DateTime.MinValue)
            {
                return string.Empty;
            }
            // Generate the report
            return GenerateReport(dtStartDate, dtEndDate, outputformat);
        }

        /// <summary>
        /// Generate the report
        /// </summary>
        /// <param name="dtStartDate"></param>
        /// <param name="dtEndDate"></param>
        /// <param name="sOutputFormat"></param>
        public string GenerateReport(DateTime dtStartDate, DateTime dtEndDate, Dorneno.ManagementReports.ReportBase.ManagementReportOutputFormat sOutputFormat)
        {
            string title = GetParameterFromXml("Title");
            string keys = GetParameterFromXml("Keys");
            string reportType = GetParameterFromXml("ReportType");
            string fileName = GetParameterFromXml("FileName");

            if (reportType == "AllCasesReport")
            {
                Dorneno.ManagementReports.OverallReport report = new Dorneno.ManagementReports.OverallReport(m_App);
                report.OutputFormat = sOutputFormat;
                report.StartDate = dtStartDate;
                report.EndDate = dtEndDate;
                return report.Generate(null, null, fileName);
            }
            else if (reportType == "SpecificCaseReport")
            {
                Dorneno.ManagementReports.CaseTypeReport report = new Dorneno.ManagementReports.CaseTypeReport(m_App);

                report.OutputFormat = sOutputFormat;
                report.StartDate = dtStartDate;
                report.EndDate = dtEndDate;

                // Only this report type lowercases the title.
                return report.Generate(title.ToLower(), keys, fileName);
            }
            else if (reportType == "DepartmentReport")
            {
                Dorneno.ManagementReports.DepartmentReport report = new Dorneno.ManagementReports.DepartmentReport(m_App);

                report.OutputFormat = sOutputFormat;
                report.StartDate = dtStartDate;
                report.EndDate = dtEndDate;

                return report.Generate(title, keys, fileName);
            }

            return string.Empty;
        }
    }
}
