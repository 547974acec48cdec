using System;
using System.Data;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>
	/// The engine example of the README: the engine opened on MariaDB as its callers open it, two documents stored with a
	/// file each in a book through the object model (304, found among the plug-ins beside the program), one found again by
	/// a field and its file read back, and a search that finds none.
	/// </summary>
	public class GaltaNiaExampleTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h_e4_galtania_example";
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "h_e4_galtania");
		private readonly string m_sIni;

		public GaltaNiaExampleTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			if (Directory.Exists(m_sRoot))
				Directory.Delete(m_sRoot, true);
			Directory.CreateDirectory(Path.Combine(m_sRoot, "docs"));
			Directory.CreateDirectory(Path.Combine(m_sRoot, "temp"));
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(m_sRoot, "QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nDOCROOT=" + Path.Combine(m_sRoot, "docs") + "\nTEMPPATH=" + Path.Combine(m_sRoot, "temp") + "\n");
		}

		public void Dispose()
		{
			Exec("DROP DATABASE IF EXISTS " + Database);
			Directory.Delete(m_sRoot, true);
		}

		private static void Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand(sSql, conn).ExecuteNonQuery();
			}
		}

		private string StoreDocument(App app, string sBookKey, string sSubject, string sText)
		{
			IGaltaNia doc = GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
			doc.Application = app;
			Assert.True(doc.NewItem(sBookKey, "DOCUMENT"));
			doc.ItemDataRow["SUBJECT1"] = sSubject;
			doc.Commit();

			string sFile = Path.Combine(m_sRoot, "temp", "upload.txt");
			File.WriteAllText(sFile, sText);
			var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
			((IGaltaNia)blob).Application = app;
			Assert.True(blob.NewItem(doc.ItemKey, "BLOB", string.Empty, sFile, "letter.txt"));
			((IGaltaNia)blob).Commit();
			return doc.ItemKey;
		}

		private DataRowCollection Find(App app, string sBookKey, string sSubject)
		{
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromKey(sBookKey, app, "CONTAINER");
			Assert.True(((IGaltaNia)book).SetItemFilter("SUBJECT1", sSubject));
			((IGaltaNia)book).SetItemFromParent("DOCUMENT");
			return ((IGaltaNia)book).ItemDataSet.Tables[0].Rows;
		}

		[Fact]
		public void ADocumentStoredWithItsFileIsFoundByItsSubjectAndItsFileReadBack()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "admin");

			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			((IGaltaNia)book).Application = app;
			Assert.True(book.NewItem("CONTAINER", "DOCUMENT", DornenoGlobal.DornenoGetUID(), "Letters"));
			string sBook = ((IGaltaNia)book).ItemKey;

			StoreDocument(app, sBook, "Permit 12", "first letter");
			string sSecond = StoreDocument(app, sBook, "Permit 13", "second letter");

			DataRowCollection rows = Find(app, sBook, "Permit 13");
			Assert.Single(rows);
			Assert.Equal(sSecond, DornenoGlobal.ConvertNullAndTrim(rows[0]["ITEM_KEY"]));

			IGaltaNia found = GaltaNia.GetIGaltaNiaFromKey(sSecond, app);
			var file = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(found.GetFirstBlobKey(), app, "BLOB");
			Assert.Equal("second letter", File.ReadAllText(file.FileName));

			Assert.Empty(Find(app, sBook, "Permit 99"));
		}
	}
}
