using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Web.Hosting;
using System.Web.Security;
using System.Xml;
using Dorneno;
using Dorneno.DornenoApp;
using Dorneno.Workflow.Designer;
using Dorneno.Workflow.Designer.Interfaces;
using MySql.Data.MySqlClient;
using Xunit;

namespace WorkflowDesigner.Tests
{
	/// <summary>
	/// The engine on its own database with an administrator and a workflow, and the designer's service (476) served by the
	/// ASP.NET host from a copy of the part's folder on that database, sharing the opening site's machine key.
	/// </summary>
	public sealed class WorkflowDesignerSite : IDisposable
	{
		public const int Port = 44540;
		public const string WorkflowKey = "WF1";
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "n1_wfdesigner_tests";
		private readonly Process m_Host;
		private readonly OpeningSite m_OpeningSite;
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "n1-wfdesigner-" + Guid.NewGuid().ToString("N"));

		public WorkflowDesignerSite()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			string sConnect = "DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database + ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";";
			Directory.CreateDirectory(m_sRoot);
			string sIni = Path.Combine(m_sRoot, "QuanoBex.ini");
			File.WriteAllText(sIni, "[QuanoBex]\nCONNECT=" + sConnect + "\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");
			using (var app = new App(sIni, null))
			{
				app.DataConn.UpgradeDbVersion();
			}
			// The administrator DESIGNER (BOL1) and the workflow "Permits" (status table TITLE, result table DEPARTMENT).
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TEXT7, BOL1) VALUES ('U1', 'USRINFO', 'USERMENU', 'DESIGNER', 1);" +
				" INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY, ITEM_KCV) VALUES ('" + NortaLia.DornenoEncrypt("DESIGNER") + "', '" + NortaLia.DornenoGetKCV("DESIGNER") +
				"', '" + NortaLia.DornenoEncrypt("U1") + "', '" + NortaLia.DornenoGetKCV("U1") + "');" +
				" INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, SUBJECT1, TITLE, DEPARTMENT) VALUES ('" + WorkflowKey + "', 'WORKFLOW', 'WORKFLOW', '_WORKFLOWS', 'Permits', 'STATUSTABLE', 'RESULTTABLE')");

			// The part's folder (Global.asax, the .svc, Web.config, bin) on this database, with the site's machine key.
			string sPart = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "476_DornenoWorkflowDesigner"));
			string sWeb = Path.Combine(m_sRoot, "web");
			Directory.CreateDirectory(Path.Combine(sWeb, "bin"));
			foreach (string sFile in Directory.GetFiles(Path.Combine(sPart, "bin")))
				File.Copy(sFile, Path.Combine(sWeb, "bin", Path.GetFileName(sFile)));
			File.Copy(Path.Combine(sPart, "Global.asax"), Path.Combine(sWeb, "Global.asax"));
			File.Copy(Path.Combine(sPart, "WFDesignerService.svc"), Path.Combine(sWeb, "WFDesignerService.svc"));
			var xd = new XmlDocument();
			xd.Load(Path.Combine(sPart, "Web.config"));
			((XmlElement)xd.SelectSingleNode("/configuration/appSettings/add[@key='CONNECT']")).SetAttribute("value", sConnect);
			var own = new XmlDocument();
			own.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Web.config"));
			xd.SelectSingleNode("/configuration/system.web").AppendChild(xd.ImportNode(own.SelectSingleNode("/configuration/system.web/machineKey"), true));
			xd.Save(Path.Combine(sWeb, "Web.config"));

			string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
			var start = new ProcessStartInfo("mono", "\"" + sExe + "\" --root \"" + sWeb + "\" --port " + Port + " --address 127.0.0.1")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				WorkingDirectory = sWeb,
			};
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			m_Host = Process.Start(start);

			// The opening site: hosted by ASP.NET on its configuration (this test's Web.config).
			string sSite = Path.Combine(m_sRoot, "site");
			Directory.CreateDirectory(Path.Combine(sSite, "bin"));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Web.config"), Path.Combine(sSite, "Web.config"));
			File.Copy(typeof(OpeningSite).Assembly.Location, Path.Combine(sSite, "bin", Path.GetFileName(typeof(OpeningSite).Assembly.Location)));
			m_OpeningSite = (OpeningSite)ApplicationHost.CreateApplicationHost(typeof(OpeningSite), "/", sSite);
		}

		/// <summary>A client of the service as the designer opens it (basic HTTP, keeping the sign-in cookie).</summary>
		public IWFDesignerService Open()
		{
			// The host serves once the site has started.
			var watch = Stopwatch.StartNew();
			while (true)
			{
				try
				{
					using (var client = new System.Net.WebClient())
						client.DownloadString("http://127.0.0.1:" + Port + "/WFDesignerService.svc?wsdl");
					break;
				}
				catch (System.Net.WebException) when (watch.Elapsed < TimeSpan.FromSeconds(90) && !m_Host.HasExited)
				{
					System.Threading.Thread.Sleep(500);
				}
			}
			var binding = new BasicHttpBinding { AllowCookies = true, MaxReceivedMessageSize = int.MaxValue, SendTimeout = TimeSpan.FromMinutes(2) };
			return new ChannelFactory<IWFDesignerService>(binding, "http://127.0.0.1:" + Port + "/WFDesignerService.svc").CreateChannel();
		}

		/// <summary>The token of the opening site for the user (its forms cookie), valid for the minutes given.</summary>
		public string Token(string sUserName, int iMinutes = 30)
		{
			return m_OpeningSite.Token(sUserName, iMinutes);
		}

		public static string Scalar(string sSql)
		{
			using (var conn = new MySqlConnection(Server + ";database=" + Database))
			{
				conn.Open();
				return Convert.ToString(new MySqlCommand(sSql, conn).ExecuteScalar());
			}
		}

		private static void Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand(sSql, conn).ExecuteNonQuery();
			}
		}

		public void Dispose()
		{
			try
			{
				if (!m_Host.HasExited)
				{
					m_Host.Kill();
					m_Host.WaitForExit(10000);
				}
			}
			catch (InvalidOperationException)
			{
			}
			Exec("DROP DATABASE IF EXISTS " + Database);
			try
			{
				Directory.Delete(m_sRoot, true);
			}
			catch (IOException)
			{
			}
		}
	}

	/// <summary>The site that opens the designer: it hands the designer its forms cookie, the user's ticket encrypted with
	/// the machine key of its configuration.</summary>
	public sealed class OpeningSite : MarshalByRefObject
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}

		public string Token(string sUserName, int iMinutes)
		{
			return FormsAuthentication.Encrypt(new FormsAuthenticationTicket(sUserName, false, iMinutes));
		}
	}

	public class WorkflowDesignerServiceTests : IClassFixture<WorkflowDesignerSite>
	{
		private readonly WorkflowDesignerSite m_Site;

		public WorkflowDesignerServiceTests(WorkflowDesignerSite site)
		{
			m_Site = site;
		}

		/// <summary>A client signed in as the designer is opened: with the opening site's token (the client's service
		/// token, which GetToken answers, stays empty).</summary>
		private IWFDesignerService SignedIn()
		{
			IWFDesignerService service = m_Site.Open();
			Assert.True(service.Authenticate(m_Site.Token("DESIGNER")));
			return service;
		}

		/// <summary>A workflow is loaded with its settings; one without steps gets a start point named after it.</summary>
		[Fact]
		public void TheSignedInDesignerLoadsAWorkflow()
		{
			Workflow workflow = SignedIn().GetWorkflow(string.Empty, WorkflowDesignerSite.WorkflowKey);
			Assert.Equal("Permits", workflow.WorkflowName);
			Assert.Equal("STATUSTABLE", workflow.StatusTableKey);
			Assert.Equal("RESULTTABLE", workflow.ResultTableKey);
			Assert.Equal("Permits", workflow.StartLink.DesignerDescription);
		}

		/// <summary>A changed workflow is saved under its key and read back as saved.</summary>
		[Fact]
		public void TheSignedInDesignerSavesAWorkflow()
		{
			IWFDesignerService service = SignedIn();
			Workflow workflow = service.GetWorkflow(string.Empty, WorkflowDesignerSite.WorkflowKey);
			workflow.WorkflowName = "Building permits";
			workflow.SupportParallelWorkflow = true;
			workflow.ProcessingTime.Days = 1;
			workflow.ProcessingTime.Hours = 5;
			Assert.Equal(WorkflowDesignerSite.WorkflowKey, service.BeginSaveWorkflow(string.Empty, workflow));

			Workflow saved = SignedIn().GetWorkflow(string.Empty, WorkflowDesignerSite.WorkflowKey);
			Assert.Equal("Building permits", saved.WorkflowName);
			Assert.True(saved.SupportParallelWorkflow);
			Assert.Equal(new[] { 1, 5 }, new[] { saved.ProcessingTime.Days, saved.ProcessingTime.Hours });
			Assert.Equal("Building permits", WorkflowDesignerSite.Scalar("SELECT SUBJECT1 FROM ITEM WHERE ITEM_KEY = 'WF1'"));
		}

		/// <summary>The book list of a book type (BOOKS|type|DD, as the designer's book field asks it after its book type) holds the
		/// type's books, each sub-book below its book.</summary>
		[Fact]
		public void TheDesignersBookListHoldsTheBooks()
		{
			WorkflowDesignerSite.Scalar("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, TEXT1) VALUES ('BK1', 'CONTAINER', 'DOCUMENT', 'ROOT', 'Letters'), ('BK2', 'CONTAINER', 'DOCUMENT', 'BK1', 'Forms')");
			var books = SignedIn().GetListDataTable(string.Empty, "BOOKS|DOCUMENT|DD", string.Empty);
			Assert.Equal(new[] { "BK1", "BK2" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(books, b => (string)b.ValueMember)));
			Assert.Equal("Forms", books[1].DisplayMember.Trim((char)160));
		}

		/// <summary>An automatic decision's condition on a date field (a value typed in the decision grid) is stored as SQL that
		/// finds the item of that date.</summary>
		[Fact]
		public void ADecisionOnADateFieldFindsTheItemOfThatDate()
		{
			WorkflowDesignerSite.Scalar("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, DATE1) VALUES ('DD1', 'DOCUMENT', 'ROOT', '2024-01-31')");
			var condition = new AutomaticCondition { FieldName = "DATE1", Operator = OperatorTypes.Equals, Value = "2024-01-31" };
			Assert.Equal("1", WorkflowDesignerSite.Scalar("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = 'DD1' AND " + condition.ToSql()));
		}

		/// <summary>A caller who has not signed in is refused, and what he sends is not saved.</summary>
		[Fact]
		public void ACallerWhoHasNotSignedInIsRefused()
		{
			IWFDesignerService service = m_Site.Open();
			var workflow = new Workflow { ItemKey = WorkflowDesignerSite.WorkflowKey, WorkflowName = "Taken over" };
			Assert.ThrowsAny<CommunicationException>(() => service.BeginSaveWorkflow(string.Empty, workflow));
			Assert.NotEqual("Taken over", WorkflowDesignerSite.Scalar("SELECT SUBJECT1 FROM ITEM WHERE ITEM_KEY = 'WF1'"));
			Assert.ThrowsAny<CommunicationException>(() => m_Site.Open().GetWorkflow(string.Empty, WorkflowDesignerSite.WorkflowKey));
		}

		/// <summary>A token that has expired signs no one in.</summary>
		[Fact]
		public void AnExpiredTokenSignsNoOneIn()
		{
			IWFDesignerService service = m_Site.Open();
			Assert.False(service.Authenticate(m_Site.Token("DESIGNER", -30)));
			Assert.ThrowsAny<CommunicationException>(() => service.GetWorkflow(string.Empty, WorkflowDesignerSite.WorkflowKey));
		}
	}
}
