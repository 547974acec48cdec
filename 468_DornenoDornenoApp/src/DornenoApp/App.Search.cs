// The application's link to the external search engine, which the object model (304) keeps up to date and the first
// commit declares nowhere: the service client is the plug-in beside the program that implements
// IExternalSearchEngineService (initialised with Init(app)), used when EXTERNALSEARCHENGINEURL is set; and the keys of
// deleted items whose removal from the index is postponed (SEARCHPOSTPONEINDEXDELETION).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Dorneno.EvdaBex;
using Dorneno.Search.Entities;
using Dorneno.Search.Interfaces;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private IExternalSearchEngineService m_ExternalSearchEngineServiceClient;
		private DeletedItemKeys m_ItemDeleted;

		/// <summary>The external search engine's client; null when none is configured or none is found.</summary>
		public IExternalSearchEngineService ExternalSearchEngineServiceClient
		{
			get
			{
				if (m_ExternalSearchEngineServiceClient == null && Config.ExternalSearchEngineConfigured)
					m_ExternalSearchEngineServiceClient = (IExternalSearchEngineService)DornenoObjectManager.InstantiatePluggableObject(typeof(IExternalSearchEngineService), "Init", new object[] { this });
				return m_ExternalSearchEngineServiceClient;
			}
		}

		public DeletedItemKeys ItemDeleted
		{
			get { return m_ItemDeleted ?? (m_ItemDeleted = new DeletedItemKeys(this)); }
		}
	}

	/// <summary>Deleted items still in the search index: each is removed from the index once it has stayed deleted for
	/// SEARCHPOSTPONEINDEXDELETIONMINUTES (checked whenever a key is added); an undeleted item leaves the list.</summary>
	public partial class DeletedItemKeys
	{
		private readonly App m_App;
		private readonly Dictionary<string, DateTime> m_Keys = new Dictionary<string, DateTime>();

		public DeletedItemKeys(App app)
		{
			m_App = app;
		}

		public void Add(string sItemKey)
		{
			lock (m_Keys)
				m_Keys[sItemKey] = DateTime.Now;
			RemoveDueFromIndex();
		}

		private void RemoveDueFromIndex()
		{
			List<string> due;
			lock (m_Keys)
			{
				DateTime dtDue = DateTime.Now.AddMinutes(-m_App.Config.SearchPostponeIndexDeletionMinutes);
				due = m_Keys.Where(kv => kv.Value <= dtDue).Select(kv => kv.Key).ToList();
				foreach (string s in due)
					m_Keys.Remove(s);
			}
			foreach (string s in due)
			{
				try
				{
					m_App.ExternalSearchEngineServiceClient?.DeleteItem(new IndexItemObject { ItemKey = s, ItemType = m_App.Item.GetItemType(s) }, true);
				}
				catch (Exception e)
				{
					Trace.WriteLine(e);
				}
			}
		}

		/// <summary>Takes the key off the list; true when it was on it.</summary>
		public bool Remove(string sItemKey, bool bUndeleted)
		{
			lock (m_Keys)
				return m_Keys.Remove(sItemKey);
		}

		/// <summary>The callers that led here, for the log: " (at A <- B <- C)".</summary>
		public string StackTraceSummary
		{
			get
			{
				var frames = new StackTrace(1).GetFrames() ?? new StackFrame[0];
				return " (at " + String.Join(" <- ", frames.Take(3).Select(f => f.GetMethod()).Where(m => m != null).Select(m => m.DeclaringType?.Name + "." + m.Name)) + ")";
			}
		}
	}
}
