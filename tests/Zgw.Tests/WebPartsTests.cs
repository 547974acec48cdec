using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Dependencies;
using System.Web.Http.Routing;
using Dorneno.DornenoApp;
using Dorneno.Zgw.Base.Clients;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Exceptions;
using Microsoft.Web.Http.Routing;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Ninject;
using Xunit;

namespace Zgw.Tests
{
	/// <summary>The ZGW web parts (183 ZRC, 193 DRC, 494 BRC) in their host (173), on an engine opened on MariaDB.</summary>
	public class WebPartsTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h8_zgw_web";
		internal const string BaseUrl = "http://127.0.0.1:43820/";
		private const string AcUrl = "http://127.0.0.1:43821/acapi/";
		private readonly string m_sIni;
		private readonly App m_App;

		public WebPartsTests()
		{
			CatalogueTestBase.SetWebAppPaths();
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "h8_zgw_web_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nBASEURL=" + BaseUrl + "\nZGWACAPIROOTURL=" + AcUrl + "\nZGWACCLIENTID=joinzaken\nZGWACCLIENTSECRET=a-secret-of-thirty-two-characters!\nZGWAPILICENSED=1\nZTCROOTBOOKKEY=CASES\n");
			m_App = new App(m_sIni, null);
			m_App.DataConn.UpgradeDbVersion();
			// The cache reads its settings once; outside a web application they are read with no request.
			HttpRuntime.Cache.Insert("h8-zgw-cache-settings", string.Empty, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(1));
			// The request's application, as the web application keeps it for a request.
			HttpContext.Current = new HttpContext(new HttpRequest("", BaseUrl, ""), new HttpResponse(TextWriter.Null));
			Dorneno.EvdaBex.CommonWeb.DornenoApp = m_App;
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

		private static async Task<HttpResponseMessage> Get(HttpConfiguration config, string url)
		{
			using (var server = new HttpServer(config))
			using (var client = new HttpClient(server))
			{
				return await client.GetAsync(BaseUrl + url);
			}
		}

		[Fact]
		public async Task WithoutTheLicenceTheZgwApisAreOff()
		{
			// The host's configuration, as its Global runs it: each part's WebApiConfig.Register, then the controllers' routes.
			var config = new HttpConfiguration();
			SydaFen.RestApi.WebApiConfig.Register(config);
			config.EnsureInitialized();

			Assert.False(m_App.Config.ZGWAPIIsLicensed);
			foreach (string url in new[] { "zrcapi/v1/zaken", "drcapi/v1/enkelvoudiginformatieobjecten", "brcapi/v1/besluiten" })
			{
				Assert.Equal(HttpStatusCode.NotFound, (await Get(config, url)).StatusCode);
			}
		}

		/// <summary>What a part's start does when the API is licensed: its services bound into the host's kernel, its header
		/// binders, the controllers' routes with the API version constraint and the kernel as Web API's resolver.</summary>
		internal static HttpConfiguration LicensedConfiguration()
		{
			var kernel = new StandardKernel();
			foreach (Type webApiConfig in new[] { typeof(Dorneno.Zgw.Zrc.Web.WebApiConfig), typeof(Dorneno.Zgw.Drc.Web.WebApiConfig), typeof(Dorneno.Zgw.Brc.Web.WebApiConfig) })
			{
				webApiConfig.GetMethod("InitDependencyInjection", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { kernel });
			}
			var config = new HttpConfiguration { DependencyResolver = new Resolver(kernel) };
			typeof(Dorneno.Zgw.Zrc.Web.WebApiConfig).GetMethod("InitHeadersBiding", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { config });
			SydaFen.RestApi.WebApiConfig.MapControllerRoutes(config);
			config.EnsureInitialized();
			return config;
		}

		private sealed class Resolver : IDependencyResolver
		{
			private readonly IKernel m_Kernel;
			public Resolver(IKernel kernel) { m_Kernel = kernel; }
			public object GetService(Type serviceType) { return serviceType.Assembly == typeof(ApiController).Assembly ? null : m_Kernel.TryGet(serviceType); }
			public IEnumerable<object> GetServices(Type serviceType) { return new object[0]; }
			public IDependencyScope BeginScope() { return this; }
			public void Dispose() { }
		}

