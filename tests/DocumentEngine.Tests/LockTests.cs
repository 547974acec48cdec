using System;
using System.IO;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The sequence table (App.Lock, DORNENO_LOCK) on an engine opened on MariaDB, its schema from the shipped scripts.</summary>
	public class LockTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "e304d_lock_tests";
		private readonly string m_sIni;

		public LockTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "e304d_QuanoBex.ini");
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
		public void SequencesFollowTheChildrenAndARowHeldByAnotherUserIsRefused()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY) VALUES ('D1', 'DOCUMENT')");
			app.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, SEQUENCE) VALUES ('R1', 'BOOK', 'CONTAINER', 'D1', 'DOCUMENT', 7)");
			// An archived child (the object model's ARCHIVED flag) counts neither in the number nor in the sequence.
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ARCHIVED) VALUES ('D2', 'DOCUMENT', 1)");
			app.DataConn.SqlExec("INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, SEQUENCE) VALUES ('R2', 'BOOK', 'CONTAINER', 'D2', 'DOCUMENT', 20)");

			// The row is counted from the existing child first: the next number follows its sequence.
			Assert.Equal(8, app.Lock.GetNewSequence("BOOK", "DOCUMENT", "JDOE"));
			Assert.Equal(2, app.DataConn.SqlFirstNum("SELECT RECORDCOUNT FROM DORNENO_LOCK WHERE ITEM_KEY = 'BOOK'"));

			Assert.True(app.Lock.TakeLock("BOOK", "DOCUMENT", "", "OTHER"));
			app.Lock.LockRetries = 0;
			Assert.Throws<TimeoutException>(() => app.Lock.GetNewSequence("BOOK", "DOCUMENT", "JDOE"));
			app.Lock.ReleaseLock("BOOK", "DOCUMENT", "", "OTHER");

			Assert.Equal(9, app.Lock.GetNewSequence("BOOK", "DOCUMENT", "JDOE"));
			app.Lock.DecrementLockValue("BOOK", "DOCUMENT", "", 9);
			Assert.Equal(8, app.Lock.GetMaxSequence("BOOK", "DOCUMENT", ""));
			Assert.Equal(1, app.Lock.ResetLockData("BOOK", "DOCUMENT"));
		}
	}
}
