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
using Xunit;

namespace TorraDexSite.Tests
{
	/// <summary>
	/// The TorraDex site served by the ASP.NET host from a copy of its folder (Web.config, WebServices/, bin/) on the
	/// engine over MariaDB, holding a book with a document and its file.
	/// </summary>
	public sealed class TorraDexSite : IDisposable
	{
		public const int Port = 44800;
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "s7_torradex_site";
		private readonly Process m_Host;
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "s7-torradex-" + Guid.NewGuid().ToString("N"));
		private readonly string m_sIni;

		public string Url { get; } = "http://127.0.0.1:" + Port + "/";
		public string BlobKey { get; }

		public TorraDexSite()
		{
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
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
			doc.ItemDataRow["SUBJECT1"] = "Offer";
			doc.Commit();
			string sUpload = Path.Combine(m_sRoot, "offer.txt");
			File.WriteAllText(sUpload, "First draft");
			var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
			blob.Application = app;
			Assert.True(blob.NewItem(doc.ItemKey, "BLOB", "", sUpload));
			BlobKey = blob.ItemKey;
			app.Dispose();

			// The site's folder as installed, its settings pointed at this database.
			string sSite = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "012_DornenoTorraDex"));
			string sWeb = Path.Combine(m_sRoot, "web");
			Directory.CreateDirectory(Path.Combine(sWeb, "bin"));
			Directory.CreateDirectory(Path.Combine(sWeb, "WebServices"));
			foreach (string sFile in Directory.GetFiles(Path.Combine(sSite, "bin")))
				File.Copy(sFile, Path.Combine(sWeb, "bin", Path.GetFileName(sFile)));
			File.Copy(Path.Combine(sSite, "WebServices", "DDCWebService.asmx"), Path.Combine(sWeb, "WebServices", "DDCWebService.asmx"));
			XDocument config = XDocument.Load(Path.Combine(sSite, "Web.config"));
			foreach (XElement add in config.Root.Element("appSettings").Elements("add"))
			{
				string sKey = (string)add.Attribute("key");
				if (sKey == "CONNECT") add.SetAttributeValue("value", sConnect);
				if (sKey == "DOCROOT") add.SetAttributeValue("value", sDocRoot);
				if (sKey == "ASPXSITE") add.SetAttributeValue("value", Url);
			}
			config.Save(Path.Combine(sWeb, "Web.config"));

			string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
			var start = new ProcessStartInfo("mono", "\"" + sExe + "\" --root \"" + sWeb + "\" --port " + Port + " --address 127.0.0.1")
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
			using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(120) })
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
				return m_Site.Url + CommonWebDAV.CreateWebDAVUrl(blob, "offer.txt", null);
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

		/// <summary>A link whose token's check sum does not match the blob and user is refused.</summary>
		[Fact]
		public void WebDavRefusesAWrongToken()
		{
			string[] asParts = WebDavLink().Split('/');
			string sToken = asParts[asParts.Length - 2];
			asParts[asParts.Length - 2] = sToken.Substring(0, sToken.Length - 1) + (sToken.EndsWith("0") ? "1" : "0");
			Assert.Equal(HttpStatusCode.Forbidden, WebDav(HttpMethod.Get, string.Join("/", asParts)).StatusCode);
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

		/// <summary>Calls a DDC web method over SOAP 1.1 with the client's token header; gives the method's result.</summary>
		private XElement Call(string sMethod, string sToken, params (string Name, string Value)[] args)
		{
			XNamespace ns = "http://tempuri.org/";
			XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
			var body = new XElement(ns + sMethod, args.Select(a => new XElement(ns + a.Name, a.Value)));
			var envelope = new XElement(soap + "Envelope", new XElement(soap + "Body", body));
			if (sToken != null)
				envelope.AddFirst(new XElement(soap + "Header", new XElement(ns + "Header", new XElement(ns + "Token", sToken))));
			var response = m_Site.Send(() =>
			{
				var message = new HttpRequestMessage(HttpMethod.Post, m_Site.Url + "WebServices/DDCWebService.asmx")
				{ Content = new StringContent(envelope.ToString(), Encoding.UTF8, "text/xml") };
				message.Headers.Add("SOAPAction", "\"http://tempuri.org/" + sMethod + "\"");
				return message;
			});
			string sAnswer = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, sAnswer);
			return XDocument.Parse(sAnswer).Root.Element(soap + "Body").Element(ns + sMethod + "Response").Element(ns + sMethod + "Result");
		}
	}
}
