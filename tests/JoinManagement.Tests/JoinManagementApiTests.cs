using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Script.Serialization;
using System.Xml;
using System.Text;
using Dorneno;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using MySql.Data.MySqlClient;
using Xunit;

namespace JoinManagement.Tests
{
	/// <summary>
	/// The engine on its own database with two books (documents, and cases under the ZTC root book), and the Join
	/// management Web API (205) served by the ASP.NET host from a copy of the part's folder on the same database.
	/// </summary>
	public sealed class JoinManagementSite : IDisposable
	{
		public const int Port = 44500;
		public const string ApiKey = "00000000-0000-0000-0000-000000000000";
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "m1_join_tests";
		private readonly Process m_Host;
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "m1-join-" + Guid.NewGuid().ToString("N"));
		private readonly string m_sIni;

		public JoinManagementSite()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			string sConnect = "DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database + ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";";
			Directory.CreateDirectory(m_sRoot);
			m_sIni = Path.Combine(m_sRoot, "QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=" + sConnect + "\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");

			var app = OpenApp();
			app.DataConn.UpgradeDbVersion();
			var letters = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			letters.Application = app;
			Assert.True(letters.NewItem("DOCUMENT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			var cases = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			cases.Application = app;
			Assert.True(cases.NewItem("FOLDER", "FOLDER", "CASESBOOK", "Cases", "CASES"));
			// Two users of the profile "Clerks": the first may check items in and out and check them in for a
			// delegate (action-button bits 1 and 2 of NUM4), the second only check them in and out.
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TEXT7, NUM4) VALUES ('U1', 'USRINFO', 'USERMENU', 'CLERK', 3), ('U2', 'USRINFO', 'USERMENU', 'AIDE', 1);" +
				" INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, USERPROFILE_KEY, ITEM_KEY, ITEM_KCV) VALUES " + UserRow("CLERK", "U1") + ", " + UserRow("AIDE", "U2") + ";" +
				" INSERT INTO USERPROFILE (USERPROFILE_KEY, PROFILE_NAME) VALUES ('P_CLERKS', 'Clerks')");
			app.Dispose();

