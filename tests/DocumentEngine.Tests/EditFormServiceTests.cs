using System;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The edit form's save (EditFormServiceClient, as the sites' DornenoEditFormService calls it): the posted fields are
	/// checked against the item's profile and written into the item; on an engine opened on MariaDB.</summary>
	public class EditFormServiceTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "p2_editform_tests";
		private readonly string m_sIni;

		public EditFormServiceTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "p2_editform_QuanoBex.ini");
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
		public void ASavedFieldIsWrittenAndAValueTooLongForItsFieldIsRefused()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "admin");
			// The letters' profile: the subject, at most 10 characters, on the form.
			app.DataConn.SqlExec("INSERT INTO ITEMPROFILE (ITEMPROFILE_KEY, PROFILE_NAME, ITEMTYPE_KEY) VALUES ('PLETTER', 'Letters', 'DOCUMENT')");
			app.DataConn.SqlExec("INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, USED_LEN, SHOW_IN_FORM) VALUES ('F1', 'PLETTER', 'SUBJECT1', 10, 1)");
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			((IGaltaNia)book).Application = app;
			Assert.True(book.NewItem("CONTAINER", "DOCUMENT", DornenoGlobal.DornenoGetUID(), "Letters"));
			((IGaltaNia)book).ItemDataRow["ITEMPROFILE_KEY2"] = "PLETTER";
			((IGaltaNia)book).Commit();
			IGaltaNia doc = GaltaNia.GetIGaltaNiaFromType("DOCUMENT");
			doc.Application = app;
			Assert.True(doc.NewItem(((IGaltaNia)book).ItemKey, "DOCUMENT"));
			doc.Commit();
			string sAction = "item.aspx?I=" + doc.ItemKey;
			Func<string> subject = () => app.DataConn.SqlFirstString("SELECT SUBJECT1 FROM ITEM WHERE ITEM_KEY = '" + doc.ItemKey + "'").ConvertNullAndTrim();

			using (var service = new EditFormServiceClient(app))
			{
				Assert.Equal(string.Empty, service.ValidateAndSaveEditFormData(sAction, "<ITEM key=\"" + doc.ItemKey + "\"><SUBJECT1>Invoice</SUBJECT1></ITEM>", doc.ItemKey, string.Empty));
				Assert.Equal("Invoice", subject());

				string sRefused = service.ValidateAndSaveEditFormData(sAction, "<ITEM key=\"" + doc.ItemKey + "\"><SUBJECT1>Invoice of March 2026</SUBJECT1></ITEM>", doc.ItemKey, string.Empty);
				Assert.Contains("SUBJECT1", sRefused);
				Assert.Equal("Invoice", subject());
			}
		}
	}
}
