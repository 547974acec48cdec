using System;
using System.IO;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The engine opened as its callers open it: new App(QuanoBex.ini, section) on MariaDB.</summary>
	public class EngineTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "i11a_engine_tests";
		private readonly string m_sIni;

		public EngineTests()
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database, conn).ExecuteNonQuery();
			}
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "i11a_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\n");
		}

		public void Dispose()
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand("DROP DATABASE IF EXISTS " + Database, conn).ExecuteNonQuery();
			}
			File.Delete(m_sIni);
		}

		[Fact]
		public void AppOpensTheDatabaseOfItsIniSection()
		{
			var app = new App(m_sIni, null);
			Assert.Equal(Dorneno.DornenoApp.Db.DbProvider.MYSQL, app.DataConn.DbType);
			app.DataConn.SqlExec("CREATE TABLE GLOBAL_VAR (SESSION_VARIABLE VARCHAR(64) NOT NULL PRIMARY KEY, SESSION_VALUE VARCHAR(255))");
			Assert.True(app.Config.SetGlobalVar("DATABASEVERSION", "2021.01.630"));
			Assert.Equal("2021.01.630", app.Config.GetGlobalVar("DATABASEVERSION"));
			Assert.Equal("", app.Config.GetGlobalVar("NOSUCHVAR"));
		}
	}
}
