using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Dorneno;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TorraDexSite.Tests
{
	/// <summary>
	/// The TorraDex site served by the ASP.NET host from a copy of its folder (Web.config, WebServices/, bin/) on the
	/// engine over MariaDB, holding a book with a document and its file. Another site (part folder, port, database) is
	/// served the same way through the protected constructor.
	/// </summary>
	public class TorraDexSite : IDisposable
	{
		public readonly int Port;
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private readonly string Database;
		private readonly string m_sCookie;
		private readonly Process m_Host;
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "t3-torradex-" + Guid.NewGuid().ToString("N"));
		private readonly string m_sIni;

		public string Url { get; }
		/// <summary>The engine's settings (QuanoBex.ini) as the site's are.</summary>
		public string Ini => m_sIni;
		public string BlobKey { get; }
		public string DocumentKey { get; }
		public const string Password = "Secret-42";
		/// <summary>
		/// A book list's auto-complete context as 012's GetBookContentsList reads it (468's EditFormService.AceIdx, in the
		/// order of 458's AceContext): the second part is handed to GetListItems as the book.
		/// </summary>
		public const string BookContext = "DOCUMENT|LETTERSBOOK";

		public TorraDexSite() : this("012_DornenoTorraDex", 44840, "t3_torradex_site")
		{
		}

		protected TorraDexSite(string sPart, int iPort, string sDatabase)
		{
			Port = iPort;
			Database = sDatabase;
			Url = "http://127.0.0.1:" + Port + "/";
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			string sConnect = "DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database + ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";";
			string sDocRoot = Path.Combine(m_sRoot, "docroot");
			Directory.CreateDirectory(sDocRoot);
			m_sIni = Path.Combine(m_sRoot, "QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=" + sConnect + "\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nDOCROOT=" + sDocRoot + "\nASPXSITE=" + Url + "\n");

			App app = OpenApp("JDOE");
			app.DataConn.UpgradeDbVersion();
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TEXT7, SURNAME) VALUES ('U1', 'USRINFO', 'USERMENU', 'JDOE', 'Doe')");
			app.DataConn.SqlExec("INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY, ITEM_KCV) VALUES ('" + NortaLia.DornenoEncrypt("JDOE") + "', '" +
				NortaLia.DornenoGetKCV("JDOE") + "', '" + NortaLia.DornenoEncrypt("U1") + "', '" + NortaLia.DornenoGetKCV("U1") + "')");
			Assert.Equal(ChangePasswordResult.Success, new DornenoUser(app, "jdoe").ChangeUser("jdoe", Password, null));
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			// The letters' edit form shows the subject.
			app.DataConn.SqlExec("INSERT INTO ITEMPROFILE (ITEMPROFILE_KEY, PROFILE_NAME, ITEMTYPE_KEY) VALUES ('PLETTER', 'Letters', 'DOCUMENT')");
			app.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, USED_LEN, SHOW_IN_FORM) VALUES ('F1', 'PLETTER', 'SUBJECT1', 40, 1)");
			((IGaltaNia)book).ItemDataRow["ITEMPROFILE_KEY2"] = "PLETTER";
			((IGaltaNia)book).Commit();
			IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
			doc.ItemDataRow["SUBJECT1"] = "Offer";
			doc.Commit();
			DocumentKey = doc.ItemKey;
			string sUpload = Path.Combine(m_sRoot, "offer.txt");
			File.WriteAllText(sUpload, "First draft");
			var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
			blob.Application = app;
			Assert.True(blob.NewItem(doc.ItemKey, "BLOB", "", sUpload));
			BlobKey = blob.ItemKey;
			Prepare(app);
			app.Dispose();

			// The site's folder as installed, its settings pointed at this database.
			string sSite = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", sPart));
			string sWeb = Path.Combine(m_sRoot, "web");
			Directory.CreateDirectory(Path.Combine(sWeb, "bin"));
			Directory.CreateDirectory(Path.Combine(sWeb, "WebServices"));
			foreach (string sFile in Directory.GetFiles(Path.Combine(sSite, "bin")))
				File.Copy(sFile, Path.Combine(sWeb, "bin", Path.GetFileName(sFile)));
			if (Directory.Exists(Path.Combine(sSite, "WebServices")))
				foreach (string sFile in Directory.GetFiles(Path.Combine(sSite, "WebServices"), "*.asmx"))
					File.Copy(sFile, Path.Combine(sWeb, "WebServices", Path.GetFileName(sFile)));
			// The site's art (images/b_<type>.png: 011's server service answers an item type's).
			if (Directory.Exists(Path.Combine(sSite, "images")))
				foreach (string sFile in Directory.GetFiles(Path.Combine(sSite, "images")))
					File.Copy(sFile, Path.Combine(Directory.CreateDirectory(Path.Combine(sWeb, "images")).FullName, Path.GetFileName(sFile)));
			foreach (string sFile in Directory.GetFiles(sSite).Where(f => !f.EndsWith(".csproj")))
				File.Copy(sFile, Path.Combine(sWeb, Path.GetFileName(sFile)));
			// The theme folder Mono compiles the pages' theme from.
			if (Directory.Exists(Path.Combine(sSite, "App_Themes", "Dorneno")))
				foreach (string sFile in Directory.GetFiles(Path.Combine(sSite, "App_Themes", "Dorneno")))
					File.Copy(sFile, Path.Combine(Directory.CreateDirectory(Path.Combine(sWeb, "App_Themes", "Dorneno")).FullName, Path.GetFileName(sFile)));
			XDocument config = XDocument.Load(Path.Combine(sSite, "Web.config"));
			m_sCookie = (string)config.Root.Element("system.web").Element("authentication").Element("forms").Attribute("name") + "=";
			foreach (XElement add in config.Root.Element("appSettings").Elements("add"))
			{
				string sKey = (string)add.Attribute("key");
				if (sKey == "CONNECT") add.SetAttributeValue("value", sConnect);
				if (sKey == "DOCROOT") add.SetAttributeValue("value", sDocRoot);
				if (sKey == "TEMPPATH") add.SetAttributeValue("value", Directory.CreateDirectory(Path.Combine(m_sRoot, "temp")).FullName);
				if (sKey == "BACKGROUNDSERVICEURL") add.SetAttributeValue("value", "tcp://127.0.0.1:" + (iPort + 1) + "/BackgroundServiceCall");
				if (sKey == "ASPXSITE") add.SetAttributeValue("value", Url);
			}
			Configure(config.Root.Element("appSettings"));
			config.Save(Path.Combine(sWeb, "Web.config"));

			string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
			var start = new ProcessStartInfo("mono", "\"" + sExe + "\" --root \"" + sWeb + "\" --port " + iPort + " --address 127.0.0.1")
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

		/// <summary>Adds what a site's jobs need to the engine's data before the site starts.</summary>
		protected virtual void Prepare(App app)
		{
		}

		/// <summary>Adds a site's own settings to its Web.config's appSettings before the site starts.</summary>
		protected virtual void Configure(XElement appSettings)
		{
		}

		/// <summary>The engine as the site opens it, for the user.</summary>
		public App OpenApp(string sUser)
		{
			var app = new App(m_sIni, null);
			app.User = new DornenoUser(app, sUser);
			return app;
		}

		/// <summary>Sends a request, made anew for each try while the site starts.</summary>
		public HttpResponseMessage Send(Func<HttpRequestMessage> request)
		{
			var watch = Stopwatch.StartNew();
			using (var client = new HttpClient(new HttpClientHandler { UseCookies = false, AllowAutoRedirect = false }) { Timeout = TimeSpan.FromSeconds(120) })
				while (true)
				{
					try
					{
						return client.SendAsync(request()).Result;
					}
					catch (AggregateException) when (watch.Elapsed < TimeSpan.FromSeconds(90) && !m_Host.HasExited)
					{
						System.Threading.Thread.Sleep(500);
					}
				}
		}

		/// <summary>True for a site that checks its script calls against forgery: its sign-in's XSRF cookies are kept with the
		/// sign-in cookie, and CallScript sends the XSRF-TOKEN cookie's value back in the X-XSRF-TOKEN header, as its scripts do.</summary>
		protected virtual bool ChecksXsrf => false;

		/// <summary>Signs in on the site's sign-in page (Login.aspx) as a browser does; gives the sign-in cookie.</summary>
		public string SignIn(string sUser, string sPassword)
		{
			string sPage = Send(() => new HttpRequestMessage(HttpMethod.Get, Url + "Login.aspx")).Content.ReadAsStringAsync().Result;
			var fields = System.Text.RegularExpressions.Regex.Matches(sPage, "<input[^>]*type=\"hidden\"[^>]*name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\"")
				.Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
			// The sign-in control's field names, under the user control that holds it where there is one.
			string sForm = System.Text.RegularExpressions.Regex.Match(sPage, "name=\"([^\"]*LoginForm\\$)UserName\"").Groups[1].Value;
			fields[sForm + "UserName"] = sUser;
			fields[sForm + "Password"] = sPassword;
			fields[sForm + "LoginButton"] = "Log In";
			var answer = Send(() => new HttpRequestMessage(HttpMethod.Post, Url + "Login.aspx") { Content = new FormUrlEncodedContent(fields) });
			return answer.Headers.TryGetValues("Set-Cookie", out var cookies)
				? string.Join("; ", cookies.Where(c => c.StartsWith(m_sCookie) || (ChecksXsrf && (c.StartsWith("XSRF-TOKEN=") || c.StartsWith("V-XSRF-TOKEN=")))).Select(c => c.Split(';')[0])) : string.Empty;
		}

		/// <summary>Calls a script web method of the site (JSON, as the pages' scripts call them) with the sign-in cookie; gives "d".</summary>
		public Newtonsoft.Json.Linq.JToken CallScript(string sService, string sMethod, string sCookie, object args)
		{
			var response = Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Post, Url + "WebServices/" + sService + ".asmx/" + sMethod)
				{ Content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json") };
				if (!string.IsNullOrEmpty(sCookie))
					message.Headers.Add("Cookie", sCookie);
				var xsrf = System.Text.RegularExpressions.Regex.Match(sCookie ?? string.Empty, "(?:^|; )XSRF-TOKEN=([^;]*)");
				if (xsrf.Success)
					message.Headers.Add("X-XSRF-TOKEN", xsrf.Groups[1].Value);
				return message;
			});
			string sAnswer = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, sAnswer);
			return Newtonsoft.Json.Linq.JObject.Parse(sAnswer)["d"];
		}

		/// <summary>Calls a web method of the site over SOAP 1.1 (with the sign-in cookie and a SOAP header where given);
		/// gives the method's result.</summary>
		public XElement CallSoap(string sPath, XNamespace ns, string sMethod, string sCookie, XElement header, params (string Name, string Value)[] args)
		{
			XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
			var envelope = new XElement(soap + "Envelope", new XElement(soap + "Body", new XElement(ns + sMethod, args.Select(a => new XElement(ns + a.Name, a.Value)))));
			if (header != null)
				envelope.AddFirst(new XElement(soap + "Header", header));
			var response = Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Post, Url + sPath) { Content = new StringContent(envelope.ToString(), Encoding.UTF8, "text/xml") };
				message.Headers.Add("SOAPAction", "\"" + ns.NamespaceName.TrimEnd('/') + "/" + sMethod + "\"");
				if (!string.IsNullOrEmpty(sCookie))
					message.Headers.Add("Cookie", sCookie);
				return message;
			});
			string sAnswer = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, sAnswer);
			return XDocument.Parse(sAnswer).Root.Element(soap + "Body").Element(ns + sMethod + "Response").Element(ns + sMethod + "Result");
		}

		public string Query(string sSql)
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

	[Collection("TorraDexSite")]
	public class TorraDexSiteTests : IClassFixture<TorraDexSite>
	{
		private const string OfficeAgent = "Microsoft Office Word 2014";
		private readonly TorraDexSite m_Site;

		public TorraDexSiteTests(TorraDexSite site)
		{
			m_Site = site;
		}

		/// <summary>The WebDAV link that the site makes for the stored file, for the user: Dav/blob/token/file.</summary>
		private string WebDavLink()
		{
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(m_Site.BlobKey, app, "BLOB");
				return CommonWebDAV.CreateWebDAVUrl(blob, "offer.txt", null);
			}
		}

		/// <summary>A WebDAV request as the office application sends it.</summary>
		private HttpResponseMessage WebDav(HttpMethod method, string sUrl, HttpContent content = null)
		{
			return m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(method, sUrl) { Content = content };
				message.Headers.UserAgent.ParseAdd(OfficeAgent);
				return message;
			});
		}

		/// <summary>
		/// The WebDAV link opens the stored file in its application: the file is read (GET) and saved (PUT), and the engine
		/// then holds the new text.
		/// </summary>
		[Fact]
		public void FileIsReadAndWrittenOverWebDav()
		{
			string sLink = WebDavLink();
			var get = WebDav(HttpMethod.Get, sLink);
			Assert.Equal(HttpStatusCode.OK, get.StatusCode);
			Assert.Equal("First draft", get.Content.ReadAsStringAsync().Result);

			var put = WebDav(HttpMethod.Put, sLink, new ByteArrayContent(Encoding.ASCII.GetBytes("Final text")));
			Assert.Equal(HttpStatusCode.Created, put.StatusCode);
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(m_Site.BlobKey, app, "BLOB");
				Assert.Equal("Final text", File.ReadAllText(blob.FileName));
			}
		}

		/// <summary>
		/// A browser signed in as the link's user is handed on from the WebDAV link of an Office document to its application (the
		/// Office URI scheme with the link, ending in the file's name); the link of another file is refused to the browser.
		/// </summary>
		[Fact]
		public void ASignedInBrowserOpensTheFileOverWebDav()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			string sDocLink, sDocKey, sStored;
			using (App app = m_Site.OpenApp("JDOE"))
			{
				string sUpload = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".docx");
				File.WriteAllText(sUpload, "Letter");
				var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
				blob.Application = app;
				Assert.True(blob.NewItem("LETTERSBOOK", "BLOB", "", sUpload));
				File.Delete(sUpload);
				sDocKey = blob.ItemKey;
				sDocLink = CommonWebDAV.CreateWebDAVUrl(blob, "letter.docx", null);
				sStored = Path.GetFileName(blob.GetFileName());
			}
			Func<string, HttpResponseMessage> browse = sLink => m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Get, sLink);
				message.Headers.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64; rv:128.0) Gecko/20100101 Firefox/128.0");
				message.Headers.Add("Cookie", sCookie);
				return message;
			});
			var office = browse(sDocLink);
			Assert.Equal(HttpStatusCode.Found, office.StatusCode);
			Assert.StartsWith("ms-word:ofe|u|" + m_Site.Url + "Dav/" + sDocKey + "/", office.Headers.Location.OriginalString);
			// The link names the file by its name, not its path on the server.
			Assert.EndsWith("/" + Uri.EscapeDataString(sStored), office.Headers.Location.OriginalString);
			Assert.Equal(HttpStatusCode.Forbidden, browse(WebDavLink()).StatusCode);
		}

		/// <summary>A link whose token's check sum does not match the blob and user is refused.</summary>
		[Fact]
		public void WebDavRefusesAWrongToken()
		{
			string[] asParts = WebDavLink().Split('/');
			string sToken = asParts[asParts.Length - 2];
			asParts[asParts.Length - 2] = sToken.Substring(0, sToken.Length - 1) + (sToken.EndsWith("0") ? "1" : "0");
			Assert.Equal(HttpStatusCode.Forbidden, WebDav(HttpMethod.Get, string.Join("/", asParts)).StatusCode);
		}

		/// <summary>A PROPFIND asking for a property that the server does not know names it under 404 Not Found.</summary>
		[Fact]
		public void PropfindReportsAnUnknownPropertyAsNotFound()
		{
			string sLink = WebDavLink();
			var answer = m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(new HttpMethod("PROPFIND"), sLink) { Content = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
					"<D:propfind xmlns:D=\"DAV:\"><D:prop><D:displayname/><D:quota-used-bytes/></D:prop></D:propfind>", Encoding.UTF8, "text/xml") };
				message.Headers.UserAgent.ParseAdd(OfficeAgent);
				message.Headers.Add("Depth", "0");
				return message;
			});
			Assert.Equal((HttpStatusCode)207, answer.StatusCode);
			XNamespace dav = "DAV:";
			XElement notFound = XDocument.Load(answer.Content.ReadAsStreamAsync().Result).Descendants(dav + "propstat")
				.Single(p => ((string)p.Element(dav + "status")).Contains("404"));
			Assert.NotNull(notFound.Element(dav + "prop").Element(dav + "quota-used-bytes"));
		}

		/// <summary>A scanned file is not saved over WebDAV: the PUT is refused and the stored file stays as it was.</summary>
		[Fact]
		public void PutOfAScanIsRefused()
		{
			string sLink, sFile;
			using (App app = m_Site.OpenApp("JDOE"))
			{
				string sUpload = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
				File.WriteAllText(sUpload, "Scanned page");
				var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
				blob.Application = app;
				Assert.True(blob.NewItem("LETTERSBOOK", "BLOB", "", sUpload));
				File.Delete(sUpload);
				blob.ItemDataRow["BOL1"] = "1";
				blob.Commit();
				sLink = CommonWebDAV.CreateWebDAVUrl(blob, "scan.txt", null);
				sFile = blob.GetFileName();
			}
			var put = WebDav(HttpMethod.Put, sLink, new ByteArrayContent(Encoding.ASCII.GetBytes("Other text")));
			Assert.Equal(HttpStatusCode.MethodNotAllowed, put.StatusCode);
			Assert.Equal("Scanned page", File.ReadAllText(sFile));
		}

		/// <summary>A COPY with Overwrite onto a file that another user has locked (here the link's own file, which the
		/// server takes for the destination) is refused as DELETE refuses it (423), and the file is kept.</summary>
		[Fact]
		public void CopyWithOverwriteKeepsAFileAnotherUserHasLocked()
		{
			string sLink, sBlobKey;
			using (App app = m_Site.OpenApp("JDOE"))
			{
				// In a book of its own, which the other tests do not list.
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "QUAYBOOK", "Quays", "QUAYS"));
				IGaltaNia doc = app.Item.CreateItem("QUAYBOOK", "DOCUMENT");
				doc.ItemDataRow["SUBJECT1"] = "Minutes";
				doc.Commit();
				string sUpload = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
				File.WriteAllText(sUpload, "Minutes of the meeting");
				var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
				blob.Application = app;
				Assert.True(blob.NewItem(doc.ItemKey, "BLOB", "", sUpload));
				File.Delete(sUpload);
				sBlobKey = blob.ItemKey;
				sLink = CommonWebDAV.CreateWebDAVUrl(blob, "minutes.txt", null);
			}
			string sToken = (string)Call("Token", null, ("sUnlockCode", DornenoGlobal.DornenoEncrypt("rkbo1nn")));
			Assert.Equal("OK", (string)Call("LockFile", sToken, ("sUserName", "ASMITH"), ("sBlobItemKey", sBlobKey)));
			var copy = m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(new HttpMethod("COPY"), sLink);
				message.Headers.UserAgent.ParseAdd(OfficeAgent);
				message.Headers.Add("Destination", sLink.Substring(0, sLink.LastIndexOf('/') + 1) + "minutes-copy.txt");
				message.Headers.Add("Overwrite", "T");
				return message;
			});
			Assert.Equal((HttpStatusCode)423, copy.StatusCode);
			Assert.Equal("", m_Site.Query("SELECT ITEM_DELETED FROM ITEM WHERE ITEM_KEY = '" + sBlobKey + "'"));
		}

		/// <summary>
		/// The DDC client asks the DDC web service for a session token, then locks a stored file for its user: the lock is
		/// granted, and another user's request is answered with the holder's name; a request naming no file fails.
		/// </summary>
		[Fact]
		public void DdcWebServiceLocksAFileForItsUser()
		{
			string sToken = (string)Call("Token", null, ("sUnlockCode", DornenoGlobal.DornenoEncrypt("rkbo1nn")));
			Assert.False(string.IsNullOrEmpty(sToken));

			Assert.Equal("OK", (string)Call("LockFile", sToken, ("sUserName", "JDOE"), ("sBlobItemKey", m_Site.BlobKey)));
			using (App app = m_Site.OpenApp("JDOE"))
				Assert.Equal("JDOE", ((IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(m_Site.BlobKey, app, "BLOB")).LockedBy.ToUpperInvariant());
			Assert.Equal("JDOE|Doe", (string)Call("LockFile", sToken, ("sUserName", "ASMITH"), ("sBlobItemKey", m_Site.BlobKey)));

			Assert.Equal("FAILED", (string)Call("LockFile", sToken, ("sUserName", "JDOE"), ("sBlobItemKey", "")));
		}

		/// <summary>The DDC client uploads a file's new content (no backup file: a book without versions) and ends the upload:
		/// the stored file then holds the bytes sent.</summary>
		[Fact]
		public void DdcWebServiceStoresAnUploadWithoutABackupFile()
		{
			byte[] content = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
			// Sent compressed, as the client sends it.
			string sSource = Path.GetTempFileName(), sCompressed = Path.GetTempFileName();
			File.WriteAllBytes(sSource, content);
			Assert.True(NortaLia.CompressFile(sSource, sCompressed));
			string sPart = Convert.ToBase64String(File.ReadAllBytes(sCompressed));
			File.Delete(sSource);
			File.Delete(sCompressed);
			string sBlobKey;
			m_Site.Query("INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES ('DDCDISABLENONCESECURITY', '1')");
			try
			{
				string sToken = (string)Call("Token", null, ("sUnlockCode", DornenoGlobal.DornenoEncrypt("rkbo1nn")));
				string sTemp = (string)Call("StartUpload", sToken);
				Assert.Equal("true", (string)Call("UploadBase64", sToken, ("sTempFile", sTemp), ("sBase64Data", sPart), ("lOffSet", "0")));
				// A file of its own (in a book of its own), which the other tests do not read.
				string sFile;
				using (App app = m_Site.OpenApp("JDOE"))
				{
					var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
					book.Application = app;
					Assert.True(book.NewItem("ROOT", "DOCUMENT", "UPLOADSBOOK", "Uploads", "UPLOADS"));
					IGaltaNia doc = app.Item.CreateItem("UPLOADSBOOK", "DOCUMENT");
					doc.Commit();
					string sUpload = Path.GetTempFileName();
					File.WriteAllText(sUpload, "First draft");
					var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
					blob.Application = app;
					Assert.True(blob.NewItem(doc.ItemKey, "BLOB", "", sUpload));
					File.Delete(sUpload);
					sBlobKey = blob.ItemKey;
					sFile = blob.FileName;
				}
				Assert.Equal("true", (string)Call("StopUploadEx2", sToken, ("sFileOnServer", sFile), ("sTempFile", sTemp), ("sBackupFile", ""), ("sBlobKey", sBlobKey), ("sUserName", "JDOE")));
			}
			finally
			{
				m_Site.Query("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = 'DDCDISABLENONCESECURITY'");
			}
			using (App app = m_Site.OpenApp("JDOE"))
				Assert.Equal(content, File.ReadAllBytes(((IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(sBlobKey, app, "BLOB")).FileName));
		}

		/// <summary>The DDC client downloads a file (kept in the service's Download folder, where the client fetches it) and
		/// says it has finished: the kept copy is removed, whether the client names it by its address or by its place as a
		/// Windows path (WebServices\Download\name).</summary>
		[Fact]
		public void DdcWebServiceRemovesAFinishedDownload()
		{
			string sFile;
			using (App app = m_Site.OpenApp("JDOE"))
				sFile = ((IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(m_Site.BlobKey, app, "BLOB")).FileName;
			m_Site.Query("INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES ('DDCDISABLENONCESECURITY', '1')");
			try
			{
				string sToken = (string)Call("Token", null, ("sUnlockCode", DornenoGlobal.DornenoEncrypt("rkbo1nn")));
				foreach (Func<string, string> finished in new Func<string, string>[] { n => m_Site.Url + "WebServices/Download/" + n, n => "WebServices\\Download\\" + n })
				{
					string sName = (string)Call("Download", sToken, ("sFileLocation", sFile), ("lFileSize", "0"));
					Assert.False(string.IsNullOrEmpty(sName));
					Assert.Equal(HttpStatusCode.OK, m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "WebServices/Download/" + sName)).StatusCode);
					Call("DownloadHasFinished", sToken, ("sDownloadUrl", finished(sName)));
					Assert.Equal(HttpStatusCode.NotFound, m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "WebServices/Download/" + sName)).StatusCode);
				}
			}
			finally
			{
				m_Site.Query("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = 'DDCDISABLENONCESECURITY'");
			}
		}

		/// <summary>The edit-form service prints an item as HTML (429's item XML through its default print stylesheet), kept
		/// as a report page for the report handler; an unknown item is refused.</summary>
		[Fact]
		public void EditFormServicePrintsAnItem()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			string sPrint = (string)m_Site.CallScript("EditFormServices", "WebSvcPrintItem", sCookie, new { sItemKey = m_Site.DocumentKey });
			Assert.Equal("RptContent.ashx?key=print-" + m_Site.DocumentKey + "&type=html", sPrint);
			Assert.Equal("FAILED", (string)m_Site.CallScript("EditFormServices", "WebSvcPrintItem", sCookie, new { sItemKey = "NOSUCHITEM" }));
		}

		/// <summary>
		/// A user signs in on the site's sign-in page, lists the documents of a book through the auto-complete service
		/// (GetBookContentsList, as the edit form's book fields call it) and saves a field of one through the edit-form
		/// service; the engine holds the new subject. Without the sign-in the list is refused.
		/// </summary>
		[Fact]
		public void ASignedInUserListsABookAndSavesAFieldThroughTheSiteServices()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Assert.NotEqual(string.Empty, sCookie);
			var list = new { prefixText = "", count = 0, contextKey = TorraDexSite.BookContext };
			Assert.Equal(new[] { m_Site.DocumentKey + "|[Offer]" }, m_Site.CallScript("AutoCompleteServices", "GetBookContentsList", sCookie, list).ToObject<string[]>());
			Assert.Equal(JTokenType.Null, m_Site.CallScript("AutoCompleteServices", "GetBookContentsList", null, list).Type);

			string sSaved = (string)m_Site.CallScript("EditFormServices", "WebSvcValidateAndSaveEditFormData", sCookie, new
			{
				sEditFormAction = "Item.aspx?I=" + m_Site.DocumentKey,
				sXmlItemData = "<ITEM key=\"" + m_Site.DocumentKey + "\"><SUBJECT1>Final offer</SUBJECT1></ITEM>",
			});
			Assert.Equal(string.Empty, sSaved);
			Assert.Equal("Final offer", m_Site.Query("SELECT SUBJECT1 FROM ITEM WHERE ITEM_KEY = '" + m_Site.DocumentKey + "'"));
		}

		/// <summary>
		/// The site serves its screens as the MideTec site does (234's compiled screens, one site of 011's pages on 012's
		/// controls): signed in, the page the sign-in sends to (default.aspx, forms authentication's default) sends the user on
		/// to the start page of the user's settings, a document's detail shows its edit form with the document's data (an
		/// unknown document answers as the edit form's code does), the main page's list frame lists the book, and the screens
		/// opened from others (merge order, file link) answer.
		/// </summary>
		[Fact]
		public void ASignedInUserOpensTheStartPageAndADocumentsDetail()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, HttpResponseMessage> get = sPath => m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sPath);
				message.Headers.Add("Cookie", sCookie);
				return message;
			});
			var start = get("default.aspx");
			Assert.Equal(HttpStatusCode.Found, start.StatusCode);
			Assert.StartsWith("/Main.aspx?", start.Headers.Location.OriginalString);
			var detail = get("item.aspx?I=" + m_Site.DocumentKey);
			string sDetail = detail.Content.ReadAsStringAsync().Result;
			Assert.True(detail.IsSuccessStatusCode, sDetail);
			// The edit form of the document, with its key and book from the database.
			Assert.Contains("id=\"MainEditForm_inpMainItemKey\" type=\"hidden\" value=\"" + m_Site.DocumentKey + "\"", sDetail);
			Assert.Contains("id=\"MainEditForm_inpMainParentKey\" type=\"hidden\" value=\"LETTERSBOOK\"", sDetail);
			// Its fields (EditFormGrid.ascx and the field controls, markup at the site's root): the subject the database holds.
			Assert.Contains("value=\"" + m_Site.Query("SELECT SUBJECT1 FROM ITEM WHERE ITEM_KEY = '" + m_Site.DocumentKey + "'") + "\"", sDetail);
			Assert.Contains("_t_e_subject1", sDetail);
			// A document the engine does not know: the edit form says so.
			Assert.Contains("ITEM_NOT_FOUND", get("item.aspx?I=00000000000000000000000000000000").Content.ReadAsStringAsync().Result);
			// The main page's list frame: the book's list, with the document's row.
			Assert.Contains("id=\"dbtList_R_" + m_Site.DocumentKey + "\"", get("ListBody.aspx?PARENTKEY=LETTERSBOOK").Content.ReadAsStringAsync().Result);
			// The screens opened from inside others, with their resources: the edit form's merge order of the document's files and a
			// document list's file link.
			Func<string, string> open = sPath =>
			{
				var answer = get(sPath);
				string sAnswer = answer.Content.ReadAsStringAsync().Result;
				Assert.True(answer.StatusCode == HttpStatusCode.OK, sPath + ": " + sAnswer);
				return sAnswer;
			};
			Assert.Contains("value=\"Save\"", open("SortItems.aspx?I=" + m_Site.DocumentKey + "&SELTAB=BLOB&O=ITEMREL.SEQUENCE+DESC%2C+I.ITEM_KEY"));
			Assert.Contains("Cancel", open("LinkFile.aspx?SourceItem=" + m_Site.DocumentKey + "&SourceItemType=DOCUMENT&SourceItemParentKey=LETTERSBOOK&LinkFileFromDocumentTab=true"));
		}

		/// <summary>A bulk action's result and the full-text search's criteria render, with the texts they read from the
		/// site's global resources (234's SydaFen.resx).</summary>
		[Fact]
		public void TheBulkResultAndTheSearchCriteriaRender()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, string> open = sPath =>
			{
				var answer = m_Site.Send(() => { var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sPath); message.Headers.Add("Cookie", sCookie); return message; });
				string sAnswer = answer.Content.ReadAsStringAsync().Result;
				Assert.True(answer.StatusCode == HttpStatusCode.OK, sPath + ": " + sAnswer);
				return sAnswer;
			};
			Assert.Contains("value=\"Refresh overview\"", open("BulkActionResult.aspx"));
			Assert.Contains("Exact phrase", open("FullTextSearchCriteria.aspx"));
		}

		/// <summary>The pages that take the popup master at run time show their controls in its MainContent: AboutUs its
		/// version, PersonalSettings the user's settings, and SetNotes saves a scan page's note, posted as its form posts it.</summary>
		[Fact]
		public void PagesOnThePopupMasterShowTheirControls()
		{
			string sScan;
			using (App app = m_Site.OpenApp("JDOE"))
			using (var client = new EditFormServiceClient(app))
				sScan = client.LinkScan(m_Site.BlobKey).Split('|')[1];
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, HttpContent, string> open = (sPath, content) =>
			{
				var answer = m_Site.Send(() => { var message = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, m_Site.Url + sPath) { Content = content }; message.Headers.Add("Cookie", sCookie); return message; });
				string sAnswer = answer.Content.ReadAsStringAsync().Result;
				Assert.True(answer.StatusCode == HttpStatusCode.OK, sPath + ": " + sAnswer);
				return sAnswer;
			};
			Assert.Matches("id=\"[^\"]*MainContent_lblVersion\"", open("AboutUs.aspx", null));
			Assert.Matches("id=\"[^\"]*MainContent_lblUserName\"", open("PersonalSettings.aspx", null));
			string sPath = "SetNotes.aspx?SCAN=" + sScan + "&LEFT=10&TOP=20", sPage = open(sPath, null);
			var fields = System.Text.RegularExpressions.Regex.Matches(sPage, "<input[^>]*type=\"hidden\"[^>]*name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\"")
				.Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
			fields[System.Text.RegularExpressions.Regex.Match(sPage, "name=\"([^\"]*txtNotes)\"").Groups[1].Value] = "Check the stamp";
			fields[System.Text.RegularExpressions.Regex.Match(sPage, "name=\"([^\"]*btnSaveNotes)\"").Groups[1].Value] = "Save";
			open(sPath, new FormUrlEncodedContent(fields));
			Assert.Equal("Check the stamp", m_Site.Query("SELECT MEMO FROM ITEM WHERE IT_PARENT_KEY = '" + sScan + "' AND ITEMTYPE_KEY = 'STICKYNOTE'"));
		}

		/// <summary>A folder's tab list (FolderTabs.aspx) deletes only the tab whose box is checked, also where another tab's
		/// key begins with that tab's key.</summary>
		[Fact]
		public void TheFolderTabsListDeletesOnlyTheCheckedTab()
		{
			m_Site.Query("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1) VALUES ('FT1', 'FOLDER', 'LETTERSBOOK', 'Tabbed');" +
				" INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TEXT1) VALUES ('FTAB1', 'TABS', 'FT1', 'Alpha'), ('FTAB12', 'TABS', 'FT1', 'Beta');" +
				" INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE) VALUES ('FTR1', 'FT1', 'FOLDER', 'FTAB1', 'TABS'), ('FTR12', 'FT1', 'FOLDER', 'FTAB12', 'TABS')");
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<HttpContent, string> open = content =>
			{
				var answer = m_Site.Send(() => { var message = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, m_Site.Url + "FolderTabs.aspx?I=FT1") { Content = content }; message.Headers.Add("Cookie", sCookie); return message; });
				string sAnswer = answer.Content.ReadAsStringAsync().Result;
				Assert.True(answer.StatusCode == HttpStatusCode.OK, sAnswer);
				return sAnswer;
			};
			string sPage = open(null);
			var fields = System.Text.RegularExpressions.Regex.Matches(sPage, "<input[^>]*type=\"hidden\"[^>]*name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\"")
				.Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
			fields[System.Text.RegularExpressions.Regex.Match(sPage, "name=\"([^\"]*\\$CHK_FTAB12)\"").Groups[1].Value] = "on";
			fields[System.Text.RegularExpressions.Regex.Match(sPage, "name=\"([^\"]*btnDelete)\"").Groups[1].Value] = "Delete";
			open(new FormUrlEncodedContent(fields));
			Assert.Equal("0", m_Site.Query("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = 'FTAB12' AND ITEM_DELETED IS NULL"));
			Assert.Equal("1", m_Site.Query("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = 'FTAB1' AND ITEM_DELETED IS NULL"));
		}

		/// <summary>The other pages that take a master at run time (the popup master, or DornenoMaster53 for UnexpectedError and
		/// DornenoFullTextPage) show their controls in its MainContent (PostponementOverview with its local resources' texts).</summary>
		[Fact]
		public void OtherPagesOnAMasterShowTheirControls()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			foreach (var page in new[] { ("PostponementOverview.aspx", "lblStartDate\">Start date<"), ("JoinNowAddInAttachments.aspx", "btnOk\""), ("UnexpectedError.aspx", "errControl_lblUnexpectedError\""),
				("DornenoFullTextPage.aspx?Query=offer", "frSearchResults\"") })
			{
				var answer = m_Site.Send(() => { var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + page.Item1); message.Headers.Add("Cookie", sCookie); return message; });
				string sAnswer = answer.Content.ReadAsStringAsync().Result;
				Assert.True(answer.StatusCode == HttpStatusCode.OK, page.Item1 + ": " + sAnswer);
				Assert.Matches("id=\"[^\"]*MainContent_" + page.Item2, sAnswer);
			}
		}

		/// <summary>The OAuth page (011's, with 173's sign-in service) sends a signed-in user back to a Connect system's
		/// allowed redirect address with a code; an unknown client is refused without a redirect.</summary>
		[Fact]
		public void TheOAuthPageSendsASignedInUserBackWithACode()
		{
			m_Site.Query("INSERT INTO CONNECTSYSTEMS (SYSTEM_KEY, SYSTEM_CODE, ALLOWED_URLS) VALUES ('K72PORTAL', 'PORTAL72', 'http://portal.example/cb')");
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, HttpResponseMessage> redirect = sClient =>
				m_Site.Send(() => { var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "OAuth.aspx?client_id=" + sClient + "&redirect_uri=http%3A%2F%2Fportal.example%2Fcb&state=s1"); message.Headers.Add("Cookie", sCookie); return message; });
			var answer = redirect("PORTAL72");
			Assert.True(answer.StatusCode == HttpStatusCode.Found, answer.Content.ReadAsStringAsync().Result);
			Assert.StartsWith("http://portal.example/cb?state=s1&code=", answer.Headers.Location.OriginalString);
			answer = redirect("NOSUCH");
			Assert.Equal(HttpStatusCode.BadRequest, answer.StatusCode);
			Assert.Null(answer.Headers.Location);
		}

		/// <summary>
		/// The merge order (SortItems.aspx, as the edit form's button opens it on the addresses tab) lists the document's two
		/// addressees by their links' order, saves the order posted as its script posts it (the links' extension items), and
		/// lists nothing for an unknown item.
		/// </summary>
		[Fact]
		public void TheMergeOrderListsAndSavesTheAddresseesOrder()
		{
			m_Site.Query("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SURNAME) VALUES ('SA1', 'ADDRESS', 'ADDRESSBOOK', 'Adams'), ('SA2', 'ADDRESS', 'ADDRESSBOOK', 'Baker');" +
				" INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, SEQUENCE) VALUES ('SR1', 'SA1', 'ADDRESS', '" + m_Site.DocumentKey + "', 'DOCUMENT', 1), ('SR2', 'SA2', 'ADDRESS', '" + m_Site.DocumentKey + "', 'DOCUMENT', 2);" +
				" INSERT INTO ITEMPROFILE (ITEMPROFILE_KEY, PROFILE_NAME, ITEMTYPE_KEY) VALUES ('PADDR', 'Addressees', 'ADDRESS'); UPDATE ITEMPROFILE SET ADDRESS_PROFILE = 'PADDR' WHERE ITEMPROFILE_KEY = 'PLETTER';" +
				" INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, USED_LEN, SHOW_IN_LIST) VALUES ('FA1', 'PADDR', 'SURNAME', 40, 1);" +
				" INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES ('ITEMRELEXTENSIONEXIST', '1')");
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			string sPath = "SortItems.aspx?I=" + m_Site.DocumentKey + "&SELTAB=ADDRESS&O=ITEMREL.SEQUENCE+DESC%2C+I.ITEM_KEY";
			Func<string, HttpContent, string> send = (sPage, content) => m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, m_Site.Url + sPage) { Content = content };
				message.Headers.Add("Cookie", sCookie);
				return message;
			}).Content.ReadAsStringAsync().Result;
			Func<string, string[]> rows = sPage => System.Text.RegularExpressions.Regex.Matches(sPage, "<tr id=\"ctl00_MainContent_(\\w+)\"")
				.Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).ToArray();
			string sList = send(sPath, null);
			Assert.Equal(new[] { "SR2", "SR1" }, rows(sList));
			Assert.Contains("Adams", sList);
			var fields = System.Text.RegularExpressions.Regex.Matches(sList, "<input[^>]*type=\"hidden\"[^>]*name=\"(__\\w*)\"[^>]*value=\"([^\"]*)\"")
				.Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
			fields["xml"] = "<root><itemrel key=\"SR1\" sequence=\"1\" /><itemrel key=\"SR2\" sequence=\"2\" /></root>";
			send(sPath, new FormUrlEncodedContent(fields));
			Assert.Equal(new[] { "SR1", "SR2" }, rows(send(sPath, null)));
			// Without a sort order (O) the addressees are listed too.
			Assert.Equal(new[] { "SR1", "SR2" }, rows(send("SortItems.aspx?I=" + m_Site.DocumentKey + "&SELTAB=ADDRESS", null)).OrderBy(k => k));
			Assert.Empty(rows(send("SortItems.aspx?I=00000000000000000000000000000000&SELTAB=ADDRESS&O=ITEMREL.SEQUENCE", null)));
		}

		/// <summary>
		/// A file posted through LinkFile.aspx (its upload button's postback, the page's hidden fields sent back) is stored on
		/// the document and reads back; a post without a file stores nothing.
		/// </summary>
		[Fact]
		public void AFileUploadedThroughLinkFileIsStoredOnTheDocument()
		{
			string sDocKey;
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "MINUTESBOOK", "Minutes", "MINUTES"));
				IGaltaNia doc = app.Item.CreateItem("MINUTESBOOK", "DOCUMENT");
				doc.Commit();
				sDocKey = doc.ItemKey;
			}
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			string sPath = m_Site.Url + "LinkFile.aspx?SourceItem=" + sDocKey + "&SourceItemType=DOCUMENT&SourceItemParentKey=MINUTESBOOK&LinkFileFromDocumentTab=true";
			Action<string> upload = sFile =>
			{
				string sPage = m_Site.Send(() =>
				{
					var message = new HttpRequestMessage(HttpMethod.Get, sPath);
					message.Headers.Add("Cookie", sCookie);
					return message;
				}).Content.ReadAsStringAsync().Result;
				m_Site.Send(() =>
				{
					var form = new MultipartFormDataContent();
					foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(sPage, "<input[^>]*type=\"hidden\"[^>]*name=\"(__\\w*)\"[^>]*value=\"([^\"]*)\""))
						form.Add(new StringContent(m.Groups[1].Value == "__EVENTTARGET" ? "btnUpload" : WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
					form.Add(new StringContent(sFile ?? ""), "fuFileUpload", sFile == null ? "\"\"" : "minutes.txt");
					var message = new HttpRequestMessage(HttpMethod.Post, sPath) { Content = form };
					message.Headers.Add("Cookie", sCookie);
					return message;
				});
			};
			Func<string> files = () => m_Site.Query("SELECT GROUP_CONCAT(CHILD_KEY) FROM ITEMREL WHERE PARENT_KEY = '" + sDocKey + "' AND CHILD_TYPE = 'BLOB'");
			upload("Minutes of the meeting");
			string sBlobKey = files();
			Assert.NotEmpty(sBlobKey);
			using (App app = m_Site.OpenApp("JDOE"))
				Assert.Equal("Minutes of the meeting", File.ReadAllText(((IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(sBlobKey, app, "BLOB")).FileName));
			upload(null);
			Assert.Equal(sBlobKey, files());
		}

		/// <summary>
		/// The site's full-text search (SearchResults.aspx?Query=, as the search box sends it) finds the documents whose texts hold
		/// the word, of every type, and lists them on the results page it sends to; a word in no document lists none.
		/// </summary>
		[Fact]
		public void ASignedInUsersFullTextSearchListsTheMatchingDocuments()
		{
			string[] asKeys;
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "REPORTSBOOK", "Reports", "REPORTS"));
				asKeys = new[] { "Quarterly figures", "Plan for the quarterly meeting" }.Select(sSubject =>
				{
					IGaltaNia doc = app.Item.CreateItem("REPORTSBOOK", "DOCUMENT");
					doc.ItemDataRow["SUBJECT1"] = sSubject;
					doc.Commit();
					return doc.ItemKey;
				}).ToArray();
			}
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, string, HttpResponseMessage> get = (sPath, sCookies) => m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sPath);
				message.Headers.Add("Cookie", sCookies);
				return message;
			});
			var found = get("SearchResults.aspx?Query=quarterly", sCookie);
			Assert.Equal(HttpStatusCode.Found, found.StatusCode);
			// The results are kept in the session the answer starts.
			string sSession = found.Headers.TryGetValues("Set-Cookie", out var cookies) ? string.Join("; ", cookies.Select(c => c.Split(';')[0])) : string.Empty;
			string sResults = get(found.Headers.Location.OriginalString.TrimStart('/'), sCookie + "; " + sSession).Content.ReadAsStringAsync().Result;
			foreach (string sKey in asKeys)
				Assert.Contains(sKey, sResults);
			var none = get("SearchResults.aspx?Query=zebra", sCookie);
			Assert.Equal(HttpStatusCode.OK, none.StatusCode);
			Assert.DoesNotContain(asKeys[0], none.Content.ReadAsStringAsync().Result);
		}

		/// <summary>With the user's setting to show thumbnails in full-text results on, each result of
		/// SearchResults.aspx shows its thumbnail (a document without a file: the not-available one).</summary>
		[Fact]
		public void AFullTextResultShowsItsThumbnailWhenTheUserAsksForIt()
		{
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "PIERBOOK", "Piers", "PIERS"));
				IGaltaNia doc = app.Item.CreateItem("PIERBOOK", "DOCUMENT");
				doc.ItemDataRow["SUBJECT1"] = "Pier thumbnails";
				doc.Commit();
				app.User.ShowThumbnailInFulltextResult = true;
			}
			try
			{
				string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
				Func<string, string, HttpResponseMessage> get = (sPath, sCookies) => m_Site.Send(() =>
				{
					var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sPath);
					message.Headers.Add("Cookie", sCookies);
					return message;
				});
				var found = get("SearchResults.aspx?Query=pier", sCookie);
				Assert.Equal(HttpStatusCode.Found, found.StatusCode);
				string sSession = string.Join("; ", found.Headers.GetValues("Set-Cookie").Select(c => c.Split(';')[0]));
				string sResults = get(found.Headers.Location.OriginalString.TrimStart('/'), sCookie + "; " + sSession).Content.ReadAsStringAsync().Result;
				Assert.Contains("Pier thumbnails", sResults);
				Assert.Contains("Thumbnail.aspx?B=NOTAVAILABLE", sResults);
			}
			finally
			{
				using (App app = m_Site.OpenApp("JDOE"))
					app.User.ShowThumbnailInFulltextResult = false;
			}
		}

		/// <summary>The search's visualisations (FullTextVisual.aspx, as the visualisation options open it on a search's
		/// results) show the date graph and the source books graph of the results kept in the session.</summary>
		[Fact]
		public void ASearchsDateAndBookGraphsAreShown()
		{
			using (App app = m_Site.OpenApp("JDOE"))
			{
				// In a book of its own, which the other tests do not list.
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "HARBOURBOOK", "Harbours", "HARBOURS"));
				IGaltaNia doc = app.Item.CreateItem("HARBOURBOOK", "DOCUMENT");
				doc.ItemDataRow["SUBJECT1"] = "Harbour graphs";
				doc.Commit();
			}
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, string, HttpResponseMessage> get = (sPath, sCookies) => m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sPath);
				message.Headers.Add("Cookie", sCookies);
				return message;
			});
			var found = get("SearchResults.aspx?Query=harbour", sCookie);
			Assert.Equal(HttpStatusCode.Found, found.StatusCode);
			sCookie += "; " + string.Join("; ", found.Headers.GetValues("Set-Cookie").Select(c => c.Split(';')[0]));
			string sKey = found.Headers.Location.OriginalString.Split('=')[1];
			string sDates = get("FullTextVisual.aspx?VisualType=2&SessionStateKey=" + sKey, sCookie).Content.ReadAsStringAsync().Result;
			Assert.Contains("DateRangeDateCell", sDates);
			Assert.Contains(DateTime.Now.Year.ToString(), sDates);
			Assert.Contains("Harbours", get("FullTextVisual.aspx?VisualType=3&SessionStateKey=" + sKey, sCookie).Content.ReadAsStringAsync().Result);
		}

		/// <summary>The source books graph names a book whose key holds a hyphen (the graph keeps its entries as
		/// "count-key"), and the date graph of a one-day range (d0/d1 of eight digits, as a day bar sets them) shows that
		/// day as a plain day row, not the years.</summary>
		[Fact]
		public void ASearchsGraphsShowAHyphenatedBookAndADay()
		{
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "JETTY-BOOK", "Jetties", "JETTIES"));
				IGaltaNia doc = app.Item.CreateItem("JETTY-BOOK", "DOCUMENT");
				doc.ItemDataRow["SUBJECT1"] = "Jetty graphs";
				doc.Commit();
			}
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, string, HttpResponseMessage> get = (sPath, sCookies) => m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sPath);
				message.Headers.Add("Cookie", sCookies);
				return message;
			});
			var found = get("SearchResults.aspx?Query=jetty", sCookie);
			Assert.Equal(HttpStatusCode.Found, found.StatusCode);
			sCookie += "; " + string.Join("; ", found.Headers.GetValues("Set-Cookie").Select(c => c.Split(';')[0]));
			string sKey = found.Headers.Location.OriginalString.Split('=')[1];
			Assert.Contains("Jetties", get("FullTextVisual.aspx?VisualType=3&SessionStateKey=" + sKey, sCookie).Content.ReadAsStringAsync().Result);
			string sDay = get("FullTextVisual.aspx?VisualType=2&SessionStateKey=" + sKey + "&d0=" + DateTime.Now.ToString("yyyyMMdd") + "&d1=" + DateTime.Now.AddDays(1).ToString("yyyyMMdd"), sCookie)
				.Content.ReadAsStringAsync().Result;
			Assert.Matches("DateRangeDateCell\"[^>]*>[^<\\s]", sDay);
		}

		/// <summary>The new manual activity popup (NewManualActivity.aspx?I=, the activity the action made) shows its form: the
		/// activity's fields of its profile, its notes with the user's picture, the save button.</summary>
		[Fact]
		public void TheNewManualActivityPopupShowsItsForm()
		{
			string sLink;
			using (App app = m_Site.OpenApp("JDOE"))
			{
				app.DataConn.SqlExec("INSERT INTO ITEMPROFILE (ITEMPROFILE_KEY, PROFILE_NAME, ITEMTYPE_KEY) VALUES ('WORKFLOWLINKINSTANCE', 'Activities', 'WORKFLOWLINKINSTANCE')");
				app.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, USED_LEN, SHOW_IN_FORM) VALUES ('FW1', 'WORKFLOWLINKINSTANCE', 'SUBJECT1', 40, 1)");
				var workflow = (IGaltaNiaWorkFlow)GaltaNia.GetIGaltaNiaFromType("WORKFLOW");
				workflow.Application = app;
				IGaltaNia step = workflow.AddManualWorkflow(m_Site.DocumentKey, true).AddManualActivity();
				step.ItemDataRow["SUBJECT1"] = "Check the signature";
				step.Commit();
				sLink = step.ItemKey;
			}
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			var answer = m_Site.Send(() => { var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "NewManualActivity.aspx?I=" + sLink); message.Headers.Add("Cookie", sCookie); return message; });
			string sPage = answer.Content.ReadAsStringAsync().Result;
			Assert.True(answer.StatusCode == HttpStatusCode.OK, sPage);
			Assert.Matches("id=\"[^\"]*MainContent_wpManualWorkflowItemGrid_ROW_SUBJECT1\"", sPage);
			Assert.Contains("value=\"Check the signature\"", sPage);
			Assert.Matches("id=\"[^\"]*MainContent_btnSaveItem\"", sPage);
		}

		/// <summary>The support page shows an administrator the helpdesk form (SupportURL) with the user's name; the feedback page, while its option is on, its form (FeedBackURL).</summary>
		[Fact]
		public void TheSupportAndFeedbackPagesShowTheHelpdeskForm()
		{
			m_Site.Query("UPDATE ITEM SET BOL1 = 1 WHERE ITEM_KEY = 'U1'");
			try
			{
				string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
				var answer = m_Site.Send(() => { var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "SupportPage.aspx"); message.Headers.Add("Cookie", sCookie); return message; });
				string sPage = answer.Content.ReadAsStringAsync().Result;
				Assert.True(answer.StatusCode == HttpStatusCode.OK, sPage);
				Assert.Matches("<iframe[^>]*src=\"[^\"]*widgets/feedback_widget/new\\?[^\"]*helpdesk_ticket\\[name\\]=Doe", sPage);
				// The feedback popup, while its option is on, shows its form the same way.
				m_Site.Query("INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES ('SHOWFEEDBACKOPTION', '1')");
				answer = m_Site.Send(() => { var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "FeedBack.aspx"); message.Headers.Add("Cookie", sCookie); return message; });
				sPage = answer.Content.ReadAsStringAsync().Result;
				Assert.Matches("<iframe[^>]*src=\"[^\"]*widgets/feedback_widget/new\\?[^\"]*helpdesk_ticket\\[subject\\]=Feedback", sPage);
			}
			finally
			{
				m_Site.Query("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = 'SHOWFEEDBACKOPTION'");
				m_Site.Query("UPDATE ITEM SET BOL1 = NULL WHERE ITEM_KEY = 'U1'");
			}
		}

		/// <summary>The search's tag cloud (FullTextVisual.aspx?VisualType=1 on a search's results) shows the words of the
		/// documents found (their fields' texts), with their counts.</summary>
		[Fact]
		public void ASearchsTagCloudShowsItsWords()
		{
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "BEACONBOOK", "Beacons", "BEACONS"));
				IGaltaNia doc = app.Item.CreateItem("BEACONBOOK", "DOCUMENT");
				doc.ItemDataRow["SUBJECT1"] = "Lighthouse keeper";
				doc.Commit();
			}
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, HttpResponseMessage> get = sPath => m_Site.Send(() => { var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sPath); message.Headers.Add("Cookie", sCookie); return message; });
			var found = get("SearchResults.aspx?Query=lighthouse");
			Assert.Equal(HttpStatusCode.Found, found.StatusCode);
			sCookie += "; " + string.Join("; ", found.Headers.GetValues("Set-Cookie").Select(c => c.Split(';')[0]));
			string sCloud = get("FullTextVisual.aspx?VisualType=1&SessionStateKey=" + found.Headers.Location.OriginalString.Split('=')[1]).Content.ReadAsStringAsync().Result;
			Assert.Contains("title=\"1 search result\">Lighthouse keeper</a>", sCloud);
		}

		/// <summary>A word clicked in the search's tag cloud (its postback, with the word's index as the event argument) narrows the
		/// result to the documents holding that word: the cloud of the answer shows that word only.</summary>
		[Fact]
		public void ATagCloudWordClickedNarrowsTheResultToItsDocuments()
		{
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "BUOYBOOK", "Buoys", "BUOYS"));
				foreach (string sSubject in new[] { "Buoy pilot", "Buoy master" })
				{
					IGaltaNia doc = app.Item.CreateItem("BUOYBOOK", "DOCUMENT");
					doc.ItemDataRow["SUBJECT1"] = sSubject;
					doc.Commit();
				}
			}
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, HttpContent, string> open = (sPath, content) => m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, m_Site.Url + sPath) { Content = content };
				message.Headers.Add("Cookie", sCookie);
				return message;
			}).Content.ReadAsStringAsync().Result;
			var found = m_Site.Send(() => { var message = new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "SearchResults.aspx?Query=buoy"); message.Headers.Add("Cookie", sCookie); return message; });
			Assert.Equal(HttpStatusCode.Found, found.StatusCode);
			sCookie += "; " + string.Join("; ", found.Headers.GetValues("Set-Cookie").Select(c => c.Split(';')[0]));
			string sPath = "FullTextVisual.aspx?VisualType=1&SessionStateKey=" + found.Headers.Location.OriginalString.Split('=')[1];
			string sCloud = open(sPath, null);
			// The words in the cloud's order, which is their index.
			var asWords = System.Text.RegularExpressions.Regex.Matches(sCloud, "title=\"1 search result\">([^<]*)</a>").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).ToList();
			Assert.Contains("Buoy pilot", asWords);
			Assert.Contains("Buoy master", asWords);
			var fields = System.Text.RegularExpressions.Regex.Matches(sCloud, "<input[^>]*type=\"hidden\"[^>]*name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\"")
				.Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups[1].Value != "__EVENTTARGET" && m.Groups[1].Value != "__EVENTARGUMENT")
				.Select(m => new System.Collections.Generic.KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();
			// The postback's event target and argument come first, as the page's __doPostBack posts them.
			fields.InsertRange(0, new[] { new System.Collections.Generic.KeyValuePair<string, string>("__EVENTTARGET", ""),
				new System.Collections.Generic.KeyValuePair<string, string>("__EVENTARGUMENT", asWords.IndexOf("Buoy master").ToString()) });
			string sNarrowed = open(sPath, new FormUrlEncodedContent(fields));
			// The answer carries the key of the narrowed result, whose cloud holds that word only.
			string sKey = System.Text.RegularExpressions.Regex.Match(sNarrowed, "name=\"[^\"]*hfSessionState\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
			sCloud = open("FullTextVisual.aspx?VisualType=1&SessionStateKey=" + sKey, null);
			Assert.Contains("title=\"1 search result\">Buoy master</a>", sCloud);
			Assert.DoesNotContain("Buoy pilot", sCloud);
		}

		/// <summary>
		/// The auto-complete service lists a book's documents when its drop-down opens (no text typed, no limit), and nothing
		/// with a limit and no text typed, or when the field names no context.
		/// </summary>
		[Fact]
		public void AutoCompleteServiceListsABookWhenItsDropDownOpens()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, int, string, JToken> list = (sPrefix, iCount, sContext) => m_Site.CallScript("AutoCompleteServices", "GetBookContentsList", sCookie, new { prefixText = sPrefix, count = iCount, contextKey = sContext });
			// The document with its subject (another test of this site saves a new one).
			Assert.StartsWith(m_Site.DocumentKey + "|[", Assert.Single(list("", 0, TorraDexSite.BookContext).ToObject<string[]>()));
			Assert.Equal(JTokenType.Null, list("", 10, TorraDexSite.BookContext).Type);
			Assert.Equal(JTokenType.Null, list("", 0, "").Type);
		}

		/// <summary>The edit-form service counts a document's files, and refuses a check-in/out naming no action.</summary>
		[Fact]
		public void EditFormServiceCountsLinkedFilesAndRefusesAnEmptyAction()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Assert.Equal(1, (int)m_Site.CallScript("EditFormServices", "WebSvcGetLinkedItemCount", sCookie, new { sSourceItemKey = m_Site.DocumentKey, sRelItemType = "BLOB", sRelTypeKey = "", bIsParent = true }));
			Assert.Equal("FAILED", (string)m_Site.CallScript("EditFormServices", "WebSvcHandleCheckInOut", sCookie, new { sItemKey = m_Site.DocumentKey, sCheckInOut = "" }));
		}

		/// <summary>The search service keeps the user's search mode and visualisation options; an option without a name is refused.</summary>
		[Fact]
		public void SearchServiceKeepsTheUsersChoices()
		{
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Assert.True((bool)m_Site.CallScript("SearchServices", "SetSelectedSearchMode", sCookie, new { sSelectedSearchMode = "AdvancedSearch" }));
			Assert.True((bool)m_Site.CallScript("SearchServices", "AddOrRemoveVisualizationOption", sCookie, new { sID = "THUMBNAILS", bVisible = true }));
			using (App app = m_Site.OpenApp("JDOE"))
				Assert.Equal("1", app.User.GetUserVar("JDOE", "VISOPTION_THUMBNAILS", null, true));
			Assert.False((bool)m_Site.CallScript("SearchServices", "AddOrRemoveVisualizationOption", sCookie, new { sID = "", bVisible = true }));
		}

		/// <summary>
		/// The site's handlers answer at the paths its pages name: the full-text search description points at the site's
		/// search page, the health check answers OK, the map script is served, the cache view stays hidden while the
		/// site's setting does not show it, and report content sends a caller who has not signed in to the sign-in page.
		/// </summary>
		[Fact]
		public void HandlersAnswerAtTheSitesPaths()
		{
			Func<string, HttpResponseMessage> get = sPath => m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sPath));
			string sSearch = get("DornenoSearchProvider.axd").Content.ReadAsStringAsync().Result;
			Assert.Contains("template=\"" + m_Site.Url + "DornenoFullTextPage.aspx?Query={searchTerms}\"", sSearch);
			Assert.Equal("OK", get("HealthCheck.ashx").Content.ReadAsStringAsync().Result);
			var script = get("Dorneno.TorraDex.Geo.js.axd");
			Assert.Equal(HttpStatusCode.OK, script.StatusCode);
			Assert.Contains("javascript", script.Content.Headers.ContentType.MediaType);
			Assert.Equal(HttpStatusCode.NotFound, get("CacheView.axd").StatusCode);
			var report = get("rptcontent.axd?key=report&type=html");
			Assert.Equal(HttpStatusCode.Redirect, report.StatusCode);
			Assert.Contains("Login.aspx", report.Headers.Location.ToString());
		}

		/// <summary>Two bulk actions started one after the other (WebSvcStartBulkAction, on the background service 223 at the site's
		/// BACKGROUNDSERVICEURL) each answer their own process id, while the first is still listed.</summary>
		[Fact]
		public void TwoBulkActionsEachAnswerTheirOwnProcessId()
		{
			WithBackgroundService(new[] { "BULKABOOK", "BULKBBOOK" }, sCookie =>
			{
				Assert.Equal("BULKABOOK-JDOE", StartBulkAction(sCookie, "BULKABOOK"));
				Assert.Equal("BULKBBOOK-JDOE", StartBulkAction(sCookie, "BULKBBOOK"));
			});
		}

		/// <summary>The progress window of each of two bulk actions (DornenoProgressWindow.aspx?I=&lt;key&gt;) polls an address that
		/// answers its own job's status file, up to its end state; an unknown key's answers no status.</summary>
		[Fact]
		public void TheProgressWindowShowsEachBulkActionsOwnStatus()
		{
			WithBackgroundService(new[] { "BULKCBOOK", "BULKDBOOK" }, sCookie =>
			{
				// The status address as the window's script gets it, asked relative to the window as the script asks it.
				Func<string, string> status = sKey =>
				{
					string sPage = m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, m_Site.Url + "DornenoProgressWindow.aspx?I=" + sKey) { Headers = { { "Cookie", sCookie } } }).Content.ReadAsStringAsync().Result;
					string sUrl = System.Text.RegularExpressions.Regex.Match(sPage, "new ProgressBar\\('([^']*)'").Groups[1].Value;
					var answer = m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, m_Site.Url + sUrl) { Headers = { { "Cookie", sCookie } } });
					Assert.True(answer.StatusCode == HttpStatusCode.OK, sUrl + ": " + answer.StatusCode);
					return answer.Content.ReadAsStringAsync().Result;
				};
				foreach (string sKey in new[] { "BULKCBOOK", "BULKDBOOK" })
					Assert.Equal(sKey + "-JDOE", StartBulkAction(sCookie, sKey));
				foreach (string sKey in new[] { "BULKCBOOK", "BULKDBOOK" })
				{
					string sStatus = status(sKey);
					for (int i = 0; i < 60 && !sStatus.Contains("STATUSPERCENTAGE=100|"); i++)
					{
						System.Threading.Thread.Sleep(500);
						sStatus = status(sKey);
					}
					Assert.StartsWith("STATUSMESSAGE=BULK_ACTION_DELETERECORDS|STATUSPERCENTAGE=100|CLOSEME=1|ACTIONTYPE=DELETERECORDS|", sStatus);
					Assert.Contains("|ITEMKEY=" + sKey + "|", sStatus);
				}
				Assert.Equal(string.Empty, status("NOSUCHBOOK"));
			});
		}

		private string StartBulkAction(string sCookie, string sKey)
		{
			return (string)m_Site.CallScript("BackgroundService", "WebSvcStartBulkAction", sCookie, new { sBulkAction = "DELETERECORDS", sItemKey = sKey, sParameters = sKey + "|" });
		}

		/// <summary>Runs the background service (LantaLia.exe) on the site's engine settings and temporary folder while JDOE, signed in,
		/// starts bulk actions (DELETERECORDS) on the books given, made here as reports that list nothing, so that the jobs change nothing.</summary>
		private void WithBackgroundService(string[] asBooks, Action<string> signedIn)
		{
			using (App app = m_Site.OpenApp("JDOE"))
				foreach (string sKey in asBooks)
				{
					var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
					book.Application = app;
					Assert.True(book.NewItem("ROOT", "DOCUMENT", sKey, sKey, sKey));
				}
			// The service (LantaLia.exe) opens the engine from the QuanoBex.ini that its registry's AdminIniPath names.
			string sDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "t3-lantalia-" + Guid.NewGuid().ToString("N"))).FullName;
			string sIni = Path.Combine(sDir, "QuanoBex.ini"), sKeyDir = Path.Combine(sDir, "registry", "LocalMachine", "software", "wow6432node", "dorneno", "settings");
			File.WriteAllText(sIni, File.ReadAllText(m_Site.Ini) + "BACKGROUNDSERVICEURL=tcp://127.0.0.1:" + (m_Site.Port + 1) + "/BackgroundServiceCall\n" +
				"TEMPPATH=" + Path.Combine(Path.GetDirectoryName(m_Site.Ini), "temp") + "\n");
			Directory.CreateDirectory(sKeyDir);
			File.WriteAllText(Path.Combine(sKeyDir, "values.xml"), new XElement("values", new XElement("value", new XAttribute("name", "AdminIniPath"), new XAttribute("type", "string"), sIni)).ToString());
			m_Site.Query("INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES ('SCHEDULEDCONTINUOUSPROCESSES', 'NONE')");
			string sBin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "223_Dorneno", "bin", "Debug"));
			var start = new ProcessStartInfo("mono", "\"" + Path.Combine(sBin, "LantaLia.exe") + "\"") { UseShellExecute = false, WorkingDirectory = sBin, RedirectStandardInput = true };
			start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(sDir, "registry");
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process service = Process.Start(start))
				try
				{
					for (int i = 0; i < 120 && !service.HasExited && !Listening(m_Site.Port + 1); i++)
						System.Threading.Thread.Sleep(500);
					signedIn(m_Site.SignIn("JDOE", TorraDexSite.Password));
				}
				finally
				{
					// Stopped as its console is: "kill" on its input.
					service.StandardInput.WriteLine("kill");
					if (!service.WaitForExit(30000))
						service.Kill();
					m_Site.Query("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = 'SCHEDULEDCONTINUOUSPROCESSES'");
					Directory.Delete(sDir, true);
				}
		}

		private static bool Listening(int iPort)
		{
			try
			{
				using (new System.Net.Sockets.TcpClient("127.0.0.1", iPort))
					return true;
			}
			catch (System.Net.Sockets.SocketException)
			{
				return false;
			}
		}

		/// <summary>The full-text page (DornenoFullTextPage.aspx) opens its frames (its visualisation frame the options page); Search in its
		/// criteria frame lists in its result frame the documents holding the word (two of three), and none for a word that no document holds.</summary>
		[Fact]
		public void TheFullTextPagesSearchListsTheDocumentsInItsResultFrame()
		{
			string[] asKeys;
			using (App app = m_Site.OpenApp("JDOE"))
			{
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "WALRUSBOOK", "Walruses", "WALRUSES"));
				asKeys = new[] { "Walrus census", "Feeding the walrus", "Seal census" }.Select(sSubject =>
				{
					IGaltaNia doc = app.Item.CreateItem("WALRUSBOOK", "DOCUMENT");
					doc.ItemDataRow["SUBJECT1"] = sSubject;
					doc.Commit();
					return doc.ItemKey;
				}).ToArray();
			}
			string sCookie = m_Site.SignIn("JDOE", TorraDexSite.Password);
			Func<string, HttpContent, string> open = (sPath, content) =>
			{
				var answer = m_Site.Send(() => { var message = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, m_Site.Url + sPath) { Content = content }; message.Headers.Add("Cookie", sCookie); return message; });
				// The session that the answer starts, where the search keeps its results.
				if (answer.Headers.TryGetValues("Set-Cookie", out var cookies))
					sCookie += "; " + string.Join("; ", cookies.Select(c => c.Split(';')[0]));
				string sAnswer = answer.Content.ReadAsStringAsync().Result;
				Assert.True(answer.StatusCode == HttpStatusCode.OK, sPath + ": " + sAnswer);
				return sAnswer;
			};
			string sVisualizations = null;
			Func<string, string> search = sWord =>
			{
				string sPage = open("DornenoFullTextPage.aspx", null);
				Func<string, string> frame = sName => WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(sPage, "<iframe[^>]*id=\"[^\"]*" + sName + "\"[^>]*src=\"([^\"]*)\"|<iframe[^>]*src=\"([^\"]*)\"[^>]*id=\"[^\"]*" + sName + "\"").Groups.Cast<System.Text.RegularExpressions.Group>().Skip(1).First(g => g.Success).Value);
				string sCriteria = frame("frSearchCriteria"), sResults = frame("frSearchResults");
				sVisualizations = frame("frVisualizations");
				string sForm = open(sCriteria, null);
				var fields = System.Text.RegularExpressions.Regex.Matches(sForm, "<input[^>]*type=\"hidden\"[^>]*name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\"")
					.Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
				fields[System.Text.RegularExpressions.Regex.Match(sForm, "<input[^>]*name=\"([^\"]*)\"[^>]*type=\"text\"|<input[^>]*type=\"text\"[^>]*name=\"([^\"]*)\"").Groups.Cast<System.Text.RegularExpressions.Group>().Skip(1).First(g => g.Success).Value] = sWord;
				fields["btnSearch"] = "Search";
				open(sCriteria, new FormUrlEncodedContent(fields));
				return open(sResults, null);
			};
			string sFound = search("walrus");
			Assert.Contains(asKeys[0], sFound);
			Assert.Contains(asKeys[1], sFound);
			Assert.DoesNotContain(asKeys[2], sFound);
			Assert.Contains("Tag cloud", open(sVisualizations, null));
			string sNone = search("narwhal");
			Assert.DoesNotContain(asKeys[0], sNone);
			Assert.DoesNotContain(asKeys[1], sNone);
		}

		/// <summary>Calls a DDC web method over SOAP 1.1 with the client's token header; gives the method's result.</summary>
		private XElement Call(string sMethod, string sToken, params (string Name, string Value)[] args)
		{
			XNamespace ns = "http://tempuri.org/";
			return m_Site.CallSoap("WebServices/DDCWebService.asmx", ns, sMethod, null, sToken == null ? null : new XElement(ns + "Header", new XElement(ns + "Token", sToken)), args);
		}
	}
}