			// The part's folder (Global.asax, Web.config, bin) on this database; the cases book is the ZTC root.
			string sPart = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "205_DornenoJoinManagementControllers"));
			string sWeb = Path.Combine(m_sRoot, "web");
			Directory.CreateDirectory(Path.Combine(sWeb, "bin"));
			foreach (string sFile in Directory.GetFiles(Path.Combine(sPart, "bin")))
				File.Copy(sFile, Path.Combine(sWeb, "bin", Path.GetFileName(sFile)));
			File.Copy(Path.Combine(sPart, "Global.asax"), Path.Combine(sWeb, "Global.asax"));
			var xd = new XmlDocument();
			xd.Load(Path.Combine(sPart, "Web.config"));
			((XmlElement)xd.SelectSingleNode("/configuration/appSettings/add[@key='CONNECT']")).SetAttribute("value", sConnect);
			XmlElement xe = xd.CreateElement("add");
			xe.SetAttribute("key", "ZTCROOTBOOKKEY");
			xe.SetAttribute("value", "CASESBOOK");
			xd.SelectSingleNode("/configuration/appSettings").AppendChild(xe);
			xd.Save(Path.Combine(sWeb, "Web.config"));

			string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
			bool bMono = Type.GetType("Mono.Runtime") != null;
			string sArgs = "--root \"" + sWeb + "\" --port " + Port + " --address 127.0.0.1";
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, bMono ? "\"" + sExe + "\" " + sArgs : sArgs)
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				WorkingDirectory = sWeb,
			};
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			m_Host = Process.Start(start);
			m_Host.OutputDataReceived += (s, e) => { };
			m_Host.BeginOutputReadLine();
		}

		public App OpenApp()
		{
			var app = new App(m_sIni, null);
			app.User = new DornenoUser(app, "ADMIN");
			return app;
		}

		/// <summary>Sends a GET to the API (with the API key when bWithKey), retried while the site starts.</summary>
		public HttpResponseMessage Get(string sPath, bool bWithKey)
		{
			var watch = Stopwatch.StartNew();
			using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(120) })
			{
				while (true)
				{
					var request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:" + Port + "/" + sPath);
					if (bWithKey)
						request.Headers.Add("api_key", ApiKey);
					try
					{
						return client.SendAsync(request).Result;
					}
					catch (AggregateException) when (watch.Elapsed < TimeSpan.FromSeconds(90) && !m_Host.HasExited)
					{
						System.Threading.Thread.Sleep(500);
					}
				}
			}
		}

		private static string UserRow(string sName, string sItemKey)
		{
			return "('" + NortaLia.DornenoEncrypt(sName) + "', '" + NortaLia.DornenoGetKCV(sName) + "', '|P_CLERKS|', '" + NortaLia.DornenoEncrypt(sItemKey) + "', '" + NortaLia.DornenoGetKCV(sItemKey) + "')";
		}

		/// <summary>Posts JSON to the API with the API key.</summary>
		public HttpResponseMessage Post(string sPath, string sJson)
		{
			using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(120) })
			{
				var request = new HttpRequestMessage(HttpMethod.Post, "http://127.0.0.1:" + Port + "/" + sPath) { Content = new StringContent(sJson, Encoding.UTF8, "application/json") };
				request.Headers.Add("api_key", ApiKey);
				return client.SendAsync(request).Result;
			}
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

	public class JoinManagementApiTests : IClassFixture<JoinManagementSite>
	{
		private readonly JoinManagementSite m_Site;

		public JoinManagementApiTests(JoinManagementSite site)
		{
			m_Site = site;
		}

		/// <summary>
		/// The entity types are the item types that the engine's books hold, and "Casetype" while a ZTC root book is
		/// set; a caller without the API key is refused.
		/// </summary>
		[Fact]
		public void EntityTypesAreTheBooksItemTypesForAWhitelistedCaller()
		{
			HttpResponseMessage refused = m_Site.Get("adminapi/AdminEntityType", false);
			Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);

			HttpResponseMessage response = m_Site.Get("adminapi/AdminEntityType", true);
			string sBody = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, sBody);
			var types = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(sBody);
			Assert.Equal(new[] { "DOCUMENT", "FOLDER", "Casetype" }, types.Select(t => (string)t["Id"]).ToArray());
		}

		/// <summary>
		/// The user groups are the profiles, by key and name; a book type's entities are its books, and a book's
		/// rights per user group answer on their own path.
		/// </summary>
		[Fact]
		public void TheUserGroupsAndABookTypesEntitiesAreListed()
		{
			HttpResponseMessage response = m_Site.Get("adminapi/AdminUserGroups", true);
			string sBody = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, sBody);
			var groups = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(sBody);
			Assert.Contains(groups, g => (string)g["Id"] == "P_CLERKS" && (string)g["Name"] == "Clerks");

			response = m_Site.Get("adminapi/AdminEntities/DOCUMENT", true);
			sBody = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, sBody);
			var entities = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(sBody);
			Assert.Contains(entities, e => (string)e["Id"] == "LETTERSBOOK" && (string)e["Name"] == "Letters");

			response = m_Site.Get("adminapi/AdminEntities/LETTERSBOOK/UserGroupRights", true);
			Assert.True(response.IsSuccessStatusCode, response.Content.ReadAsStringAsync().Result);
		}

		/// <summary>
		/// A profile's privileges are those all its users hold (read from their user items); saving the list with one
		/// more right gives it to every user of the profile.
		/// </summary>
		[Fact]
		public void AProfilesPrivilegesAreThoseOfAllItsUsersAndASavedRightReachesEachUser()
		{
			HttpResponseMessage response = m_Site.Get("adminapi/AdminUserGroups/P_CLERKS/Privileges", true);
			string sBody = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, sBody);
			var privileges = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(sBody);
			Func<string, bool> value = sId => (bool)privileges.Single(p => (string)p["Id"] == sId)["Value"];
			Assert.True(value("ACT_RIGHT_0"));
			Assert.False(value("ACT_RIGHT_1"));
			Assert.False(value("ACT_RIGHT_2"));

			privileges.Single(p => (string)p["Id"] == "ACT_RIGHT_1")["Value"] = true;
			HttpResponseMessage saved = m_Site.Post("adminapi/AdminUserGroups/P_CLERKS/Privileges", new JavaScriptSerializer().Serialize(privileges));
			Assert.True(saved.IsSuccessStatusCode, saved.Content.ReadAsStringAsync().Result);
			Assert.Equal("3", JoinManagementSite.Scalar("SELECT CAST(NUM4 AS SIGNED) FROM ITEM WHERE ITEM_KEY = 'U1'"));
			Assert.Equal("3", JoinManagementSite.Scalar("SELECT CAST(NUM4 AS SIGNED) FROM ITEM WHERE ITEM_KEY = 'U2'"));
		}

		/// <summary>
		/// Rights saved for a profile on a book (read and change, and handling its items) are what a user of the
		/// profile without rights of his own then has there, marked as inherited.
		/// </summary>
		[Fact]
		public void AProfilesSavedBookRightsAndHandlerRightAreInheritedByItsUser()
		{
			string sValues = "[{\"Id\":\"NoAccess\",\"Value\":false},{\"Id\":\"Read\",\"Value\":true},{\"Id\":\"Change\",\"Value\":true},"
				+ "{\"Id\":\"Add\",\"Value\":false},{\"Id\":\"Delete\",\"Value\":false},{\"Id\":\"Handle\",\"Value\":true}]";
			HttpResponseMessage saved = m_Site.Post("adminapi/AdminUserGroups/P_CLERKS/EntityRights",
				"[{\"EntityId\":\"LETTERSBOOK\",\"UserOrGroupId\":\"P_CLERKS\",\"Values\":" + sValues + "}]");
			Assert.True(saved.IsSuccessStatusCode, saved.Content.ReadAsStringAsync().Result);

			HttpResponseMessage response = m_Site.Get("adminapi/AdminUsers/U2/EntityRights/DOCUMENT", true);
			string sBody = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, sBody);
			var rights = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(sBody);
			var letters = rights.FirstOrDefault(r => (string)r["EntityId"] == "LETTERSBOOK");
			Assert.True(letters != null, sBody);
			var values = ((System.Collections.ArrayList)letters["Values"]).Cast<Dictionary<string, object>>().ToDictionary(v => (string)v["Id"]);
			Assert.Equal(new[] { false, true, true, false, false, true },
				new[] { "NoAccess", "Read", "Change", "Add", "Delete", "Handle" }.Select(sId => (bool)values[sId]["Value"]).ToArray());
			Assert.True((bool)values["Read"]["Inherited"]);
		}

		/// <summary>
		/// A profile made handler of a book shows Handle set in its own book rights.
		/// </summary>
		[Fact]
		public void AProfilesSavedHandlerRightShowsInItsOwnBookRights()
		{
			string sValues = "[{\"Id\":\"NoAccess\",\"Value\":false},{\"Id\":\"Read\",\"Value\":true},{\"Id\":\"Change\",\"Value\":true},"
				+ "{\"Id\":\"Add\",\"Value\":false},{\"Id\":\"Delete\",\"Value\":false},{\"Id\":\"Handle\",\"Value\":true}]";
			HttpResponseMessage saved = m_Site.Post("adminapi/AdminUserGroups/P_CLERKS/EntityRights",
				"[{\"EntityId\":\"LETTERSBOOK\",\"UserOrGroupId\":\"P_CLERKS\",\"Values\":" + sValues + "}]");
			Assert.True(saved.IsSuccessStatusCode, saved.Content.ReadAsStringAsync().Result);

			HttpResponseMessage response = m_Site.Get("adminapi/AdminUserGroups/P_CLERKS/EntityRights/DOCUMENT", true);
			string sBody = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, sBody);
			var rights = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(sBody);
			var letters = rights.FirstOrDefault(r => (string)r["EntityId"] == "LETTERSBOOK");
			Assert.True(letters != null, sBody);
			var values = ((System.Collections.ArrayList)letters["Values"]).Cast<Dictionary<string, object>>().ToDictionary(v => (string)v["Id"]);
			Assert.True((bool)values["Handle"]["Value"], sBody);
		}
	}
}
