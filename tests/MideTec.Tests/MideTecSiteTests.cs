using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Dorneno;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Kcs.Web.Tests;
using TorraDexSite.Tests;
using Xunit;

namespace MideTec.Tests
{
	/// <summary>
	/// The MideTec site (011) served by the ASP.NET host from a copy of its folder on the engine over MariaDB (the TorraDex
	/// site's fixture: the book LETTERSBOOK with a document and its file, the user JDOE), the user holding the DornenoDirect
	/// module (the user item's NUM5 flag 4) that the site's server service asks for, the document's file holding a scan page.
	/// OpenID Connect sign-in is on (USEOIDC, OIDCVALIDCONFIGURATION, OIDC-*), against the provider stand-in of the KCS
	/// pages' test.
	/// </summary>
	public sealed class MideTecSite : TorraDexSite.Tests.TorraDexSite, IDisposable
	{
		public const int SitePort = 44900;
		/// <summary>The test classes that share the site (one host on its port).</summary>
		public const string Collection = "MideTec site";
		public const string ClientId = "midetec";
		/// <summary>The account the client's installer runs as (WINDOWSUSER, WINDOWSPASSWORD, WINDOWSDOMAIN: 32 characters each).</summary>
		public static readonly string[] InstallAccount = { "installer".PadRight(32, '1'), "password".PadRight(32, '2'), "office".PadRight(32, '3') };
		private const string ClientSecret = "midetec-secret";

		public OidcProvider Provider { get; private set; }
		public string ScanKey { get; private set; }
		public string SecondDocumentKey { get; private set; }
		public string SecondBlobKey { get; private set; }
		public string CaseKey { get; private set; }
		/// <summary>The scan source's root; SCANSOURCE is its %USER% folder.</summary>
		public readonly string ScanRoot = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "i43-midetec-scans-" + Guid.NewGuid().ToString("N"));

		static MideTecSite()
		{
			// As on .NET, "/Default.aspx" is a relative address (Mono takes it for a file path), so the sign-in returns to it.
			Environment.SetEnvironmentVariable("MONO_URI_DOTNETRELATIVEORABSOLUTE", "true");
		}

		public MideTecSite() : base("011_Dorneno", SitePort, "bb1_midetec_site")
		{
		}

