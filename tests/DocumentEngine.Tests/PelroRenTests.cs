using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The data indexer (286) started as its console program: its crawl over the document root runs on the database
	/// named in its settings, indexes the stored files and records when it ran.</summary>
	public class PelroRenTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h_e7_pelroren_tests";
		private readonly string m_sDocRoot = Path.Combine(Path.GetTempPath(), "h_e7_pelroren_docroot");

		public PelroRenTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			Directory.CreateDirectory(m_sDocRoot);
		}

		public void Dispose()
		{
			Exec("DROP DATABASE IF EXISTS " + Database);
			Directory.Delete(m_sDocRoot, true);
		}

		private static object Query(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				return new MySqlCommand(sSql, conn).ExecuteScalar();
			}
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
		public void TheStartCrawlsTheDocumentRootIndexesItsFilesAndRecordsTheCrawl()
		{
			var csb = new MySqlConnectionStringBuilder(Server);
			string sBin = AppDomain.CurrentDomain.BaseDirectory, sExe = Path.Combine(sBin, "Dorneno.PelroRen.exe");
			// The schema as the engine creates it (UpgradeDbVersion), then the program's settings: no admin ini, this database.
			string sIni = Path.Combine(m_sDocRoot, "QuanoBex.ini");
			File.WriteAllText(sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(sBin, "Sql", "MySql") + "\nDOCROOT=" + m_sDocRoot + "\n");
			using (var app = new Dorneno.DornenoApp.App(sIni, null))
			{
				app.DataConn.UpgradeDbVersion();
				// Full text on, as the full-text tool (333) turns it on: the indexer indexes the files' contents only then.
				app.DbFullText.EnableFullText("", false, DateTime.Now.AddMinutes(-1), DateTime.Now.AddHours(1));
				// Two files stored in a book, as the object model stores them (under DOCROOT in the book's short path).
				app.User = new Dorneno.EvdaBex.DornenoUser(app, "ADMIN");
				var book = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
				foreach (string sText in new[] { "Dear reader", "Dear writer" })
				{
					Dorneno.GaltaNia.IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
					doc.Commit();
					string sFile = Path.Combine(m_sDocRoot, sText.Replace(' ', '_') + ".txt");
					File.WriteAllText(sFile, sText);
					var blob = (Dorneno.GaltaNia.IGaltaNiaBlob)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB");
					blob.Application = app;
					Assert.True(blob.NewItem(doc.ItemKey, "BLOB", "", sFile));
				}
			}
			File.WriteAllText(sExe + ".config", "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
				"<add key=\"UseAdminConnect\" value=\"0\" />" +
				"<add key=\"CONNECT\" value=\"DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database + ";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\" />" +
				"<add key=\"DOCROOT\" value=\"" + m_sDocRoot + "\" /></appSettings></configuration>");

			bool bMono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, bMono ? "\"" + sExe + "\"" : "") { UseShellExecute = false, WorkingDirectory = sBin };
			// The crawler's lock file is machine-wide (the temp folder) and outlives a killed run for ten minutes: a folder of the test's own.
			start.EnvironmentVariables["TMPDIR"] = m_sDocRoot;
			using (Process p = Process.Start(start))
			{
				try
				{
					// Both files indexed: their text in their blob's memo and their last write time kept.
					const string sIndexed = "SELECT COUNT(*) FROM " + Database + ".ITEM WHERE ITEMTYPE_KEY = 'BLOB' AND DATE8 IS NOT NULL AND (MEMO LIKE '%Dear reader%' OR MEMO LIKE '%Dear writer%')";
					object oCrawled = null;
					for (int i = 0; i < 180 && (oCrawled == null || Convert.ToInt64(Query(sIndexed)) < 2); i++)
					{
						Thread.Sleep(500);
						oCrawled = Query("SELECT SESSION_VALUE FROM " + Database + ".GLOBAL_VAR WHERE SESSION_VARIABLE = 'LASTINDEXCRAWLDATE'");
					}
					Assert.NotNull(oCrawled);
					Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), (string)oCrawled);
					Assert.Equal(2L, Convert.ToInt64(Query(sIndexed)));
				}
				finally
				{
					if (!p.HasExited)
						p.Kill();
				}
			}
		}
	}
}
