using System;
using System.IO;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The item types that books hold (App.Item) and the audit trail, on an engine opened on MariaDB, its schema from the shipped scripts.</summary>
	public class ItemAndAuditTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "e304c_itemtype_tests";
		private readonly string m_sIni;

		public ItemAndAuditTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "e304c_QuanoBex.ini");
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
		public void BooksNameTheRootItemTypesAndTheCustomOnes()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('B1', 'CONTAINER', 'DOCUMENT', 'ROOT')");
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('B2', 'CONTAINER', 'DOCUMENT', 'ROOT')");
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('B3', 'CONTAINER', 'PERMIT', 'ROOT')");
			app.DataConn.SqlExec("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, ITEM_DELETED) VALUES ('B4', 'CONTAINER', 'VEHICLE', 'ROOT', '20261214120000')");

			Assert.Equal("|DOCUMENT|PERMIT|", app.Item.RootItemTypes);
			Assert.True(app.Item.IsCustomItemType("permit"));
			Assert.False(app.Item.IsCustomItemType("DOCUMENT"));
			Assert.False(app.Item.IsCustomItemType("VEHICLE"));
		}
	
		[Fact]
		public void AnAuditRecordIsKeptForTheRecordAndTheUser()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new Dorneno.EvdaBex.DornenoUser(app, "jdoe");
			Assert.False(app.Config.AuditEnabled(App.AuditType.Logical));

			string sKey = app.AuditRecord("ITEM", "DOC1", App.AuditType.Update, "UPDATE ITEM SET TEXT1 = 'x'", Dorneno.DornenoApp.Db.Index.NONE, string.Empty, true);
			Assert.NotEqual("", sKey);
			Assert.Equal("AUDIT_UPDATE|ITEM|DOC1|JDOE|UPDATE ITEM SET TEXT1 = 'x'", app.DataConn.SqlFirstString(
				"SELECT CONCAT(AUDIT_TYPE, '|', TABLE_NAME, '|', KEY_REF, '|', USER_KEY, '|', AUDIT_DETAILS_MEMO) FROM DORNENO_AUDIT WHERE AUDIT_KEY = '" + sKey + "'"));
		}

		[Fact]
		public void AnAdminTransactionIsWrittenOnCommitForTheItemItEndedOn()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new Dorneno.EvdaBex.DornenoUser(app, "admin");
			app.Audit.Data.StartAuditTransaction("NEWTEMPLATE", "ITEM");
			app.Audit.Data.SetTransactionItemKey("T1");
			app.Audit.Data.AddAuditData("NAME|PARENTKEY", "Letter|B1", "NEWITEM", "T1");
			app.Audit.Data.CommitAuditTransaction();
			app.Audit.Data.CommitAuditTransaction();

			Assert.Equal("AUDIT_ADMIN|ITEM|T1|NEWITEM T1: NAME=Letter, PARENTKEY=B1", app.DataConn.SqlFirstString(
				"SELECT CONCAT(AUDIT_TYPE, '|', TABLE_NAME, '|', KEY_REF, '|', AUDIT_DETAILS_MEMO) FROM DORNENO_AUDIT"));
			Assert.Equal(1, app.DataConn.SqlFirstNum("SELECT COUNT(*) FROM DORNENO_AUDIT"));
		}
		/// <summary>An item's update is told to the application's listeners with the changed field as the event data's first
		/// change (the engine's ITEM_TIMESTAMP stamp left out), as the ZGW notifications read a case's status change.</summary>
		[Fact]
		public void AnUpdateEventCarriesTheChangedFieldFirst()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new Dorneno.EvdaBex.DornenoUser(app, "admin");
			var book = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			Dorneno.GaltaNia.IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
			doc.ItemDataRow["SUBJECT1"] = "Received";
			doc.Commit();
			string sData = null;
			app.OnEvent += (sName, oData) =>
			{
				var asEvent = oData as string[];
				if (sName == "ItemEvent" && asEvent[0] == "UPDATE" && asEvent[4] == doc.ItemKey)
					sData = asEvent[5];
			};
			doc.ItemDataRow["SUBJECT1"] = "In progress";
			doc.Commit();
			Assert.Equal("DOCUMENT\u0002SUBJECT1\u0003Received\u0003In progress", sData);
		}
	}
}
