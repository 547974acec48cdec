using System;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The object plug-ins (452), as the object manager hands them out for ICustomObject.</summary>
	public class PluginTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "g11_plugin_tests";
		private readonly string m_sIni;
		private readonly string m_sDocRoot;

		public PluginTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sDocRoot = Path.Combine(Path.GetTempPath(), "g11_plugin_docroot");
			Directory.CreateDirectory(m_sDocRoot);
			m_sIni = Path.Combine(Path.GetTempPath(), "g11_plugin_QuanoBex.ini");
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
		public void TheCadastralLotPluginFindsTheItemOfALot()
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.User = new DornenoUser(app, "ADMIN");
			var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
			book.Application = app;
			Assert.True(book.NewItem("ROOT", "DOCUMENT", "LOTS", "LOTS", "LOTS"));
			IGaltaNia lot = app.Item.CreateItem("LOTS", "DOCUMENT");
			lot.ItemDataRow["ITEMPROFILE_KEY2"] = "perceel:ASD01-K-1234";
			lot.Commit();

			var plugin = DornenoObjectManager.InstantiatePluggableObject(typeof(ICustomObject), "PERCEEL") as ICustomObject;
			Assert.NotNull(plugin);
			IGaltaNia found = plugin.FindObjectItem(app, "ASD01-K-1234");
			Assert.NotNull(found);
			Assert.Equal(lot.ItemKey, found.ItemKey);
			Assert.Null(plugin.FindObjectItem(app, "ASD01-K-9999"));
		}
	}
}
