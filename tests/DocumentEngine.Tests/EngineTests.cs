using System;
using System.IO;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>
	/// The engine opened as its callers open it, new App(QuanoBex.ini, section), on an empty MariaDB
	/// database whose schema the engine's upgrade job creates from the shipped scripts.
	/// </summary>
	public class EngineTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "i11a_engine_tests";
		private readonly string m_sIni;

		public EngineTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			string sSqlDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql");
			m_sIni = Path.Combine(Path.GetTempPath(), "i11a_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + sSqlDir + "\n");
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
		public void UpgradeCreatesTheSchemaOnceAndTheAppKeepsGlobalVariables()
		{
			var app = new App(m_sIni, null);
			Assert.Equal(Dorneno.DornenoApp.Db.DbProvider.MYSQL, app.DataConn.DbType);

			Assert.Equal(0, app.DataConn.UpgradeDbVersion());
			Assert.Equal("6.0.000", app.Config.GetGlobalVar("DECOSDB_VERSION"));
			Assert.True(app.DataConn.TableExists("ITEM"));
			Assert.Equal(1, app.DataConn.UpgradeDbVersion());

			Assert.True(app.Config.SetGlobalVar("LASTRUN", "20261214"));
			Assert.Equal("20261214", app.Config.GetGlobalVar("LASTRUN"));
			Assert.Equal("", app.Config.GetGlobalVar("NOSUCHVAR"));

			// Literal values in given SQL are turned into parameters on the way to MySQL; quotes,
			// a date literal and a key that finds nothing.
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, ITEM_CREATED) VALUES ('DOC1', 'DOCUMENT', 'ROOT', '20261214120000')");
			app.DataConn.SqlExec("UPDATE ITEM SET MEMO = 'it''s a memo; with a semicolon' WHERE ITEM_KEY = 'DOC1'");
			Assert.Equal("it's a memo; with a semicolon", app.Item.GetItemMemo("DOC1"));
			Assert.Equal("DOCUMENT", app.DataConn.SqlFirstString("SELECT ITEMTYPE_KEY FROM ITEM WHERE ITEM_KEY = 'DOC1' AND IT_PARENT_KEY = 'ROOT'"));
			Assert.Equal("", app.DataConn.SqlFirstString("SELECT ITEMTYPE_KEY FROM ITEM WHERE ITEM_KEY = 'DOC2'") ?? "");
		}
	}
}