		protected override void Prepare(App app)
		{
			app.DataConn.SqlExec("UPDATE ITEM SET NUM5 = 4 WHERE ITEM_KEY = 'U1'");
			// A second DornenoDirect user, who has not signed in.
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TEXT7, SURNAME, NUM5) VALUES ('U2', 'USRINFO', 'USERMENU', 'ASMITH', 'Smith', 4)");
			app.DataConn.SqlExec("INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY, ITEM_KCV) VALUES ('" + NortaLia.DornenoEncrypt("ASMITH") + "', '" +
				NortaLia.DornenoGetKCV("ASMITH") + "', '" + NortaLia.DornenoEncrypt("U2") + "', '" + NortaLia.DornenoGetKCV("U2") + "')");
			// The server service's jobs (MideTecServerServiceTests): a second field of the letters' profile, a second letter
			// (TEXT2 tells them apart) with a file, two sub-books of the letters, two addressees of the first letter (ADDRESSDOC1) in
			// an address book, a case (FOLDERDOC1) holding both letters, a book of a custom item type and a file item without a file.
			app.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, USED_LEN, SHOW_IN_FORM) VALUES ('F2', 'PLETTER', 'TEXT2', 40, 1)");
			// The letters' addressee's company (a field filled from a related address), the addresses' and contacts' list profiles.
			app.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, USED_LEN, SHOW_IN_FORM, DEFAULTVALUE, DEFAULT_IS_MACRO) VALUES ('F3', 'PLETTER', 'TEXT3', 40, 1, '%ADDRESS_COMPANY%', 1)");
			app.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, USED_LEN, SHOW_IN_LIST) VALUES ('FA1', 'ADDRESS', 'COMPANY', 40, 1), ('FA2', 'ADDRESS', 'CITY', 40, 1), " +
				"('FC1', 'CONTACT', 'SURNAME', 40, 1), ('FC2', 'CONTACT', 'COMPANY', 40, 1), ('FF1', 'FOLDER', 'SUBJECT1', 40, 1), ('FF2', 'FOLDER', 'TEXT2', 40, 1)");
			Dorneno.GaltaNia.IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
			doc.ItemDataRow["SUBJECT1"] = "Invoice";
			doc.ItemDataRow["TEXT2"] = "South";
			doc.Commit();
			SecondDocumentKey = doc.ItemKey;
			app.DataConn.SqlExec("UPDATE ITEM SET TEXT2 = 'North' WHERE ITEM_KEY = '" + DocumentKey + "'");
			string sUpload = System.IO.Path.Combine(System.IO.Directory.CreateDirectory(ScanRoot).FullName, "reply.txt");
			System.IO.File.WriteAllText(sUpload, "Reply");
			var file = (Dorneno.GaltaNia.IGaltaNiaBlob)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB");
			file.Application = app;
			Assert.True(file.NewItem(SecondDocumentKey, "BLOB", "", sUpload));
			SecondBlobKey = file.ItemKey;
			foreach (var book in new[] { ("LETTERSBOOK", "DOCUMENT", "DRAFTSBOOK", "Drafts"), ("LETTERSBOOK", "DOCUMENT", "SENTBOOK", "Sent"), ("ROOT", "ADDRESS", "ADDRBOOK", "Addresses"),
				("ROOT", "FOLDER", "CASESBOOK", "Cases"), ("ROOT", "PERMIT", "PERMITSBOOK", "Permits") })
			{
				var container = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				container.Application = app;
				Assert.True(container.NewItem(book.Item1, book.Item2, book.Item3, book.Item4, book.Item3));
			}
			Dorneno.GaltaNia.IGaltaNia folder = app.Item.CreateItem("CASESBOOK", "FOLDER");
			folder.Commit();
			string sCase = folder.ItemKey;
			string[] asAddresses = new[] { "Acme", "Globex" }.Select(sCompany =>
			{
				Dorneno.GaltaNia.IGaltaNia address = app.Item.CreateItem("ADDRBOOK", "ADDRESS");
				address.ItemDataRow["COMPANY"] = sCompany;
				address.Commit();
				return address.ItemKey;
			}).ToArray();
			app.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY, SEQUENCE) VALUES " +
				"('H67R1', '" + asAddresses[0] + "', 'ADDRESS', '" + DocumentKey + "', 'DOCUMENT', 'ADDRESSDOC1', 1), ('H67R2', '" + asAddresses[1] + "', 'ADDRESS', '" + DocumentKey + "', 'DOCUMENT', 'ADDRESSDOC1', 2), " +
				"('H67R3', '" + sCase + "', 'FOLDER', '" + DocumentKey + "', 'DOCUMENT', 'FOLDERDOC1', 1), ('H67R4', '" + sCase + "', 'FOLDER', '" + SecondDocumentKey + "', 'DOCUMENT', 'FOLDERDOC1', 2)");
			CaseKey = sCase;
			app.Item.CreateItem(SecondDocumentKey, "BLOB", "H67NOFILE").Commit();
			// A scan page of the document's file, as the engine links one (EditFormService.LinkScan).
			using (var client = new EditFormServiceClient(app))
				ScanKey = client.LinkScan(BlobKey).Split('|')[1];
			Assert.Equal("SCAN", app.Item.GetItemType(ScanKey));
			var lots = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			lots.Application = app;
			Assert.True(lots.NewItem("ROOT", "COBJECT", "LOTSBOOK", "Lots", "LOTS"));
			Provider = new OidcProvider(ClientId, ClientSecret, "jdoe", SitePort + 1);
		}

		protected override void Configure(XElement appSettings)
		{
			foreach (var setting in new[] { ("USEOIDC", "true"), ("OIDCVALIDCONFIGURATION", "true"), ("OIDC-CLIENTID", ClientId), ("OIDC-CLIENTSECRET", ClientSecret), ("RSSSERVERENABLED", "true"), ("PROXYALLOWEDDOMAINS", "127.0.0.1"),
				("SCANSOURCE", System.IO.Path.Combine(ScanRoot, "%USER%")), ("CADASTRALLOTSBOOKKEY", "LOTSBOOK"), ("SCANROOT", ScanRoot),
				("TEMPPATH", System.IO.Directory.CreateDirectory(System.IO.Path.Combine(ScanRoot, "temp")).FullName),
				("OIDC-METADATAURL", Provider.Url + ".well-known/openid-configuration"), ("WINDOWSUSER", InstallAccount[0]), ("WINDOWSPASSWORD", InstallAccount[1]), ("WINDOWSDOMAIN", InstallAccount[2]), ("HASDDC", "true") })
				appSettings.Add(new XElement("add", new XAttribute("key", setting.Item1), new XAttribute("value", setting.Item2)));
		}

		public new void Dispose()
		{
			base.Dispose();
			Provider.Dispose();
			if (System.IO.Directory.Exists(ScanRoot))
				System.IO.Directory.Delete(ScanRoot, true);
		}
	}

	[Collection(MideTecSite.Collection)]
	public partial class MideTecSiteTests
	{
		private static readonly XNamespace Ns = "http://www.dorneno.example/decosdirect/server";
		private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
		private static readonly XNamespace Xsd = "http://www.w3.org/2001/XMLSchema";
		private static readonly XNamespace Actions = "http://www.vendor.example/workflow/defaultcomputeractions";
		private readonly MideTecSite m_Site;
		/// <summary>The client's id (32 hexadecimal digits) and its session id, the id encrypted, as the client sends them.</summary>
		private readonly string m_sClientId = Guid.NewGuid().ToString("N").ToUpperInvariant();
		/// <summary>The user agent the client's calls send (none unless a test sets one).</summary>
		private string m_sUserAgent;

		public MideTecSiteTests(MideTecSite site)
		{
			m_Site = site;
		}

		/// <summary>Calls a method of the site's server service (Server.asmx) over SOAP 1.1 with the client's header; gives its result.</summary>
		private XElement Call(string sMethod, string sUserId, params (string Name, object Value)[] args)
		{
			return Call("Server.asmx", Ns, sMethod, sUserId, args);
		}

		/// <summary>Calls a web method of one of the site's services over SOAP 1.1 (with the server service's client header when a user is given).</summary>
		private XElement Call(string sService, XNamespace ns, string sMethod, string sUserId, params (string Name, object Value)[] args)
		{
			var header = new XElement(Ns + "AuthHeader", new XElement(Ns + "ClientId", m_sClientId),
				new XElement(Ns + "SessionId", NortaLia.DornenoEncrypt(m_sClientId)), new XElement(Ns + "UserId", sUserId));
			var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "xsd", Xsd.NamespaceName), new XAttribute(XNamespace.Xmlns + "xsi", Xsi.NamespaceName),
				new XElement(Soap + "Body", new XElement(ns + sMethod, Array.ConvertAll(args, a => a.Value is XElement value ? value : new XElement(ns + a.Name, a.Value)))));
			if (sUserId != null)
				envelope.AddFirst(new XElement(Soap + "Header", header));
			var response = m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Post, m_Site.Url + sService)
				{ Content = new StringContent(envelope.ToString(), Encoding.UTF8, "text/xml") };
				message.Headers.Add("SOAPAction", "\"" + ns.NamespaceName + "/" + sMethod + "\"");
				if (m_sUserAgent != null)
					message.Headers.UserAgent.ParseAdd(m_sUserAgent);
				return message;
			});
			string sAnswer = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, response.StatusCode + " " + sAnswer);
			XElement answer = XDocument.Parse(sAnswer).Root.Element(Soap + "Body").Element(ns + sMethod + "Response");
			Assert.True(answer != null, sAnswer);
			return answer.Element(ns + sMethod + "Result");
		}

		/// <summary>Signs in through the server service's Login (the password encrypted as the client sends it); gives its answer.</summary>
		private int Login(string sPassword)
		{
			return (int)Call("Login", "", ("sUser", "JDOE"), ("sPassWord", DornenoGlobal.DornenoEncrypt2(sPassword)));
		}

		/// <summary>The site starts (its pre-start on the engine from its settings) and a user signs in through the server
		/// service's login method; a wrong password is refused.</summary>
		[Fact]
		public void AUserSignsInThroughTheServerService()
		{
			Assert.Equal(4, Login("wrong"));
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
		}

		/// <summary>A signed-in client lists the documents of a book; a client that has not signed in gets none.</summary>
		[Fact]
		public void ASignedInClientListsABooksDocuments()
		{
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
			var list = Call("GetListItems", "JDOE", ("sFields", "A.SUBJECT1"), ("sFilter", "A.ITEMTYPE_KEY = 'DOCUMENT' AND A.IT_PARENT_KEY = 'LETTERSBOOK'"),
				("sProcessName", ""), ("bIsSaveForm", "false"));
			Assert.Contains(m_Site.DocumentKey, list.ToString());
			Assert.Contains("Offer", list.ToString());
		}

		/// <summary>A signed-in client opens a document's file (the title it shows: book, document and file) and saves a field of
		/// the document; the engine holds the new subject.</summary>
		[Fact]
		public void ASignedInClientOpensADocumentAndSavesAField()
		{
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
			Assert.StartsWith("Letters\\", (string)Call("GetDocumentTitle", "JDOE", ("sDocumentId", m_Site.BlobKey)));
			Call("UpdateItems", "JDOE", ("sItemKey", m_Site.DocumentKey), ("sXml", "<ITEMS><ITEM><ITEMTYPE_KEY>DOCUMENT</ITEMTYPE_KEY><SUBJECT1>Final offer</SUBJECT1></ITEM></ITEMS>"));
			Assert.Equal("Final offer", m_Site.Query("SELECT SUBJECT1 FROM ITEM WHERE ITEM_KEY = '" + m_Site.DocumentKey + "'"));
		}

		/// <summary>The server service tells a DornenoDirect user and a stored file's extension, and a setting imported through the
		/// management site; a user name left empty is no such user.</summary>
		[Fact]
		public void ServerServiceAnswersForUsersAndBooks()
		{
			Assert.Equal(1, Login(TorraDexSite.Tests.TorraDexSite.Password));
			Assert.True((bool)Call("IsDornenoDirectUser", "", ("sUser", "JDOE")));
			Assert.False((bool)Call("IsDornenoDirectUser", "", ("sUser", "")));
			Assert.Equal("txt", ((string)Call("GetExtension", "JDOE", ("sItemKey", m_Site.BlobKey))).TrimStart('.').ToLowerInvariant());
			// A setting imported through the management site's configuration editor (which writes the global variables) is the
			// site's setting: the scan's blank page complexity, 50 while unset.
			Assert.Equal(50, (int)Call("GetBlankPageComplexity", "JDOE"));
			string sSettings = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			System.IO.File.WriteAllText(sSettings, "<Settings section=\"QuanoBex\"><Setting name=\"ScanBlankPageComplexity\">12</Setting></Settings>");
			using (App app = m_Site.OpenApp("JDOE"))
			{
				app.Config.AlwaysWriteGlobalConfigVar = true;
				Assert.Equal("IMPORT_SUCCESS", ConfigImportExport.ImportSettings(app.Config, sSettings));
			}
			System.IO.File.Delete(sSettings);
			Assert.Equal(12, (int)Call("GetBlankPageComplexity", "JDOE"));
		}

		/// <summary>A workflow step's computer action (DefaultComputerActions.asmx, as the workflow designer's web calls name it)
		/// sets a field of an item; a field left empty is not set.</summary>
		[Fact]
		public void ComputerActionSetsAFieldOfAnItem()
		{
			Func<string, bool> change = sField => (bool)Call("DefaultComputerActions.asmx", Actions, "ChangeItemFieldValue", null,
				("sComputeractionLinkInstance", ""), ("sComputerActionPath", ""), ("sSourceItemKey", m_Site.DocumentKey), ("sFieldToSet", sField),
				("oValueToSet", new XElement(Actions + "oValueToSet", new XAttribute(Xsi + "type", "xsd:string"), "Approved")), ("bIsMacroValue", "false"));
			Assert.True(change("TEXT9"));
			Assert.Equal("Approved", m_Site.Query("SELECT TEXT9 FROM ITEM WHERE ITEM_KEY = '" + m_Site.DocumentKey + "'"));
			Assert.False(change(""));
		}

		/// <summary>Signs in at the OpenID Connect provider as the user named and brings the code back to the site's
		/// OidcAuth.ashx, as a browser sent there by the site does; the site's answer.</summary>
		private HttpResponseMessage OidcSignIn(string sUser)
		{
			using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false }) { Timeout = TimeSpan.FromSeconds(120) })
			{
				client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Firefox/120.0");
				var answer = client.GetAsync(m_Site.Provider.Url + "authorize?response_type=code&scope=openid%20profile%20email&client_id=" + MideTecSite.ClientId +
					"&redirect_uri=" + Uri.EscapeDataString(m_Site.Url + "OidcAuth.ashx") + "&state=%2FDefault.aspx&login_hint=" + sUser).Result;
				Assert.StartsWith(m_Site.Url + "OidcAuth.ashx?code=", answer.Headers.Location.OriginalString);
				// The site started (the first request waits for it).
				m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "Server.asmx"));
				return client.GetAsync(answer.Headers.Location).Result;
			}
		}

		/// <summary>The cookies a site's answer set, by name. The site marks every cookie Secure (its end of request), so a
		/// browser keeps them for https only; they are sent back here as such a browser sends them.</summary>
		private static System.Collections.Generic.Dictionary<string, string> Cookies(HttpResponseMessage answer)
		{
			return answer.Headers.GetValues("Set-Cookie").Select(c => c.Split(';')[0].Split(new[] { '=' }, 2)).ToDictionary(c => c[0], c => c[1]);
		}

		/// <summary>The cookies the site set for a user signed in through OpenID Connect.</summary>
		private string SignedInCookie()
		{
			return string.Join("; ", Cookies(OidcSignIn("jdoe")).Select(c => c.Key + "=" + c.Value));
		}

		/// <summary>A user of the engine signed in at the provider gets a session on the site (the site's start wires 482's
		/// OpenID Connect, 169's module and 319's sign-in); a name the engine does not know is sent to sign out.</summary>
		[Fact]
		public void AUserSignsInThroughOpenIdConnect()
		{
			var answer = OidcSignIn("jdoe");
			Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
			Assert.Equal("/Default.aspx", answer.Headers.Location.OriginalString);
			var site = Cookies(answer);
			Assert.True(site.ContainsKey("jwt"), string.Join(", ", site.Keys));
			Assert.Equal("1", site["D5LoggedIn"]);
			Assert.Equal("JDOE", site["D5UserName"]);
			Assert.False(string.IsNullOrEmpty(site["D5SessionId"]));

			answer = OidcSignIn("nobody");
			Assert.StartsWith("/OidcLogout.ashx?r=" + (int)LoginResult.InvalidUsername + "&u=", answer.Headers.Location.OriginalString);
		}

		/// <summary>The site's screens are their compiled classes (234, served as a precompiled site): signed in, the start page
		/// sends the user on to the start page of the user's settings (Main.aspx, which Mono cannot load: it declares an
		/// HtmlIframe and web parts), and a document's detail shows the TorraDex edit form with the document's data; an unknown
		/// document answers as the page's code does; the pending items answer.</summary>
		[Fact]
		public void ASignedInUserOpensTheStartPageAndADocumentsDetail()
		{
			// The cookies are kept as a browser keeps them (the site's session among them).
			var cookies = Cookies(OidcSignIn("jdoe"));
			Func<string, HttpResponseMessage> get = sPath =>
			{
				var answer = m_Site.Send(() =>
				{
					var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sPath);
					message.Headers.Add("Cookie", string.Join("; ", cookies.Select(c => c.Key + "=" + c.Value)));
					return message;
				});
				if (answer.Headers.Contains("Set-Cookie"))
					foreach (var c in Cookies(answer))
						cookies[c.Key] = c.Value;
				return answer;
			};
			var start = get("Default.aspx");
			Assert.Equal(HttpStatusCode.Found, start.StatusCode);
			Assert.StartsWith("/Main.aspx?", start.Headers.Location.OriginalString);
			var detail = get("item.aspx?I=" + m_Site.DocumentKey);
			string sDetail = detail.Content.ReadAsStringAsync().Result;
			Assert.True(detail.IsSuccessStatusCode, sDetail);
			// The edit form's field of the document's subject, with the subject the database holds.
			Assert.Contains("value=\"" + m_Site.Query("SELECT SUBJECT1 FROM ITEM WHERE ITEM_KEY = '" + m_Site.DocumentKey + "'") + "\"", sDetail);
			Assert.Contains("_t_e_subject1", sDetail);
			// A document the engine does not know: the edit form says so.
			Assert.Contains("ITEM_NOT_FOUND", get("item.aspx?I=00000000000000000000000000000000").Content.ReadAsStringAsync().Result);
			// The pending items, whose user image reads the site's global resources (App_GlobalResources).
			var pending = get("PendingItems.aspx");
			string sPending = pending.Content.ReadAsStringAsync().Result;
			Assert.True(pending.IsSuccessStatusCode, sPending);
			Assert.Contains("id=\"divPendingItem\"", sPending);
		}

		/// <summary>A signed-in user's markers on a scan page are kept and given back (ScanServices.asmx, as the scan viewer
		/// calls it); an empty scan key gives none, and so does a caller not signed in.</summary>
		[Fact]
		public void ScanServicesKeepAScanPagesMarkers()
		{
			string sCookie = SignedInCookie();
			Assert.True((bool)m_Site.CallScript("ScanServices", "WebSvcSaveMarkers", sCookie,
				new { sItemKey = m_Site.ScanKey, sNum1 = "1000", sNum2 = "2000", sNum3 = "3000", sNum4 = "4000" }));
			Assert.Contains(",0.1,0.2,'0.3','0.4']", (string)m_Site.CallScript("ScanServices", "WebSvcGetMarkers", sCookie, new { sItemKey = m_Site.ScanKey }));
			Assert.Equal("", (string)m_Site.CallScript("ScanServices", "WebSvcGetMarkers", sCookie, new { sItemKey = "" }));
			Assert.Equal("", (string)m_Site.CallScript("ScanServices", "WebSvcGetMarkers", null, new { sItemKey = m_Site.ScanKey }));
		}

		/// <summary>A signed-in user's editor text for an item is kept in the global memo and removed (QuillServices.asmx); an
		/// empty key removes nothing.</summary>
		[Fact]
		public void QuillServicesKeepAndRemoveAUsersText()
		{
			string sCookie = SignedInCookie();
			string sStored = "SELECT SESSION_MEMO FROM GLOBALMEMO WHERE SESSION_VARIABLE LIKE 'ql%." + m_Site.DocumentKey + "'";
			m_Site.CallScript("QuillServices", "WebSvcSaveQuillText", sCookie, new { sItemKey = m_Site.DocumentKey, sHtmlData = "<p>Draft reply</p>" });
			Assert.Contains("Draft reply", m_Site.Query(sStored));
			m_Site.CallScript("QuillServices", "WebSvcRemoveSavedQuillText", sCookie, new { sItemKey = "" });
			Assert.Contains("Draft reply", m_Site.Query(sStored));
			m_Site.CallScript("QuillServices", "WebSvcRemoveSavedQuillText", sCookie, new { sItemKey = m_Site.DocumentKey });
			Assert.Equal("", m_Site.Query(sStored));
		}
		/// <summary>With SCANSOURCE holding %USER%, the scan viewer finds the user's batches in the user's folder under it
		/// (ScanServices.asmx) and turns a batch's black and white page, not a page named in another user's folder.</summary>
		[Fact]
		public void ScanServicesFindAUsersBatchAndTurnItsPage()
		{
			string sCookie = SignedInCookie();
			string sDir = System.IO.Path.Combine(m_Site.ScanRoot, "JDOE"), sPage = System.IO.Path.Combine(sDir, "1.000");
			System.IO.Directory.CreateDirectory(sDir);
			System.IO.File.WriteAllText(System.IO.Path.Combine(sDir, "1.DSI"), "[INFO]\r\nVersion=1.0\r\nFormat=TIFFG4\r\nPages=1\r\n");
			using (var bmp = new System.Drawing.Bitmap(300, 200))
			{
				using (var g = System.Drawing.Graphics.FromImage(bmp))
				{
					g.Clear(System.Drawing.Color.White);
					g.FillRectangle(System.Drawing.Brushes.Black, 10, 10, 100, 50);
				}
				FreeImageAPI.FIBITMAP dib = FreeImageAPI.FreeImage.CreateFromBitmap(bmp), bw = FreeImageAPI.FreeImage.Dither(dib, FreeImageAPI.FREE_IMAGE_DITHER.FID_FS);
				Assert.True(FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF, bw, sPage, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.TIFF_CCITTFAX4));
				FreeImageAPI.FreeImage.Unload(bw);
				FreeImageAPI.FreeImage.Unload(dib);
			}

			Assert.Equal(1, (int)m_Site.CallScript("ScanServices", "WebSvcCheckScanSource", sCookie, new { sTimestamp = "20000101000000" }));
			Assert.True((bool)m_Site.CallScript("ScanServices", "WebSvcRotatePages", sCookie, new { sSelection = "1.000", counterClockwise = false }));
			using (var page = new System.Drawing.Bitmap(sPage))
			{
				Assert.Equal(200, page.Width);
				Assert.Equal(300, page.Height);
			}
			// A page named in another user's folder beside the user's is not turned.
			string sOther = System.IO.Path.Combine(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(m_Site.ScanRoot, "ASMITH")).FullName, "1.000");
			System.IO.File.Copy(sPage, sOther, true);
			Assert.True((bool)m_Site.CallScript("ScanServices", "WebSvcRotatePages", sCookie, new { sSelection = "../ASMITH/1.000", counterClockwise = false }));
			using (var page = new System.Drawing.Bitmap(sOther))
				Assert.Equal(200, page.Width);
		}

		/// <summary>The scan viewer reads the text of a page in the user's scan folder (ScanServices.asmx; a PDF by its text
		/// layer); a page named in another user's folder beside it is not read.</summary>
		[Fact]
		public void ScanServicesReadTheTextOfAPageInTheUsersFolderOnly()
		{
			string sCookie = SignedInCookie();
			foreach (string sUser in new[] { "JDOE", "ASMITH" })
				using (var fs = System.IO.File.Create(System.IO.Path.Combine(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(m_Site.ScanRoot, sUser)).FullName, "letter.pdf")))
				{
					var doc = new iTextSharp.text.Document();
					iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
					doc.Open();
					doc.Add(new iTextSharp.text.Paragraph("Letter to " + sUser));
					doc.Close();
				}
			Func<string, string> text = sScanKey => (string)m_Site.CallScript("ScanServices", "WebSvcOCRSelection", sCookie, new { sScanKey, dLeft = 0, dTop = 0, dWidth = 1, dHeight = 1 });
			Assert.Contains("Letter to JDOE", text("letter.pdf"));
			Assert.Equal("", text("../ASMITH/letter.pdf"));
		}

		/// <summary>The scan viewer's link that opens a queued file with the desktop client (HASDDC) is made for a file in the
		/// queue folder, not for one named beside it.</summary>
		[Fact]
		public void ScanServicesGiveALinkToAQueuedFileInTheQueueOnly()
		{
			string sCookie = SignedInCookie();
			Assert.Contains("FileName=letter.pdf", (string)m_Site.CallScript("ScanServices", "WebSvcGetQueuedFileRef", sCookie, new { sFileName = "letter.pdf" }));
			Assert.Equal("", (string)m_Site.CallScript("ScanServices", "WebSvcGetQueuedFileRef", sCookie, new { sFileName = "../letter.pdf" }));
		}

		/// <summary>The version page answers anyone; the account the client's installer runs as it gives a signed-in user only.</summary>
		[Fact]
		public void TheVersionPageGivesTheInstallAccountToASignedInUserOnly()
		{
			Func<string, string> version = sCookie => m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "JVersion.aspx");
				if (sCookie != null)
					message.Headers.Add("Cookie", sCookie);
				return message;
			}).Content.ReadAsStringAsync().Result;
			Assert.Contains("INSTALLINFO|" + string.Concat(MideTecSite.InstallAccount), version(SignedInCookie()));
			string sAnonymous = version(null);
			Assert.Contains("|END", sAnonymous);
			Assert.DoesNotContain("INSTALLINFO", sAnonymous);
		}

		/// <summary>The item data page's script asks the page for the shown item's timestamp (ViewXmlData.aspx/GetItemTimestamp,
		/// JSON): a signed-in user gets the one the database holds.</summary>
		[Fact]
		public void TheItemDataPageGivesTheItemsTimestamp()
		{
			string sCookie = SignedInCookie();
			var answer = m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Post, m_Site.Url + "ViewXmlData.aspx/GetItemTimestamp?I=" + m_Site.DocumentKey)
				{ Content = new StringContent("{}", Encoding.UTF8, "application/json") };
				message.Headers.Add("Cookie", sCookie);
				return message;
			});
			string sAnswer = answer.Content.ReadAsStringAsync().Result;
			Assert.True(answer.IsSuccessStatusCode, sAnswer);
			string sTimestamp = m_Site.Query("SELECT ITEM_TIMESTAMP FROM ITEM WHERE ITEM_KEY = '" + m_Site.DocumentKey + "'");
			Assert.False(string.IsNullOrEmpty(sTimestamp));
			Assert.Equal(sTimestamp, (string)Newtonsoft.Json.Linq.JObject.Parse(sAnswer)["d"]);
		}

		/// <summary>The OAuth page sends a signed-in user back with a code to an address that the Connect system allows
		/// (ALLOWED_URLS), with the client's state as sent (a base64 state too), and refuses another address.</summary>
		[Fact]
		public void TheOAuthPageSendsACodeToAnAllowedAddressOnly()
		{
			m_Site.Query("INSERT IGNORE INTO CONNECTSYSTEMS (SYSTEM_KEY, SYSTEM_CODE, ALLOWED_URLS) VALUES ('PORTALSYS', 'PORTAL', 'http://portal.example/cb')");
			string sCookie = SignedInCookie();
			Func<string, string, HttpResponseMessage> authorize = (sRedirect, sState) => m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "OAuth.aspx?client_id=PORTAL&redirect_uri=" + Uri.EscapeDataString(sRedirect) + "&state=" + Uri.EscapeDataString(sState));
				message.Headers.Add("Cookie", sCookie);
				return message;
			});
			Assert.StartsWith("http://portal.example/cb?state=s1&code=", authorize("http://portal.example/cb", "s1").Headers.Location.OriginalString);
			Assert.Equal("a+b/c=", System.Web.HttpUtility.ParseQueryString(authorize("http://portal.example/cb", "a+b/c=").Headers.Location.Query)["state"]);
			var answer = authorize("http://elsewhere.example/cb", "s1");
			Assert.Equal(HttpStatusCode.BadRequest, answer.StatusCode);
			Assert.Null(answer.Headers.Location);
		}

		/// <summary>The map layers page's service (WebServices/BAGServices.asmx) links a cadastral lot drawn on the map to the
		/// document: the lot plug-in (452) makes the lot in the lots book, and the same lot linked again is found, not made anew.</summary>
		[Fact]
		public void BagServicesLinkACadastralLotAndFindItAgain()
		{
			string sCookie = SignedInCookie();
			var args = new { sItemKey = m_Site.DocumentKey, sItemType = "DOCUMENT", iCS = 28992, sFeatureType = "perceel",
				sGeometry = "POLYGON((136000 455800,136050 455800,136050 455850,136000 455850,136000 455800))", sAttributes = "kadastraleaanduiding=UTR01A1234G0000|kadastralegemeente=UTR01" };
			string[] asFirst = ((string)m_Site.CallScript("BAGServices", "LinkMapFeature", sCookie, args)).Split('|');
			Assert.Equal("OK", asFirst[0]);
			Assert.Equal("LOTSBOOK", m_Site.Query("SELECT IT_PARENT_KEY FROM ITEM WHERE ITEM_KEY = '" + asFirst[1] + "'"));
			string[] asAgain = ((string)m_Site.CallScript("BAGServices", "LinkMapFeature", sCookie, args)).Split('|');
			Assert.Equal(new[] { "OK", asFirst[1] }, asAgain.Take(2));
		}
	}
}
