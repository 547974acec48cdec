using System;
using System.IO;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using Xunit;

namespace TorraDexEngine.Tests
{
	/// <summary>The DDC service's one-time tokens (DornenoNonce) on an engine opened on MariaDB, its schema from the shipped scripts.</summary>
	public class DdcNonceTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "p1_ddcnonce_tests";
		private readonly string m_sIni;

		public DdcNonceTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "p1_QuanoBex.ini");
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
		public void ANonceOpensItsFileOnceWhileValid()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			DornenoNonce.CheckNonceTable(app);

			string sNonce = DornenoNonce.GenerateNonce(app, "BLOB1", 60, "USERITEM1");
			DornenoNonce nonce = DornenoNonce.GetAndRemoveNonce(app, sNonce, "Download");

			Assert.NotNull(nonce);
			Assert.Equal("BLOB1", nonce.BlobKey);
			Assert.Equal("USERITEM1", nonce.UserItemKey);
			Assert.True(nonce.IsValid(app));
			Assert.Null(DornenoNonce.GetAndRemoveNonce(app, sNonce, "Download"));
		}

		[Fact]
		public void ANonceOfNoSecondsIsNoLongerValid()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			DornenoNonce.CheckNonceTable(app);

			string sNonce = DornenoNonce.GenerateNonce(app, "BLOB1", -1, "USERITEM1");

			Assert.False(DornenoNonce.GetAndRemoveNonce(app, sNonce, "StartUpload").IsValid(app));
		}
	}
}