		[Fact]
		public async Task ARequestWithoutItsAuthorizationHeaderIsRefused()
		{
			var config = LicensedConfiguration();
			foreach (string url in new[] { "zrcapi/v1/zaken/" + Guid.NewGuid(), "brcapi/v1/besluiten/" + Guid.NewGuid() })
			{
				HttpResponseMessage response = await Get(config, url);
				Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
				JObject fout = JObject.Parse(await response.Content.ReadAsStringAsync());
				Assert.Equal(403, (int)fout["status"]);
			}
		}

		/// <summary>The authorization component's replacement: the application of each client id, as the AC answers it.</summary>
		private static HttpListener StartAc(IDictionary<string, string> applications)
		{
			var listener = new HttpListener();
			listener.Prefixes.Add(AcUrl);
			listener.Start();
			Task.Run(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext ctx;
					try { ctx = listener.GetContext(); } catch (Exception) { return; }
					string clientId = ctx.Request.QueryString["clientId"];
					bool known = ctx.Request.Url.AbsolutePath.EndsWith("/applicaties/consumer") && clientId != null && applications.ContainsKey(clientId);
					ctx.Response.StatusCode = known ? 200 : 404;
					byte[] body = Encoding.UTF8.GetBytes(known ? applications[clientId] : "{}");
					ctx.Response.OutputStream.Write(body, 0, body.Length);
					ctx.Response.Close();
				}
			});
			return listener;
		}

		[Fact]
		public void AnApplicationIsAuthorizedAsTheAuthorizationComponentKeepsIt()
		{
			const string caseType = "http://127.0.0.1:43822/ztcapi/zaaktypen/1";
			var applications = new Dictionary<string, string>
			{
				{ "reader", "{\"heeftAlleAutorisaties\":false,\"autorisaties\":[{\"component\":\"zrc\",\"scopes\":[\"zaken.lezen\"],\"zaaktype\":\"" + caseType + "\",\"maxVertrouwelijkheidaanduiding\":\"intern\"}]}" },
				{ "admin", "{\"heeftAlleAutorisaties\":true,\"autorisaties\":[]}" }
			};
			using (HttpListener ac = StartAc(applications))
			{
				var service = new ClaimsAuthorizationService(new AcClient(new HttpService()), new TokenService());
				Func<string, string, string, ClaimsAuthorizationModel> model = (app, confidentiality, scope) =>
					new ClaimsAuthorizationModel(confidentiality, caseType) { ApplicationId = app, ZgwComponent = "Zaakregistratiecomponent", Claims = new[] { scope } };

				service.Authorize(model("reader", "openbaar", "zaken.lezen"));
				service.Authorize(model("admin", "zeer_geheim", "zaken.verwijderen"));
				Assert.Throws<ForbiddenException>(() => service.Authorize(model("reader", "geheim", "zaken.lezen")));
				Assert.Throws<ForbiddenException>(() => service.Authorize(model("reader", "openbaar", "zaken.aanmaken")));
				Assert.Throws<ForbiddenException>(() => service.Authorize(model("stranger", "openbaar", "zaken.lezen")));

				AuthorizedTypesModel types = service.GetAuthorizedTypesAgainstClaims(new ClaimsAuthorizationModel { ApplicationId = "reader", ZgwComponent = "Zaakregistratiecomponent", Claims = new[] { "zaken.lezen" } });
				Assert.False(types.HasAllAuthorizations);
				Assert.Equal(Vertrouwelijkheidaanduiding.intern, types.TypesWithConfidentiality[new Uri(caseType)]);
				ac.Stop();
			}
		}

		internal const string Secret = "a-secret-of-thirty-two-characters!";

		/// <summary>The application "zaaksysteem" (a Connect system with its API client secret, a column of 297's schema) with its
		/// user, and the cases book (the case type catalogue's root book).</summary>
		internal static void AddApplication(App m_App)
		{
			// The application (a Connect system with its API client secret) and its user.
			m_App.DataConn.SqlExec("INSERT INTO CONNECTSYSTEMS (SYSTEM_KEY, SYSTEM_CODE, APICLIENT_SECRET) VALUES ('ZAAKSYSTEEMSYSTEM', 'ZAAKSYSTEEM', '" + Secret + "')");
			string kcv = string.Empty;
			string encryptedKey = Dorneno.EvdaBex.DornenoGlobal.DornenoEncrypt("ZAAKSYSTEEMUSER", ref kcv);
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY) VALUES ('ZAAKSYSTEEMUSER', 'USRINFO')");
			m_App.DataConn.SqlExec("INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY) VALUES ('ZAAKSYSTEEM', '" + Dorneno.EvdaBex.DornenoGlobal.DornenoGetKCV("ZAAKSYSTEEM") + "', '" + encryptedKey + "')");
			m_App.User = new Dorneno.EvdaBex.DornenoUser(m_App, "zaaksysteem");
			HttpContext.Current.Items["DornenoWebApp|ZGW|ZAAKSYSTEEM"] = m_App;
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('CASES', 'CONTAINER', 'FOLDER', 'ROOT')");
			m_App.DataConn.SqlExec("INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES ('ROOTCASETYPEKEY', 'CASES')");
		}

		private Guid AddCase()
		{
			Guid caseId = Guid.NewGuid();
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('" + caseId.ToString("N").ToUpperInvariant() + "', 'FOLDER', 'CASES')");
			return caseId;
		}

		/// <summary>A request as the application sends it: its token, and the Crs headers when asked.</summary>
		internal static HttpRequestMessage Request(HttpMethod method, string url, bool withCrs = true)
		{
			var request = new HttpRequestMessage(method, BaseUrl + url);
			request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", new TokenService().GetToken("zaaksysteem", Secret));
			if (withCrs)
			{
				request.Headers.Add("Accept-Crs", "EPSG:4326");
				request.Headers.Add("Content-Crs", "EPSG:4326");
			}
			return request;
		}

		private static HttpListener StartAcForApplication()
		{
			return StartAc(new Dictionary<string, string> { { "zaaksysteem", "{\"heeftAlleAutorisaties\":true,\"autorisaties\":[]}" } });
		}

		[Fact]
		public async Task ACaseIsReadThroughTheZrcAndARequestWithoutItsCrsHeadersIsRefused()
		{
			AddApplication(m_App);
			Guid caseId = AddCase();
			var config = LicensedConfiguration();
			using (HttpListener ac = StartAcForApplication())
			using (var server = new HttpServer(config))
			using (var client = new HttpClient(server))
			{
				HttpResponseMessage response = await client.SendAsync(Request(HttpMethod.Get, "zrcapi/v1/zaken/" + caseId));
				string body = await response.Content.ReadAsStringAsync();
				Assert.True(response.StatusCode == HttpStatusCode.OK, body);
				Assert.EndsWith("zaken/" + caseId, (string)JObject.Parse(body)["url"]);

				response = await client.SendAsync(Request(HttpMethod.Get, "zrcapi/v1/zaken/" + caseId, false));
				Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
				ac.Stop();
			}
		}

		[Fact]
		public async Task CasesAreListedAndACaseAuditTrailIsReturned()
		{
			AddApplication(m_App);
			Guid first = AddCase();
			Guid second = AddCase();
			var config = LicensedConfiguration();
			using (HttpListener ac = StartAcForApplication())
			using (var server = new HttpServer(config))
			using (var client = new HttpClient(server))
			{
				HttpResponseMessage response = await client.SendAsync(Request(HttpMethod.Get, "zrcapi/v1/zaken"));
				string body = await response.Content.ReadAsStringAsync();
				Assert.True(response.StatusCode == HttpStatusCode.OK, body);
				var urls = ((JArray)JObject.Parse(body)["results"]).Select(r => (string)r["url"]).ToList();
				Assert.Contains(urls, u => u.EndsWith(first.ToString()));
				Assert.Contains(urls, u => u.EndsWith(second.ToString()));

				// The case read is audited for the application, and its trail returned.
				Assert.Equal(HttpStatusCode.OK, (await client.SendAsync(Request(HttpMethod.Get, "zrcapi/v1/zaken/" + first))).StatusCode);
				response = await client.SendAsync(Request(HttpMethod.Get, "zrcapi/v1/zaken/" + first + "/audittrail"));
				body = await response.Content.ReadAsStringAsync();
				Assert.True(response.StatusCode == HttpStatusCode.OK, body);
				JObject entry = (JObject)JArray.Parse(body).Single();
				Assert.Equal("zaaksysteem", (string)entry["applicatieId"]);
				Assert.Equal(200, (int)entry["resultaat"]);
				ac.Stop();
			}
		}
	}
}
