using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Web.Security;
using Dorneno;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using MySql.Data.MySqlClient;
using WelteRia;
using Xunit;

namespace QuanoBex.Tests
{
	/// <summary>A user signs in to the sites through WelteRia's membership provider, on the engine over MariaDB whose
	/// schema the engine's upgrade job creates; the provider opens the engine on the site's settings.</summary>
	public class WelteRiaTests : IDisposable
	{
		private const string Server = "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h6_welteria_tests";
		private readonly string m_sIni;

		public WelteRiaTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			m_sIni = Path.Combine(Path.GetTempPath(), "h6_welteria_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=127.0.0.1;DATABASE=" + Database +
				";USER=kcs;PASSWORD=kcs;\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TEXT7, EMAIL1) VALUES ('U1', 'USRINFO', 'USERMENU', 'JDOE', 'JDOE@EXAMPLE.ORG');" +
				" INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY, ITEM_KCV) VALUES ('" + NortaLia.DornenoEncrypt("JDOE") + "', '" + NortaLia.DornenoGetKCV("JDOE") +
				"', '" + NortaLia.DornenoEncrypt("U1") + "', '" + NortaLia.DornenoGetKCV("U1") + "')");
			Assert.Equal(ChangePasswordResult.Success, new DornenoUser(app, "jdoe").ChangeUser("jdoe", "Secret-42", null));
			app.Dispose();
		}

		public void Dispose()
		{
			Exec("DROP DATABASE IF EXISTS " + Database);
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

		[Fact]
		public void AUserSignsInWithTheRightPasswordByNameOrMailAndIsRefusedAWrongOne()
		{
			// The site's settings (its Web.config) name the database.
			ConfigurationManager.AppSettings.Set("CONNECT", "DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=127.0.0.1;DATABASE=" + Database + ";USER=kcs;PASSWORD=kcs;");
			RegisterLogin.InitializeFromAppSettings();
			var provider = new DornenoMembershipProvider();
			provider.Initialize("DornenoMembershipProvider", new NameValueCollection());

			bool bValid = provider.ValidateUser("jdoe", "Secret-42");
			Assert.Equal(LoginResult.Success, provider.LoginResult);
			Assert.True(bValid);
			var user = (DornenoMembershipUser)provider.GetUser("jdoe", false);
			Assert.Equal("JDOE@EXAMPLE.ORG", user.Email);
			Assert.False(user.IsAdmin);

			Assert.False(provider.ValidateUser("jdoe", "secret-42"));
			Assert.Equal(LoginResult.InvalidPassword, provider.LoginResult);
			Assert.False(provider.ValidateUser("nobody", "Secret-42"));
			Assert.Equal(LoginResult.InvalidUsername, provider.LoginResult);
			Assert.Null(provider.GetUser("nobody", false));

			Assert.True(provider.ValidateUser("jdoe@example.org", "Secret-42"));
		}

		[Fact]
		public void AnAdministratorSignsInWithABasicAuthorizationHeader()
		{
			Exec("USE " + Database + "; UPDATE ITEM SET BOL1 = 1 WHERE ITEM_KEY = 'U1'");
			using (var app = new App(m_sIni, null))
			{
				app.User = new DornenoUser(app, "jdoe");
				Assert.True(Dorneno.QuanoBex.QuanoBexGlobal.CheckLogin(app, "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("jdoe:Secret-42")), null));
				Assert.False(Dorneno.QuanoBex.QuanoBexGlobal.CheckLogin(app, "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("jdoe:secret-42")), null));
			}
		}
	}
}
