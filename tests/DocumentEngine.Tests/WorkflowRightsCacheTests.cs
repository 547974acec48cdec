using System;
using System.IO;
using Dorneno;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The rules the activities, book lists and menus rest on: a status read in any language and the action
	/// book it puts an activity in (App.WorkFlow), a user's rights on a document (DornenoRights), and the shared cache
	/// reset when what it was built from changes (App.Cache); on an engine opened on MariaDB, its schema from the
	/// shipped scripts.</summary>
	public class WorkflowRightsCacheTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "e2_wfrights_tests";
		private readonly string m_sIni;
		private readonly App m_App;

		public WorkflowRightsCacheTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "e2_wfrights_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");
			m_App = new App(m_sIni, null);
			m_App.DataConn.UpgradeDbVersion();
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
		public void AStatusInAnyLanguageIsComparedInDutchAndPutsTheActivityInTheHandlersBook()
		{
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, STRING_KEY) VALUES ('ST_DONE', 'TABLECON', 'S_DONE');" +
				" INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, CHILD_KEY, CHILD_TYPE) VALUES ('R1', 'ACTSTATUSTBL', 'ST_DONE', 'TABLECON');" +
				" INSERT INTO DORNENO_STRING (STRING_KEY, LANGUAGE_CODE, DESCRIPTION) VALUES ('S_DONE', 'NL', 'Afgehandeld'), ('S_DONE', 'EN', 'Handled')");

			string sStatus = m_App.WorkFlow.TranslateStatus("handled");
			Assert.Equal("Afgehandeld", sStatus);
			Assert.Equal("Handled", m_App.WorkFlow.TranslateStatus("Afgehandeld", "EN"));
			Assert.Equal("WATCH", m_App.WorkFlow.TranslateStatus("WATCH"));

			Assert.Equal("AB_HANDLED_JDOE", m_App.WorkFlow.GetActionBookKey("jdoe", sStatus));
			Assert.Equal("AB_INACTIVE_JDOE", m_App.WorkFlow.GetActionBookKey("jdoe", "Wacht"));
			Assert.Equal("", m_App.WorkFlow.GetActionBookKey("", sStatus));
		}

		private static string UserRow(string sName, string sItemKey)
		{
			return "('" + NortaLia.DornenoEncrypt(sName) + "', '" + NortaLia.DornenoGetKCV(sName) + "', '|P_CLERKS|', '" + NortaLia.DornenoEncrypt(sItemKey) + "')";
		}

		[Fact]
		public void ADocumentTakesItsBooksRightsTheUsersOwnRowBeforeItsProfilesAndNoneForOthers()
		{
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('BOOK1', 'CONTAINER', 'DOCUMENT', 'DOCUMENT'), ('DOC1', 'DOCUMENT', NULL, 'BOOK1');" +
				" INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, USERPROFILE_KEY, ITEM_KEY) VALUES " + UserRow("CLERK", "U1") + ", " + UserRow("BOSS", "U2") + ";" +
				" INSERT INTO ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, ITEM_KEY, ITEMRIGHT_KEY, USERPROFILE_KEY) VALUES ('IU1', 'BOOK1', '0C', 'P_CLERKS')");

			m_App.User = new DornenoUser(m_App, "clerk");
			var clerk = new DornenoRights(m_App, "DOC1", "DOCUMENT", m_App.User, null);
			Assert.True(clerk.MayView && clerk.MayEdit);
			Assert.False(clerk.MayAdd || clerk.MayDelete);

			new DornenoRights(m_App).SetUserItemRights("boss", "BOOK1", 15);
			var boss = new DornenoRights(m_App, "DOC1", "", "boss", "");
			Assert.True(boss.MayDelete);

			var other = new DornenoRights(m_App, "DOC1", "", "visitor", "");
			Assert.False(other.MayView);
			// The user's own action books are the user's alone.
			Assert.NotEqual(0, new DornenoRights(m_App).CalculateRightsForSpecialContainer("AB_ACTIVE_CLERK"));
			Assert.Equal(0, new DornenoRights(m_App).CalculateRightsForSpecialContainer("AB_ACTIVE_BOSS"));

			// Read once for the user, the rows answer as the table does.
			m_App.Cache.Rights.CacheAllUserRights();
			Assert.True(new DornenoRights(m_App, "DOC1", "DOCUMENT", m_App.User, null).MayEdit);
		}

		[Fact]
		public void ResettingABookDropsTheTextsBuiltBelowItAndAMenuResetOnlyThatUsersMenu()
		{
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('DOCUMENT', 'CONTAINER', NULL), ('BOOK1', 'CONTAINER', 'DOCUMENT'), ('FOLDER', 'CONTAINER', NULL)");
			string sDepends = m_App.Cache.CacheDepends("BOOK1");
			Assert.Equal("BOOK-DOCUMENT", sDepends);
			m_App.Cache.Add("<books/>", "BOOKLIST_BOOK1", sDepends, "jdoe", null);
			m_App.Cache.Add("<folders/>", "BOOKLIST_F", m_App.Cache.CacheDepends("FOLDER"), "jdoe", null);
			m_App.Cache.Add("<menu/>", "MENU_EN_AB_ROOT", "MENU", "jdoe");
			m_App.Cache.Add("<menu/>", "MENU_EN_AB_ROOT", "MENU", "other");
			Assert.Equal("<books/>", m_App.Cache.Get("BOOKLIST_BOOK1", "JDOE"));

			m_App.Cache.CacheReset("BOOK", "", m_App.Cache.CacheDependsItemType("BOOK1"));
			Assert.Equal("", m_App.Cache.Get("BOOKLIST_BOOK1", "jdoe"));
			Assert.Equal("<folders/>", m_App.Cache.Get("BOOKLIST_F", "jdoe"));

			m_App.Cache.CacheReset("MENU_NL_AB_ROOT|MENU_EN_AB_ROOT", "jdoe");
			Assert.Equal("", m_App.Cache.Get("MENU_EN_AB_ROOT", "jdoe"));
			Assert.Equal("<menu/>", m_App.Cache.Get("MENU_EN_AB_ROOT", "other"));
		}
	}
}
