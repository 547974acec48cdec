using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using Dorneno.EvdaBex.Ztc;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Zgw.Tests
{
	/// <summary>Documents linked to a case through the DRC (193, 257, 433) and read in the case type's document book, and cases
	/// related to each other through the ZRC (183, 217, 215), on an engine database made by 297's schema alone.</summary>
	public class CaseDocumentLinkTests : CatalogueTestBase
	{
		private static readonly string DocRoot = Path.Combine(Path.GetTempPath(), "i63_zgw_link_docs");
		private readonly Guid m_CaseType = Guid.NewGuid();
		private readonly Guid m_DocumentType = Guid.NewGuid();

		public CaseDocumentLinkTests() : base("i63_zgw_link", "ZTCROOTEXCLUSIVEDOCUMENTBOOKKEY=ZGWDOCUMENTS\nTEMPPATH=" + Path.GetTempPath() + "\nDOCROOT=" + DocRoot + "\nUSINGFILEPARTSFIELD=BOL3\n")
		{
			Directory.CreateDirectory(DocRoot);
			Guid version = Guid.NewGuid();
			string xml = "<CaseType Id=\"" + Guid.NewGuid() + "\" VersionId=\"" + version + "\" Description=\"Omgevingsvergunning\"><CaseTypeDocuments><CaseTypeDocument>" +
				"<Document Id=\"" + m_DocumentType + "\" DocumentKey=\"AANVRAGEN\" Description=\"Aanvraag\" /></CaseTypeDocument></CaseTypeDocuments></CaseType>";
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, TEXT2) VALUES ('ZGWDOCUMENTS', 'CONTAINER', 'DOCUMENT', 'ROOT', 'ZGW')");
			// The case type's book (found by the catalogue's id as its mark; its metadata item holds the case type) and the catalogue's
			// case type kept by its version.
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, MARK) VALUES ('VERGUNNINGEN', 'CONTAINER', 'FOLDER', 'CASES', '" + m_CaseType + "')");
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('VERGUNNINGENDATA', 'BOOKDATA', 'VERGUNNINGEN')");
			m_App.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES ('VERGUNNINGENREL', 'VERGUNNINGEN', 'CONTAINER', 'VERGUNNINGENDATA', 'BOOKDATA', 'CONTBOOKDATA')");
			m_App.Item.SetMemoDataInXml("VERGUNNINGENDATA", Dorneno.DornenoApp.Item.MemoNode.NodeXmlData, xml);
			ZtcCommon.InsertZtcXmlIntoGlobalMemo(m_App, version, xml);
			// The document type's book: an exclusive document book of the case type's book, as the case type sync links it.
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, TEXT1, NUM1) VALUES ('AANVRAGEN', 'CONTAINER', 'DOCUMENT', 'ROOT', 'Aanvraag', " +
				(int)Dorneno.DornenoApp.App.BookProperty.ExclusiveDocumentBook + ")");
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('AANVRAGENDATA', 'BOOKDATA', 'AANVRAGEN')");
			m_App.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES ('AANVRAGENREL', 'VERGUNNINGEN', 'CONTAINER', 'AANVRAGEN', 'CONTAINER', 'FOLDEXCLDOCBOOK'), " +
				"('AANVRAGENDATAREL', 'AANVRAGEN', 'CONTAINER', 'AANVRAGENDATA', 'BOOKDATA', 'CONTBOOKDATA')");
			// The DRC reads a document's creation date through the file profile's field map.
			m_App.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, SHOW_IN_FORM, SHOW_IN_LIST, FIELDMAP) VALUES ('BLOBCREATED', 'BLOB', 'ITEM_CREATED', 1, 1, 'ITEM_CREATED')");
			InformatieObjectTypen[m_DocumentType] = "openbaar";
		}

		public override void Dispose()
		{
			base.Dispose();
			Directory.Delete(DocRoot, true);
		}

		/// <summary>Sends the request (a URL of this host or a path under it) and answers its JSON; a request without a body is
		/// given an empty one, as System.Web's host gives every request content.</summary>
		private async Task<JToken> Call(HttpClient client, HttpMethod method, string url, HttpStatusCode expected, JToken body = null)
		{
			HttpRequestMessage request = WebPartsTests.Request(method, url.StartsWith(WebPartsTests.BaseUrl) ? url.Substring(WebPartsTests.BaseUrl.Length) : url);
			if (body != null || method == HttpMethod.Delete)
			{
				request.Content = new StringContent(body == null ? string.Empty : body.ToString());
				request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
			}
			HttpResponseMessage response = await Send(client, request);
			string text = response.Content == null ? string.Empty : await response.Content.ReadAsStringAsync();
			Assert.True(response.StatusCode == expected, method + " " + url + ": " + response.StatusCode + " " + text);
			return text.Length == 0 ? null : JToken.Parse(text);
		}

		private async Task<string> CreateDocument(HttpClient client)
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
				["informatieobjecttype"] = ZtcUrl + "v1.0/informatieobjecttypen/" + m_DocumentType
			};
			return (string)(await Call(client, HttpMethod.Post, "drcapi/v1/enkelvoudiginformatieobjecten", HttpStatusCode.Created, document))["url"];
		}

		private string AddCase()
		{
			Guid caseId = Guid.NewGuid();
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('" + caseId.ToString("N").ToUpperInvariant() + "', 'FOLDER', 'VERGUNNINGEN')");
			return WebPartsTests.BaseUrl + "zrcapi/v1.0/zaken/" + caseId;
		}

		private Task<JToken> Link(HttpClient client, string caseUrl, string documentUrl)
		{
			return Call(client, HttpMethod.Post, "drcapi/v1/objectinformatieobjecten", HttpStatusCode.Created,
				new JObject { ["object"] = caseUrl, ["informatieobject"] = documentUrl, ["objectType"] = "zaak" });
		}

		[Fact]
		public async Task ADocumentLinkedToACaseIsDeletedOnlyOnceItsLinkIs()
		{
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				string linked = await CreateDocument(client), other = await CreateDocument(client);
				JToken link = await Link(client, AddCase(), linked);

				JToken refused = await Call(client, HttpMethod.Delete, linked, HttpStatusCode.BadRequest);
				Assert.Contains("Object-InformatieObject Relation", refused.ToString());
				await Call(client, HttpMethod.Delete, other, HttpStatusCode.NoContent);
				await Call(client, HttpMethod.Get, other, HttpStatusCode.NotFound);

				await Call(client, HttpMethod.Delete, (string)link["url"], HttpStatusCode.NoContent);
				await Call(client, HttpMethod.Delete, linked, HttpStatusCode.NoContent);
			}
		}

		[Fact]
		public async Task ADocumentInItsCaseTypesDocumentBookIsReadWithItsType()
		{
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				string document = await CreateDocument(client);
				// Linked to a case, the document moves into its type's book of the case type.
				await Link(client, AddCase(), document);
				string documentKey = m_App.DataConn.SqlFirstString("SELECT IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = '" + new Guid(document.Substring(document.LastIndexOf('/') + 1)).ToString("N").ToUpperInvariant() + "'");
				Assert.Equal("AANVRAGEN", m_App.DataConn.SqlFirstString("SELECT IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = '" + documentKey + "'"));

				JToken read = await Call(client, HttpMethod.Get, document, HttpStatusCode.OK);
				Assert.Equal(ZtcUrl + "v1.0/informatieobjecttypen/" + m_DocumentType, (string)read["informatieobjecttype"]);
			}
		}

		[Fact]
		public async Task RelatedCasesReadBackAsPostedAndAnEmptyListRemovesTheLinks()
		{
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				Func<string, Task<string[]>> relatedOf = async url =>
					((await Call(client, HttpMethod.Get, url, HttpStatusCode.OK))["relevanteAndereZaken"] as JArray ?? new JArray()).Select(r => (string)r["url"]).OrderBy(u => u).ToArray();
				Func<string, JArray, Task<JToken>> relate = (url, related) => Call(client, new HttpMethod("PATCH"), url, HttpStatusCode.OK, new JObject { ["relevanteAndereZaken"] = related });

				string b = AddCase(), c = AddCase(), d = AddCase();
				await relate(c, new JArray(new JObject { ["url"] = b, ["aardRelatie"] = "hoofdzaak" }));
				await relate(d, new JArray(new JObject { ["url"] = b, ["aardRelatie"] = "related" }));

				Assert.Equal(new[] { b }, await relatedOf(c));
				Assert.Equal(new[] { b }, await relatedOf(d));
				Assert.Equal(new[] { c, d }.OrderBy(u => u), await relatedOf(b));

				await relate(d, new JArray());
				Assert.Empty(await relatedOf(d));
				Assert.Equal(new[] { c }, await relatedOf(b));
			}
		}
	}
}
