using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
	/// <summary>
	/// Summary description for DornenoBackgroundProcessUpgradeDBVersion.
	/// </summary>
	internal class DornenoBackgroundProcessUpgradeDbVersion : DornenoBackgroundProcess
	{
		public DornenoBackgroundProcessUpgradeDbVersion() : base(false)
		{
		}

		public override void Work()
		{
			try
			{
				//create application object
				m_App = this.CreateDornenoApp(GetName());
				//Load user routing record for the administrations
				m_App.User.LoadUserData(this.User);

				this.StatusText = "UPGRADE DATABASE";;

				m_App.Item.OnProgressChanged += new Dorneno.DornenoApp.Item.ProgressChanged(OnUpdatingDatabase);
				int iError = m_App.DataConn.UpgradeDbVersion();

				this.OutputAction = "REFRESHPARENT";
				this.StatusPercentage = 100;
				this.Done = true;
				if(iError >= 0)
				{
					this.StatusText = "DONE";
				}
				else
				{
					this.StatusText = "UPGRADE FAILED";
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				this.StatusText = "UPGRADE FAILED";
				this.StatusPercentage = 100;
				this.Done = true;
			}
		}

		public override string GetName()
		{
			return("UPGRADE_DATABASE");
		}

		/// <summary>
		/// CallBack for Database update progress notifier.
		/// </summary>
		/// <param name="iProgress">Integer inidicating how much of the db update is done</param>
		/// <param name="sStatus">Component upgrade message.</param>
		private void OnUpdatingDatabase(int iProgress, string sStatus)
		{
			this.StatusPercentage = iProgress;
			this.StatusText = sStatus;
		}
	}
}
