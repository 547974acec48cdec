using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Dorneno.EvdaBex.Ztc;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Zgw.Tests
{
	/// <summary>A decision (besluit) created for a case and read through the BRC (494, 202, 488): the case's type, as the case type
	/// sync keeps it, names the decision type and the book its decisions go in.</summary>
	public class BrcDecisionTests : CatalogueTestBase
	{
		private readonly Guid m_CaseTypeVersion = Guid.NewGuid();
		private readonly Guid m_DecisionType = Guid.NewGuid();

		public BrcDecisionTests() : base("i2_zgw_brc", "ZGWDEFAULTPAGESIZE=100\n")
		{
			string xml = "<CaseType Id=\"" + Guid.NewGuid() + "\" VersionId=\"" + m_CaseTypeVersion + "\" Description=\"Omgevingsvergunning\"><CaseTypeDecisions><CaseTypeDecision>" +
				"<Decision Id=\"" + m_DecisionType + "\" DecisionBookKey=\"BESLUITEN\" Description=\"Vergunning\" /></CaseTypeDecision></CaseTypeDecisions></CaseType>";
			// The case type book (its metadata item holds the case type), the decision type's book, and the catalogue's case type kept by its version.
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('OMGEVINGSVERGUNNING', 'CONTAINER', 'FOLDER', 'CASES')");
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('OMGEVINGSVERGUNNINGDATA', 'BOOKDATA', 'OMGEVINGSVERGUNNING')");
			m_App.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES ('OMGEVINGSVERGUNNINGREL', 'OMGEVINGSVERGUNNING', 'CONTAINER', 'OMGEVINGSVERGUNNINGDATA', 'BOOKDATA', 'CONTBOOKDATA')");
			m_App.Item.SetMemoDataInXml("OMGEVINGSVERGUNNINGDATA", Dorneno.DornenoApp.Item.MemoNode.NodeXmlData, xml);
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, TEXT1) VALUES ('BESLUITEN', 'CONTAINER', 'CDECISION', 'ROOT', 'Vergunning')");
			ZtcCommon.InsertZtcXmlIntoGlobalMemo(m_App, m_CaseTypeVersion, xml);
		}

		private Guid AddCase()
		{
			Guid caseId = Guid.NewGuid();
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('" + caseId.ToString("N").ToUpperInvariant() + "', 'FOLDER', 'OMGEVINGSVERGUNNING')");
			return caseId;
		}

		private static HttpRequestMessage Create(string caseUrl, string typeUrl)
		{
			var decision = new JObject { ["besluittype"] = typeUrl, ["zaak"] = caseUrl, ["datum"] = "2026-12-01", ["ingangsdatum"] = "2026-12-02" };
			HttpRequestMessage request = WebPartsTests.Request(HttpMethod.Post, "brcapi/v1/besluiten");
			request.Content = new StringContent(decision.ToString(), System.Text.Encoding.UTF8, "application/json");
			return request;
		}

		[Fact]
		public async Task ADecisionIsCreatedForACaseAndRead()
		{
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				string caseUrl = WebPartsTests.BaseUrl + "zrcapi/v1.0/zaken/" + AddCase();
				string typeUrl = ZtcUrl + "v1.0/besluittypen/" + m_DecisionType;
				HttpResponseMessage response = await Send(client, Create(caseUrl, typeUrl));
				string body = await response.Content.ReadAsStringAsync();
				Assert.True(response.StatusCode == HttpStatusCode.Created, body);
				string url = (string)JObject.Parse(body)["url"];

				response = await Send(client, WebPartsTests.Request(HttpMethod.Get, url.Substring(WebPartsTests.BaseUrl.Length)));
				body = await response.Content.ReadAsStringAsync();
				Assert.True(response.StatusCode == HttpStatusCode.OK, body);
				JObject read = JObject.Parse(body);
				Assert.Equal(url, (string)read["url"]);
				Assert.Equal(caseUrl, (string)read["zaak"]);
				Assert.Equal(typeUrl, (string)read["besluittype"]);
			}
		}

		[Fact]
		public async Task ADecisionOfATypeThatTheCaseTypeDoesNotHaveIsRefused()
		{
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				string caseUrl = WebPartsTests.BaseUrl + "zrcapi/v1.0/zaken/" + AddCase();
				HttpResponseMessage response = await Send(client, Create(caseUrl, ZtcUrl + "v1.0/besluittypen/" + Guid.NewGuid()));
				Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
				Assert.Equal("0", m_App.DataConn.SqlFirstString("SELECT COUNT(*) FROM ITEM WHERE ITEMTYPE_KEY = 'CDECISION'"));
			}
		}

		[Fact]
		public async Task TheDecisionsOfACaseAreListedOnlyToAnApplicationThatMayReadDecisions()
		{
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				string caseUrl = WebPartsTests.BaseUrl + "zrcapi/v1.0/zaken/" + AddCase();
				string typeUrl = ZtcUrl + "v1.0/besluittypen/" + m_DecisionType;
				HttpResponseMessage response = await Send(client, Create(caseUrl, typeUrl));
				string url = (string)JObject.Parse(await response.Content.ReadAsStringAsync())["url"];
				string list = "brcapi/v1/besluiten?zaak=" + Uri.EscapeDataString(caseUrl);

				// The application may create decisions of the type, but not read them.
				Applicaties["zaaksysteem"] = "{\"heeftAlleAutorisaties\":false,\"autorisaties\":[{\"component\":\"brc\",\"scopes\":[\"besluiten.aanmaken\"],\"besluittype\":\"" + typeUrl + "\"}]}";
				response = await Send(client, WebPartsTests.Request(HttpMethod.Get, list));
				Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);

				Applicaties["zaaksysteem"] = "{\"heeftAlleAutorisaties\":false,\"autorisaties\":[{\"component\":\"brc\",\"scopes\":[\"besluiten.lezen\"],\"besluittype\":\"" + typeUrl + "\"}]}";
				response = await Send(client, WebPartsTests.Request(HttpMethod.Get, list));
				string body = await response.Content.ReadAsStringAsync();
				Assert.True(response.StatusCode == HttpStatusCode.OK, body);
				Assert.Contains(url, body);
			}
		}
	}
}
