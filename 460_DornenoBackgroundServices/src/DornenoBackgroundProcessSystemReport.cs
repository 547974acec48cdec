/*
 * Generates a system report as a background job. It loads the user, writes a CREATESYSTEMREPORT
 * audit record and runs DornenoSystemReport with progress forwarded to the status fields. It then
 * returns the report file name for the client to open by stream.
 */
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.BackgroundServices
{
	public class DornenoBackgroundProcessSystemReport : DornenoBackgroundProcess
	{
		/// <summary>
		/// Iteration size of how many records to process.
		/// </summary>
		private const int ITEM_DATA_SIZE = 50;
		
		public override void Work()
		{
			
			try
			{
				//create application object
				m_App = this.CreateDornenoApp(GetName());
				//Set info message
				this.StatusText = "SYSTEM_REPORT";

				//Load user routing record for the administrations
				m_App.User.LoadUserData(this.User);
				
				//Create audit record for using the option.
				m_App.Audit.Data.WriteAuditRecord("CREATESYSTEMREPORT", string.Empty);

				DornenoSystemReport dsreport = new DornenoSystemReport(m_App);
				dsreport.onCreateReportProgressChange +=new DornenoSystemReport.CreateReportProgressChange(OnCreateReportProgressChanged);
				// The output path is the second pipe-separated parameter; with fewer than two
				// fields the indexing throws and the catch puts the exception message in
				// StatusText.
				dsreport.SystemReportFilePath = this.Parameters.Split(new char[]{'|'})[1];
				dsreport.GenerateSystemReport();

				this.StatusPercentage = 100;
				this.Done = true;
				this.StatusText = "DONE";
				this.OutputAction = "OPENURLBYSTREAM";
				// Only the file name, without its directory, is passed as output.
				this.Output = System.IO.Path.GetFileName(dsreport.SystemReportFilePath);
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				this.StatusText = ex.Message;
				this.Done = true;
			}
		}

		public override string GetName()
		{
			return("BACKGROUNDSERVICE_SYSTEMREPORT");
		}

		private void OnCreateReportProgressChanged(int iProgress, string sStatus)
		{
			this.StatusPercentage = iProgress;
			this.StatusText = sStatus;
		}
	}
}
