using System;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>
	/// The object model (304, the plug-in the engine finds beside the program) on an engine opened as its callers
	/// open it: a book (container) with a file folder, documents in it with their files, found by a field.
	/// </summary>
	public class ObjectModelTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "i11a_objectmodel_tests";
		private readonly string m_sIni;
		private readonly string m_sDocRoot;

		public ObjectModelTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			string sSqlDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql");
			m_sDocRoot = Path.Combine(Path.GetTempPath(), "i11a_docroot");
			if (Directory.Exists(m_sDocRoot))
				Directory.Delete(m_sDocRoot, true);
			Directory.CreateDirectory(m_sDocRoot);
			m_sIni = Path.Combine(Path.GetTempPath(), "i11a_objectmodel_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + sSqlDir + "\nDOCROOT=" + m_sDocRoot + "\n");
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

		private static string StoreDocument(App app, string sBookKey, string sSubject, string sFile)
		{
			IGaltaNia doc = app.Item.CreateItem(sBookKey, "DOCUMENT");
			doc.ItemDataRow["SUBJECT1"] = sSubject;
			doc.Commit();
			var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
			blob.Application = app;
			Assert.True(blob.NewItem(doc.ItemKey, "BLOB", "", sFile));
			return doc.ItemKey;
		}

		[Fact]
		public void DocumentsWithTheirFilesAreStoredInABookAndFoundByAField()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");

			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));

			string sFile1 = Path.Combine(m_sDocRoot, "upload1.txt"), sFile2 = Path.Combine(m_sDocRoot, "upload2.txt");
			File.WriteAllText(sFile1, "Dear reader");
			File.WriteAllText(sFile2, "Dear writer");
			StoreDocument(app, "LETTERSBOOK", "First letter", sFile1);
			string sSecond = StoreDocument(app, "LETTERSBOOK", "Second letter", sFile2);

			string[] asFound = book.GetRelItemKeys("DOCUMENT", "", true, "I.SUBJECT1 = 'Second letter'");
			Assert.Equal(new[] { sSecond }, asFound);
			Assert.Null(book.GetRelItemKeys("DOCUMENT", "", true, "I.SUBJECT1 = 'Third letter'"));

			IGaltaNia doc = GaltaNia.GetIGaltaNiaFromKey(sSecond, app, "DOCUMENT");
			string[] asBlobs = doc.GetRelItemKeys("BLOB", "", true);
			Assert.Single(asBlobs);
			var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(asBlobs[0], app, "BLOB");
			Assert.Equal(Path.Combine(m_sDocRoot, "LETTERS", "upload2.txt"), blob.FileName);
			Assert.Equal("Dear writer", File.ReadAllText(blob.FileName));
		}

		private static string SourcesOf(string sCopyKey)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				var cmd = new MySqlCommand("SELECT GROUP_CONCAT(PARENT_KEY ORDER BY PARENT_KEY) FROM " + Database + ".ITEMREL WHERE CHILD_KEY = @k AND RELTYPE_KEY = 'DOCCOPY' AND ITEMREL_DELETED IS NULL", conn);
				cmd.Parameters.AddWithValue("@k", sCopyKey);
				return Convert.ToString(cmd.ExecuteScalar());
			}
		}

		[Fact]
		public void ACopyLinkedToANewSourceKeepsOnlyThatSource()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");

			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			var asKeys = new string[4];
			for (int i = 0; i < asKeys.Length; i++)
			{
				IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
				doc.ItemDataRow["SUBJECT1"] = "Letter " + i;
				doc.Commit();
				asKeys[i] = doc.ItemKey;
			}

			// Letter 1 is a copy of letter 0; letter 3 is a copy of letter 1, then of letter 2.
			GaltaNia.GetIGaltaNiaFromKey(asKeys[1], app, "DOCUMENT").LinkItemByKey(asKeys[0], "DOCCOPY", true);
			IGaltaNia copy = GaltaNia.GetIGaltaNiaFromKey(asKeys[3], app, "DOCUMENT");
			copy.LinkItemByKey(asKeys[1], "DOCCOPY", true);
			copy.LinkItemByKey(asKeys[2], "DOCCOPY", true);

			Assert.Equal(asKeys[2], SourcesOf(asKeys[3]));
			Assert.Equal(asKeys[0], SourcesOf(asKeys[1]));
		}

		[Fact]
		public void ContactsMergedIntoOneKeepThatOne()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");

			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "CONTACT", "CONTACTSBOOK", "Contacts", "CONTACTS"));
			IGaltaNia first = app.Item.CreateItem("CONTACTSBOOK", "CONTACT");
			first.ItemDataRow["SURNAME"] = "Jansen";
			first.Commit();
			IGaltaNia second = app.Item.CreateItem("CONTACTSBOOK", "CONTACT");
			second.ItemDataRow["SURNAME"] = "Janssen";
			second.Commit();

			var survivor = (IGaltaNiaContact)GaltaNia.GetIGaltaNiaFromKey(first.ItemKey, app, "CONTACT");
			Assert.True(survivor.MergeContact(first.ItemKey + "|" + second.ItemKey));
			Assert.True(app.Item.ItemExists(first.ItemKey));
			Assert.False(app.Item.ItemExists(second.ItemKey));
		}

		[Fact]
		public void ADocumentCheckedOutAndInByOneObjectTakesBackItsEditedFile()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");
			// ADMIN has a user item (U1) as an administrator, who may check documents out and in.
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, TEXT7, BOL1) VALUES ('U1', 'USRINFO', 'USERMENU', 'ADMIN', 1);" +
				" INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY, ITEM_KCV) VALUES ('" + Dorneno.NortaLia.DornenoEncrypt("ADMIN") + "', '" + Dorneno.NortaLia.DornenoGetKCV("ADMIN") +
				"', '" + Dorneno.NortaLia.DornenoEncrypt("U1") + "', '" + Dorneno.NortaLia.DornenoGetKCV("U1") + "')");
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			string sFile = Path.Combine(m_sDocRoot, "upload.txt");
			File.WriteAllText(sFile, "Dear reader");
			IGaltaNia doc = GaltaNia.GetIGaltaNiaFromKey(StoreDocument(app, "LETTERSBOOK", "Letter", sFile), app, "DOCUMENT");

			doc.UpdateCheckInOutStatus(true);
			Assert.Equal(App.CheckInOutStatus.CheckedOutByFormUser, doc.MayCheckInOutItem());
			File.WriteAllText(Path.Combine(m_sDocRoot, "LETTERS", app.User.UserName, "upload.txt"), "Dear new editor");
			doc.UpdateCheckInOutStatus(false);
			Assert.Equal("Dear new editor", File.ReadAllText(Path.Combine(m_sDocRoot, "LETTERS", "upload.txt")));
		}
	}
}
