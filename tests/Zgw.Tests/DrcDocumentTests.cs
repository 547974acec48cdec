using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base.Clients;
using Dorneno.Zgw.Base.Services;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Zgw.Tests
{
	/// <summary>A document (enkelvoudiginformatieobject) stored and downloaded through the DRC (193, 257, 495, 322), its type
	/// answered by the case type catalogue.</summary>
	public class DrcDocumentTests : CatalogueTestBase
	{
		private static readonly string DocRoot = Path.Combine(Path.GetTempPath(), "i2_zgw_drc_docs");

		public DrcDocumentTests() : base("i2_zgw_drc", "ZTCROOTEXCLUSIVEDOCUMENTBOOKKEY=ZGWDOCUMENTS\nTEMPPATH=" + Path.GetTempPath() + "\nDOCROOT=" + DocRoot + "\nUSINGFILEPARTSFIELD=BOL3\n")
		{
			Directory.CreateDirectory(DocRoot);
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, TEXT2) VALUES ('ZGWDOCUMENTS', 'CONTAINER', 'DOCUMENT', 'ROOT', 'ZGW')");
		}

		public override void Dispose()
		{
			base.Dispose();
			Directory.Delete(DocRoot, true);
		}

		/// <summary>A document of that type as the application posts it.</summary>
		private static HttpRequestMessage Create(string typeUrl)
		{
			var document = new JObject
			{
				["bronorganisatie"] = "123456782",
				["creatiedatum"] = "2026-12-01",
				["titel"] = "Aanvraag",
				["auteur"] = "J. Jansen",
				["taal"] = "nld",
				["vertrouwelijkheidaanduiding"] = "openbaar",
				["bestandsnaam"] = "aanvraag.txt",
				["inhoud"] = Convert.ToBase64String(Encoding.UTF8.GetBytes("De aanvraag.")),
				["informatieobjecttype"] = typeUrl
			};
			HttpRequestMessage request = WebPartsTests.Request(HttpMethod.Post, "drcapi/v1/enkelvoudiginformatieobjecten");
			request.Content = new StringContent(document.ToString());
			request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
			return request;
		}

		private Guid NewType(string confidentiality)
		{
			Guid typeId = Guid.NewGuid();
			InformatieObjectTypen[typeId] = confidentiality;
			return typeId;
		}

		[Fact]
		public async Task ADocumentIsStoredAndDownloaded()
		{
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				HttpResponseMessage response = await Send(client, Create(ZtcUrl + "v1.0/informatieobjecttypen/" + NewType("openbaar")));
				string body = await response.Content.ReadAsStringAsync();
				Assert.True(response.StatusCode == HttpStatusCode.Created, body);
				string url = (string)JObject.Parse(body)["url"];

				response = await Send(client, WebPartsTests.Request(HttpMethod.Get, url.Substring(WebPartsTests.BaseUrl.Length) + "/download"));
				body = await response.Content.ReadAsStringAsync();
				Assert.True(response.StatusCode == HttpStatusCode.OK, body);
				Assert.Equal("De aanvraag.", body);
			}
		}

		[Fact]
		public async Task ADocumentIsRefusedWhenTheCatalogueDoesNotKnowItsTypeOrItsTypeIsAboveTheApplicationsConfidentiality()
		{
			string secretType = ZtcUrl + "v1.0/informatieobjecttypen/" + NewType("geheim");
			Applicaties["zaaksysteem"] = "{\"heeftAlleAutorisaties\":false,\"autorisaties\":[{\"component\":\"drc\",\"scopes\":[\"documenten.aanmaken\"]," +
				"\"informatieobjecttype\":\"" + secretType + "\",\"maxVertrouwelijkheidaanduiding\":\"intern\"}]}";
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				HttpResponseMessage response = await Send(client, Create(ZtcUrl + "v1.0/informatieobjecttypen/" + Guid.NewGuid()));
				JObject fout = JObject.Parse(await response.Content.ReadAsStringAsync());
				Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
				Assert.Equal("invalid-resource", (string)fout["invalidParams"][0]["code"]);

				// The document says it is public; its type, as the catalogue keeps it, is secret.
				response = await Send(client, Create(secretType));
				Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
			}
		}

		[Fact]
		public async Task ADocumentWhoseBookHasNoMetadataTakesItsConfidentialityFromItsType()
		{
			string typeUrl = ZtcUrl + "v1.0/informatieobjecttypen/" + NewType("intern");
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				HttpResponseMessage response = await Send(client, Create(typeUrl));
				string url = (string)JObject.Parse(await response.Content.ReadAsStringAsync())["url"];
				Guid uuid = new Guid(url.Substring(url.LastIndexOf('/') + 1));
				var itemSvc = new ZgwItemService(new ZtcClient(new HttpService(), new TokenService())) { App = m_App };
				var document = (IGaltaNiaDocument)itemSvc.GetItem(uuid, "DOCUMENT");
				Assert.Equal("intern", itemSvc.GetInformatieobjectConfidentiality(document, uuid, typeUrl));
			}
		}
	}
}
