using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Zgw.Tests
{
	/// <summary>The host's own REST API (173) as its start joins it (NinjectWebCommon, WebApiConfig), on an engine opened on
	/// MariaDB: an application signs in with its client secret and reads the engine's settings and its user's settings.</summary>
	[Collection("RestApi")]
	public class RestApiTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "s5_restapi";
		private const string BaseUrl = "http://127.0.0.1:44780/";
		private const string Secret = "portal-client-secret";
		private readonly string m_sIni;
		private readonly App m_App;

		public RestApiTests()
		{
			CatalogueTestBase.SetWebAppPaths();
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "s5_restapi_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nZTCCUSTOMERID=3f2504e0-4f89-11d3-9a0c-0305e82c3301\n");
			m_App = new App(m_sIni, null);
			m_App.DataConn.UpgradeDbVersion();
			HttpRuntime.Cache.Insert("h8-zgw-cache-settings", string.Empty, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(1));
			HttpContext.Current = new HttpContext(new HttpRequest("", BaseUrl, ""), new HttpResponse(TextWriter.Null));

			// The client application "portal": a Connect system with its API client secret, and its user.
			m_App.DataConn.SqlExec("INSERT INTO CONNECTSYSTEMS (SYSTEM_KEY, SYSTEM_CODE, APICLIENT_SECRET) VALUES ('PORTALSYSTEM', 'PORTAL', '" + Secret + "')");
			string kcv = string.Empty;
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY) VALUES ('PORTALUSER', 'USRINFO')");
			m_App.DataConn.SqlExec("INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY) VALUES ('PORTAL', '" + Dorneno.EvdaBex.DornenoGlobal.DornenoGetKCV("PORTAL") +
				"', '" + Dorneno.EvdaBex.DornenoGlobal.DornenoEncrypt("PORTALUSER", ref kcv) + "')");
			m_App.User = new Dorneno.EvdaBex.DornenoUser(m_App, "portal");
			// The applications the API opens for the request (DornenoGlobal.GetWebAppObject): without a user, and as the client's user.
			Dorneno.EvdaBex.CommonWeb.DornenoApp = m_App;
			HttpContext.Current.Items["DornenoWebApp|RESTAPI|"] = m_App;
			HttpContext.Current.Items["DornenoWebApp|RESTAPI|PORTAL"] = m_App;
		}

		public void Dispose()
		{
			HttpContext.Current = null;
			m_App.Dispose();
			Exec("DROP DATABASE IF EXISTS " + Database);
			File.Delete(m_sIni);
		}

		private static void Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand(sSql, conn).ExecuteNonQuery();
			}
		}

		/// <summary>The host's configuration as its start makes it: the kernel with the API's services as resolver, the routes.</summary>
		private static HttpConfiguration HostConfiguration()
		{
			if (SydaFen.RestApi.NinjectWebCommon.bootstrapper.Kernel == null)
				SydaFen.RestApi.NinjectWebCommon.Start();
			var config = new HttpConfiguration { DependencyResolver = GlobalConfiguration.Configuration.DependencyResolver };
			SydaFen.RestApi.WebApiConfig.Register(config);
			config.EnsureInitialized();
			return config;
		}

		private static async Task<HttpResponseMessage> Send(HttpConfiguration config, HttpRequestMessage request)
		{
			using (var server = new HttpServer(config))
			using (var client = new HttpClient(server))
			{
				return await client.SendAsync(request);
			}
		}

		private static async Task<string> SignIn(HttpConfiguration config, string secret)
		{
			var request = new HttpRequestMessage(HttpMethod.Post, BaseUrl + "api/v1/auth/token")
			{
				Content = new StringContent("{\"grant_type\":\"client_credentials\",\"client_id\":\"portal\",\"client_secret\":\"" + secret + "\"}", System.Text.Encoding.UTF8, "application/json")
			};
			HttpResponseMessage response = await Send(config, request);
			return response.StatusCode == HttpStatusCode.OK ? (string)JObject.Parse(await response.Content.ReadAsStringAsync())["access_token"] : null;
		}

		private static async Task<HttpResponseMessage> Get(HttpConfiguration config, string url, string token)
		{
			var request = new HttpRequestMessage(HttpMethod.Get, BaseUrl + url);
			if (token != null)
				request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
			return await Send(config, request);
		}

		[Fact]
		public async Task AnApplicationSignsInAndReadsASettingByItsKey()
		{
			var config = HostConfiguration();
			string token = await SignIn(config, Secret);
			Assert.NotNull(token);

			HttpResponseMessage response = await Get(config, "api/v1/config/ztccustomerid", token);
			Assert.Equal(HttpStatusCode.OK, response.StatusCode);
			JObject setting = JObject.Parse(await response.Content.ReadAsStringAsync());
			Assert.Equal("ZtcCustomerId", (string)setting["Key"]);
			Assert.Equal("3f2504e0-4f89-11d3-9a0c-0305e82c3301", (string)setting["Value"]);
			Assert.Equal(HttpStatusCode.NotFound, (await Get(config, "api/v1/config/nosuchsetting", token)).StatusCode);
		}

		[Fact]
		public async Task TheSettingsAndTheUsersSettingsAreListed()
		{
			var config = HostConfiguration();
			m_App.User.SetUserVar("LISTPAGESIZE", "35");
			string token = await SignIn(config, Secret);

			HttpResponseMessage response = await Get(config, "api/v1/config", token);
			Assert.Equal(HttpStatusCode.OK, response.StatusCode);
			JArray settings = JArray.Parse(await response.Content.ReadAsStringAsync());
			Assert.Contains(settings, s => (string)s["Key"] == "ZtcCustomerId" && (string)s["Value"] == "3f2504e0-4f89-11d3-9a0c-0305e82c3301");
			Assert.DoesNotContain(settings, s => ((string)s["Key"]).IndexOf("Password", StringComparison.OrdinalIgnoreCase) >= 0);

			response = await Get(config, "api/v1/session/listpagesize", token);
			Assert.Equal(HttpStatusCode.OK, response.StatusCode);
			Assert.Equal("35", JToken.Parse(await response.Content.ReadAsStringAsync()).ToString());
		}

		[Fact]
		public async Task TheWorkflowsOfAnItemTypeAreListed()
		{
			// The folders' workflows: WORKFLOW items under FOLDERWORKFLOWS (one kept out of lists by BOL1).
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('FOLDERWORKFLOWS', 'CONTAINER', 'ROOT')");
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ('WFPERMIT', 'WORKFLOW', 'FOLDERWORKFLOWS', 'Permit')");
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ('WFCOMPLAINT', 'WORKFLOW', 'FOLDERWORKFLOWS', 'Complaint')");
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, BOL1) VALUES ('WFSYNCED', 'WORKFLOW', 'FOLDERWORKFLOWS', 'Synced', 1)");
			var config = HostConfiguration();
			string token = await SignIn(config, Secret);

			HttpResponseMessage response = await Get(config, "api/v1/workflows/folder", token);
			string body = await response.Content.ReadAsStringAsync();
			Assert.True(response.StatusCode == HttpStatusCode.OK, body);
			JObject result = JObject.Parse(body);
			Assert.Equal(2, (int)result["Count"]);
			Assert.Equal(new[] { "Complaint", "Permit" }, result["Content"].Select(w => (string)w["WorkflowName"]).OrderBy(n => n));
			Assert.Contains(result["Content"], w => (string)w["Key"] == "WFPERMIT");
			Assert.Equal(HttpStatusCode.BadRequest, (await Get(config, "api/v1/workflows/nosuchtype", token)).StatusCode);
		}

		[Fact]
		public async Task AWorkflowReadByItsKeyIsLinkedToAFolder()
		{
			// A folders' workflow (its book FOLDERWORKFLOWS) and a folder in a book of folders.
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('FOLDERWORKFLOWS', 'CONTAINER', 'ROOT'), ('CASESBOOK', 'CONTAINER', 'ROOT')");
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ('WFPERMIT', 'WORKFLOW', 'FOLDERWORKFLOWS', 'Permit'), ('CASE1', 'FOLDER', 'CASESBOOK', 'A case')");
			var config = HostConfiguration();
			string token = await SignIn(config, Secret);

			var request = new HttpRequestMessage(HttpMethod.Post, BaseUrl + "api/v1/workflows/WFPERMIT") { Content = new StringContent("\"CASE1\"", System.Text.Encoding.UTF8, "application/json") };
			request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
			HttpResponseMessage response = await Send(config, request);
			Assert.True(response.StatusCode == HttpStatusCode.Created, await response.Content.ReadAsStringAsync());
			// The folder now has an instance of the workflow.
			Assert.Equal("WFPERMIT", m_App.DataConn.SqlFirstString("SELECT I.IT_PARENT_KEY FROM ITEMREL R, ITEM I WHERE R.PARENT_KEY = 'CASE1' AND R.CHILD_TYPE = 'WORKFLOWINSTANCE' AND I.ITEM_KEY = R.CHILD_KEY"));
		}

		[Fact]
		public async Task WithoutAValidTokenARequestIsRefused()
		{
			var config = HostConfiguration();
			Assert.Null(await SignIn(config, "a-wrong-secret"));
			Assert.Equal(HttpStatusCode.Unauthorized, (await Get(config, "api/v1/config/ztccustomerid", null)).StatusCode);
			Assert.Equal(HttpStatusCode.Unauthorized, (await Get(config, "api/v1/config/ztccustomerid", "not-a-token-of-this-site-at-all")).StatusCode);
		}
	}
}
