using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.DornenoRpt;
using GaltaNiaManagementReportQuery = Dorneno.GaltaNias.OGaltaNiaManagementReportQuery;

namespace Dorneno.BackgroundServices
{
	public class DornenoBackgroundProcessWebReportGeneration : DornenoBackgroundProcess
	{
        private string _sReportKey = string.Empty;
		private string m_sReportDescription = string.Empty;

		public DornenoBackgroundProcessWebReportGeneration() : base()
		{
			this.StoreProgressToFile = true;
			this.UseOperationIDAsProcessID = true;

			m_App = this.CreateDornenoApp(GetName());
		}

		public override void Work()
		{
            bool? hasWorkflow = null;

            try
			{
				m_App.IsAdminApp = IsGlobalOverview(_sReportKey);

                SetStartTime();
				DornenoBackgroundProcess.WriteToProfiler("Parameters: " + this.Parameters, "Work");
				if(this.Parameters.Length > 0 && this._sReportKey.Length > 0)
				{
					string[] sArrReportParam = this.GetParameterFromXml("REPORTTYPE").Split(new char[]{'|'});
					DornenoRptLayout.DornenoLayoutType DLT = (DornenoRptLayout.DornenoLayoutType)DornenoGlobal.ConvertNullToInt32(sArrReportParam[0]);
					DornenoBackgroundProcess.WriteToProfiler("Report Key: " + _sReportKey + Environment.NewLine + "Report Type: " + DLT.ToString(), "Work");
					try
					{
                        using (Report report = new Report(m_App, _sReportKey, DLT, m_App.Config.ReportRoot))
                        {
                            report.Parent = this;
                            report.MaxHtmlListRecords = (StandardParameters.Admin) ? 0 : m_App.Config.ReportMaxHtmlListRecords;
                            if (sArrReportParam.Length > 1)
                            {
                                report.ForceHtmlOverview = DornenoGlobal.ConvertNullToBool(sArrReportParam[1]);
                            }

                            //Here we check wether we have to show the layouttype of the report, this is the default or checks if the
                            //forced type has been set.
                            if (DLT == DornenoRptLayout.DornenoLayoutType.Default)
                            {
                                DLT = report.DornenoRptObject.Layout.LayoutType;
                            }

                            //In some cases we need to check on additonal information
                            //1.Management reports.
                            if (DLT == DornenoRptLayout.DornenoLayoutType.ManagementReport && !report.ForceHtmlOverview)
                            {
                                //Check if query has at least one catchword. If not then we cannot execute query, because
                                //we dont know what to search on. Terminate progress window.
                                hasWorkflow = new GaltaNiaManagementReportQuery(_sReportKey, m_App).HasChildren("MANAGEMENTQUERY", "BMGMTQRY");
                                if (!hasWorkflow.Value)
                                {
                                    this.StatusAdditionalInfo = this.CloseMeMessage + "|ERROR=1";
                                    OnCreateReportProgressChanged(100, "NO_MANAGEMENT_QUERY");
                                    this.Done = true;
                                }
                            }
                            if (hasWorkflow ?? true)
                            {
                                //Report should be generated.
                                report.StatusChanged += new Report.StatusChangedEventHandler(OnCreateReportProgressChanged);
                                //showing of checkboxes is not allowed on the iPad as long the iPad does not support javascript interaction
                                //with the hyperlink
                                report.ShowCheckboxes = !this.IsTabletApp;
                                //Store the current background task in the report object to be able to get the output filename and other
                                //properties afterwards. This is also used to be able to get the information about the selected items
                                //from background data
                                report.Parent = this;
                                bool bEmailReport = DornenoGlobal.ConvertNullToBool(this.GetParameterFromXml("EMAILREPORT"));
                                if (DLT == DornenoRptLayout.DornenoLayoutType.ManagementReport || DLT == DornenoRptLayout.DornenoLayoutType.BarcodeReport)
                                {
                                    report.ForceHtmlOverview = report.ForceHtmlOverview || !bEmailReport;
                                }

                                report.ReportType = DLT;
                                report.Execute(false);

                                //Set the default outputaction.
                                string sOutputURL = this.Output;
                                //Now check if we have to link to the reports root directory.
                                if (this.Output.IndexOf("|") > 0)
                                {
                                    string[] sArrOutputValues = this.Output.Split(new char[] { '|' });
                                    //Does the report has to be linked from within the repors root directory.
                                    if (sArrOutputValues.Length >= 2 && string.Compare(sArrOutputValues[0], "REPORTROOT", true) == 0
                                        && DornenoGlobal.ConvertNullAndTrim(sArrOutputValues[1]).Length > 0)
                                    {
                                        sOutputURL = sArrOutputValues[1];
                                    }
                                }

                                //Set the final output message to the client.
                                this.StatusAdditionalInfo = this.CloseMeMessage
                                    + "|REPORTTYPE=" + DornenoGlobal.ConvertNullAndTrim((int)report.ReportType)
                                    + "|OUTPUTACTION=" + OutputAction
                                    + "|OUTPUTURL=" + sOutputURL
                                    + "|ITEMKEY=" + _sReportKey;

                                if ((DLT == DornenoRptLayout.DornenoLayoutType.ManagementReport || DLT == DornenoRptLayout.DornenoLayoutType.BarcodeReport) && bEmailReport)
                                {
                                    this.StatusAdditionalInfo += "|EMAILREPORT=1";
                                }

                                if ("|INVALID_STRICT_QUERY_DEFINITION|ERROR|".IndexOf("|" + report.DornenoRptObject.Status.ToUpper() + "|") != -1)
                                {
                                    this.StatusAdditionalInfo += "|ERROR=1";
                                    OnCreateReportProgressChanged(100, string.Compare(report.DornenoRptObject.Status, "ERROR", true) == 0 ? "REPORT_GENERATING_FAILED" : report.DornenoRptObject.Status);
                                }
                                else if (string.Compare(report.DornenoRptObject.Status, "REPORT_EMPTY", true) == 0)
                                {
                                    this.StatusAdditionalInfo += "|ERROR=1";
                                    OnCreateReportProgressChanged(100, "REPORT_EMPTY");
                                }
                                else
                                {
                                    OnCreateReportProgressChanged(100, string.Empty);
                                }
                            }
                        }
                    }
					catch(Exception ex)
					{
						this.StatusAdditionalInfo = "CLOSEME=1|ERROR=1";
						OnCreateReportProgressChanged(100, "ERROR");
						System.Diagnostics.Trace.WriteLine(ex);
					}
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		private void OnCreateReportProgressChanged(int iProgress, string sStatus)
		{
			DornenoBackgroundProcess.WriteToProfiler("Status Changed: " + (iProgress + 1).ToString() + " " + sStatus, "OnCreateReportProgressChanged");
			
			this.SetStatusMessage(sStatus);
			this.StatusPercentage = Math.Min(iProgress + 1, 100);
		}

		public override string GetName()
		{
			return("WEB_GENERATE_REPORT");
		}

		/// <summary>
		/// Possibility to overload url building for checking the status of the service.
		/// </summary>
		/// <returns></returns>
		public override string BuildStatusURL()
		{
			try
			{
				m_App.User.LoadUserData(User);

				_sReportKey = this.GetParameterFromXml("REPORTKEY");
				Dorneno.DornenoRpt.DornenoRpt oDornenoRpt = new Dorneno.DornenoRpt.DornenoRpt(m_App);
				oDornenoRpt.Key = _sReportKey;

				this.StatusFilePath = oDornenoRpt.StatusFilePath;
				this.StatusURL = oDornenoRpt.StatusHTMLURL;
				this.OperationID = _sReportKey + "-" + User;
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.ToString());
			}
			return this.StatusURL;
		}

		public override string ToString()
		{
			try
			{
                if (m_sReportDescription.Length == 0 && _sReportKey.Length > 0)
				{
                    Dorneno.DornenoRpt.DornenoRpt oDornenoRpt = new Dorneno.DornenoRpt.DornenoRpt(m_App);
                    oDornenoRpt.Key = _sReportKey;
                    m_sReportDescription = base.ToString() + " [" + DornenoGlobal.ConvertNullAndTrim(oDornenoRpt.ReportItem.ItemDataRow["TEXT1"]) + "]";
				}
				if(m_sReportDescription.Length > 0)
				{
					return(m_sReportDescription);
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			return(base.ToString());
		}
	}
}
