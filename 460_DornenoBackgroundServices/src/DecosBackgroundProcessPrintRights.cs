/*
 * Generates a print-rights report from pipe-separated job parameters. Progress events raised by
 * the app's Item object are forwarded into this job's status, and on success the report name is
 * handed back as a stream URL to open.
 */
using System;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.BackgroundServices
{
    public class
        DecosBackgroundProcessPrintRights : DornenoBackgroundProcess
    {
        public DecosBackgroundProcessPrintRights()
            : base(false)
        {
        }

        private string[] m_sParameters;
        private string m_sReportName = String.Empty;

        public override void Work()
        {
            try
            {
                m_App = this.CreateDornenoApp(this.GetName());
                m_App.User.LoadUserData(this.User);

                this.StatusText = "PRINTRIGHTS";

                DecosPrintRights objReport = new DecosPrintRights(m_App);

                // config settings can contain multiple comman (need an other seperator)
                this.m_sParameters = this.Parameters.Split('|');

                // At least five parts are needed: part 4 is passed right after CommonPath,
                // followed by parts 0 to 3. With fewer parts nothing runs and Done is never set,
                // so the status stays PRINTRIGHTS.
                if (this.m_sParameters.Length > 4)
                {
                    // The handler is attached before PrintRights runs, so progress raised during
                    // report generation reaches OnPrintRights.
                    m_App.Item.OnProgressChanged += new Item.ProgressChanged(this.OnPrintRights);
                    m_sReportName = objReport.PrintRights(
                        m_App.Config.CommonPath,
                        this.m_sParameters[4],
                        this.m_sParameters[0],
                        this.m_sParameters[1],
                        this.m_sParameters[2],
                        this.m_sParameters[3]
                        );

                    this.StatusPercentage = 100;
                    this.Done = true;
                    this.StatusText = "DONE";

                    // An empty report name leaves OutputAction and Output unset even though the
                    // job is marked DONE.
                    if (m_sReportName.Length > 0)
                    {
                        this.OutputAction = "OPENURLBYSTREAM";
                        this.Output = m_sReportName;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                this.StatusText = ex.Message;
                this.Done = true;
            }
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_PRINTRIGHTS";
        }

        /// <summary>
        /// Copies each progress event straight into the job status, without clamping the
        /// percentage.
        /// </summary>
        private void OnPrintRights(int iProgress, string sStatus)
        {
            this.StatusPercentage = iProgress;
            this.StatusText = sStatus;
        }
    }
}
