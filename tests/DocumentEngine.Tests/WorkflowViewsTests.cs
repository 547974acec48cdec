using System;
using System.IO;
using Dorneno.DornenoApp;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>What the site's workflow views ask of the engine (App.WorkFlow): the workflows set up for an item type,
	/// an item's workflow instances and its open steps by handler, an instance no longer linked to its item; on an engine
	/// opened on MariaDB, its schema from the shipped scripts.</summary>
	public class WorkflowViewsTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "q3_wfviews_tests";
		private readonly string m_sIni;
		private readonly App m_App;

		public WorkflowViewsTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "q3_wfviews_QuanoBex.ini");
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
		public void AnItemsRunningWorkflowShowsItsOpenStepsByHandlerUntilItIsUnlinked()
		{
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, URL, TEXT3, TEXT7, PROCESSED) VALUES" +
				" ('WF1', 'WORKFLOW', 'FOLDERWORKFLOWS', NULL, NULL, NULL, NULL), ('F1', 'FOLDER', 'BOOK1', NULL, NULL, NULL, NULL)," +
				" ('WI1', 'WORKFLOWINSTANCE', 'WF1', 'F1', NULL, NULL, NULL), ('L1', 'WORKFLOWLINKINSTANCE', 'WI1', 'F1', 'JDOE', 'Check', 'N')," +
				" ('L2', 'WORKFLOWLINKINSTANCE', 'WI1', 'F1', 'JDOE', 'Register', 'J');" +
				" INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES" +
				" ('R1', 'F1', 'FOLDER', 'WI1', 'WORKFLOWINSTANCE', 'FOLDERWF'), ('R2', 'WI1', 'WORKFLOWINSTANCE', 'L1', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK')," +
				" ('R3', 'WI1', 'WORKFLOWINSTANCE', 'L2', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK')");

			Assert.True(m_App.WorkFlow.HasWorkflowsForType("FOLDER"));
			Assert.False(m_App.WorkFlow.HasWorkflowsForType("DOCUMENT"));
			Assert.Equal(1, m_App.WorkFlow.CountWorkflowLinks("F1", "FOLDER"));

			// Only the open step is listed, under its handler, with the instance it belongs to.
			var handlers = m_App.WorkFlow.GetActiveHandlersDetail("F1");
			Assert.Equal(new[] { "JDOE" }, handlers.Keys);
			Assert.Equal(new object[] { "WI1|Check|" }, handlers["JDOE"].ToArray());

			Assert.False(m_App.WorkFlow.IsUnlinkedWorkflowInstance("WI1"));
			Exec("USE " + Database + "; UPDATE ITEMREL SET ITEMREL_DELETED = '20260101000000' WHERE ITEMREL_KEY = 'R1'");
			Assert.True(m_App.WorkFlow.IsUnlinkedWorkflowInstance("WI1"));
			Assert.Equal(0, m_App.WorkFlow.CountWorkflowLinks("F1", "FOLDER"));
		}
	}
}
