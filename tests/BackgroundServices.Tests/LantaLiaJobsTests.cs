using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Xml;
using Dorneno.BackgroundServices;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Transport.FileSystem;
using Xunit;

namespace BackgroundServices.Tests
{
	/// <summary>The jobs of 460 that came into the build later, run by the background service (223, LantaLia.exe) as
	/// the web client calls it (one-shot) and in its worker (continuous).</summary>
	public partial class LantaLiaJobsTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "i40_lantalia_jobs_tests";
		private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
		private const int HealthPort = 44613;
		private readonly string m_sIni = Path.Combine(Path.GetTempPath(), "i40_lantalia_jobs_QuanoBex.ini");
		private readonly string m_sReports = Path.Combine(Path.GetTempPath(), "i40_lantalia_jobs_reports");
		private readonly string m_sQueues = Path.Combine(Path.GetTempPath(), "i40_lantalia_jobs_queues");
		private readonly object m_oPreviousIniPath;

		public LantaLiaJobsTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			if (Directory.Exists(m_sReports))
				Directory.Delete(m_sReports, true);
			if (Directory.Exists(m_sQueues))
				Directory.Delete(m_sQueues, true);
			var csb = new MySqlConnectionStringBuilder(Server);
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nREPORTROOT=" + m_sReports + "\nBACKGROUNDSERVICEURL=tcp://127.0.0.1:44612/BackgroundServiceCall\n");
			using (var key = Registry.LocalMachine.CreateSubKey(SettingsKey))
			{
				m_oPreviousIniPath = key.GetValue("AdminIniPath");
				key.SetValue("AdminIniPath", m_sIni);
			}
		}

		public void Dispose()
		{
			using (var key = Registry.LocalMachine.CreateSubKey(SettingsKey))
			{
				if (m_oPreviousIniPath == null)
					key.DeleteValue("AdminIniPath", false);
				else
					key.SetValue("AdminIniPath", m_oPreviousIniPath);
			}
			Exec("DROP DATABASE IF EXISTS " + Database);
			File.Delete(m_sIni);
			if (Directory.Exists(m_sReports))
				Directory.Delete(m_sReports, true);
			if (Directory.Exists(m_sQueues))
				Directory.Delete(m_sQueues, true);
		}

		private static object Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				return new MySqlCommand(sSql, conn).ExecuteScalar();
			}
		}

		/// <summary>Starts the service (its health probes on their own port), which runs the continuous processes that
		/// SCHEDULEDCONTINUOUSPROCESSES names.</summary>
		private void StartService(string sScheduled, Action<Process, App> test)
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.Config.ScheduledContinuousProcesses = sScheduled;
			string sBin = AppDomain.CurrentDomain.BaseDirectory, sExe = Path.Combine(sBin, "LantaLia.exe");
			bool bMono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, bMono ? "\"" + sExe + "\"" : "") { UseShellExecute = false, WorkingDirectory = sBin, RedirectStandardInput = true };
			start.EnvironmentVariables["HEALTHAPIPORT"] = HealthPort.ToString();
			start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = m_sQueues;
			using (Process p = Process.Start(start))
			{
				try
				{
					test(p, app);
				}
				finally
				{
					p.StandardInput.WriteLine("kill");
					if (!p.WaitForExit(40000))
						p.Kill();
					app.Dispose();
				}
			}
		}

		[Fact]
		public void TheServiceRunsTheCalledWebReportAndReportsItsOverview()
		{
			StartService("NONE", (p, app) =>
			{
				// An HTML overview (layout 20) of the folders, showing the fields its query shows: subject and applicant.
				const string sReport = "<DornenoReport ItemType=\"FOLDER\"><Layout LayoutType=\"20\"/><Queries><Query ItemType=\"FOLDER\" Level=\"1\" Show=\"1\"><Fields>" +
					"<Field Name=\"SUBJECT1\" Show=\"1\"/><Field Name=\"TEXT1\" Show=\"0\"/><Field Name=\"TEXT2\" Show=\"1\"/></Fields></Query></Queries></DornenoReport>";
				Exec("INSERT INTO " + Database + ".ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, TEXT1, TEXT2, MEMO, ITEM_CREATED, ITEM_TIMESTAMP) VALUES " +
					"('RPT1', 'REPORT', 'ROOT', 'Cases', NULL, NULL, '" + sReport + "', '20260101000000', '20260101000000'), " +
					"('F1', 'FOLDER', 'B1', 'Permit Main St', 'hidden', 'J. Jansen', NULL, '20260101000000', '20260101000000'), " +
					"('D1', 'DOCUMENT', 'B2', 'Letter', NULL, NULL, NULL, '20260101000000', '20260101000000')");
				var channel = new TcpChannel();
				IBackgroundServiceCall service = null;
				for (int i = 0; i < 120 && service == null && !p.HasExited; i++)
				{
					Thread.Sleep(500);
					service = DornenoGlobal.GetBackgroundServiceObject(channel, out bool bRegistered, app);
				}
				try
				{
					Assert.NotNull(service);
					service.SendCall("WEB_GENERATE_REPORT", string.Empty, "<PARAMETERS><PARAMETER KEY=\"REPORTKEY\" VALUE=\"RPT1\"/><PARAMETER KEY=\"REPORTTYPE\" VALUE=\"20\"/></PARAMETERS>", "ADMIN");
					XmlElement xeProcess = null;
					for (int i = 0; i < 60 && (xeProcess == null || xeProcess.GetAttribute("done") != "TRUE"); i++)
					{
						Thread.Sleep(500);
						var xd = new XmlDocument();
						xd.LoadXml(service.GetStatus("ADMIN"));
						xeProcess = xd.DocumentElement.FirstChild as XmlElement;
					}
					Assert.NotNull(xeProcess);
					Assert.Equal("TRUE", xeProcess.GetAttribute("done"));
					Assert.Equal("OPENURLBYSTREAM", xeProcess.GetAttribute("outputaction"));
					// The overview is in the user's folder of the report root, as the client opens it.
					string sOutput = xeProcess.GetAttribute("output");
					Assert.StartsWith("REPORTROOT|ADMIN/RPT1-", sOutput);
					string sHtml = File.ReadAllText(Path.Combine(m_sReports, sOutput.Substring("REPORTROOT|".Length)));
					Assert.Contains("Permit Main St", sHtml);
					Assert.Contains("J. Jansen", sHtml);
					Assert.DoesNotContain("hidden", sHtml);
					Assert.DoesNotContain("Letter", sHtml);
				}
				finally
				{
					if (Array.IndexOf(ChannelServices.RegisteredChannels, channel) >= 0)
						ChannelServices.UnregisterChannel(channel);
				}
			});
		}

		[Fact]
		public void TheServicesWaitLinkMonitorCompletesADueWaitAndClosesTheWaitOfAnUnlinkedWorkflow()
		{
			StartService("WAITLINKMONITOR", (p, app) =>
			{
				// A step's URL is its item's key, which the object model takes only at full length (32).
				string sPast = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"), sFuture = DateTime.Now.AddDays(5).ToString("yyyy-MM-dd HH:mm:ss");
				string sDoc = "D1".PadRight(32, '0');
				Exec("INSERT INTO " + Database + ".ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_CREATED, ITEM_TIMESTAMP, NUM1, IT_PARENT_KEY, URL, PROCESSED, DATE3) VALUES " +
					"('" + sDoc + "', 'DOCUMENT', '20260101000000', '20260101000000', NULL, NULL, NULL, NULL, NULL), " +
					"('WL', 'WORKFLOWLINK', '20260101000000', '20260101000000', 4, NULL, NULL, NULL, NULL), " +
					"('WF1', 'WORKFLOWINSTANCE', '20260101000000', '20260101000000', NULL, NULL, '" + sDoc + "', 'N', NULL), " +
					"('WF2', 'WORKFLOWINSTANCE', '20260101000000', '20260101000000', NULL, NULL, '" + sDoc + "', 'N', NULL), " +
					"('W1', 'WORKFLOWLINKINSTANCE', '20260101000000', '20260101000000', 4, 'WL', '" + sDoc + "', 'N', '" + sPast + "'), " +
					"('W2', 'WORKFLOWLINKINSTANCE', '20260101000000', '20260101000000', 4, 'WL', '" + sDoc + "', 'N', '" + sFuture + "'), " +
					"('W3', 'WORKFLOWLINKINSTANCE', '20260101000000', '20260101000000', 4, 'WL', '" + sDoc + "', 'N', '" + sPast + "')");
				Exec("INSERT INTO " + Database + ".ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES " +
					"('R1', '" + sDoc + "', 'DOCUMENT', 'WF1', 'WORKFLOWINSTANCE', 'DOCUMENTWF'), " +
					"('R2', 'WF1', 'WORKFLOWINSTANCE', 'W1', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK'), " +
					"('R3', 'WF1', 'WORKFLOWINSTANCE', 'W2', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK'), " +
					"('R4', 'WF2', 'WORKFLOWINSTANCE', 'W3', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK')");
				Func<string, string> field = sSql => Convert.ToString(Exec(sSql));
				for (int i = 0; i < 180 && field("SELECT PROCESSED FROM " + Database + ".ITEM WHERE ITEM_KEY = 'W3'") != "J" && !p.HasExited; i++)
					Thread.Sleep(500);
				for (int i = 0; i < 20 && field("SELECT MARK FROM " + Database + ".ITEM WHERE ITEM_KEY = 'W1'") != "Afgehandeld"; i++)
					Thread.Sleep(500);
				// The wait whose due date has passed is done, the one still to come waits, the unlinked workflow's is closed.
				Assert.Equal("Afgehandeld", field("SELECT MARK FROM " + Database + ".ITEM WHERE ITEM_KEY = 'W1'"));
				Assert.Equal(string.Empty, field("SELECT MARK FROM " + Database + ".ITEM WHERE ITEM_KEY = 'W2'"));
				Assert.Equal("J", field("SELECT PROCESSED FROM " + Database + ".ITEM WHERE ITEM_KEY = 'W3'"));

				// The service's health probes answer on HEALTHAPIPORT.
				using (var client = new WebClient())
					Assert.Equal("true", client.DownloadString("http://localhost:" + HealthPort + "/Health/IsAlive"));
			});
		}

		[Fact]
		public void TheServicesExternalSearchEngineProcessIndexesAnItemSentToItsQueue()
		{
			// The search engine's server (Elasticsearch, on this machine) is the test: it takes every request and keeps it.
			var requests = new List<string>();
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:44614/");
			listener.Start();
			listener.BeginGetContext(AnswerSearchEngine, Tuple.Create(listener, requests));
			File.AppendAllText(m_sIni, "USEEXTERNALSEARCHENGINE=1\nEXTERNALSEARCHENGINEURL=http://127.0.0.1:44614/\nELASTICINDEXNAME=i40jobs\n" +
				"MESSAGEQUEUINGENABLED=1\nEXTERNALSEARCHENGINESERVICETCPCHANNEL=44615\n");
			try
			{
				StartService("EXTSEARCHENGINE", (p, app) =>
				{
					app.User = new DornenoUser(app, "ADMIN");
					var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
					book.Application = app;
					Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
					IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
					doc.ItemDataRow["SUBJECT1"] = "Quarterly harbour report";
					doc.Commit();

					// The index request, sent to the index queue (once the service's worker has made it) as the engine's sender does.
					for (int i = 0; i < 240 && !Directory.Exists(Path.Combine(m_sQueues, "JOINzdIdx-v1.0")) && !p.HasExited; i++)
						Thread.Sleep(500);
					using (var activator = new BuiltinHandlerActivator())
					{
						var bus = Configure.With(activator).Transport(t => t.UseFileSystemAsOneWayClient(m_sQueues)).Start();
						bus.Advanced.Routing.Send("JOINzdIdx-v1.0", new IndexingQueueObject { ItemKey = doc.ItemKey, ItemType = "DOCUMENT", UserName = "ADMIN" }).Wait();
					}
					// The engine indexes the document (its key and text in lower case) in the server's index.
					Func<bool> indexed = () => { lock (requests) return requests.Exists(r => r.StartsWith("PUT /i40jobs/_doc/" + doc.ItemKey.ToLowerInvariant()) && r.Contains("quarterly harbour report")); };
					for (int i = 0; i < 240 && !indexed() && !p.HasExited; i++)
						Thread.Sleep(500);
					Assert.True(indexed());
				});
			}
			finally
			{
				listener.Close();
			}
		}

		private static void AnswerSearchEngine(IAsyncResult ar)
		{
			var state = (Tuple<HttpListener, List<string>>)ar.AsyncState;
			HttpListenerContext ctx;
			try
			{
				ctx = state.Item1.EndGetContext(ar);
				state.Item1.BeginGetContext(AnswerSearchEngine, state);
			}
			catch (Exception)
			{
				return;
			}
			string sBody = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
			lock (state.Item2)
				state.Item2.Add(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + sBody);
			string[] asPath = ctx.Request.Url.AbsolutePath.Trim('/').Split('/');
			string sAnswer = asPath[0].Length == 0 ? "{\"version\":{\"number\":\"7.17.5\"}}"
				: asPath.Length == 2 && ctx.Request.HttpMethod == "GET" ? "{\"" + asPath[0] + "\":{\"settings\":{\"index\":{}},\"mappings\":{}}}"
				: asPath.Length > 1 && asPath[1] == "_search" ? "{\"took\":1,\"hits\":{\"total\":{\"value\":0},\"hits\":[]}}"
				: asPath.Length > 2 ? "{\"_index\":\"" + asPath[0] + "\",\"_id\":\"" + asPath[2] + "\",\"result\":\"updated\"}"
				: "{\"acknowledged\":true,\"errors\":false,\"items\":[]}";
			ctx.Response.ContentType = "application/json";
			ctx.Response.Headers["X-elastic-product"] = "Elasticsearch";
			byte[] ab = Encoding.UTF8.GetBytes(sAnswer);
			if (ctx.Request.HttpMethod != "HEAD")
				ctx.Response.OutputStream.Write(ab, 0, ab.Length);
			ctx.Response.Close();
		}
	}
}
