/*
 * Runs the job that creates personal document books: Work builds an App under this job's name,
 * subscribes to the item's progress events, calls CreatePersonalDocumentBook and marks the job
 * done. Progress events are copied into StatusPercentage and StatusText, so they reach StatusNode
 * and any persisted status.
 */
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
	public class DornenoBackgroundProcessAddPersonalDocumentBooks : DornenoBackgroundProcess
	{
		#region Override methods of DornenoBackgroundProcess
		public override void Work()
		{
			try
			{
				this.SetStartTime();
				m_App = this.CreateDornenoApp(this.GetName());
				DornenoApp.Item item = new DornenoApp.Item(m_App);
				item.OnProgressChanged += new DornenoApp.Item.ProgressChanged(OnAddPersonalDocumentBooksProgressChanged);
				item.CreatePersonalDocumentBook();
				this.StatusText = "DONE";
				this.Done = true;
			}
			catch (Exception e)
			{
				// A failure still sets Done, with the exception message as status text.
				Trace.WriteLine(e);
				this.StatusText = e.Message;
				this.Done = true;
			}
		}
		private void OnAddPersonalDocumentBooksProgressChanged(int iProgress, string sStatus)
		{
			this.StatusPercentage = iProgress;
			this.StatusText = sStatus;
		}
		public override string GetName()
		{
			return ("BACKGROUNDSERVICE_ADD_PERSONAL_DOCUMENT_BOOKS");
		}
		#endregion
	}
}
