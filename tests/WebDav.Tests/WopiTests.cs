using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.WOPI.Library;
using MySql.Data.MySqlClient;
using Xunit;

namespace WebDav.Tests
{
	/// <summary>
	/// The engine on its own database with a book, a document and its Word file (a zip, as the editor needs), and the
	/// WOPI endpoints of 247 served by the ASP.NET host from a copy of the part's folder on the same database.
	/// </summary>
	public sealed class WopiSite : IDisposable
	{
		public const int Port = 43401;
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h4_wopi_tests";
		private readonly Process m_Host;
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "h4-wopi-" + Guid.NewGuid().ToString("N"));
		private readonly string m_sIni;

		public string DocRoot { get; }
		public string BlobKey { get; }
		public byte[] Content { get; }

		/// <summary>The key of the access tokens, which the site that makes the links (here the tests) and the endpoints
		/// share.</summary>
		private static readonly string TokenKey = Guid.NewGuid().ToString("N");

		public WopiSite()
		{
			Environment.SetEnvironmentVariable("WOPIACCESSTOKENKEY", TokenKey);
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			string sConnect = "DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database + ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";";
			string sSite = "http://127.0.0.1:" + Port + "/";
			DocRoot = Path.Combine(m_sRoot, "docroot");
			Directory.CreateDirectory(DocRoot);

			// The online office server's discovery: Word files are edited and viewed at its editor page.
			string sDiscovery = "<wopi-discovery><net-zone name=\"internal-http\"><app name=\"Word\" favIconUrl=\"http://127.0.0.1:" + (Port + 1) + "/wv/word.ico\">" +
				"<action name=\"edit\" ext=\"docx\" urlsrc=\"http://127.0.0.1:" + (Port + 1) + "/we/wordeditorframe.aspx?&lt;ui=UI_LLCC&amp;&gt;\" />" +
				"<action name=\"view\" ext=\"docx\" urlsrc=\"http://127.0.0.1:" + (Port + 1) + "/wv/wordviewerframe.aspx?\" /></app></net-zone></wopi-discovery>";
			m_sIni = Path.Combine(m_sRoot, "QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=" + sConnect + "\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nDOCROOT=" + DocRoot + "\nASPXSITE=" + sSite + "\nOOSDISCOVERYXML=" + sDiscovery + "\n");

			var app = OpenApp();
			app.DataConn.UpgradeDbVersion();
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
			doc.ItemDataRow["SUBJECT1"] = "Offer";
			doc.Commit();
			Content = Docx("First draft");
			string sUpload = Path.Combine(m_sRoot, "offer.docx");
			File.WriteAllBytes(sUpload, Content);
			var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
			blob.Application = app;
			Assert.True(blob.NewItem(doc.ItemKey, "BLOB", "", sUpload));
			BlobKey = blob.ItemKey;
			app.Dispose();

			// The part's folder (Web.config, bin) on this database.
			string sPart = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "247_DornenoWOPILibrary"));
			string sWeb = Path.Combine(m_sRoot, "web");
			Directory.CreateDirectory(Path.Combine(sWeb, "bin"));
			foreach (string sFile in Directory.GetFiles(Path.Combine(sPart, "bin")))
				File.Copy(sFile, Path.Combine(sWeb, "bin", Path.GetFileName(sFile)));
			var xd = new XmlDocument();
			xd.Load(Path.Combine(sPart, "Web.config"));
			foreach (var kv in new Dictionary<string, string> { ["CONNECT"] = sConnect, ["DOCROOT"] = DocRoot, ["ASPXSITE"] = sSite })
				((XmlElement)xd.SelectSingleNode("/configuration/appSettings/add[@key='" + kv.Key + "']")).SetAttribute("value", kv.Value);
			xd.Save(Path.Combine(sWeb, "Web.config"));

			string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
			bool bMono = Type.GetType("Mono.Runtime") != null;
			string sArgs = "--root \"" + sWeb + "\" --port " + Port;
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, bMono ? "\"" + sExe + "\" " + sArgs : sArgs)
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				WorkingDirectory = sWeb,
			};
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			start.EnvironmentVariables["WOPIACCESSTOKENKEY"] = TokenKey;
			m_Host = Process.Start(start);
			m_Host.OutputDataReceived += (s, e) => { };
			m_Host.BeginOutputReadLine();
		}

		/// <summary>The engine as the site opens it, signed in as the user.</summary>
		public App OpenApp()
		{
			var app = new App(m_sIni, null);
			app.User = new DornenoUser(app, "ADMIN");
			return app;
		}

		/// <summary>A Word file: a zip holding the text.</summary>
		public static byte[] Docx(string sText)
		{
			using (var ms = new MemoryStream())
			{
				using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
				using (var sw = new StreamWriter(zip.CreateEntry("word/document.xml").Open()))
					sw.Write("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p><w:r><w:t>" + sText + "</w:t></w:r></w:p></w:body></w:document>");
				return ms.ToArray();
			}
		}

		/// <summary>Sends a request, made anew for each try while the site starts.</summary>
		public HttpResponseMessage Send(Func<HttpRequestMessage> request)
		{
			var watch = Stopwatch.StartNew();
			using (var client = new HttpClient())
			{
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

	public class WopiTests : IClassFixture<WopiSite>
	{
		private readonly WopiSite m_Site;

		public WopiTests(WopiSite site)
		{
			m_Site = site;
		}

		/// <summary>
		/// The editor link that the site makes for a stored Word file names the file's WOPI source with an access
		/// token; through it the editor reads the file's info and contents, locks it and saves a new text, which the
		/// engine then holds. A save under another lock, and a token for another item, are refused.
		/// </summary>
		[Fact]
		public void FileIsReadAndWrittenThroughTheWopiEndpoints()
		{
			string sLink;
			using (App app = m_Site.OpenApp())
			{
				var dib = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(m_Site.BlobKey, app, "BLOB");
				Assert.Equal(OOSCapabilty.Edit, new WOPILink(app).CheckOOSCapability(dib));
				sLink = new WOPILink(app).GetLinkUrl(dib);
			}
			Assert.StartsWith("http://127.0.0.1:" + (WopiSite.Port + 1) + "/we/wordeditorframe.aspx?", sLink);
			var query = HttpUtility.ParseQueryString(sLink.Substring(sLink.IndexOf('?')));
			string sWopiSrc = query["WOPISrc"], sToken = query["access_token"];
			Assert.Equal("http://127.0.0.1:" + WopiSite.Port + "/wopi/files/" + m_Site.BlobKey, sWopiSrc);
			string sQuery = "?access_token=" + HttpUtility.UrlEncode(sToken);

			// CheckFileInfo
			var info = m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, sWopiSrc + sQuery));
			Assert.True(info.StatusCode == HttpStatusCode.OK, info.StatusCode + " " + info.Content.ReadAsStringAsync().Result);
			var fileInfo = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(info.Content.ReadAsStringAsync().Result);
			Assert.Equal("offer.docx", fileInfo["BaseFileName"]);
			Assert.Equal(m_Site.Content.Length, Convert.ToInt32(fileInfo["Size"]));
			Assert.Equal(true, fileInfo["UserCanWrite"]);

			// GetFile
			var file = m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, sWopiSrc + "/contents" + sQuery));
			Assert.Equal(HttpStatusCode.OK, file.StatusCode);
			Assert.Equal(m_Site.Content, file.Content.ReadAsByteArrayAsync().Result);

			// Lock, then PutFile under another lock (refused) and under the editor's lock.
			Func<string, string, byte[], HttpRequestMessage> post = (sPath, sOverride, abBody) =>
			{
				var request = new HttpRequestMessage(HttpMethod.Post, sWopiSrc + sPath + sQuery) { Content = new ByteArrayContent(abBody ?? new byte[0]) };
				request.Headers.Add("X-WOPI-Override", sOverride);
				request.Headers.Add("X-WOPI-Lock", sOverride == "PUT" && abBody.Length == 1 ? "other-lock" : "editor-lock");
				return request;
			};
			Assert.Equal(HttpStatusCode.OK, m_Site.Send(() => post("", "LOCK", null)).StatusCode);
			var refused = m_Site.Send(() => post("/contents", "PUT", new byte[] { 1 }));
			Assert.Equal(HttpStatusCode.Conflict, refused.StatusCode);
			Assert.Equal("editor-lock", refused.Headers.GetValues("X-WOPI-Lock").Single());
			byte[] abNew = WopiSite.Docx("Final text");
			Assert.Equal(HttpStatusCode.OK, m_Site.Send(() => post("/contents", "PUT", abNew)).StatusCode);

			Assert.Equal(abNew, m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, sWopiSrc + "/contents" + sQuery)).Content.ReadAsByteArrayAsync().Result);
			using (App app = m_Site.OpenApp())
			{
				var dib = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(m_Site.BlobKey, app, "BLOB");
				Assert.Equal(abNew, File.ReadAllBytes(dib.FileName));
			}

			// The token names its item: it opens no other.
			Assert.Equal(HttpStatusCode.Unauthorized, m_Site.Send(() => new HttpRequestMessage(HttpMethod.Get, sWopiSrc + "X" + sQuery)).StatusCode);
		}
	}
}
