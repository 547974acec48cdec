using System;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.StandardRoute;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The standard route plug-in (280) on an engine opened on MariaDB, its schema from the shipped scripts.</summary>
	public class StandardRouteTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "e304_stdroute_tests";
		private readonly string m_sIni;

		public StandardRouteTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "e304_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");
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
		public void CountsTheLiveStandardRoutesOfAMainItemType()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('R1', 'STDROUTE', 'STDROUTE_DOCUMENT')");
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('R2', 'STDROUTE', 'STDROUTE_DOCUMENT')");
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, ITEM_DELETED) VALUES ('R3', 'STDROUTE', 'STDROUTE_DOCUMENT', '20261214120000')");
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('R4', 'STDROUTE', 'STDROUTE_FOLDER')");

			var route = new AppStandardRoute();
			Assert.Equal(-1, route.StandardRouteCountForType("DOCUMENT"));
			route.Init(app);
			Assert.Equal(2, route.StandardRouteCountForType("DOCUMENT"));
			Assert.Equal(1, route.StandardRouteCountForType("FOLDER"));
			Assert.Equal(0, route.StandardRouteCountForType("ADDRESS"));
		}
	}
}
