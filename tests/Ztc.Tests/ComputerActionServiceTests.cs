using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using Xunit;

namespace Ztc.Tests
{
	/// <summary>The ZTC computer actions' web service (303) served by xsp4 from a copy of its folder, on an engine over MariaDB,
	/// with the ZTC catalogue's stand-in on this machine.</summary>
	public class ComputerActionServiceTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h5_ztc_actions";
		private const int SitePort = 43500;
		private const int ZtcPort = 43501;
		private const string Ns = "http://www.vendor.example/ZtcComputerActions";
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "h5-ztcactions-" + Guid.NewGuid().ToString("N"));
		private readonly string m_sIni;
		private readonly ZtcCatalogueStandIn m_Ztc = new ZtcCatalogueStandIn(ZtcPort);
		private Process m_Host;

		public ComputerActionServiceTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			string sConnect = "DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database + ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";";
			m_sIni = Path.Combine(Path.GetTempPath(), "h5_ztc_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=" + sConnect + "\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");

			// The web part as installed, its settings pointed at the test's database and the catalogue's stand-in.
			string sPart = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "303_DornenoZtcComputerActionServices"));
			Directory.CreateDirectory(Path.Combine(m_sRoot, "bin"));
			foreach (string sFile in Directory.GetFiles(Path.Combine(sPart, "bin")))
				File.Copy(sFile, Path.Combine(m_sRoot, "bin", Path.GetFileName(sFile)));
			File.Copy(Path.Combine(sPart, "ZtcComputerActions.asmx"), Path.Combine(m_sRoot, "ZtcComputerActions.asmx"));
			XDocument config = XDocument.Load(Path.Combine(sPart, "Web.config"));
			foreach (XElement add in config.Root.Element("appSettings").Elements("add"))
			{
				string sKey = (string)add.Attribute("key");
				if (sKey == "CONNECT") add.SetAttributeValue("value", sConnect);
				if (sKey == "ZTCCUSTOMERID") add.SetAttributeValue("value", Guid.NewGuid().ToString());
				if (sKey == "ZTCCUSTOMSERVICEURL") add.SetAttributeValue("value", m_Ztc.Url);
			}
			config.Save(Path.Combine(m_sRoot, "Web.config"));
		}

		public void Dispose()
		{
			try
			{
				if (m_Host != null && !m_Host.HasExited)
				{
					m_Host.Kill();
					m_Host.WaitForExit(10000);
				}
			}
			catch (InvalidOperationException) { }
			m_Ztc.Dispose();
			Exec("DROP DATABASE IF EXISTS " + Database);
			File.Delete(m_sIni);
			try { Directory.Delete(m_sRoot, true); } catch (IOException) { }
		}

		private static void Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand(sSql, conn).ExecuteNonQuery();
			}
		}

		private void StartSite()
		{
			string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
			var start = new ProcessStartInfo("mono", "\"" + sExe + "\" --root \"" + m_sRoot + "\" --port " + SitePort + " --address 127.0.0.1")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				WorkingDirectory = m_sRoot,
			};
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			m_Host = Process.Start(start);
			m_Host.OutputDataReceived += (s, e) => { };
			m_Host.BeginOutputReadLine();
		}

		/// <summary>Calls a web method over SOAP 1.1, as the workflow's computer action host does, retrying while the site starts.</summary>
		private XElement Call(string sMethod, params (string Name, string Value)[] args)
		{
			XNamespace ns = Ns;
			XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
			var body = new XElement(ns + sMethod);
			foreach (var (name, value) in args)
				body.Add(new XElement(ns + name, value));
			string sEnvelope = new XElement(soap + "Envelope", new XElement(soap + "Body", body)).ToString();
			var watch = Stopwatch.StartNew();
			using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(120) })
				while (true)
				{
					try
					{
						var request = new HttpRequestMessage(HttpMethod.Post, "http://127.0.0.1:" + SitePort + "/ZtcComputerActions.asmx")
						{ Content = new StringContent(sEnvelope, Encoding.UTF8, "text/xml") };
						request.Headers.Add("SOAPAction", "\"" + Ns + "/" + sMethod + "\"");
						HttpResponseMessage response = client.SendAsync(request).Result;
						string sAnswer = response.Content.ReadAsStringAsync().Result;
						Assert.True(response.IsSuccessStatusCode, sAnswer);
						return XDocument.Parse(sAnswer).Root.Element(soap + "Body").Element(ns + sMethod + "Response");
					}
					catch (AggregateException) when (watch.Elapsed < TimeSpan.FromSeconds(90) && !m_Host.HasExited)
					{
						System.Threading.Thread.Sleep(500);
					}
				}
		}

		/// <summary>The status computer action: the status that the case type does not hold is fetched from the catalogue, its
		/// description lands in the case's status field and the catalogue's answer is kept; an unknown case is answered so.</summary>
		[Fact]
		public void UpdateStatusTakesTheStatusFromTheCatalogueIntoTheCase()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('CASES', 'CONTAINER', 'FOLDER', 'ROOT')");
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TITLE) VALUES ('CASE0000000000000000000000000001', 'FOLDER', 'CASES', 'Received')");
			Guid statusId = Guid.NewGuid();
			m_Ztc.Xml[statusId.ToString()] = "<Status Id=\"" + statusId + "\" Description=\"In behandeling\" InformInitiator=\"0\" />";
			StartSite();

			XNamespace ns = Ns;
			XElement answer = Call("UpdateStatusAndSendNotification", ("sSourceKey", "CASE0000000000000000000000000001"), ("sStatusId", statusId.ToString()),
				("sNotificationCaseDocumentBookKey", ""), ("sComputerActionLinkInstanceKey", ""));
			Assert.Equal(string.Empty, (string)answer.Element(ns + "UpdateStatusAndSendNotificationResult") ?? string.Empty);
			Assert.Equal("In behandeling", app.DataConn.SqlFirstString("SELECT TITLE FROM ITEM WHERE ITEM_KEY = 'CASE0000000000000000000000000001'"));
			Assert.Contains("GetStatusInfo", m_Ztc.Calls);
			Assert.Contains("In behandeling", app.DataConn.SqlFirstString("SELECT SESSION_MEMO FROM GLOBALMEMO"));

			answer = Call("UpdateStatusAndSendNotification", ("sSourceKey", "NOSUCHCASE"), ("sStatusId", statusId.ToString()),
				("sNotificationCaseDocumentBookKey", ""), ("sComputerActionLinkInstanceKey", ""));
			Assert.Equal("Source item not found in Dorneno using source item key: NOSUCHCASE", (string)answer.Element(ns + "UpdateStatusAndSendNotificationResult"));
			app.Dispose();
		}

		/// <summary>The result computer action: the result is found in the case type that the case's book keeps (its metadata item),
		/// and the case takes the case type's last status and is closed.</summary>
		[Fact]
		public void ProcessResultClosesTheCaseWithTheResultOfItsCaseType()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			Guid resultId = Guid.NewGuid();
			string sCaseType = "<CaseType Id=\"" + Guid.NewGuid() + "\" VersionId=\"" + Guid.NewGuid() + "\" Description=\"Vergunning\"><Statusses>" +
				"<Status Id=\"" + Guid.NewGuid() + "\" Description=\"Ontvangen\" /><Status Id=\"" + Guid.NewGuid() + "\" Description=\"Afgehandeld\" /></Statusses>" +
				"<Results><Result Id=\"" + Guid.NewGuid() + "\" Description=\"Geweigerd\" /><Result Id=\"" + resultId + "\" Description=\"Verleend\" /></Results></CaseType>";
			// The case type's book, its metadata item keeping the case type as the case type synchronisation keeps it, and a case.
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('VERGUNNING', 'CONTAINER', 'FOLDER', 'ROOT')");
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('VERGUNNINGDATA', 'BOOKDATA', 'VERGUNNING')");
			app.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES ('VERGUNNINGREL', 'VERGUNNING', 'CONTAINER', 'VERGUNNINGDATA', 'BOOKDATA', 'CONTBOOKDATA')");
			app.Item.SetMemoDataInXml("VERGUNNINGDATA", Item.MemoNode.NodeXmlData, sCaseType);
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TITLE) VALUES ('CASE0000000000000000000000000002', 'FOLDER', 'VERGUNNING', 'Ontvangen')");
			app.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY, PRIMARY_REL) VALUES ('CASE2REL', 'VERGUNNING', 'CONTAINER', 'CASE0000000000000000000000000002', 'FOLDER', 'FOLDER', 'Y')");
			StartSite();

			XNamespace ns = Ns;
			XElement answer = Call("ProcessResult", ("sSourceItemKey", "CASE0000000000000000000000000002"), ("sResultId", resultId.ToString()),
				("sResultTableItemKey", ""), ("sOutgoingCaseDocumentBookKey", ""), ("sComputerActionLinkInstanceKey", ""));
			Assert.Equal("true", (string)answer.Element(ns + "ProcessResultResult"));
			Assert.Equal("Afgehandeld|J", app.DataConn.SqlFirstString("SELECT CONCAT(TITLE, '|', PROCESSED) FROM ITEM WHERE ITEM_KEY = 'CASE0000000000000000000000000002'"));
			app.Dispose();
		}
	}
}
