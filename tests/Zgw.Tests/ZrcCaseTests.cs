using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using System.Web;
using Dorneno.DornenoApp;
using Dorneno.Zgw.Base.Services;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Zgw.Tests
{
	/// <summary>Cases created and listed through the ZRC (183) behind the ZGW licence, as <see cref="WebPartsTests"/> sets it up, with
	/// the case type catalogue (ZTC) and the authorization component (AC) answered by small replacements on this machine.</summary>
	public class ZrcCaseTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "i1_zgw_zrc";
		private const string BaseUrl = "http://127.0.0.1:44300/";
		private const string OutsideUrl = "http://127.0.0.1:44301/";
		private readonly string m_sIni;
		private readonly App m_App;
		/// <summary>The catalogue's case types (JSON) by their URL, as the ZTC keeps what is published to it.</summary>
		private readonly Dictionary<string, string> m_CaseTypes = new Dictionary<string, string>();
		private readonly HttpListener m_Outside;

		public ZrcCaseTests()
		{
			CatalogueTestBase.SetWebAppPaths();
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "i1_zgw_zrc_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nBASEURL=" + BaseUrl + "\nZGWACAPIROOTURL=" + OutsideUrl + "acapi/\nZGWACCLIENTID=joinzaken\nZGWACCLIENTSECRET=" + WebPartsTests.Secret +
				"\nZGWZTCAPIROOTURL=" + OutsideUrl + "ztcapi/\nZGWZTCCLIENTID=joinzaken\nZGWZTCCLIENTSECRET=" + WebPartsTests.Secret + "\nZGWAPILICENSED=1\nZTCROOTBOOKKEY=CASES\n");
			m_App = new App(m_sIni, null);
			m_App.DataConn.UpgradeDbVersion();
			HttpRuntime.Cache.Insert("i1-zgw-cache-settings", string.Empty, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(1));
			// The request's context, kept across the request's awaits (the catalogue is asked over HTTP) as ASP.NET keeps it.
			CallContext.LogicalSetData("c", new HttpContext(new HttpRequest("", BaseUrl, ""), new HttpResponse(TextWriter.Null)));
			Dorneno.EvdaBex.CommonWeb.DornenoApp = m_App;
			WebPartsTests.AddApplication(m_App);
			m_Outside = StartOutside();
		}

		public void Dispose()
		{
			m_Outside.Close();
			CallContext.FreeNamedDataSlot("c");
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

		private static string Scalar(string sSql)
		{
			using (var conn = new MySqlConnection(Server + ";database=" + Database))
			{
				conn.Open();
				return Convert.ToString(new MySqlCommand(sSql, conn).ExecuteScalar());
			}
		}

		/// <summary>The AC (the application "zaaksysteem" with all authorizations) and the ZTC (the case types it keeps) on this machine.</summary>
		private HttpListener StartOutside()
		{
			var listener = new HttpListener();
			listener.Prefixes.Add(OutsideUrl);
			listener.Start();
			Task.Run(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext ctx;
					try { ctx = listener.GetContext(); } catch (Exception) { return; }
					string url = ctx.Request.Url.GetLeftPart(UriPartial.Path), body;
					if (url == OutsideUrl + "acapi/applicaties/consumer" && ctx.Request.QueryString["clientId"] == "zaaksysteem")
						body = "{\"heeftAlleAutorisaties\":true,\"autorisaties\":[]}";
					else
						lock (m_CaseTypes) m_CaseTypes.TryGetValue(url, out body);
					ctx.Response.StatusCode = body == null ? 404 : 200;
					byte[] bytes = Encoding.UTF8.GetBytes(body ?? "{}");
					ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
					ctx.Response.Close();
				}
			});
			return listener;
		}


		/// <summary>A case type published in the catalogue, and its case type book (marked with the type's id) under the cases book.</summary>
		private string AddCaseType(string bookKey)
		{
			Guid typeId = Guid.NewGuid();
			string url = OutsideUrl + "ztcapi/v1.0/zaaktypen/" + typeId;
			lock (m_CaseTypes) m_CaseTypes[url] = "{\"url\":\"" + url + "\",\"identificatie\":\"VERGUNNING\",\"vertrouwelijkheidaanduiding\":\"openbaar\"}";
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, MARK) VALUES ('" + bookKey + "', 'CONTAINER', 'FOLDER', 'CASES', '" + typeId + "')");
			return url;
		}

		private static HttpRequestMessage Request(HttpMethod method, string url, string json = null)
		{
			var request = new HttpRequestMessage(method, BaseUrl + url);
			request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", new TokenService().GetToken("zaaksysteem", WebPartsTests.Secret));
			request.Headers.Add("Accept-Crs", "EPSG:4326");
			request.Headers.Add("Content-Crs", "EPSG:4326");
			if (json != null)
			{
				request.Content = new StringContent(json);
				request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
			}
			return request;
		}

		private static async Task<JToken> Send(HttpClient client, HttpRequestMessage request, HttpStatusCode expected)
		{
			HttpResponseMessage response = await client.SendAsync(request);
			string body = await response.Content.ReadAsStringAsync();
			Assert.True(response.StatusCode == expected, response.StatusCode + " " + body);
			return JToken.Parse(body);
		}

		[Fact]
		public async Task ACaseIsCreatedUnderItsCaseTypeAndListedByIt()
		{
			string caseType = AddCaseType("PERMITS");
			using (var server = new System.Web.Http.HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				JToken created = await Send(client, Request(HttpMethod.Post, "zrcapi/v1/zaken",
					"{\"zaaktype\":\"" + caseType + "\"}"), HttpStatusCode.Created);
				Guid caseId = (Guid)created["uuid"];
				Assert.Equal("PERMITS", Scalar("SELECT IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = '" + caseId.ToString("N").ToUpperInvariant() + "'"));

				// Listed by its case type: the case type's book holds it.
				JToken listed = await Send(client, Request(HttpMethod.Get, "zrcapi/v1/zaken?zaaktype=" + Uri.EscapeDataString(caseType)), HttpStatusCode.OK);
				Assert.Equal((string)created["url"], (string)listed["results"].Single()["url"]);

				// A case type that the catalogue does not know is refused.
				JToken refused = await Send(client, Request(HttpMethod.Post, "zrcapi/v1/zaken",
					"{\"zaaktype\":\"" + OutsideUrl + "ztcapi/v1.0/zaaktypen/" + Guid.NewGuid() + "\"}"), HttpStatusCode.BadRequest);
				JToken invalid = refused["invalidParams"].Single();
				Assert.Equal("zaaktype", (string)invalid["name"]);
				Assert.Equal("invalid-resource", (string)invalid["code"]);
			}
		}

		[Fact]
		public async Task CasesAreListedAndAFilterThatMatchesNoneFindsNone()
		{
			// The cases book's profile maps the case's identification (its ZGW name) to its mark.
			m_App.DataConn.SqlExec("UPDATE ITEM SET ITEMPROFILE_KEY2 = 'CASEDEF' WHERE ITEM_KEY = 'CASES'");
			m_App.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, SHOW_IN_FORM, SHOW_IN_LIST, FIELDMAP) VALUES ('CASEDEFMARK', 'CASEDEF', 'MARK', 1, 1, 'identificatie')");
			var cases = new[] { Guid.NewGuid(), Guid.NewGuid() };
			for (int i = 0; i < cases.Length; i++)
				m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, MARK) VALUES ('" + cases[i].ToString("N").ToUpperInvariant() + "', 'FOLDER', 'CASES', 'Z-" + i + "')");
			using (var server = new System.Web.Http.HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				JToken all = await Send(client, Request(HttpMethod.Get, "zrcapi/v1/zaken"), HttpStatusCode.OK);
				Assert.Equal(2, (int)all["count"]);
				JToken one = await Send(client, Request(HttpMethod.Get, "zrcapi/v1/zaken?identificatie=Z-1"), HttpStatusCode.OK);
				Assert.EndsWith(cases[1].ToString(), (string)one["results"].Single()["url"]);
				JToken none = await Send(client, Request(HttpMethod.Get, "zrcapi/v1/zaken?identificatie=Z-9"), HttpStatusCode.OK);
				Assert.Equal(0, (int)none["count"]);
				Assert.Empty(none["results"]);
			}
		}
	}
}
