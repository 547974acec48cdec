// The engine's message queue buses and what the background services' external search engine and message queue
// processes (460) use of the engine, written from their callers, since the first commit declares them nowhere: a bus
// is a MiniBuss queue "<bus name>@<machine>" (here the MiniBuss stand-in's file-system queue); a message names the
// application (AppId) and user it is for; the settings of the search service (remoting channel or REST API).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Dorneno.EvdaBex;
using Dorneno.Search.Entities;
using MiniBuss;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private DornenoBus m_Bus;
		private DornenoBus m_IndexingSendBus;

		/// <summary>The engine's own message queue (JOINzd-v1.0; the name is a guess, after the index queues').</summary>
		public DornenoBus Bus { get { return m_Bus ?? (m_Bus = new DornenoBus(this, "JOINzd-v1.0")); } }

		/// <summary>The queue of index requests for the external search engine service.</summary>
		public DornenoBus IndexingSendBus { get { return m_IndexingSendBus ?? (m_IndexingSendBus = new DornenoBus(this, "JOINzdIdx-v1.0")); } }
	}

	/// <summary>A message of the engine's queues: the application and user it is for, and when it was sent.</summary>
	public interface IDornenoMQObject
	{
		string AppId { get; set; }
		string UserName { get; set; }
		string TimeStamp { get; set; }
	}

	/// <summary>An item to index in, or remove from, the external search engine.</summary>
	public class IndexingParameters
	{
		public string ItemKey { get; set; }
		public string ItemType { get; set; }
		public bool IndexChildRecords { get; set; }
		public string MainItemKey { get; set; }
		public bool IsDeleteIndexRequest { get; set; }
	}

	public class IndexingQueueObject : IndexingParameters, IDornenoMQObject
	{
		public string AppId { get; set; }
		public string UserName { get; set; }
		public string TimeStamp { get; set; }
	}

	/// <summary>A field that the index is to hold from now on.</summary>
	public class AddFieldToIndexQueueObject : IDornenoMQObject
	{
		public string FieldName { get; set; }
		public string AppId { get; set; }
		public string UserName { get; set; }
		public string TimeStamp { get; set; }
	}

	/// <summary>A book (or an item type, or all) to index again.</summary>
	public class ReIndexingQueueObject : IDornenoMQObject
	{
		public string BookKey { get; set; }
		public string ItemType { get; set; }
		public bool ReindexAll { get; set; }
		public bool ReindexPendingTasks { get; set; }
		public string AppId { get; set; }
		public string UserName { get; set; }
		public string TimeStamp { get; set; }
		/// <summary>The application that handles the request (not sent).</summary>
		[NonSerialized]
		public App DornenoApp;
	}

	/// <summary>The re-index queue's sender.</summary>
	public class DornenoBusReIndexSender : DornenoBus
	{
		public DornenoBusReIndexSender(App app, string sBusName) : base(app, sBusName)
		{
		}
	}

	/// <summary>A message queue of the engine: its receiving bus on this or another machine.</summary>
	public class DornenoBus
	{
		/// <summary>-1 not tried yet, 0 the queue cannot be used, 1 in use.</summary>
		protected int m_iCanUseBus = -1;
		protected ServiceBus m_sbReceiveBus;

		public DornenoBus(App app, string sBusName)
		{
			App = app;
			BusName = sBusName;
		}

		public App App { get; private set; }
		public string BusName { get; private set; }

		/// <summary>Starts receiving the queue; null when it cannot be used. The engine's own queue has no handlers of its
		/// own here: no file names its messages.</summary>
		public virtual ServiceBus StartReceiveBus(string sMachineName = ".")
		{
			if (m_iCanUseBus == 0)
				return null;
			try
			{
				m_sbReceiveBus = new ServiceBus(BusName + "@" + sMachineName);
				m_sbReceiveBus.Start();
				m_iCanUseBus = 1;
				return m_sbReceiveBus;
			}
			catch (Exception e)
			{
				m_iCanUseBus = 0;
				Trace.WriteLine(e);
			}
			return null;
		}

		/// <summary>Makes the queue (on MSMQ: gives every user its rights on it); here the queue's folder.</summary>
		public void SetMessageQueueRights()
		{
			try
			{
				Directory.CreateDirectory(Path.Combine(ServiceBus.QueueFolder, BusName));
			}
			catch (Exception e)
			{
				m_iCanUseBus = 0;
				Trace.WriteLine(e);
			}
		}

		/// <summary>Opens the database connection again when it was lost; false when it cannot be opened.</summary>
		public bool CheckDataConnection(object o)
		{
			try
			{
				if (App.DataConn.DatabaseConnectionError)
					return App.DataConn.OpenDatabaseConnection();
				return true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
			return false;
		}

		/// <summary>Whether a message is for this application (a message naming no application is); the user it names is
		/// the one the message is handled for.</summary>
		protected bool SetAppContext(object message)
		{
			if (message == null)
				return false;
			IDornenoMQObject mqo = message as IDornenoMQObject;
			if (mqo == null || String.IsNullOrEmpty(mqo.AppId))
				return true;
			return String.Compare(mqo.AppId, App.AppId, true) == 0;
		}
	}

	public partial class Config
	{
		/// <summary>Message queuing is on (MESSAGEQUEUINGENABLED): the queues, the stand-in's folders, are always there.</summary>
		public bool EnableMessageQueuingIfDetected()
		{
			return MessageQueuingEnabled;
		}

		/// <summary>The machine of the queues: this one when the background service runs them, else MSMQSERVERNAME.</summary>
		public string GetMSMQServerName(bool bRunOnBackgroundService)
		{
			string s = S("MSMQSERVERNAME");
			return bRunOnBackgroundService || s.Length == 0 ? "." : s;
		}

		/// <summary>The background service receives the engine's queue (RUNONBACKGROUNDSERVICEMQ, on when unset).</summary>
		public bool RunOnBackgroundServiceMQ { get { return S("RUNONBACKGROUNDSERVICEMQ").Length == 0 || B("RUNONBACKGROUNDSERVICEMQ"); } }
		/// <summary>The background service receives the index queues (RUNONBACKGROUNDSERVICEEXTERNALSEARCH, on when unset).</summary>
		public bool RunOnBackgroundServiceExternalSearch { get { return S("RUNONBACKGROUNDSERVICEEXTERNALSEARCH").Length == 0 || B("RUNONBACKGROUNDSERVICEEXTERNALSEARCH"); } }

		/// <summary>The remoting port of the external search engine service (0: 9100).</summary>
		public int ExternalSearchEngineServiceTcpChannel { get { int i; return Int32.TryParse(S("EXTERNALSEARCHENGINESERVICETCPCHANNEL"), out i) ? i : 0; } }
		public string ExternalSearchTcpChannelName { get { string s = S("EXTERNALSEARCHTCPCHANNELNAME"); return s.Length > 0 ? s : "ExternalSearchEngineService"; } }

		/// <summary>The hours ("HH:mm") between which re-index requests are handled; both unset: always.</summary>
		public string ReIndexingStartTime { get { return S("REINDEXINGSTARTTIME"); } }
		public string ReIndexingEndTime { get { return S("REINDEXINGENDTIME"); } }
	}

	public partial class DeletedItemKeys
	{
		/// <summary>The deleted items are kept in memory here (Add): there is no table to make.</summary>
		public void EnsureTableExists()
		{
		}

		/// <summary>Removes from the index the items that have stayed deleted long enough.</summary>
		public void DeleteItemsFromSearchIndex()
		{
			RemoveDueFromIndex();
		}
	}
}

