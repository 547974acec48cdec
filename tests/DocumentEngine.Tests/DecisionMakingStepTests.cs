using System;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.GaltaNias;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>A step of a decision-making workflow, loaded through the engine, is a decision-making step whose editing
	/// check answers from the step's state and handler; on an engine opened on MariaDB, its schema from the shipped scripts.</summary>
	public class DecisionMakingStepTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "t4_decisionmaking_tests";
		private readonly string m_sIni;
		private readonly App m_App;

		public DecisionMakingStepTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "t4_decisionmaking_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");
			m_App = new App(m_sIni, null);
			m_App.DataConn.UpgradeDbVersion();
			// A decision document in its approval stage, its workflow with an approval step for JDOE and a plain step.
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, URL, TEXT3, TEXT5, PROCESSED) VALUES" +
				" ('WF1', 'WORKFLOW', NULL, 'DOCUMENTWORKFLOWS', NULL, NULL, NULL, NULL), ('D1', 'DOCUMENT', NULL, 'BOOK1', NULL, NULL, 'Accorderen', NULL)," +
				" ('WI1', 'WORKFLOWINSTANCE', NULL, 'WF1', 'D1', NULL, NULL, NULL), ('L1', 'WORKFLOWLINKINSTANCE', 'APPROVAL', 'WI1', 'D1', 'JDOE', NULL, 'N')," +
				" ('L2', 'WORKFLOWLINKINSTANCE', NULL, 'WI1', 'D1', 'JDOE', NULL, 'N');" +
				" INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES" +
				" ('R1', 'D1', 'DOCUMENT', 'WI1', 'WORKFLOWINSTANCE', 'DOCUMENTWF'), ('R2', 'WI1', 'WORKFLOWINSTANCE', 'L1', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK')," +
				" ('R3', 'WI1', 'WORKFLOWINSTANCE', 'L2', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK')");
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
		public void ADecisionMakingStepLetsItsHandlerEditWhileItIsOpen()
		{
			m_App.User = new DornenoUser(m_App, "jdoe");
			var diStep = GaltaNia.GetIGaltaNiaFromKey("L1", m_App) as IDecisionMakingWFLinkInstance;
			Assert.NotNull(diStep);
			Assert.Equal(DecisionMakingLinkType.Approval, diStep.DecisionMakingLinkInstanceType);
			Assert.False(GaltaNia.GetIGaltaNiaFromKey("L2", m_App) is IDecisionMakingWFLinkInstance);

			string sMessage;
			Assert.True(diStep.AllowedToEdit(out sMessage, "Accorderen"));
			Assert.Equal(string.Empty, sMessage);
		}

		[Fact]
		public void ADecisionMakingStepRefusesOtherUsersAndItsHandlerOnceDone()
		{
			string sMessage;
			m_App.User = new DornenoUser(m_App, "boss");
			Assert.False(((IDecisionMakingWFLinkInstance)GaltaNia.GetIGaltaNiaFromKey("L1", m_App)).AllowedToEdit(out sMessage, "Accorderen"));
			Assert.NotEqual(string.Empty, sMessage);

			Exec("USE " + Database + "; UPDATE ITEM SET PROCESSED = 'J' WHERE ITEM_KEY = 'L1'");
			m_App.User = new DornenoUser(m_App, "jdoe");
			Assert.False(((IDecisionMakingWFLinkInstance)GaltaNia.GetIGaltaNiaFromKey("L1", m_App)).AllowedToEdit(out sMessage, "Accorderen"));
		}

		[Fact]
		public void ADocumentsApprovalRouteIsFoundAndUnlinkedAsThePendingItemSettingsDo()
		{
			m_App.User = new DornenoUser(m_App, "jdoe");
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('AR1', 'APPROVALROUTE', 'APPROVALROUTES')");
			IGaltaNia diDocument = GaltaNia.GetIGaltaNiaFromKey("D1", m_App);
			// 304 links the route as the document's child; 011's PendingItemSettings reads it by the relation type alone and unlinks it.
			diDocument.LinkItemByKey("AR1", "APPROVALROUTEINSTANCE", false);
			string[] asRoutes = diDocument.GetRelItemKeys("APPROVALROUTE", "APPROVALROUTEINSTANCE");
			Assert.Equal(new[] { "AR1" }, asRoutes);
			diDocument.UnlinkItemByKey(asRoutes[0], "APPROVALROUTEINSTANCE", false);
			Assert.Empty(diDocument.GetRelItemKeys("APPROVALROUTE", "APPROVALROUTEINSTANCE", true) ?? new string[0]);
		}
	}
}
