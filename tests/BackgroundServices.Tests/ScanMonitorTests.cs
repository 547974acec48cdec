using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

// Both test classes point the registry's AdminIniPath at their own engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackgroundServices.Tests
{
	/// <summary>The scan monitor (460's ScanMonitor, on 437's ScanJobMonitor) run by AldeRix.exe and by the service: a
	/// scan dropped in a user's scan source folder becomes a scan batch (.DSI with its page files) in that folder, which
	/// 222's BarcodeFile files as a new document of a book.</summary>
	public class ScanMonitorTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "i7_scanmonitor_tests";
		private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "i7_scanmonitor");
		private readonly string m_sIni;
		private readonly object m_oPreviousIniPath;

		public ScanMonitorTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			if (Directory.Exists(m_sRoot))
				Directory.Delete(m_sRoot, true);
			Directory.CreateDirectory(Path.Combine(m_sRoot, "scans", "ADMIN"));
			Directory.CreateDirectory(Path.Combine(m_sRoot, "temp"));
			Directory.CreateDirectory(Path.Combine(m_sRoot, "docroot"));
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(m_sRoot, "QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nDOCROOT=" + Path.Combine(m_sRoot, "docroot") + "\nTEMPPATH=" + Path.Combine(m_sRoot, "temp") +
				"\nSCANSOURCE=" + Path.Combine(m_sRoot, "scans", "%USER%") + "\nSCANDETECTIONINTERVAL=1\nSCANFILEMONITORDELAYSECONDS=1\n");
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

		/// <summary>Runs the scan monitor until each batch given has its pages written: in the worker (AldeRix.exe), or, with
		/// bService, in the service (LantaLia.exe, started as the README says), which runs it in its 32-bit worker (AldeRix32.exe).</summary>
		private void RunScanMonitor(bool bService, params string[] asDsi)
		{
			if (bService)
				using (var app = new App(m_sIni, null))
					app.Config.ScheduledContinuousProcesses = "SCANMONITOR";
			string sBin = AppDomain.CurrentDomain.BaseDirectory, sExe = Path.Combine(sBin, bService ? "LantaLia.exe" : "AldeRix.exe");
			bool bMono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, (bMono ? "\"" + sExe + "\" " : "") + (bService ? "" : "Dorneno.BackgroundServices.ContinuousBackgroundServices.ScanMonitor"))
				{ UseShellExecute = false, WorkingDirectory = sBin, RedirectStandardInput = true };
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			start.EnvironmentVariables["HEALTHAPIPORT"] = "44616";
			using (Process p = Process.Start(start))
			{
				try
				{
					for (int i = 0; i < 240 && !Array.TrueForAll(asDsi, s => File.Exists(s) && File.ReadAllText(s).Contains("Pages=")) && !p.HasExited; i++)
						Thread.Sleep(500);
				}
				finally
				{
					if (!p.HasExited)
					{
						p.StandardInput.WriteLine("kill");
						// The service first stops its worker.
						p.WaitForExit(bService ? 40000 : 5000);
						if (!p.HasExited)
							p.Kill();
					}
				}
			}
		}

		[Fact]
		public void AScanDroppedInAUsersFolderBecomesABatchThatIsFiledAsADocument()
		{
			using (var app = new App(m_sIni, null))
			{
				app.DataConn.UpgradeDbVersion();
				app.User = new DornenoUser(app, "ADMIN");
				var book = (IGaltaNiaContainer)GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				book.Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
			}
			string sUserDir = Path.Combine(m_sRoot, "scans", "ADMIN"), sScan = Path.Combine(sUserDir, "scan.tif");
			using (var bmp = new Bitmap(200, 100))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					g.FillRectangle(Brushes.Black, 20, 20, 120, 40);
				}
				bmp.Save(sScan, ImageFormat.Tiff);
			}

			string sDsi = Path.Combine(sUserDir, "1.DSI");
			RunScanMonitor(false, sDsi);
			Assert.False(File.Exists(sScan));
			Assert.Contains("Pages=1", File.ReadAllText(sDsi));
			string[] asPages = ObriRo.BarcodeFile.GetPages(sDsi, 0);
			Assert.Equal(new[] { Path.Combine(sUserDir, "1.000") }, asPages);

			using (var app = new App(m_sIni, null))
			{
				app.User = new DornenoUser(app, "ADMIN");
				using (var monitor = new Dorneno.Scanning.ScanJobMonitor(true))
				using (var barcodeFile = new ObriRo.BarcodeFile(app, monitor, false))
				{
					IGaltaNia doc = barcodeFile.AddBlob("LETTERSBOOK", "CONTAINER", asPages);
					Assert.NotNull(doc);
					Assert.Equal("DOCUMENT", doc.ItemType);
					string[] asBlobs = doc.GetRelItemKeys("BLOB", "", true);
					Assert.Single(asBlobs);
					var blob = (IGaltaNiaBlob)GaltaNia.GetIGaltaNiaFromKey(asBlobs[0], app, "BLOB");
					Assert.True(blob.IsScan);
				}
			}
		}
		[Fact]
		public void AG4TiffAndAScannedPdfBecomeBatchesWithTheirPages()
		{
			using (var app = new App(m_sIni, null))
				app.DataConn.UpgradeDbVersion();
			string sUserDir = Path.Combine(m_sRoot, "scans", "ADMIN"), sTiff = Path.Combine(sUserDir, "fax.tif"), sPdf = Path.Combine(sUserDir, "SCAN.PDF");
			string sJpg = Path.Combine(m_sRoot, "page.jpg");
			using (var bmp = new Bitmap(400, 300))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					g.FillEllipse(Brushes.Black, 40, 40, 200, 120);
				}
				bmp.Save(sJpg, ImageFormat.Jpeg);
				FreeImageAPI.FIBITMAP dib = FreeImageAPI.FreeImage.CreateFromBitmap(bmp), bw = FreeImageAPI.FreeImage.Dither(dib, FreeImageAPI.FREE_IMAGE_DITHER.FID_FS);
				Assert.True(FreeImageAPI.FreeImage.Save(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF, bw, sTiff, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.TIFF_CCITTFAX4));
				FreeImageAPI.FreeImage.Unload(bw);
				FreeImageAPI.FreeImage.Unload(dib);
			}
			using (var fs = File.Create(sPdf))
			{
				var doc = new iTextSharp.text.Document();
				iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
				doc.Open();
				doc.Add(iTextSharp.text.Image.GetInstance(sJpg));
				doc.NewPage();
				doc.Add(iTextSharp.text.pdf.codec.TiffImage.GetTiffImage(new iTextSharp.text.pdf.RandomAccessFileOrArray(sTiff), 1));
				// A page of text only (no image) is no blank page either.
				doc.NewPage();
				doc.Add(new iTextSharp.text.Paragraph("Dear sir, we received your letter."));
				doc.Close();
			}

			// A file that is no PDF is refused and stays in the folder (the oldest, so it is tried first).
			string sBroken = Path.Combine(sUserDir, "broken.pdf");
			File.WriteAllText(sBroken, "This is no PDF.");
			File.SetLastWriteTime(sBroken, DateTime.Now.AddMinutes(-1));

			string sDsi1 = Path.Combine(sUserDir, "1.DSI"), sDsi2 = Path.Combine(sUserDir, "2.DSI");
			RunScanMonitor(true, sDsi1, sDsi2);
			Assert.False(File.Exists(sTiff));
			Assert.False(File.Exists(sPdf));
			Assert.True(File.Exists(sBroken));
			Assert.False(File.Exists(Path.Combine(sUserDir, "3.DSI")));
			string[] asPages = ObriRo.BarcodeFile.GetPages(sDsi1, 0);
			string[] asPdfPages = ObriRo.BarcodeFile.GetPages(sDsi2, 0);
			if (asPages.Length == 3)
			{
				string[] a = asPages; asPages = asPdfPages; asPdfPages = a;
			}
			string sTiffPage = Assert.Single(asPages);
			using (var page = new Bitmap(sTiffPage))
				Assert.Equal(400, page.Width);
			Assert.Equal(3, asPdfPages.Length);
			foreach (string sPage in asPdfPages)
				using (var pdf = new Dorneno.MiraTix.DornenoPDFFile(sPage))
					Assert.Equal(1, pdf.Pages);
		}
	}
}
