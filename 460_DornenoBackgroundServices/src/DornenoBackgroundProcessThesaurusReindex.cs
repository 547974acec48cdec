/*
 * Rebuilds the catchword index as a background job after loading the user and writing a
 * REINDEXCATCHWORD audit record, mapping reindex progress onto the status fields.
 */
using System;
using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
	/// <summary>
	/// Summary description for DornenoBackgroundProcessThesaurusReindexall.
	/// </summary>
	public class DornenoBackgroundProcessThesaurusReindex : DornenoBackgroundProcess
	{

		public override void Work()
		{
			try
			{
				DataSet dsCatchwordTerms = new DataSet();

				this.SetStartTime();
				//Set info message
				this.StatusText = "BACKGROUNDSERVICE_FULLTEXT_BUSY";

				m_App = this.CreateDornenoApp(GetName());
				//Load user routing record for the administrations
				m_App.User.LoadUserData(this.User);

				//Load user records
				m_App.User.LoadUserData(User);

				//Create audit record for using the option.
				m_App.Audit.Data.WriteAuditRecord("REINDEXCATCHWORD", string.Empty);
				DornenoCatchwordTerm dct = new DornenoCatchwordTerm(m_App);
				// Progress comes from the application's item-level OnProgressChanged event, not
				// from the DornenoCatchwordTerm object. It is subscribed before Reindex so updates
				// made during it reach StatusPercentage and StatusText.
				m_App.Item.OnProgressChanged += new Dorneno.DornenoApp.Item.ProgressChanged(dct_onCatchwordTermsUpdated);
				dct.Reindex();

				this.StatusPercentage = 100;
				this.Done = true;
				this.StatusText = "DONE";
			}
			catch(Exception ex)
			{
				// On failure Done is set, but StatusPercentage and StatusText keep their last
				// values.
				System.Diagnostics.Trace.WriteLine(ex);
				this.Done = true;
			}
		}

		private void dct_onCatchwordTermsUpdated(int iProgress, string sStatus)
		{
			this.StatusPercentage = iProgress;
			this.StatusText = sStatus;
		}

		public override string GetName()
		{
			return("BACKGROUNDSERVICE_THESAURUS");
		}
	}
}
