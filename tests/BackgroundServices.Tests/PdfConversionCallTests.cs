using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace BackgroundServices.Tests
{
	/// <summary>The sites' PDF conversion call (468's DornenoGlobal.SendCallToConvertToPdf) handed to the background service
	/// (223, LantaLia.exe), whose job BACKGROUNDSERVICE_CONVERTPDF (460) converts through 401.</summary>
	public class PdfConversionCallTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "bb5_pdf";
		private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "bb5_pdf");
		private readonly string m_sIni;
		private readonly object m_oPreviousIniPath;

		public PdfConversionCallTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			if (Directory.Exists(m_sRoot))
				Directory.Delete(m_sRoot, true);
			foreach (string sDir in new[] { "docroot", "temp" })
				Directory.CreateDirectory(Path.Combine(m_sRoot, sDir));
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(m_sRoot, "QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nDOCROOT=" + Path.Combine(m_sRoot, "docroot") + "\nTEMPPATH=" + Path.Combine(m_sRoot, "temp") +
				"\nBACKGROUNDSERVICEURL=tcp://127.0.0.1:44941/BackgroundServiceCall\n");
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
		public void ADocumentsFileIsConvertedAsANewFileByTheBackgroundService()
		{
			using (var app = new App(m_sIni, null))
			{
				app.DataConn.UpgradeDbVersion();
				app.Config.ScheduledContinuousProcesses = "NONE";
				app.User = new DornenoUser(app, "ADMIN");
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
				IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
				doc.Commit();
				string sFile = Path.Combine(m_sRoot, "letter.txt");
				File.WriteAllText(sFile, "Dear reader");
				var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromType("BLOB");
				blob.Application = app;
				Assert.True(blob.NewItem(doc.ItemKey, "BLOB", "", sFile));

				// The service does not answer: the callers' failure text, and no request is kept.
				Assert.Equal("BACKGROUND_ERROR", DornenoGlobal.SendCallToConvertToPdf(app, doc.ItemKey, "As PDF", "ADMIN"));
				Assert.Equal(0L, Convert.ToInt64(Exec("SELECT COUNT(*) FROM " + Database + ".BGREQUEST")));

				string sBin = AppDomain.CurrentDomain.BaseDirectory, sExe = Path.Combine(sBin, "LantaLia.exe");
				bool bMono = Type.GetType("Mono.Runtime") != null;
				var start = new ProcessStartInfo(bMono ? "mono" : sExe, bMono ? "\"" + sExe + "\"" : "") { UseShellExecute = false, WorkingDirectory = sBin, RedirectStandardInput = true };
				using (Process p = Process.Start(start))
				{
					try
					{
						for (int i = 0; i < 60 && !p.HasExited && DornenoGlobal.GetBackgroundServiceObject(null, out bool bRegistered, app) == null; i++)
							Thread.Sleep(500);
						// Two conversions one after the other.
						Assert.Equal(string.Empty, DornenoGlobal.SendCallToConvertToPdf(app, doc.ItemKey, "As PDF", "ADMIN"));
						Assert.Equal(string.Empty, DornenoGlobal.SendCallToConvertToPdf(app, doc.ItemKey, "Again as PDF", "ADMIN"));
						for (int i = 0; i < 120 && Convert.ToInt64(Exec("SELECT COUNT(*) FROM " + Database + ".BGREQUEST WHERE REQUEST_TYPE = 'ConvertPdf' AND COALESCE(PROCESSED_TS, FAILED_TS) IS NOT NULL")) < 2; i++)
							Thread.Sleep(500);
					}
					finally
					{
						p.StandardInput.WriteLine("kill");
						if (!p.WaitForExit(40000))
							p.Kill();
					}
				}
				Assert.Equal(0L, Convert.ToInt64(Exec("SELECT COUNT(*) FROM " + Database + ".BGREQUEST WHERE FAILED_TS IS NOT NULL")));
				Assert.Equal(2L, Convert.ToInt64(Exec("SELECT COUNT(*) FROM " + Database + ".BGREQUEST WHERE PROCESSED_TS IS NOT NULL")));

				// Each PDF is a new file of the document with the description asked; the text renderer's stand-in wrote the text.
				string[] asBlobs = GaltaNia.GetIGaltaNiaFromKey(doc.ItemKey, app, "DOCUMENT").GetRelItemKeys("BLOB", "", true);
				Assert.Equal(3, asBlobs.Length);
				var asPdfs = Array.ConvertAll(Array.FindAll(asBlobs, s => s != blob.ItemKey), s => (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(s, app, "BLOB"));
				Assert.Equal(new[] { "Again as PDF", "As PDF" }, Array.ConvertAll(asPdfs, pdf => ((IGaltaNia)pdf).ItemDataRow["TEXT1"].ConvertNullAndTrim()).OrderBy(s => s));
				foreach (IGaltaNiaBlob pdf in asPdfs)
				{
					Assert.EndsWith(".pdf", pdf.FileName);
					Assert.Equal("Dear reader", File.ReadAllText(pdf.FileName).Trim());
				}
			}
		}
	}
}
