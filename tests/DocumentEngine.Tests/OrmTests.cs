using System;
using System.Linq;
using Dorneno.EvdaBex.Orm;
using Dorneno.EvdaBex.Orm.Model;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The ORM (265) on MariaDB: one database for the class, with the GLOBAL_VAR table its mapping reads.</summary>
	public class OrmTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "i11a_orm_tests";
		private readonly string m_sConnectionString;

		public OrmTests()
		{
			Exec(Server, "DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			m_sConnectionString = Server + ";database=" + Database;
			Exec(m_sConnectionString, "CREATE TABLE GLOBAL_VAR (SESSION_VARIABLE VARCHAR(64) NOT NULL PRIMARY KEY, SESSION_VALUE VARCHAR(255))");
		}

		public void Dispose()
		{
			Exec(Server, "DROP DATABASE IF EXISTS " + Database);
		}

		private static void Exec(string sConnectionString, string sSql)
		{
			using (var conn = new MySqlConnection(sConnectionString))
			{
				conn.Open();
				using (var cmd = new MySqlCommand(sSql, conn))
					cmd.ExecuteNonQuery();
			}
		}

		[Fact]
		public void GlobalVarIsStoredAndFoundByItsName()
		{
			using (var db = new DbSession(m_sConnectionString, NhibernateDbProvider.MySql, DbContext.ThreadStaticContext, NhibernateDialect.MySql55))
			{
				db.GlobalVar.Add(new GlobalVar { SessionVariable = "DATABASEVERSION", SessionValue = "2021.01.630" });
				db.GlobalVar.Add(new GlobalVar { SessionVariable = "CREATEFULLTEXTINDEX", SessionValue = "0" });

				var found = db.GlobalVar.Query(g => g.SessionVariable == "DATABASEVERSION", bIncludeInCache: false).ToList();
				Assert.Equal("2021.01.630", Assert.Single(found).SessionValue);
				Assert.Empty(db.GlobalVar.Query(g => g.SessionVariable == "NOSUCHVAR", bIncludeInCache: false).ToList());
			}
		}

		[Fact]
		public void AStoredRowIsFoundByIdForChangeWithTheCacheEvicted()
		{
			using (var db = new DbSession(m_sConnectionString, NhibernateDbProvider.MySql, DbContext.ThreadStaticContext, NhibernateDialect.MySql55))
			{
				db.GlobalVar.Add(new GlobalVar { SessionVariable = "LASTRUN", SessionValue = "20261214" });
				Assert.Equal("20261214", db.GlobalVar.GetById("LASTRUN", bMutable: true, bEvictCache: true).SessionValue);
			}
		}
	}
}
