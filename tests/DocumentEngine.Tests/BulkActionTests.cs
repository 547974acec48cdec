using System;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The bulk actions (390) as the background services start them: a job of its type for a stored request,
	/// its parameters from the request, run over the items its report lists; on an engine opened on MariaDB.</summary>
	public class BulkActionTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h_n11_bulk_tests";
		private readonly string m_sIni;

		public BulkActionTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "h_n11_bulk_QuanoBex.ini");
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
		public void ADeleteJobDeletesTheDocumentsItsReportLists()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			BgRequest.EnsureDatabaseIsUpToDate(app);
			app.User = new DornenoUser(app, "admin");
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			((IGaltaNia)book).Application = app;
			Assert.True(book.NewItem("CONTAINER", "DOCUMENT", DornenoGlobal.DornenoGetUID(), "Letters"));
			var saDocs = new string[2];
			for (int i = 0; i < saDocs.Length; i++)
			{
				IGaltaNia doc = GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
				doc.Application = app;
				Assert.True(doc.NewItem(((IGaltaNia)book).ItemKey, "DOCUMENT"));
				doc.ItemDataRow["SUBJECT1"] = "Letter " + i;
				doc.Commit();
				saDocs[i] = doc.ItemKey;
			}
			// The report the user ran: every document, with their files below them.
			string sReportKey = ((IGaltaNia)book).ItemKey;
			Assert.True(app.Item.SetItemMemo(sReportKey, "<DornenoReport ItemType=\"DOCUMENT\"><Queries><Query ItemType=\"BLOB\" Level=\"1\" Show=\"0\" /></Queries></DornenoReport>"));

			string sParameters = sReportKey + "|";
			string sRequestKey = BgRequest.Save(app, "BULKACTION", sParameters, sReportKey, "DELETERECORDS", PritaNor.GetServerName(app));
			IPritaNor job = PritaNor.GetBulkActionForType("DELETERECORDS", app, sRequestKey);
			job.Parameters = sParameters.Split('|');
			job.ExecuteAction();

			Assert.Equal(2, job.Succeeded);
			foreach (string sDoc in saDocs)
				Assert.Equal("0", app.DataConn.SqlFirstString("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = '" + sDoc + "' AND ITEM_DELETED IS NULL").ConvertNullAndTrim());
			// The request names the items it ran over, so that a restart takes the same ones.
			Assert.Contains(saDocs[1], BgRequest.FromKey(app, sRequestKey).Details);
		}
	}
}