namespace Dorneno.EvdaBex
{
	public static partial class DornenoGlobal
	{
		/// <summary>The search service is a REST API (USESEARCHRESTAPI) instead of remoting.</summary>
		public static bool UseSearchRestApi
		{
			get { return (Environment.GetEnvironmentVariable("USESEARCHRESTAPI") ?? System.Configuration.ConfigurationManager.AppSettings["USESEARCHRESTAPI"] ?? String.Empty).ConvertNullToBool(); }
		}

		/// <summary>The port of the search REST API on this machine (SEARCHAPIPORT, 8091 when unset: a guess).</summary>
		public static int SearchApiPort
		{
			get
			{
				int i;
				return Int32.TryParse(Environment.GetEnvironmentVariable("SEARCHAPIPORT") ?? System.Configuration.ConfigurationManager.AppSettings["SEARCHAPIPORT"], out i) ? i : 8091;
			}
		}
	}

	/// <summary>The engine's client of the external search engine service.</summary>
	public static class DornenoExternalSearchEngineServiceClient
	{
		/// <summary>Whether a call failed because the service took too long (then it is not tried again).</summary>
		public static bool IsServiceTimeOutException(Exception e)
		{
			for (; e != null; e = e.InnerException)
			{
				if (e is TimeoutException || e is System.Threading.Tasks.TaskCanceledException || (e is WebException && ((WebException)e).Status == WebExceptionStatus.Timeout))
					return true;
			}
			return false;
		}
	}
}

namespace Dorneno.Search.Interfaces
{
	/// <summary>The external search engine service as the background service serves it (remoting or REST API).</summary>
	public interface IDornenoExternalSearchEngineServiceCall
	{
		void AddOrUpdateItem(IndexItemObject indexEntity);
		void DeleteItem(IndexItemObject indexEntity);
		TextSearchResult TextSearch(TextSearchRequest textSearchRequest);
		BookSearchResult BookSearch(BookSearchRequest bookSearchRequest);
		bool ReIndex(ReindexRequest riRequest);
		SuggestionResult SuggestTermsFor(SuggestionRequest srRequest);
		SuggestSimilarResult SuggestSimilar(SuggestSimilarRequest ssRequest);
		bool IsAlive();
		bool IsReady();
	}
}
