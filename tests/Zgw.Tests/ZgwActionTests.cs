using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using Dorneno.EvdaBex.Ztc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Zgw.Tests
{
	/// <summary>The ZRC, DRC and BRC actions an application calls, behind the licence as the licensed start sets the APIs up:
	/// roles, decision documents, values read back as they were written, filters and file parts.</summary>
	public class ZgwActionTests : CatalogueTestBase
	{
		private static readonly string DocRoot = Path.Combine(Path.GetTempPath(), "i65_zgw_actions_docs");
		/// <summary>The documents' type, as the catalogue knows it.</summary>
		private readonly Guid m_DocumentType = Guid.NewGuid();

		public ZgwActionTests() : base("i65_zgw_actions", "ZTCROOTEXCLUSIVEDOCUMENTBOOKKEY=ZGWDOCUMENTS\nTEMPPATH=" + Path.GetTempPath() + "\nDOCROOT=" + DocRoot +
			"\nUSINGFILEPARTSFIELD=BOL3\nZGWUNKNOWNCITIZENBOOKED=CITIZENS\nZGWZAAKOBJECTBOOKKEY=ZAAKOBJECTEN\nZGWALLOWEDFILEPARTUPLOADMAXSIZEINBYTES=8\nZGWDEFAULTPAGESIZE=100\n")
		{
			Directory.CreateDirectory(DocRoot);
			InformatieObjectTypen[m_DocumentType] = "openbaar";
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, TEXT2) VALUES ('ZGWDOCUMENTS', 'CONTAINER', 'DOCUMENT', 'ROOT', 'ZGW')");
		}

		public override void Dispose()
		{
			base.Dispose();
			Directory.Delete(DocRoot, true);
		}

		/// <summary>Sends the request (a body as JSON) and answers its JSON, after checking its status.</summary>
		private async Task<JToken> Call(HttpClient client, HttpMethod method, string url, JObject body, HttpStatusCode expected = HttpStatusCode.OK)
		{
			HttpRequestMessage request = WebPartsTests.Request(method, url.StartsWith(WebPartsTests.BaseUrl) ? url.Substring(WebPartsTests.BaseUrl.Length) : url);
			if (body != null)
			{
				request.Content = new StringContent(body.ToString());
				request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
			}
			HttpResponseMessage response = await Send(client, request);
			string text = await response.Content.ReadAsStringAsync();
			Assert.True(response.StatusCode == expected, response.StatusCode + " " + text);
			return text.Length == 0 ? null : JsonConvert.DeserializeObject<JToken>(text, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
		}

		/// <summary>A case of a case type with a decision type and the documents' type (as the case type sync keeps it, as in
		/// BrcDecisionTests); its URL.</summary>
		private string AddTypedCase(out string decisionType)
		{
			Guid version = Guid.NewGuid(), type = Guid.NewGuid();
			string xml = "<CaseType Id=\"" + Guid.NewGuid() + "\" VersionId=\"" + version + "\" Description=\"Omgevingsvergunning\"><CaseTypeDecisions><CaseTypeDecision>" +
				"<Decision Id=\"" + type + "\" DecisionBookKey=\"BESLUITEN\" Description=\"Vergunning\" /></CaseTypeDecision></CaseTypeDecisions><CaseTypeDocuments><CaseTypeDocument>" +
				"<Document Id=\"" + m_DocumentType + "\" DocumentKey=\"AANVRAGEN\" Description=\"Aanvraag\" /></CaseTypeDocument></CaseTypeDocuments></CaseType>";
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, TEXT2, NUM1) VALUES ('AANVRAGEN', 'CONTAINER', 'DOCUMENT', 'ROOT', 'AANVR', " +
				(int)Dorneno.DornenoApp.App.BookProperty.ExclusiveDocumentBook + ")");
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('VERGUNNINGEN', 'CONTAINER', 'FOLDER', 'CASES')");
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('VERGUNNINGENDATA', 'BOOKDATA', 'VERGUNNINGEN')");
			m_App.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES ('VERGUNNINGENREL', 'VERGUNNINGEN', 'CONTAINER', 'VERGUNNINGENDATA', 'BOOKDATA', 'CONTBOOKDATA')");
			m_App.Item.SetMemoDataInXml("VERGUNNINGENDATA", Dorneno.DornenoApp.Item.MemoNode.NodeXmlData, xml);
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, TEXT1, ITEMPROFILE_KEY2) VALUES ('BESLUITEN', 'CONTAINER', 'CDECISION', 'ROOT', 'Vergunning', 'DECISIONDEF')");
			ZtcCommon.InsertZtcXmlIntoGlobalMemo(m_App, version, xml);
			decisionType = ZtcUrl + "v1.0/besluittypen/" + type;
			return AddCase("VERGUNNINGEN");
		}

		private async Task<string> CreateDecision(HttpClient client, string caseUrl, string decisionType, JObject values = null)
		{
			var besluit = new JObject { ["besluittype"] = decisionType, ["zaak"] = caseUrl, ["datum"] = "2026-12-01", ["ingangsdatum"] = "2026-12-02" };
			besluit.Merge(values);
			return (string)(await Call(client, HttpMethod.Post, "brcapi/v1/besluiten", besluit, HttpStatusCode.Created))["url"];
		}

		/// <summary>A document stored through the DRC, its type known to the catalogue; its URL.</summary>
		private async Task<string> CreateDocument(HttpClient client, JObject values = null)
		{
			var document = new JObject { ["bronorganisatie"] = "123456782", ["creatiedatum"] = "2026-12-01", ["titel"] = "Aanvraag", ["auteur"] = "J. Jansen", ["taal"] = "nld",
				["vertrouwelijkheidaanduiding"] = "openbaar", ["bestandsnaam"] = "aanvraag.txt", ["inhoud"] = Convert.ToBase64String(Encoding.UTF8.GetBytes("De aanvraag.")),
				["informatieobjecttype"] = ZtcUrl + "v1.0/informatieobjecttypen/" + m_DocumentType };
			document.Merge(values);
			return (string)(await Call(client, HttpMethod.Post, "drcapi/v1/enkelvoudiginformatieobjecten", document, HttpStatusCode.Created))["url"];
		}

		/// <summary>A case in the cases book; its URL.</summary>
		private string AddCase(string parentKey = "CASES")
		{
			Guid caseId = Guid.NewGuid();
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('" + caseId.ToString("N").ToUpperInvariant() + "', 'FOLDER', '" + parentKey + "')");
			return WebPartsTests.BaseUrl + "zrcapi/v1.0/zaken/" + caseId;
		}

		[Fact]
		public async Task TwoRolesOfACaseArePostedAndListedByTypeAndBsn()
		{
			// The citizens' book (its profile maps inpBsn), which the application's Connect system knows as CITIZENS, named by the ZGW mapping.
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, ITEMPROFILE_KEY2) VALUES ('CITIZENBOOK', 'CONTAINER', 'ADDRESS', 'ROOT', 'CITIZENDEF')");
			m_App.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, SHOW_IN_FORM, SHOW_IN_LIST, FIELDMAP) VALUES ('CITIZENDEFBSN', 'CITIZENDEF', 'TEXT5', 1, 1, 'inpBsn')");
			m_App.DataConn.SqlExec("INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, ITEM_KEY, ITEMTYPE_KEY, MARK, SYSTEM_KEY, ENTITYTYPE_KEY) VALUES ('CITIZENS', 'CITIZENBOOK', 'ADDRESS', 'CITIZENS', 'ZAAKSYSTEEMSYSTEM', 'CITIZEN')");
			m_App.DataConn.SqlExec("INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES ('ZGWOUENTITYMAPPINGS', '1'), ('ZGWOUENTITYMAPPING_1_KNOWNCITIZENED', 'CITIZENS')");
			string caseUrl = AddCase();
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				foreach (string bsn in new[] { "111222333", "444555666" })
				{
					var rol = new JObject { ["zaak"] = caseUrl, ["roltype"] = ZtcUrl + "v1.0/roltypen/" + Guid.NewGuid(), ["betrokkeneType"] = "natuurlijk_persoon",
						["roltoelichting"] = "", ["betrokkeneIdentificatie"] = new JObject { ["inpBsn"] = bsn } };
					JToken created = await Call(client, HttpMethod.Post, "zrcapi/v1/rollen", rol, HttpStatusCode.Created);
					Assert.Equal(bsn, (string)created["betrokkeneIdentificatie"]["inpBsn"]);
				}

				string list = "zrcapi/v1/rollen?betrokkeneType=natuurlijk_persoon&zaak=" + Uri.EscapeDataString(caseUrl);
				Assert.Equal(2, (int)(await Call(client, HttpMethod.Get, list, null))["count"]);
				JToken one = await Call(client, HttpMethod.Get, list + "&betrokkeneIdentificatie__natuurlijkPersoon__inpBsn=444555666", null);
				Assert.Equal("444555666", (string)one["results"].Single()["betrokkeneIdentificatie"]["inpBsn"]);
				Assert.Empty((await Call(client, HttpMethod.Get, list + "&betrokkeneIdentificatie__natuurlijkPersoon__inpBsn=999999999", null))["results"]);
			}
		}

		[Fact]
		public async Task TwoDecisionDocumentsAreLinkedAndListedByDecisionAndDocument()
		{
			string caseUrl = AddTypedCase(out string decisionType);
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				string decision = await CreateDecision(client, caseUrl, decisionType);
				string[] documents = { await CreateDocument(client), await CreateDocument(client) };
				foreach (string document in documents)
				{
					JToken link = await Call(client, HttpMethod.Post, "brcapi/v1/besluitinformatieobjecten", new JObject { ["besluit"] = decision, ["informatieobject"] = document });
					Assert.Equal(decision, (string)link["besluit"]);
				}

				string list = "brcapi/v1/besluitinformatieobjecten?besluit=" + Uri.EscapeDataString(decision);
				Assert.Equal(documents.OrderBy(d => d), (await Call(client, HttpMethod.Get, list, null)).Select(l => (string)l["informatieobject"]).OrderBy(d => d));
				JToken byDocument = await Call(client, HttpMethod.Get, list + "&informatieobject=" + Uri.EscapeDataString(documents[1]), null);
				Assert.Equal(documents[1], (string)byDocument.Single()["informatieobject"]);
				Assert.Empty(await Call(client, HttpMethod.Get, list + "&informatieobject=" + Uri.EscapeDataString(WebPartsTests.BaseUrl + "drcapi/v1.0/enkelvoudiginformatieobjecten/" + Guid.NewGuid()), null));
			}
		}

		[Fact]
		public async Task AFileInTwoPartsIsUploadedAndDownloadedWhole()
		{
			byte[] content = Encoding.UTF8.GetBytes("De aanvraag.");
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				// Without its content and with its size the document is locked, its file in parts of at most 8 bytes (ZGWALLOWEDFILEPARTUPLOADMAXSIZEINBYTES).
				var document = new JObject { ["bronorganisatie"] = "123456782", ["creatiedatum"] = "2026-12-01", ["titel"] = "Aanvraag", ["auteur"] = "J. Jansen", ["taal"] = "nld",
					["vertrouwelijkheidaanduiding"] = "openbaar", ["bestandsnaam"] = "aanvraag.txt", ["bestandsomvang"] = content.Length, ["informatieobjecttype"] = ZtcUrl + "v1.0/informatieobjecttypen/" + m_DocumentType };
				JToken created = await Call(client, HttpMethod.Post, "drcapi/v1/enkelvoudiginformatieobjecten", document, HttpStatusCode.Created);
				int offset = 0;
				foreach (JToken part in created["bestandsdelen"].OrderBy(p => (int)p["volgnummer"]))
				{
					int size = (int)part["omvang"];
					var form = new MultipartFormDataContent { { new StringContent((string)created["lock"]), "lock" }, { new ByteArrayContent(content, offset, size), "inhoud", "deel" } };
					HttpRequestMessage request = WebPartsTests.Request(HttpMethod.Put, ((string)part["url"]).Substring(WebPartsTests.BaseUrl.Length));
					request.Content = form;
					HttpResponseMessage response = await Send(client, request);
					Assert.True(response.IsSuccessStatusCode, response.StatusCode + " " + await response.Content.ReadAsStringAsync());
					offset += size;
				}
				Assert.Equal(content.Length, offset);

				HttpResponseMessage download = await Send(client, WebPartsTests.Request(HttpMethod.Get, ((string)created["url"]).Substring(WebPartsTests.BaseUrl.Length) + "/download"));
				Assert.Equal("De aanvraag.", await download.Content.ReadAsStringAsync());
			}
		}

		[Fact]
		public async Task AFileWhoseFirstPartIsUploadedLastIsDownloadedWhole()
		{
			byte[] content = Encoding.UTF8.GetBytes("De aanvraag.");
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				var document = new JObject { ["bronorganisatie"] = "123456782", ["creatiedatum"] = "2026-12-01", ["titel"] = "Aanvraag", ["auteur"] = "J. Jansen", ["taal"] = "nld",
					["vertrouwelijkheidaanduiding"] = "openbaar", ["bestandsnaam"] = "aanvraag.txt", ["bestandsomvang"] = content.Length, ["informatieobjecttype"] = ZtcUrl + "v1.0/informatieobjecttypen/" + m_DocumentType };
				JToken created = await Call(client, HttpMethod.Post, "drcapi/v1/enkelvoudiginformatieobjecten", document, HttpStatusCode.Created);
				// The parts go up from the last to the first, so the part that completes the file is not the highest one.
				foreach (JToken part in created["bestandsdelen"].OrderByDescending(p => (int)p["volgnummer"]))
				{
					int offset = created["bestandsdelen"].Where(q => (int)q["volgnummer"] < (int)part["volgnummer"]).Sum(q => (int)q["omvang"]);
					var form = new MultipartFormDataContent { { new StringContent((string)created["lock"]), "lock" }, { new ByteArrayContent(content, offset, (int)part["omvang"]), "inhoud", "deel" } };
					HttpRequestMessage request = WebPartsTests.Request(HttpMethod.Put, ((string)part["url"]).Substring(WebPartsTests.BaseUrl.Length));
					request.Content = form;
					HttpResponseMessage response = await Send(client, request);
					Assert.True(response.IsSuccessStatusCode, response.StatusCode + " " + await response.Content.ReadAsStringAsync());
				}

				HttpResponseMessage download = await Send(client, WebPartsTests.Request(HttpMethod.Get, ((string)created["url"]).Substring(WebPartsTests.BaseUrl.Length) + "/download"));
				Assert.Equal("De aanvraag.", await download.Content.ReadAsStringAsync());
			}
		}

		[Fact]
		public async Task ACaseIsFoundByItsStartdatum()
		{
			// The cases book's profile maps startdatum to a date field.
			m_App.DataConn.SqlExec("UPDATE ITEM SET ITEMPROFILE_KEY2 = 'CASEDEF' WHERE ITEM_KEY = 'CASES'");
			m_App.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, SHOW_IN_FORM, SHOW_IN_LIST, FIELDMAP) VALUES ('CASEDEFDATE1', 'CASEDEF', 'DATE1', 1, 1, 'startdatum')");
			string early = AddCase(), late = AddCase();
			m_App.DataConn.SqlExec("UPDATE ITEM SET DATE1 = '2026-01-05' WHERE ITEM_KEY = '" + new Guid(early.Substring(early.LastIndexOf('/') + 1)).ToString("N").ToUpperInvariant() + "'");
			m_App.DataConn.SqlExec("UPDATE ITEM SET DATE1 = '2026-02-09' WHERE ITEM_KEY = '" + new Guid(late.Substring(late.LastIndexOf('/') + 1)).ToString("N").ToUpperInvariant() + "'");
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				Assert.Equal(early, (string)(await Call(client, HttpMethod.Get, "zrcapi/v1/zaken?startdatum=2026-01-05", null))["results"].Single()["url"]);
				Assert.Equal(late, (string)(await Call(client, HttpMethod.Get, "zrcapi/v1/zaken?startdatum__gt=2026-01-05", null))["results"].Single()["url"]);
				Assert.Empty((await Call(client, HttpMethod.Get, "zrcapi/v1/zaken?startdatum=2026-01-06", null))["results"]);
			}
		}

		/// <summary>The catalogue's case types, on a listener beside the catalogue's: each as its URL asks (identificatie VERGUNNING, public).</summary>
		private static HttpListener ServeCaseTypes()
		{
			var listener = new HttpListener();
			listener.Prefixes.Add(ZtcUrl + "v1.0/zaaktypen/");
			listener.Start();
			Task.Run(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext ctx;
					try { ctx = listener.GetContext(); } catch (Exception) { return; }
					byte[] bytes = Encoding.UTF8.GetBytes("{\"url\":\"" + ctx.Request.Url.GetLeftPart(UriPartial.Path) + "\",\"identificatie\":\"VERGUNNING\",\"vertrouwelijkheidaanduiding\":\"openbaar\"}");
					ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
					ctx.Response.Close();
				}
			});
			return listener;
		}

		[Fact]
		public async Task ACasesToelichtingIsReadBackAsPosted()
		{
			// A case type's book (as the sync keeps it) under the cases book, marked with the type's id.
			Guid typeId = Guid.NewGuid();
			AddTypedCase(out string decisionType);
			m_App.DataConn.SqlExec("UPDATE ITEM SET MARK = '" + typeId + "' WHERE ITEM_KEY = 'VERGUNNINGEN'");
			using (ServeCaseTypes())
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				var zaak = new JObject { ["zaaktype"] = ZtcUrl + "v1.0/zaaktypen/" + typeId, ["toelichting"] = "Een dakkapel aan de achterzijde.",
					["zaakgeometrie"] = new JObject { ["type"] = "Point", ["coordinates"] = new JArray(5.1, 52.1) } };
				JToken created = await Call(client, HttpMethod.Post, "zrcapi/v1/zaken", zaak, HttpStatusCode.Created);
				Assert.Equal("Een dakkapel aan de achterzijde.", (string)created["toelichting"]);

				// A toelichting patched in keeps the geometry that the memo holds beside it.
				JToken patched = await Call(client, new HttpMethod("PATCH"), (string)created["url"], new JObject { ["toelichting"] = "Een dakkapel aan de voorzijde." });
				Assert.Equal("Een dakkapel aan de voorzijde.", (string)patched["toelichting"]);
				Assert.Equal("Point", (string)patched["zaakgeometrie"]["type"]);
			}
		}

		[Fact]
		public async Task ADecisionsToelichtingIsReadBackAndItIsFoundByItsIdentificatie()
		{
			string caseUrl = AddTypedCase(out string decisionType);
			// The decisions book's profile maps identificatie and toelichting.
			m_App.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, SHOW_IN_FORM, SHOW_IN_LIST, FIELDMAP) VALUES " +
				"('DECISIONDEFMARK', 'DECISIONDEF', 'MARK', 1, 1, 'identificatie'), ('DECISIONDEFTEXT6', 'DECISIONDEF', 'TEXT6', 1, 1, 'toelichting')");
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				string decision = await CreateDecision(client, caseUrl, decisionType, new JObject { ["identificatie"] = "B-1", ["toelichting"] = "Verleend met voorschriften." });
				Assert.Equal("Verleend met voorschriften.", (string)(await Call(client, HttpMethod.Get, decision, null))["toelichting"]);

				string list = "brcapi/v1/besluiten?zaak=" + Uri.EscapeDataString(caseUrl) + "&identificatie=";
				Assert.Equal(decision, (string)(await Call(client, HttpMethod.Get, list + "B-1", null))["results"].Single()["url"]);
				Assert.Empty((await Call(client, HttpMethod.Get, list + "B-9", null))["results"]);
			}
		}

		[Fact]
		public async Task ACaseDocumentsBeschrijvingIsReadBackAfterItsPatch()
		{
			string caseUrl = AddTypedCase(out string decisionType);
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				var link = new JObject { ["zaak"] = caseUrl, ["informatieobject"] = await CreateDocument(client), ["beschrijving"] = "De aanvraag" };
				string url = (string)(await Call(client, HttpMethod.Post, "zrcapi/v1/zaakinformatieobjecten", link, HttpStatusCode.Created))["url"];
				link["beschrijving"] = "De aanvulling";
				await Call(client, new HttpMethod("PATCH"), url, link);
				Assert.Equal("De aanvulling", (string)(await Call(client, HttpMethod.Get, url, null))["beschrijving"]);
			}
		}

		[Fact]
		public async Task ACaseDocumentLinkIsNotReadByAnApplicationThatMayNotReadItsCase()
		{
			string caseUrl = AddTypedCase(out string decisionType);
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				var link = new JObject { ["zaak"] = caseUrl, ["informatieobject"] = await CreateDocument(client), ["beschrijving"] = "De aanvraag" };
				string url = (string)(await Call(client, HttpMethod.Post, "zrcapi/v1/zaakinformatieobjecten", link, HttpStatusCode.Created))["url"];
				// From now on the application may create documents, but not read cases.
				Applicaties["zaaksysteem"] = "{\"heeftAlleAutorisaties\":false,\"autorisaties\":[{\"component\":\"drc\",\"scopes\":[\"documenten.aanmaken\"]}]}";
				await Call(client, HttpMethod.Get, url, null, HttpStatusCode.Forbidden);
			}
		}

		[Fact]
		public async Task ACaseDocumentLinkIsNotFoundByACasesUuidNorListedForAnUnknownDocument()
		{
			string caseUrl = AddTypedCase(out string decisionType);
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				// The list reads the case, which the item cache then holds under its uuid.
				string list = "zrcapi/v1/zaakinformatieobjecten?zaak=" + Uri.EscapeDataString(caseUrl);
				await Call(client, HttpMethod.Get, list, null);
				await Call(client, HttpMethod.Get, "zrcapi/v1/zaakinformatieobjecten/" + caseUrl.Substring(caseUrl.LastIndexOf('/') + 1), null, HttpStatusCode.NotFound);
				Assert.Empty(await Call(client, HttpMethod.Get, list + "&informatieobject=" + Uri.EscapeDataString(WebPartsTests.BaseUrl + "drcapi/v1.0/enkelvoudiginformatieobjecten/" + Guid.NewGuid()), null));
			}
		}

		[Fact]
		public async Task ADocumentsCreatiedatumIsReadBackAsPosted()
		{
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				string document = await CreateDocument(client, new JObject { ["creatiedatum"] = "2025-03-14" });
				Assert.StartsWith("2025-03-14", (string)(await Call(client, HttpMethod.Get, document, null))["creatiedatum"]);
			}
		}

		[Fact]
		public async Task CaseObjectsAreFoundByTheirType()
		{
			// The case objects' book (ZGWZAAKOBJECTBOOKKEY in the settings); its profile maps the case, the object and its type.
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, ITEMPROFILE_KEY2) VALUES ('ZAAKOBJECTEN', 'CONTAINER', 'COBJECT', 'ROOT', 'COBJECTDEF')");
			m_App.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, SHOW_IN_FORM, SHOW_IN_LIST, FIELDMAP) VALUES " +
				"('COBJECTDEFTEXT1', 'COBJECTDEF', 'TEXT1', 1, 1, 'zaak'), ('COBJECTDEFTEXT2', 'COBJECTDEF', 'TEXT2', 1, 1, 'object'), ('COBJECTDEFTEXT3', 'COBJECTDEF', 'TEXT3', 1, 1, 'objectType')");
			string caseUrl = AddCase();
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				foreach (string type in new[] { "adres", "pand" })
					await Call(client, HttpMethod.Post, "zrcapi/v1/zaakobjecten", new JObject { ["zaak"] = caseUrl, ["object"] = "https://bag.example/" + type + "/1", ["objectType"] = type }, HttpStatusCode.Created);

				JToken pand = await Call(client, HttpMethod.Get, "zrcapi/v1/zaakobjecten?objectType=pand", null);
				Assert.Equal("https://bag.example/pand/1", (string)pand["results"].Single()["object"]);
				Assert.Empty((await Call(client, HttpMethod.Get, "zrcapi/v1/zaakobjecten?objectType=buurt", null))["results"]);
			}
		}

		[Fact]
		public async Task AllCasesAreListedWithoutZaaktype()
		{
			// The root case book as the case type sync (414's CreateCaseTypeRootBook) makes it: NUM1 43, hierarchical (32) among its flags;
			// one case in it, one in each of two case types' books under it.
			m_App.DataConn.SqlExec("UPDATE ITEM SET NUM1 = 43 WHERE ITEM_KEY = 'CASES'");
			m_App.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, MARK) VALUES ('PERMITS', 'CONTAINER', 'FOLDER', 'CASES', '" + Guid.NewGuid() + "'), " +
				"('EXEMPTIONS', 'CONTAINER', 'FOLDER', 'CASES', '" + Guid.NewGuid() + "')");
			string[] cases = { AddCase(), AddCase("PERMITS"), AddCase("EXEMPTIONS") };
			// The books were changed behind the application's back: it drops what it cached of them (in a web request the
			// client's cache, kept between requests and so between these tests).
			m_App.Cache.InMemoryCache.Clear();
			using (var server = new HttpServer(WebPartsTests.LicensedConfiguration()))
			using (var client = new HttpClient(server))
			{
				JToken all = await Call(client, HttpMethod.Get, "zrcapi/v1/zaken", null);
				Assert.Equal(cases.OrderBy(c => c), all["results"].Select(c => (string)c["url"]).OrderBy(c => c));
			}
		}
	}
}
