// The subscription to the case type catalogue's publications, which 460's ZtcSync starts and no file held: written
// from its caller. The catalogue announces a publication only through its web service here (ZtcServiceClient), so a
// message is a case type newly in the published list: the listener asks for that list every minute and creates each
// new case type at once, between the sync service's own rounds.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Dorneno.Ztc.D5SyncCore
{
	public class ZtcSubscriptionClient
	{
		private readonly HashSet<Guid> m_hsKnown = new HashSet<Guid>();
		private volatile bool m_bListening = true;
		private Dorneno.DornenoApp.App m_App;

		/// <summary>True while the listener creates announced case types (the sync service waits for it).</summary>
		public bool SubscriptionProcessing { get; set; }
		/// <summary>True while the sync service runs its own round (the listener waits for it).</summary>
		public bool SyncServiceProcessing { get; set; }

		/// <summary>Subscribes for the application: the case types published now are known, later ones are announced.</summary>
		public void InitSubscription(Dorneno.DornenoApp.App app)
		{
			m_App = app;
			m_bListening = true;
			Guid[] ids = new CaseTypeSync(app, true).GetPublisedCaseTypesAsync();
			if (ids != null)
				lock (m_hsKnown)
					m_hsKnown.UnionWith(ids);
		}

		public void StopListening()
		{
			m_bListening = false;
		}

		/// <summary>The listener's thread: until StopListening, creates each newly published case type.</summary>
		public void ProcessSubscriptionMessages(object oApp)
		{
			var app = oApp as Dorneno.DornenoApp.App ?? m_App;
			while (m_bListening)
			{
				for (int i = 0; i < 60 && m_bListening; i++)
					Thread.Sleep(1000);
				if (!m_bListening || SyncServiceProcessing || app == null)
					continue;
				try
				{
					SubscriptionProcessing = true;
					var sync = new CaseTypeSync(app, false);
					if (sync.CaseTypeSyncShouldAbort)
						continue;
					Guid[] ids = sync.GetPublisedCaseTypesAsync() ?? new Guid[0];
					foreach (Guid id in ids)
					{
						lock (m_hsKnown)
							if (m_hsKnown.Contains(id))
								continue;
						Trace.WriteLine(string.Format("Case type {0} published: updated book {1}", id, sync.CreateCaseType(id)));
						lock (m_hsKnown)
							m_hsKnown.Add(id);
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex);
				}
				finally
				{
					SubscriptionProcessing = false;
				}
			}
		}
	}
}
