using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Dorneno;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Kcs.Web.Tests;
using MySql.Data.MySqlClient;
using Xunit;

namespace MideTec.Authentication.Tests
{
	/// <summary>
	/// The MideTec site's OpenID Connect sign-in as its start wires it (<see cref="SiteStart"/>: 482's Oidc on the engine's
	/// settings, 169's module, 319's sign-in of the engine's user): the site (its settings in Web.config, this assembly's
	/// bin) under the ASP.NET host, the engine on MariaDB with one user, and the provider stand-in of the KCS pages' test.
	/// </summary>
	public sealed class MideTecSite : IDisposable
	{
		public const string ClientId = "midetec";
		public const string ClientSecret = "midetec-secret";
		const string Server = "server=127.0.0.1;uid=kcs;pwd=kcs";
		const string Database = "s6_midetec_oidc";
		public const string WebUrl = "http://127.0.0.1:44790/";
		readonly string _root = Path.Combine(Path.GetTempPath(), "s6-midetec-" + Guid.NewGuid().ToString("N"));
		readonly Process _host;

		public OidcProvider Provider { get; } = new OidcProvider(ClientId, ClientSecret, "jdoe", 44791);

		public MideTecSite()
		{
			Exec(Server, "DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			string connect = "DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=127.0.0.1;DATABASE=" + Database + ";USER=kcs;PASSWORD=kcs;";
			var bin = AppDomain.CurrentDomain.BaseDirectory;
			using (var app = new App(new System.Collections.Specialized.NameValueCollection { ["CONNECT"] = connect, ["SQLDIRPATH"] = Path.Combine(bin, "Sql", "MySql") }))
				app.DataConn.UpgradeDbVersion();
			Exec(Server + ";database=" + Database, "INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TEXT7) VALUES ('U1', 'USRINFO', 'USERMENU', 'JDOE');" +
				" INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY, ITEM_KCV) VALUES (@user, @userKcv, @item, @itemKcv)",
				("@user", NortaLia.DornenoEncrypt("JDOE")), ("@userKcv", NortaLia.DornenoGetKCV("JDOE")), ("@item", NortaLia.DornenoEncrypt("U1")), ("@itemKcv", NortaLia.DornenoGetKCV("U1")));

			Directory.CreateDirectory(_root);
			File.WriteAllText(Path.Combine(_root, "Web.config"), "<?xml version=\"1.0\"?>\n<configuration>\n  <appSettings>\n" +
				Setting("CONNECT", connect) + Setting("ASPXSITE", WebUrl) + Setting("USEOIDC", "true") + Setting("OIDCVALIDCONFIGURATION", "true") +
				Setting("OIDC-METADATAURL", Provider.Url + ".well-known/openid-configuration") + Setting("OIDC-CLIENTID", ClientId) + Setting("OIDC-CLIENTSECRET", ClientSecret) +
				"  </appSettings>\n  <system.web>\n    <compilation debug=\"true\" targetFramework=\"4.5\" />\n  </system.web>\n</configuration>\n");
			Process.Start("ln", "-s \"" + bin.TrimEnd('/') + "\" \"" + Path.Combine(_root, "bin") + "\"").WaitForExit();

			var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Xsp4Host.exe") + "\" --root \"" + _root + "\" --port 44790")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				WorkingDirectory = bin,
			};
			// As on .NET, "/Default.aspx" is a relative address (Mono takes it for a file path), so the sign-in returns to it.
			start.EnvironmentVariables["MONO_URI_DOTNETRELATIVEORABSOLUTE"] = "true";
			_host = Process.Start(start);
			var watch = Stopwatch.StartNew();
			while (watch.Elapsed < TimeSpan.FromSeconds(60))
			{
				try
				{
					using (var client = new WebClient()) client.DownloadString(WebUrl + "ready.txt");
					break;
				}
				catch (WebException ex) when (ex.Response == null)
				{
					System.Threading.Thread.Sleep(300);
				}
				catch (WebException)
				{
					break;
				}
			}
		}

		static string Setting(string key, string value)
		{
			return "    <add key=\"" + key + "\" value=\"" + System.Security.SecurityElement.Escape(value) + "\" />\n";
		}

		static void Exec(string connectionString, string sql, params (string Name, string Value)[] parameters)
		{
			using (var connection = new MySqlConnection(connectionString))
			{
				connection.Open();
				var command = new MySqlCommand(sql, connection);
				foreach (var parameter in parameters) command.Parameters.AddWithValue(parameter.Name, parameter.Value);
				command.ExecuteNonQuery();
			}
		}

		public void Dispose()
		{
			if (!_host.HasExited)
			{
				_host.StandardInput.WriteLine();
				if (!_host.WaitForExit(10000)) _host.Kill();
			}
			Provider.Dispose();
			File.Delete(Path.Combine(_root, "bin"));
			Directory.Delete(_root, true);
			Exec(Server, "DROP DATABASE IF EXISTS " + Database);
		}
	}

	public class OidcSignInTests : IClassFixture<MideTecSite>
	{
		readonly MideTecSite _site;

		public OidcSignInTests(MideTecSite site)
		{
			_site = site;
		}

		/// <summary>Signs in at the provider as the user named and brings the code back to the site; the site's answer.</summary>
		HttpResponseMessage SignIn(string userName, CookieContainer cookies)
		{
			using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = cookies }) { Timeout = TimeSpan.FromSeconds(60) })
			{
				client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Firefox/120.0");
				// A page of the site sends an anonymous user to the provider (169's authorization request, the page asked for as state).
				var answer = client.GetAsync(_site.Provider.Url + "authorize?response_type=code&scope=openid%20profile%20email&client_id=" + MideTecSite.ClientId +
					"&redirect_uri=" + Uri.EscapeDataString(MideTecSite.WebUrl + "OidcAuth.ashx") + "&state=%2FDefault.aspx&login_hint=" + userName).Result;
				Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
				Assert.StartsWith(MideTecSite.WebUrl + "OidcAuth.ashx?code=", answer.Headers.Location.OriginalString);
				return client.GetAsync(answer.Headers.Location).Result;
			}
		}

		[Fact]
		public void AUserOfTheEngineSignedInAtTheProviderGetsASession()
		{
			var cookies = new CookieContainer();
			var answer = SignIn("jdoe", cookies);

			Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
			Assert.Equal("/Default.aspx", answer.Headers.Location.OriginalString);
			var site = cookies.GetCookies(new Uri(MideTecSite.WebUrl)).Cast<Cookie>().ToDictionary(c => c.Name, c => c.Value);
			Assert.True(site.ContainsKey("jwt"), string.Join(", ", site.Keys));
			Assert.Equal("1", site["D5LoggedIn"]);
			Assert.Equal("JDOE", site["D5UserName"]);
			Assert.False(string.IsNullOrEmpty(site["D5SessionId"]));
		}

		[Fact]
		public void ASignedInIdentityThatIsNoUserOfTheEngineIsSentToSignOut()
		{
			var cookies = new CookieContainer();
			var answer = SignIn("nobody", cookies);

			Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
			// Sent to sign out, the reason kept for the page it lands on.
			Assert.StartsWith("/OidcLogout.ashx?r=" + (int)LoginResult.InvalidUsername + "&u=", answer.Headers.Location.OriginalString);
			Assert.Equal(((int)LoginResult.InvalidUsername).ToString(), cookies.GetCookies(new Uri(MideTecSite.WebUrl))["LR"].Value);
		}
	}
}
