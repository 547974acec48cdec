using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Xml;
using Dorneno.BackgroundServices;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace BackgroundServices.Tests
{
	/// <summary>The background service (223, LantaLia.exe) started as a console program on the engine named by the
	/// registry's AdminIniPath: the web client reaches it at BACKGROUNDSERVICEURL.</summary>
	public class LantaLiaTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "n8_lantalia_tests";
		private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
		private readonly string m_sIni = Path.Combine(Path.GetTempPath(), "n8_lantalia_QuanoBex.ini");
		private readonly object m_oPreviousIniPath;
		private static readonly string LockFile = Path.Combine(Path.GetTempPath(), "Dorneno.NOTIFICATIONCLEANUP.DornenoContinuousProcessNotificationCleanup.lock");

		public LantaLiaTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nBACKGROUNDSERVICEURL=tcp://127.0.0.1:44610/BackgroundServiceCall\n");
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

		/// <summary>Starts the service, which runs the continuous processes that SCHEDULEDCONTINUOUSPROCESSES names.</summary>
		private void StartService(string sScheduled, Action<Process, App> test)
		{
			var app = new App(m_sIni, null);
			app.DataConn.UpgradeDbVersion();
			app.Config.ScheduledContinuousProcesses = sScheduled;
			string sBin = AppDomain.CurrentDomain.BaseDirectory, sExe = Path.Combine(sBin, "LantaLia.exe");
			bool bMono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, bMono ? "\"" + sExe + "\"" : "") { UseShellExecute = false, WorkingDirectory = sBin, RedirectStandardInput = true };
			using (Process p = Process.Start(start))
			{
				try
				{
					test(p, app);
				}
				finally
				{
					// Stopped as its console is: "kill" on its input, which stops its workers too.
					p.StandardInput.WriteLine("kill");
					if (!p.WaitForExit(40000))
						p.Kill();
					app.Dispose();
				}
			}
		}

		[Fact]
		public void ACallOfTheWebClientRunsItsJobAndReportsItsStatus()
		{
			StartService("NONE", (p, app) =>
			{
				// A count of the sequence table that no longer holds: the book has no children.
				Exec("INSERT INTO " + Database + ".DORNENO_LOCK (ITEM_KEY, CHILD_TYPE, MAX_SEQUENCE, RECORDCOUNT) VALUES ('B1', 'DOCUMENT', 5, 7)");
				var channel = new TcpChannel();
				IBackgroundServiceCall service = null;
				for (int i = 0; i < 60 && service == null && !p.HasExited; i++)
				{
					Thread.Sleep(500);
					service = DornenoGlobal.GetBackgroundServiceObject(channel, out bool bRegistered, app);
				}
				try
				{
					Assert.NotNull(service);
					Assert.Equal("<root runningProcesses=\"0\" />", service.GetStatus());
					service.SendCall("SEQUENCE", string.Empty, string.Empty, "ADMIN");

					XmlElement xeProcess = null;
					for (int i = 0; i < 60 && (xeProcess == null || xeProcess.GetAttribute("done") != "TRUE"); i++)
					{
						Thread.Sleep(500);
						var xd = new XmlDocument();
						xd.LoadXml(service.GetStatus("ADMIN"));
						xeProcess = xd.DocumentElement.FirstChild as XmlElement;
					}
					Assert.NotNull(xeProcess);
					Assert.Equal("BACKGROUNDSERVICE_SEQUENCE", xeProcess.GetAttribute("name"));
					Assert.Equal("TRUE", xeProcess.GetAttribute("done"));
					Assert.Equal("0", Exec("SELECT RECORDCOUNT FROM " + Database + ".DORNENO_LOCK WHERE ITEM_KEY = 'B1'").ToString());

					// The client takes a finished job off the list.
					Assert.True(service.SendRemoveProcessCall(xeProcess.GetAttribute("id")));
					var xdAfter = new XmlDocument();
					xdAfter.LoadXml(service.GetStatus());
					Assert.Equal("0", xdAfter.DocumentElement.GetAttribute("runningProcesses"));
					Assert.False(xdAfter.DocumentElement.HasChildNodes);
				}
				finally
				{
					// Registered here only when no channel of its name was (another test's remoting call may have made one).
					if (Array.IndexOf(ChannelServices.RegisteredChannels, channel) >= 0)
						ChannelServices.UnregisterChannel(channel);
				}
			});
		}

		[Fact]
		public void TheServiceRunsItsScheduledContinuousProcessesInTheirWorker()
		{
			int iWorker = 0;
			StartService("NOTIFICATIONCLEANUP", (p, app) =>
			{
				Exec("INSERT INTO " + Database + ".NOTIFICATIONS (ID, CREATEDON, USERNAME, ITEM_KEY) VALUES " +
					"('0A1B2C3D4E5F60718293A4B5C6D7E8F9', DATE_SUB(NOW(), INTERVAL 2 YEAR), 'ADMIN', 'K1'), " +
					"('F0E1D2C3B4A5968778695A4B3C2D1E0F', DATE_SUB(NOW(), INTERVAL 7 DAY), 'ADMIN', 'K2')");
				object oLastRun = null;
				for (int i = 0; i < 180 && oLastRun == null && !p.HasExited; i++)
				{
					Thread.Sleep(500);
					oLastRun = Exec("SELECT SESSION_VALUE FROM " + Database + ".GLOBAL_VAR WHERE SESSION_VARIABLE = 'NOTIFICATIONCLEANUPLASTRUN'");
					// The task's holder, while it works (outside a container it frees the task when its round is done).
					try
					{
						if (iWorker == 0 && File.Exists(LockFile))
							int.TryParse(File.ReadAllText(LockFile).Trim(), out iWorker);
					}
					catch (IOException)
					{
					}
				}
				Assert.NotNull(oLastRun);
				Assert.Equal("K2", Exec("SELECT GROUP_CONCAT(ITEM_KEY) FROM " + Database + ".NOTIFICATIONS"));

				// The service reports the process; its worker held the task.
				Assert.NotEqual(0, iWorker);
				var channel = new TcpChannel();
				try
				{
					IBackgroundServiceCall service = DornenoGlobal.GetBackgroundServiceObject(channel, out bool bRegistered, app);
					var xd = new XmlDocument();
					xd.LoadXml(service.GetContinuousBackgroundProcStatus());
					var xeProcess = (XmlElement)xd.SelectSingleNode("/root/PROCESS[@ID='NOTIFICATIONCLEANUP']");
					// Outside a container the worker frees the task when its round is done, so it is then reported not active.
					Assert.NotNull(xeProcess);
					Assert.NotEqual(p.Id, iWorker);
				}
				finally
				{
					// Registered here only when no channel of its name was (another test's remoting call may have made one).
					if (Array.IndexOf(ChannelServices.RegisteredChannels, channel) >= 0)
						ChannelServices.UnregisterChannel(channel);
				}
			});
			// The stopped service has told its worker to stop, which frees its task; in a container the worker then
			// sleeps until its next round.
			for (int i = 0; i < 20 && File.Exists(LockFile); i++)
				Thread.Sleep(250);
			Assert.False(File.Exists(LockFile));
			try
			{
				Process.GetProcessById(iWorker).Kill();
			}
			catch (ArgumentException)
			{
			}
		}
	}
}
