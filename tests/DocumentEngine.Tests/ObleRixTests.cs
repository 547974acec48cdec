using System;
using System.IO;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The XML import and export plug-in (429), as the object model loads it (IGaltaNia.Xml).</summary>
	public class ObleRixTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h_e7_oblerix_tests";
		private readonly string m_sIni;
		private readonly string m_sDocRoot;

		public ObleRixTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sDocRoot = Path.Combine(Path.GetTempPath(), "h_e7_oblerix_docroot");
			Directory.CreateDirectory(m_sDocRoot);
			m_sIni = Path.Combine(Path.GetTempPath(), "h_e7_oblerix_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nDOCROOT=" + m_sDocRoot + "\n");
		}

		public void Dispose()
		{
			Exec("DROP DATABASE IF EXISTS " + Database);
			File.Delete(m_sIni);
			Directory.Delete(m_sDocRoot, true);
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
		public void ADocumentIsExportedAsXmlAndImportedIntoAnotherBook()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");
			foreach (string sBook in new[] { "FROMBOOK", "TOBOOK" })
			{
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", sBook, sBook, sBook));
			}
			IGaltaNia doc = app.Item.CreateItem("FROMBOOK", "DOCUMENT");
			doc.ItemDataRow["SUBJECT1"] = "Exported letter";
			doc.Commit();

			string sXml = doc.Xml.Export();
			var xd = new XmlDocument();
			xd.LoadXml(sXml);
			Assert.Equal("Exported letter", xd.SelectSingleNode("//SUBJECT1").InnerText);

			// As another system's export: the item comes without this database's key.
			XmlNode xnItem = xd.DocumentElement.SelectSingleNode("ITEM");
			xnItem.RemoveChild(xnItem.SelectSingleNode("ITEM_KEY"));
			var target = GaltaNia.GetIGaltaNiaFromKey("TOBOOK", app);
			Assert.Equal(1, target.Xml.ImportNode(xnItem, "TOBOOK", "DOCUMENT"));
			var toBook = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromKey("TOBOOK", app, "CONTAINER");
			Assert.Single(toBook.GetRelItemKeys("DOCUMENT", "", true, "I.SUBJECT1 = 'Exported letter'"));
		}

		[Fact]
		public void AnItemExportedTwiceKeepsItsRelationsInBothExports()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERS", "LETTERS", "LETTERS"));
			IGaltaNia doc = app.Item.CreateItem("LETTERS", "DOCUMENT");
			doc.Commit();

			int iRels = new XmlDocument { InnerXml = doc.Xml.Export() }.SelectNodes("//ITEMREL").Count;
			Assert.True(iRels > 0);
			Assert.Equal(iRels, new XmlDocument { InnerXml = doc.Xml.Export() }.SelectNodes("//ITEMREL").Count);
		}
	}
}
