using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace BackgroundServices.Tests
{
	/// <summary>The background services' worker program (272, AldeRix.exe) started as the services start it, with the
	/// continuous process to run: it opens the engine named by the registry's AdminIniPath and runs the job on its database.</summary>
	public class AldeRixTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "h3_bgservices_tests";
		private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
		private readonly string m_sIni = Path.Combine(Path.GetTempPath(), "h3_bgservices_QuanoBex.ini");
		private readonly object m_oPreviousIniPath;
		private static readonly string LockFile = Path.Combine(Path.GetTempPath(), "Dorneno.NOTIFICATIONCLEANUP.DornenoContinuousProcessNotificationCleanup.lock");

		public AldeRixTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");
			using (var key = Registry.LocalMachine.CreateSubKey(SettingsKey))
			{
				m_oPreviousIniPath = key.GetValue("AdminIniPath");
				key.SetValue("AdminIniPath", m_sIni);
			}
		}

		public void Dispose()
		{
			using (var key = Registry.LocalMachine.CreateSubKey(SettingsKey))
			{
				if (m_oPreviousIniPath == null)
					key.DeleteValue("AdminIniPath", false);
				else
					key.SetValue("AdminIniPath", m_oPreviousIniPath);
			}
			Exec("DROP DATABASE IF EXISTS " + Database);
			File.Delete(m_sIni);
		}

		private static object Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				return new MySqlCommand(sSql, conn).ExecuteScalar();
			}
		}

		[Fact]
		public void TheNotificationCleanupRemovesTheNotificationsPastTheirRetention()
		{
			using (var app = new Dorneno.DornenoApp.App(m_sIni, null))
				app.DataConn.UpgradeDbVersion();
			// Kept twelve months (the default): one notification of two years ago, one of last week.
			Exec("INSERT INTO " + Database + ".NOTIFICATIONS (ID, CREATEDON, USERNAME, ITEM_KEY) VALUES " +
				"('0A1B2C3D4E5F60718293A4B5C6D7E8F9', DATE_SUB(NOW(), INTERVAL 2 YEAR), 'ADMIN', 'K1'), " +
				"('F0E1D2C3B4A5968778695A4B3C2D1E0F', DATE_SUB(NOW(), INTERVAL 7 DAY), 'ADMIN', 'K2')");

			string sBin = AppDomain.CurrentDomain.BaseDirectory, sExe = Path.Combine(sBin, "AldeRix.exe");
			string sProcess = "Dorneno.BackgroundServices.ContinuousBackgroundServices.DornenoContinuousProcessNotificationCleanup";
			bool bMono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, (bMono ? "\"" + sExe + "\" " : "") + sProcess)
				{ UseShellExecute = false, WorkingDirectory = sBin, RedirectStandardInput = true };
			using (Process p = Process.Start(start))
			{
				try
				{
					// The run is recorded when the clean-up has gone over every key range, so that it does not run again
					// within a day. (In a container the worker then keeps its task until its next round.)
					object oLastRun = null;
					for (int i = 0; i < 180 && oLastRun == null && !p.HasExited; i++)
					{
						Thread.Sleep(500);
						oLastRun = Exec("SELECT SESSION_VALUE FROM " + Database + ".GLOBAL_VAR WHERE SESSION_VARIABLE = 'NOTIFICATIONCLEANUPLASTRUN'");
					}
					Assert.NotNull(oLastRun);
					Assert.Equal("K2", Exec("SELECT GROUP_CONCAT(ITEM_KEY) FROM " + Database + ".NOTIFICATIONS"));
				}
				finally
				{
					// Stopped as the services stop a worker: "kill" on its input frees its task.
					if (!p.HasExited)
					{
						p.StandardInput.WriteLine("kill");
						for (int i = 0; i < 20 && File.Exists(LockFile); i++)
							Thread.Sleep(250);
						p.Kill();
					}
				}
			}
		}
	}
}
