using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace BackgroundServices.Tests
{
	/// <summary>Scan to e-mail (460's DornenoContinuousScanToEmail) run by AldeRix.exe: a mail left in the watch folder as
	/// &lt;id&gt;.json with its attachments &lt;id&gt;&lt;name&gt; becomes a document of the EMAILSCANBOOKKEY book with the
	/// attachments as its files.</summary>
	public class ScanToEmailTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "n8_scantoemail_tests";
		private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "n8_scantoemail");
		private readonly string m_sIni;
		private readonly object m_oPreviousIniPath;

		public ScanToEmailTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			if (Directory.Exists(m_sRoot))
				Directory.Delete(m_sRoot, true);
			foreach (string sDir in new[] { "mail", "temp", "docroot" })
				Directory.CreateDirectory(Path.Combine(m_sRoot, sDir));
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(m_sRoot, "QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nDOCROOT=" + Path.Combine(m_sRoot, "docroot") + "\nTEMPPATH=" + Path.Combine(m_sRoot, "temp") +
				"\nSCANTOEMAILWATCHFOLDER=" + Path.Combine(m_sRoot, "mail") + "\nEMAILSCANBOOKKEY=MAILBOOK\n");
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
			Directory.Delete(m_sRoot, true);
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
		public void AMailInTheWatchFolderBecomesADocumentWithItsAttachments()
		{
			using (var app = new App(m_sIni, null))
			{
				app.DataConn.UpgradeDbVersion();
				app.User = new DornenoUser(app, "ADMIN");
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "MAILBOOK", "Mail", "MAIL"));
			}
			string sMail = Path.Combine(m_sRoot, "mail"), sId = "A1B2C3";
			File.WriteAllText(Path.Combine(sMail, sId + ".json"), "{\"SenderAddress\":\"jan@example.org\",\"RecipientAddress\":\"scan@example.org\",\"Subject\":\"Invoice 42\",\"Html\":\"<p>See the invoice.</p>\"}");
			File.WriteAllText(Path.Combine(sMail, sId + "invoice.txt"), "Invoice 42: 100 EUR");

			string sBin = AppDomain.CurrentDomain.BaseDirectory, sExe = Path.Combine(sBin, "AldeRix.exe");
			bool bMono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, (bMono ? "\"" + sExe + "\" " : "") + "Dorneno.BackgroundServices.ContinuousBackgroundServices.DornenoContinuousScanToEmail")
				{ UseShellExecute = false, WorkingDirectory = sBin, RedirectStandardInput = true };
			using (Process p = Process.Start(start))
			{
				try
				{
					for (int i = 0; i < 120 && Directory.GetFiles(sMail).Length > 0 && !p.HasExited; i++)
						Thread.Sleep(500);
				}
				finally
				{
					if (!p.HasExited)
					{
						p.StandardInput.WriteLine("kill");
						p.WaitForExit(5000);
						if (!p.HasExited)
							p.Kill();
					}
				}
			}
			Assert.Empty(Directory.GetFiles(sMail));
			Assert.Equal("Invoice 42", Exec("SELECT SUBJECT1 FROM " + Database + ".ITEM WHERE ITEMTYPE_KEY = 'DOCUMENT' AND EMAIL1 = 'jan@example.org'"));
			Assert.Equal(1L, Convert.ToInt64(Exec("SELECT COUNT(*) FROM " + Database + ".ITEMREL r JOIN " + Database + ".ITEM d ON d.ITEM_KEY = r.PARENT_KEY " +
				"WHERE d.EMAIL1 = 'jan@example.org' AND r.CHILD_TYPE = 'BLOB'")));
		}
	}
}
