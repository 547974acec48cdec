using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorneno.DornenoApp;
using EnableDatabaseFulltext;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tools.Tests
{
	/// <summary>
	/// The full-text tool (333) on a MariaDB database opened as the document engine's callers open it:
	/// the QuanoBex.ini named in the registry (a registry of the test's own, MONO_REGISTRY_PATH).
	/// On MySQL enabling schedules the population, which then creates the FULLTEXT indexes on ITEM.
	/// </summary>
	public class EnableDatabaseFulltextTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "i22_fulltext_tests";
		private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "i22_fulltext");
		private readonly Process m_xvfb;

		public EnableDatabaseFulltextTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			Directory.CreateDirectory(m_sDir);
			var csb = new MySqlConnectionStringBuilder(Server);
			string sIni = Path.Combine(m_sDir, "QuanoBex.ini");
			File.WriteAllText(sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(m_sDir, "registry"));
			using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\WOW6432Node\Dorneno\Settings"))
				rk.SetValue("AdminIniPath", sIni);
			new App(sIni, null).DataConn.UpgradeDbVersion();
			if (String.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
			{
				string sDisplay = ":" + (240 + Process.GetCurrentProcess().Id % 50);
				m_xvfb = Process.Start(new ProcessStartInfo("Xvfb", sDisplay + " -nolisten tcp") { UseShellExecute = false });
				Environment.SetEnvironmentVariable("DISPLAY", sDisplay);
				System.Threading.Thread.Sleep(1500);
			}
		}

		public void Dispose()
		{
			Exec("DROP DATABASE IF EXISTS " + Database);
			if (m_xvfb != null && !m_xvfb.HasExited)
				m_xvfb.Kill();
		}

		private static void Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				new MySqlCommand(sSql, conn).ExecuteNonQuery();
			}
		}

		private static T Get<T>(Form form, string sName)
		{
			return (T)typeof(frmEnableFtSearch).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		[Fact]
		public void UpgradeSchedulesTheFullTextIndexAndThePopulationCreatesIt()
		{
			using (var form = new frmEnableFtSearch(new string[0]))
			{
				form.Show();
				Application.DoEvents();
				Assert.Contains("Fulltext is not yet enabled", Get<Label>(form, "lblConnectionInfo").Text);
				Assert.True(Get<Button>(form, "btnUpgrade").Enabled);

				Get<Button>(form, "btnUpgrade").PerformClick();

				Assert.Equal("Database upgrade completed", Get<Label>(form, "lblStatus").Text);
				Assert.Contains("already enabled (but not yet populated)", Get<Label>(form, "lblConnectionInfo").Text);
				Assert.False(Get<Button>(form, "btnUpgrade").Enabled);
				Assert.True(Get<Button>(form, "btnReschedule").Enabled);

				// The population that the schedule asks for (run by the indexer, 286, or "Add schedule now").
				App app = Get<App>(form, "m_App");
				Assert.StartsWith("1|", app.Config.GetGlobalVar("CREATEFULLTEXTINDEX"));
				Assert.True(app.DbFullText.ExecuteScheduledPopulation());
				Assert.True(app.DataConn.FullTextEnabled);
				Assert.Equal("", app.Config.GetGlobalVar("CREATEFULLTEXTINDEX"));
				form.Close();
			}
		}
	}
}
