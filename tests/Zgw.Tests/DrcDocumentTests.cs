using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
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

		[Fact]
		public async Task ADocumentIsStoredAndDownloaded()
		{
			Guid typeId = Guid.NewGuid();
			InformatieObjectTypen[typeId] = "openbaar";
			HttpConfiguration config = WebPartsTests.LicensedConfiguration();
			using (var server = new HttpServer(config))
			using (var client = new HttpClient(server))
			{
				var document = new JObject
				{
					["bronorganisatie"] = "123456782",
					["creatiedatum"] = "2026-12-01",
					["titel"] = "Aanvraag",
					["auteur"] = "J. Jansen",
					["taal"] = "nld",
					["bestandsnaam"] = "aanvraag.txt",
					["inhoud"] = Convert.ToBase64String(Encoding.UTF8.GetBytes("De aanvraag.")),
					["informatieobjecttype"] = ZtcUrl + "v1.0/informatieobjecttypen/" + typeId
				};
				HttpRequestMessage request = WebPartsTests.Request(HttpMethod.Post, "drcapi/v1/enkelvoudiginformatieobjecten");
				request.Content = new StringContent(document.ToString());
				request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
				HttpResponseMessage response = await Send(client, request);
				string body = await response.Content.ReadAsStringAsync();
				Assert.True(response.StatusCode == HttpStatusCode.Created, body);
				string url = (string)JObject.Parse(body)["url"];

				response = await Send(client, WebPartsTests.Request(HttpMethod.Get, url.Substring(WebPartsTests.BaseUrl.Length) + "/download"));
				body = await response.Content.ReadAsStringAsync();
				Assert.True(response.StatusCode == HttpStatusCode.OK, body);
				Assert.Equal("De aanvraag.", body);
			}
		}
	}
}
