using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using System.Web;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using Xunit;

// The ZGW tests share the engine's static request application (CommonWeb.DornenoApp) and HttpContext: one class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zgw.Tests
{
	/// <summary>An engine opened on its own MariaDB database, with the application of WebPartsTests signed in, and one listener that
	/// answers as the authorization component (every right for that application) and as the case type catalogue (ZTC).</summary>
	public abstract class CatalogueTestBase : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		protected const string ListenerUrl = "http://127.0.0.1:44320/";
		protected const string ZtcUrl = ListenerUrl + "ztcapi/";
		private readonly string m_sDatabase;
		private readonly string m_sIni;
		private readonly HttpListener m_Listener;
		protected readonly App m_App;
		private readonly HttpContext m_Context;

		/// <summary>The AC's applications: each client id with its application as the AC answers it.</summary>
		protected readonly ConcurrentDictionary<string, string> Applicaties = new ConcurrentDictionary<string, string>();

		/// <summary>The catalogue's informatieobjecttypen: each type's UUID with its confidentiality.</summary>
		protected readonly ConcurrentDictionary<Guid, string> InformatieObjectTypen = new ConcurrentDictionary<Guid, string>();

		protected CatalogueTestBase(string sDatabase, string sIniSettings)
		{
			m_sDatabase = sDatabase;
			Exec("DROP DATABASE IF EXISTS " + m_sDatabase + "; CREATE DATABASE " + m_sDatabase);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), m_sDatabase + "_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + m_sDatabase +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nBASEURL=" + WebPartsTests.BaseUrl + "\nZGWACAPIROOTURL=" + ListenerUrl + "acapi/\nZGWACCLIENTID=joinzaken\nZGWACCLIENTSECRET=" + WebPartsTests.Secret +
				"\nZGWZTCAPIROOTURL=" + ZtcUrl + "\nZGWZTCCLIENTID=joinzaken\nZGWZTCCLIENTSECRET=" + WebPartsTests.Secret + "\nZTCROOTBOOKKEY=CASES\n" + sIniSettings);
			m_App = new App(m_sIni, null);
			m_App.DataConn.UpgradeDbVersion();
			SetWebAppPaths();
			HttpRuntime.Cache.Insert("h8-zgw-cache-settings", string.Empty, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(1));
			HttpContext.Current = m_Context = new HttpContext(new HttpRequest("", WebPartsTests.BaseUrl, ""), new HttpResponse(TextWriter.Null));
			Dorneno.EvdaBex.CommonWeb.DornenoApp = m_App;
			WebPartsTests.AddApplication(m_App);

			Applicaties["zaaksysteem"] = "{\"heeftAlleAutorisaties\":true,\"autorisaties\":[]}";
			m_Listener = new HttpListener();
			m_Listener.Prefixes.Add(ListenerUrl);
			m_Listener.Start();
			Task.Run(() => Listen());
		}

		/// <summary>Outside a web application the web configuration (which the program's app settings are read from) has no virtual
		/// path; every test class sets it before the configuration is first read, as System.Web keeps what it finds then.</summary>
		internal static void SetWebAppPaths()
		{
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
		}

		public virtual void Dispose()
		{
			m_Listener.Close();
			HttpContext.Current = null;
			m_App.Dispose();
			Exec("DROP DATABASE IF EXISTS " + m_sDatabase);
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

		/// <summary>Sends the request as the web application runs it: its code keeps the request's context after waiting (Mono keeps
		/// HttpContext.Current in the call context's "c", which flows with the request when set logically).</summary>
		protected Task<HttpResponseMessage> Send(HttpClient client, HttpRequestMessage request)
		{
			CallContext.LogicalSetData("c", m_Context);
			try { return client.SendAsync(request); }
			finally { CallContext.FreeNamedDataSlot("c"); HttpContext.Current = m_Context; }
		}

		private void Listen()
		{
			while (m_Listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = m_Listener.GetContext(); } catch (Exception) { return; }
				string body = Answer(ctx.Request);
				ctx.Response.StatusCode = body == null ? 404 : ctx.Request.Headers["Authorization"] == null ? 403 : 200;
				byte[] bytes = Encoding.UTF8.GetBytes(ctx.Response.StatusCode == 200 ? body : "{}");
				ctx.Response.ContentType = "application/json";
				ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
				ctx.Response.Close();
			}
		}

		/// <summary>The resource the request asks for, as the AC or the ZTC gives it; null when there is none.</summary>
		private string Answer(HttpListenerRequest request)
		{
			string path = request.Url.AbsolutePath;
			string application;
			if (path.EndsWith("/acapi/applicaties/consumer"))
				return Applicaties.TryGetValue(request.QueryString["clientId"] ?? string.Empty, out application) ? application : null;
			int at = path.LastIndexOf("/informatieobjecttypen/", StringComparison.Ordinal);
			Guid id;
			string confidentiality;
			if (at >= 0 && Guid.TryParse(path.Substring(at + "/informatieobjecttypen/".Length), out id) && InformatieObjectTypen.TryGetValue(id, out confidentiality))
				return "{\"url\":\"" + request.Url.GetLeftPart(UriPartial.Path) + "\",\"vertrouwelijkheidaanduiding\":\"" + confidentiality + "\"}";
			return null;
		}
	}
}
