using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace QuanoBex.Tests
{
	/// <summary>The management site (395) as QuanoBexSite serves it, with the folders that the clean-up page counts and
	/// BACKGROUNDSERVICEURL set, and the background service (223, LantaLia.exe) started on the same database.</summary>
	public sealed class QuanoBexServicesSite : TorraDexSite.Tests.TorraDexSite, IDisposable
	{
		public const string Database = "bb4_quanobex";
		public const int ServicePort = 44931;
		public readonly string Folders = Path.Combine(Path.GetTempPath(), "bb4-quanobex-" + Guid.NewGuid().ToString("N"));
		private readonly Process m_Service;

		public QuanoBexServicesSite() : base("395_Dorneno", 44930, Database)
		{
			Query("UPDATE ITEM SET BOL1 = 1 WHERE ITEM_KEY = 'U1'");
			// The service opens the engine from the QuanoBex.ini that its registry's AdminIniPath names: a registry of its own.
			var csb = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs");
			string sIni = Path.Combine(Folders, "QuanoBex.ini"), sRegistry = Path.Combine(Folders, "registry");
			File.WriteAllText(sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database + ";USER=" + csb.UserID +
				";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\nBACKGROUNDSERVICEURL=" + ServiceUrl +
				"\nCOMMONPATH=" + Path.Combine(Folders, "common") + "\nINDEXASPPATH=" + Path.Combine(Folders, "web") + "\n");
			string sKey = Path.Combine(sRegistry, "LocalMachine", "software", "wow6432node", "dorneno", "settings");
			Directory.CreateDirectory(sKey);
			File.WriteAllText(Path.Combine(sKey, "values.xml"), new XElement("values", new XElement("value", new XAttribute("name", "AdminIniPath"), new XAttribute("type", "string"), sIni)).ToString());
			Query("INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES ('SCHEDULEDCONTINUOUSPROCESSES', 'NONE')");
			string sBin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "223_Dorneno", "bin", "Debug"));
			var start = new ProcessStartInfo("mono", "\"" + Path.Combine(sBin, "LantaLia.exe") + "\"") { UseShellExecute = false, WorkingDirectory = sBin, RedirectStandardInput = true };
			start.EnvironmentVariables["MONO_REGISTRY_PATH"] = sRegistry;
			// Without MONO_IOMAP (which CI sets for every process): the jobs join their paths with the platform's separator.
			start.EnvironmentVariables.Remove("MONO_IOMAP");
			m_Service = Process.Start(start);
			for (int i = 0; i < 120 && !m_Service.HasExited && !Listening(); i++)
				Thread.Sleep(500);
		}

		private static string ServiceUrl => "tcp://127.0.0.1:" + ServicePort + "/BackgroundServiceCall";

		private static bool Listening()
		{
			try
			{
				using (new TcpClient("127.0.0.1", ServicePort))
					return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		protected override bool ChecksXsrf => true;

		protected override void Configure(XElement appSettings)
		{
			foreach (string sFolder in new[] { "temp", "common", "scan", Path.Combine("dot", "merge", "u1"), Path.Combine("dot", "merge", "u2") })
				Directory.CreateDirectory(Path.Combine(Folders, sFolder));
			foreach (var setting in new[] { Tuple.Create("BACKGROUNDSERVICEURL", ServiceUrl), Tuple.Create("TEMPPATH", Path.Combine(Folders, "temp")),
				Tuple.Create("COMMONPATH", Path.Combine(Folders, "common")), Tuple.Create("SCANROOT", Path.Combine(Folders, "scan")),
				Tuple.Create("DOTROOT", Path.Combine(Folders, "dot")), Tuple.Create("MERGEDIRNAME", "merge") })
				appSettings.Add(new XElement("add", new XAttribute("key", setting.Item1), new XAttribute("value", setting.Item2)));
		}

		/// <summary>Signs in on Login.aspx as the administrator; gives the cookies and the token the services take.</summary>
		public string SignInWithToken(out string sToken)
		{
			string sCookie = SignIn("jdoe", Password);
			sToken = (string)CallScript("BookService", "GetToken", sCookie, new { });
			return sCookie;
		}

		public new void Dispose()
		{
			// Stopped as its console is: "kill" on its input.
			if (!m_Service.HasExited)
			{
				m_Service.StandardInput.WriteLine("kill");
				if (!m_Service.WaitForExit(30000))
					m_Service.Kill();
			}
			base.Dispose();
			try
			{
				Directory.Delete(Folders, true);
			}
			catch (IOException)
			{
			}
		}
	}

	public class QuanoBexServicesCTests : IClassFixture<QuanoBexServicesSite>
	{
		private readonly QuanoBexServicesSite m_Site;
		private readonly string m_sCookie;
		private readonly string m_sToken;

		public QuanoBexServicesCTests(QuanoBexServicesSite site)
		{
			m_Site = site;
			m_sCookie = site.SignInWithToken(out m_sToken);
		}

		private JToken Call(string sService, string sMethod, object args)
		{
			return m_Site.CallScript(sService, sMethod, m_sCookie, args);
		}

		/// <summary>The jobs of the background service, as the status frame polls them (StatusXML).</summary>
		private XElement WaitForJob(string sName)
		{
			XElement xeJob = null;
			for (int i = 0; i < 60 && (xeJob == null || (string)xeJob.Attribute("done") != "TRUE"); i++)
			{
				Thread.Sleep(500);
				xeJob = XElement.Parse((string)Call("BackgroundService", "StatusXML", new { sToken = m_sToken })).Elements("process")
					.FirstOrDefault(x => (string)x.Attribute("name") == sName);
			}
			Assert.NotNull(xeJob);
			return xeJob;
		}

		[Fact]
		public void AJobIsStartedOnTheBackgroundServiceReportedAndTakenOffTheList()
		{
			// A count of the sequence table that no longer holds: the book has no children.
			m_Site.Query("INSERT INTO DORNENO_LOCK (ITEM_KEY, CHILD_TYPE, MAX_SEQUENCE, RECORDCOUNT) VALUES ('B1', 'DOCUMENT', 5, 7)");
			Call("BackgroundService", "StartProcess", new { sToken = m_sToken, sProcess = "SEQUENCE", sParameters = "" });
			XElement xeJob = WaitForJob("BACKGROUNDSERVICE_SEQUENCE");
			Assert.Equal("TRUE", (string)xeJob.Attribute("done"));
			Assert.Equal("0", m_Site.Query("SELECT RECORDCOUNT FROM DORNENO_LOCK WHERE ITEM_KEY = 'B1'"));

			Assert.True((bool)Call("BackgroundService", "RemoveCompletedProcess", new { sToken = m_sToken, sProcessId = (string)xeJob.Attribute("id") }));
			Assert.Equal("0", (string)XElement.Parse((string)Call("BackgroundService", "StatusXML", new { sToken = m_sToken })).Attribute("runningProcesses"));
			Assert.Equal("", (string)Call("BackgroundService", "StatusXML", new { sToken = "" }));
		}

		/// <summary>The clean-up page's folders with the number of files in each.</summary>
		private int Files(string sDir)
		{
			string sOptions = (string)Call("CleanDirService", "GetCleanDirOptions", new { sToken = m_sToken });
			return (int)XElement.Parse(sOptions).Element("rows").Elements("row").Single(x => (string)x.Element("DIR") == sDir).Element("FILES");
		}

		/// <summary>A custom function's icon, uploaded into COMMONPATH's custombuttonfiles, is saved: on this host (no container of
		/// the product's own) the background service's job moves the images into the site's images (INDEXASPPATH).</summary>
		[Fact]
		public void ACustomFunctionsIconIsSaved()
		{
			string sKey = (string)Call("CustomFunctionsFormService", "NewCustomFunctions", new { sToken = m_sToken, sCustomFunctionName = "Stamp" });
			string sIcons = Directory.CreateDirectory(Path.Combine(m_Site.Folders, "common", "custombuttonfiles")).FullName;
			File.WriteAllBytes(Path.Combine(sIcons, "Stamp70.png"), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
			Assert.True((bool)Call("CustomFunctionsFormService", "SaveIconImage", new { sToken = m_sToken, sItemKey = sKey, sFile = "", sFileName = "Stamp70.png" }));
			XElement xeJob = WaitForJob("PROCESS_CUSTOMBUTTON_IMAGES");
			// With its own name (as the site asks for it).
			Assert.Equal("Stamp70.png", Path.GetFileName(Directory.GetFiles(Path.Combine(m_Site.Folders, "web", "aspxsite", "images")).Single()));
			Assert.True((bool)Call("BackgroundService", "RemoveCompletedProcess", new { sToken = m_sToken, sProcessId = (string)xeJob.Attribute("id") }));
			Assert.False((bool)Call("CustomFunctionsFormService", "SaveIconImage", new { sToken = "", sItemKey = sKey, sFile = "", sFileName = "Stamp70.png" }));
		}

		[Fact]
		public void TheCleanUpPageCountsTheFilesOfItsFolders()
		{
			string sFolders = m_Site.Folders;
			foreach (string sFile in new[] { Path.Combine("scan", "a.pdf"), Path.Combine("scan", "b.png"), Path.Combine("scan", "c.txt"),
				Path.Combine("dot", "merge", "u1", "x.doc"), Path.Combine("dot", "merge", "u2", "y.doc"), Path.Combine("common", "export.xml") })
				File.WriteAllText(Path.Combine(sFolders, sFile), "x");
			Assert.Equal(2, Files("TEMPPATH_PDFPNG"));
			Assert.Equal(2, Files("MERGEPATH"));
			Assert.Equal(1, Files("COMMONPATH"));
			File.WriteAllText(Path.Combine(sFolders, "scan", "d.pdf"), "x");
			Assert.Equal(3, Files("TEMPPATH_PDFPNG"));
			Assert.Equal("", (string)Call("CleanDirService", "GetCleanDirOptions", new { sToken = "" }));
		}

		/// <summary>The configuration editor's ADFS pane: the sign-in settings of 412, which carry the editor's metadata (the
		/// engine's own settings carry none, so GetData answers empty lists), with their names, groups and values; a change
		/// is answered with the value set.</summary>
		[Fact]
		public void TheAdfsSettingsAreGivenToTheEditorAndAChangeIsSet()
		{
			var pane = JObject.Parse((string)Call("ConfigurationEditorService", "GetADFSData", new { sToken = m_sToken, sSettingPrefix = "" }));
			Assert.Equal("Allow login fallback", (string)pane["configpropertymetadata"]["AllowLoginFallback"]["name"]);
			Assert.Equal("Application Preferences", (string)pane["configpropertymetadata"]["AllowLoginFallback"]["group"]);
			Assert.Equal("boolean", (string)pane["configpropertymetadata"]["AllowLoginFallback"]["type"]);
			Assert.Equal("Administrators", (string)pane["mainconfigproperties"]["AdminUserGroups"]);
			var saved = JArray.Parse((string)Call("ConfigurationEditorService", "SaveAdfsData",
				new { sToken = m_sToken, data = "[{\"PropertyName\":\"AdminUserGroups\",\"PropertyValue\":\"Clerks|Archivists\"}]" }));
			Assert.Equal("Clerks|Archivists", (string)saved.Single()["propertyValue"]);
			Assert.Equal("", (string)Call("ConfigurationEditorService", "GetADFSData", new { sToken = "", sSettingPrefix = "" }));
		}
	}
}
