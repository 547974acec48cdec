using System;
using System.IO;
using System.Web;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using VelviVia.EDI.Subscription;
using VelviVia.Events.Subscription;
using Xunit;

namespace IxtaVex.Tests
{
	/// <summary>The endpoint suggestions the Connect administration's boxes ask 395's AutoCompleteServices.asmx for
	/// (284's AutoCompleteService), on the request's engine opened on MariaDB.</summary>
	public class AutoCompleteServiceTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "n2_ixtavex";
		private readonly string m_sIni = Path.Combine(Path.GetTempPath(), "n2_ixtavex_QuanoBex.ini");
		private readonly App m_App;

		public AutoCompleteServiceTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");
			m_App = new App(m_sIni, null);
			m_App.DataConn.UpgradeDbVersion();
			HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1:44550/", ""), new HttpResponse(TextWriter.Null));
			Dorneno.EvdaBex.CommonWeb.DornenoApp = m_App;
		}

		public void Dispose()
		{
			HttpContext.Current = null;
			m_App.Dispose();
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
		public void Endpoint_urls_are_suggested_from_the_subscriptions_of_the_kind_the_box_names()
		{
			var edi = new EDISubscription(m_App, Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID()) { Description = "Permits kept outside" };
			Assert.True(edi.Insert());
			edi.EndpointURL = "http://127.0.0.1:44551/edi";
			Assert.True(edi.Update());
			var events = new EventSubscription(Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID(), m_App) { Description = "Permit changes", EndpointURL = "http://127.0.0.1:44552/events" };
			Assert.True(events.Insert());
			Assert.True(events.Update());

			var service = new AutoCompleteService();
			Assert.Equal(new[] { "http://127.0.0.1:44552/events" }, service.GetEndpointURLs("44552", 10, "EventSubscription"));
			Assert.Equal(new[] { "http://127.0.0.1:44551/edi" }, service.GetEndpointURLs("127.0.0.1", 10, null));
		}
	}
}
