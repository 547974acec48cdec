/*
 * Resets the lock table as a background job after loading the user and writing a REINDEXSEQUENCE
 * audit record, forwarding lock-reset progress to StatusPercentage.
 */
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
	public class DornenoBackgroundProcessSequenceReindex : DornenoBackgroundProcess
	{
		public override void Work()
		{
			try
			{
				this.SetStartTime();
				m_App = this.CreateDornenoApp(GetName());
				m_App.User.LoadUserData(User);
				m_App.Audit.Data.WriteAuditRecord("REINDEXSEQUENCE", string.Empty);
				// Subscribed before ResetLockTable so its progress updates reach the status.
				m_App.Lock.onLockResetProgressChange += new DornenoApp.Lock.LockResetProgressChange(Lock_onLockResetProgressChange);
				StatusPercentage = 0;
				m_App.Lock.ResetLockTable();
				this.StatusPercentage = 100;
				this.Done = true;
				this.StatusText = "DONE";

			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				this.Done = true;
			}
		}

		private void Lock_onLockResetProgressChange(int iProgress)
		{
			// StatusText is a fixed message key; only the percentage changes.
			this.StatusPercentage = iProgress;
			this.StatusText = "BACKGROUNDSERVICE_FULLTEXT_BUSY";
		}

		public override string GetName()
		{
			return("BACKGROUNDSERVICE_SEQUENCE");
		}
	}
}
