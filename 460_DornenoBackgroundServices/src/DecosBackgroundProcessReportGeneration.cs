/*
 * Builds a report for one item from pipe-separated job parameters. Optional parameter parts set
 * HTML forcing, preview, a management query and disposal list export on a Report object. The
 * report then runs while its StatusChanged events drive this job's progress. A job that ends done
 * with status REPORT_EMPTY gets REMOVEPROCESS as its output action.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// Create Bsolute OverviewReport, mailmerge document or worksheet report.
    /// Using the parameter ReportKey (is number of item to be previewed)
    /// and LayoutType (overview report type)
    /// </summary>
    internal class
        DecosBackgroundProcessReportGeneration : DornenoBackgroundProcess
    {
        /// <summary>
        /// Parameters are
        /// reportKey|layoutType[_forceHtml[_DISPOSALLISTEXPORT]]|tempRoot[|preview][|x|managementQuery].
        /// At least three parts are needed, or indexing throws and the job ends with the error as its status.
        /// </summary>
        public override void Work()
        {
            try
            {
                SetStartTime();

                m_App = this.CreateDornenoApp(this.GetName());
                SetDornenoAppParameters();
                string[] arrParameters = null;
                WriteToProfiler("Parameters: " + Parameters, "Work");

                // An empty parameter string skips report creation, but the REPORT_EMPTY check
                // below still runs.
                if (Parameters.Length > 0)
                {
                    arrParameters = Parameters.Split('|');
                    if (arrParameters.Length > 0)
                    {
                        string reportKey = arrParameters[0];
                        WriteToProfiler("Report Key: " + reportKey, "Work");
                        // The second part is split on '_': e.g. "7_1_DISPOSALLISTEXPORT" gives
                        // layout number 7, forceHtml "1" and the export flag.
                        string[] layoutType = arrParameters[1].Split('_');
                        DornenoRptLayout.DornenoLayoutType decosLayoutType = (DornenoRptLayout.DornenoLayoutType)DornenoGlobal.ConvertStrToNum(layoutType[0]);
                        WriteToProfiler("Report Type: " + decosLayoutType.ToString(), "Work");
                        string tempRoot = arrParameters[2];
                        WriteToProfiler("Temp Report Root: " + tempRoot, "Work");

                        // The using block disposes the Report once Execute returns or throws.
                        using (Report objReport = new Report(m_App, reportKey, decosLayoutType, tempRoot))
                        {
                            if (decosLayoutType == DornenoRptLayout.DornenoLayoutType.WorkSheetReport || decosLayoutType == DornenoRptLayout.DornenoLayoutType.MailMergeDocument)
                            {
                                if (layoutType.Length > 1)
                                {
                                    // forceHtml is honoured only for worksheet reports and mail
                                    // merge documents.
                                    objReport.ForceHtmlOverview = DornenoGlobal.ConvertNullToBool(layoutType[1]);
                                }
                            }
                            objReport.StatusChanged += new Report.StatusChangedEventHandler(OnCreateReportProgressChanged);
                            objReport.Parent = this;
                            // Any fourth part turns preview on, whatever its value.
                            if (arrParameters.Length > 3)
                            {
                                objReport.OverviewPreview = true;
                            }
                            if (arrParameters.Length > 5)
                                objReport.ManagementQuery = "|" + arrParameters[5] + "|";
                            // Matched case-insensitively, and only when a third '_' part exists.
                            if (layoutType.Length >= 3 && String.Compare(layoutType[2], "DISPOSALLISTEXPORT", true) == 0)
                            {
                                objReport.DisposalListExport = true;
                            }

                            objReport.Execute(false);
                        }
                    }
                }

                // OutputAction is forced to REMOVEPROCESS only when the job is done and its status
                // equals REPORT_EMPTY in any letter case.
                if (Done && string.Compare(this.StatusText, "REPORT_EMPTY", true) == 0)
                {
                    if (string.Compare(this.OutputAction, "REMOVEPROCESS", true) != 0)
                    {
                        this.OutputAction = "REMOVEPROCESS";
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the status text becomes the exception message and the job is marked
                // done.
                System.Diagnostics.Trace.WriteLine(ex);
                this.StatusText = ex.Message;
                this.Done = true;
            }
        }


        private void OnCreateReportProgressChanged(int iProgress, string sStatus)
        {           
            // Reported progress is shifted up by one and capped at 100: 0 becomes 1, while 99 and
            // 150 both become 100.
            WriteToProfiler("Status Changed: " + (iProgress + 1).ToString() + " " + sStatus, "OnCreateReportProgressChanged");
            this.StatusPercentage = Math.Min(iProgress + 1, 100);
            this.StatusText = sStatus;
        }

        public override string GetName()
        {
            return "OVERVIEW_GENERATE_REPORT";
        }
    } // end DecosBackgroundProcessReportGeneration
}
