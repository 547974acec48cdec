using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Dorneno.BackgroundServices;
using Dorneno.DornenoApp;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace BackgroundServices.Tests
{
	/// <summary>The jobs of 460 that wait for the TorraDex site library (012) or engine members written for it: continuous
	/// processes run by AldeRix.exe by name, one-shot jobs called as the service host calls them (its BaseService makes
	/// the job by its default constructor, sets its user and parameters and runs Work).</summary>
	public class BackgroundJobsTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "t5_bgjobs_tests";
		private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
		private readonly string m_sIni = Path.Combine(Path.GetTempPath(), "t5_bgjobs_QuanoBex.ini");
		private readonly object m_oPreviousIniPath;
		private readonly string m_sScans = Path.Combine(Path.GetTempPath(), "t5_bgjobs_scans");

		public BackgroundJobsTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\nSCANSOURCE=" + m_sScans + "\n");
			using (var key = Registry.LocalMachine.CreateSubKey(SettingsKey))
			{
				m_oPreviousIniPath = key.GetValue("AdminIniPath");
				key.SetValue("AdminIniPath", m_sIni);
			}
			using (var app = new App(m_sIni, null))
				app.DataConn.UpgradeDbVersion();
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
			if (Directory.Exists(m_sScans))
				Directory.Delete(m_sScans, true);
		}

		private static object Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				return new MySqlCommand(sSql, conn).ExecuteScalar();
			}
		}

		/// <summary>The thesaurus tables as DornenoCatchwordTerm makes them on first use (once a process, so not for each test's database).</summary>
		private static void CreateThesaurusTables()
		{
			Exec("CREATE TABLE " + Database + ".CATCHWORD (ITEM_KEY VARCHAR(32) NOT NULL PRIMARY KEY, CTW_DESC VARCHAR(255), CTW_PATH VARCHAR(2000), CTW_PATH_DESC TEXT, " +
				"CTW_LEVEL INT, CTW_OBSOLETE SMALLINT, CTW_SCOPE_NOTE TEXT, CTW_DELETED VARCHAR(32))");
			Exec("CREATE TABLE " + Database + ".CATCHWORDREL (CATCHWORDREL_KEY VARCHAR(32) NOT NULL PRIMARY KEY, CTW_KEY VARCHAR(32), CTW_REL_KEY VARCHAR(32), CTW_RELTYPE VARCHAR(8))");
		}

		/// <summary>AldeRix.exe runs the continuous process (full type name) for one round; in a container its worker then
		/// keeps the task until its next round, so it is stopped as the services stop it once the round's result is there.</summary>
		private static void RunInAldeRix(string sProcess, Func<bool> done)
		{
			string sBin = AppDomain.CurrentDomain.BaseDirectory, sExe = Path.Combine(sBin, "AldeRix.exe");
			bool bMono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, (bMono ? "\"" + sExe + "\" " : "") + "Dorneno.BackgroundServices.ContinuousBackgroundServices." + sProcess)
				{ UseShellExecute = false, WorkingDirectory = sBin, RedirectStandardInput = true };
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(start))
			{
				for (int i = 0; i < 180 && !done() && !p.HasExited; i++)
					Thread.Sleep(500);
				if (!p.HasExited)
				{
					p.StandardInput.WriteLine("kill");
					if (!p.WaitForExit(10000))
						p.Kill();
				}
			}
		}

		[Fact]
		public void AnAutoResumePostponementPastItsEndIsResumed()
		{
			Exec("INSERT INTO " + Database + ".ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_CREATED, ITEM_TIMESTAMP, PROCESSED) VALUES " +
				"('L1', 'WORKFLOWLINKINSTANCE', '20260101000000', '20260101000000', 'N'), ('L2', 'WORKFLOWLINKINSTANCE', '20260101000000', '20260101000000', 'N')");
			// L1 was postponed for auto resume until yesterday; L2 until next week.
			Exec("INSERT INTO " + Database + ".POSTPONEMENT (WFLINKINSTANCE_KEY, STARTDATE, EXPECTED_ENDDATE, AUTORESUME) VALUES " +
				"('L1', DATE_SUB(NOW(), INTERVAL 5 DAY), DATE_SUB(NOW(), INTERVAL 1 DAY), 1), ('L2', DATE_SUB(NOW(), INTERVAL 5 DAY), DATE_ADD(NOW(), INTERVAL 7 DAY), 1)");

			RunInAldeRix("PostponementAutoResume", () => Exec("SELECT ENDDATE FROM " + Database + ".POSTPONEMENT WHERE WFLINKINSTANCE_KEY = 'L1'") is DateTime);

			Assert.Equal("L1", Exec("SELECT GROUP_CONCAT(WFLINKINSTANCE_KEY) FROM " + Database + ".POSTPONEMENT WHERE ENDDATE IS NOT NULL"));
			Assert.Equal("5", Exec("SELECT POSTPONED_DAYS FROM " + Database + ".POSTPONEMENT WHERE WFLINKINSTANCE_KEY = 'L1'").ToString());
		}

		[Fact]
		public void AWaitLinkTakesItsDueDateFromTheFieldOfItsItem()
		{
			using (var app = new App(m_sIni, null))
				app.Config.SetGlobalVar("WAITLINKDUEDATELASTITERATION", "20260101000000");
			// The wait link (NUM1 4) takes its due date (NUM4 5) from the item's DATE1; W1 of a running workflow, W2 of one
			// whose item was unlinked from it.
			Exec("INSERT INTO " + Database + ".ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_CREATED, ITEM_TIMESTAMP, NUM1, NUM4, TEXT2, IT_PARENT_KEY, URL, PROCESSED, DATE1) VALUES " +
				"('WL', 'WORKFLOWLINK', '20260101000000', '20260101000000', 4, 5, 'DATE1', NULL, NULL, NULL, NULL), " +
				"('D1', 'DOCUMENT', '20260101000000', '" + DateTime.Now.ToString("yyyyMMddHHmmss") + "', NULL, NULL, NULL, NULL, NULL, 'N', '2027-03-01'), " +
				"('WF1', 'WORKFLOWINSTANCE', '20260101000000', '20260101000000', NULL, NULL, NULL, NULL, 'D1', 'N', NULL), " +
				"('WF2', 'WORKFLOWINSTANCE', '20260101000000', '20260101000000', NULL, NULL, NULL, NULL, 'D1', 'N', NULL), " +
				"('W1', 'WORKFLOWLINKINSTANCE', '20260101000000', '20260101000000', 4, NULL, NULL, 'WL', 'D1', 'N', NULL), " +
				"('W2', 'WORKFLOWLINKINSTANCE', '20260101000000', '20260101000000', 4, NULL, NULL, 'WL', 'D1', 'N', NULL)");
			Exec("INSERT INTO " + Database + ".ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES " +
				"('R1', 'D1', 'DOCUMENT', 'WF1', 'WORKFLOWINSTANCE', 'DOCUMENTWF'), " +
				"('R2', 'WF1', 'WORKFLOWINSTANCE', 'W1', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK'), " +
				"('R3', 'WF2', 'WORKFLOWINSTANCE', 'W2', 'WORKFLOWLINKINSTANCE', 'WFINSTANCELINK')");

			RunInAldeRix("WaitLinkDueDateUpdater", () => Exec("SELECT SESSION_VALUE FROM " + Database + ".GLOBAL_VAR WHERE SESSION_VARIABLE = 'WAITLINKDUEDATELASTITERATION'") as string != "20260101000000");

			Assert.Equal("2027-03-01", Exec("SELECT DATE_FORMAT(DATE3, '%Y-%m-%d') FROM " + Database + ".ITEM WHERE ITEM_KEY = 'W1'"));
			Assert.Equal(DBNull.Value, Exec("SELECT DATE3 FROM " + Database + ".ITEM WHERE ITEM_KEY = 'W2'"));
		}

		[Fact]
		public void TheThesaurusReindexCountsTheTermsLevelsAndPathsAgain()
		{
			CreateThesaurusTables();
			Exec("INSERT INTO " + Database + ".CATCHWORD (ITEM_KEY, CTW_DESC, CTW_PATH, CTW_LEVEL) VALUES " +
				"('T1', 'Buildings', 'T1', 3), ('T2', 'Schools', 'T1|T2', 0), ('T3', 'Primary schools', 'T1|T2|T3', 7)");

			var job = new DornenoBackgroundProcessThesaurusReindex { User = "ADMIN" };
			job.SetParameters(string.Empty);
			job.Work();

			Assert.True(job.Done);
			Assert.Equal("0,1,2", Exec("SELECT GROUP_CONCAT(CTW_LEVEL ORDER BY ITEM_KEY) FROM " + Database + ".CATCHWORD"));
			Assert.Equal("Buildings|Schools|Primary schools", Exec("SELECT CTW_PATH_DESC FROM " + Database + ".CATCHWORD WHERE ITEM_KEY = 'T3'"));
		}
			[Fact]
		public void TheScanPageProcessorDeletesTheSelectedPagesOfTheUsersScans()
		{
			// Two batches in the user's scan folder; both pages of batch 1 are selected for deletion.
			string sUserDir = Path.Combine(m_sScans, "ADMIN");
			Directory.CreateDirectory(sUserDir);
			File.WriteAllText(Path.Combine(sUserDir, "1.DSI"), "[INFO]\r\nPages=2\r\n");
			File.WriteAllText(Path.Combine(sUserDir, "1.000"), "page 1");
			File.WriteAllText(Path.Combine(sUserDir, "1.001"), "page 2");
			File.WriteAllText(Path.Combine(sUserDir, "2.DSI"), "[INFO]\r\nPages=1\r\n");
			File.WriteAllText(Path.Combine(sUserDir, "2.000"), "page 1");

			var job = (DornenoBackgroundProcess)Activator.CreateInstance(typeof(DornenoBackgroundProcess).Assembly.GetType("Dorneno.BackgroundServices.DecosBackgroundProcessScanPageProcessor"));
			job.User = "admin";
			job.SetParameters("<PARAMETERS><PARAMETER KEY=\"ACTION\" VALUE=\"SDELETE\" /><PARAMETER KEY=\"TOTALPAGES\" VALUE=\"2\" />" +
				"<PARAMETER KEY=\"SELECTEDNODES\" VALUE=\"Root_Scans_1.DSI_1.000|Root_Scans_1.DSI_1.001\" /></PARAMETERS>");
			job.BuildStatusURL();
			job.Work();

			Assert.True(job.Done);
			Assert.False(File.Exists(Path.Combine(sUserDir, "1.000")));
			Assert.False(File.Exists(Path.Combine(sUserDir, "1.001")));
			Assert.False(File.Exists(Path.Combine(sUserDir, "1.DSI")));
			Assert.True(File.Exists(Path.Combine(sUserDir, "2.000")));
			Assert.True(File.Exists(Path.Combine(sUserDir, "2.DSI")));
		}
			[Fact]
		public void TheDeleteJobDeletesATermOfTheThesaurusWithTheTermsBelowIt()
		{
			CreateThesaurusTables();
			Exec("INSERT INTO " + Database + ".CATCHWORD (ITEM_KEY, CTW_DESC, CTW_PATH, CTW_LEVEL) VALUES ('T1', 'Buildings', 'T1', 0), " +
				"('T2', 'Schools', 'T1|T2', 1), ('T3', 'Primary schools', 'T1|T2|T3', 2), ('T4', 'Offices', 'T1|T4', 1)");
			Exec("INSERT INTO " + Database + ".CATCHWORDREL (CATCHWORDREL_KEY, CTW_KEY, CTW_REL_KEY, CTW_RELTYPE) VALUES ('C1', 'T3', 'T4', 'RT')");

			var job = new DornenoBackgroundProcessDeleteContainer { User = "admin" };
			job.SetParameters("CATCHWORD|T2");
			job.BuildStatusURL();
			job.Work();

			Assert.True(job.Done);
			Assert.Equal("T1,T4", Exec("SELECT GROUP_CONCAT(ITEM_KEY ORDER BY ITEM_KEY) FROM " + Database + ".CATCHWORD WHERE CTW_DELETED IS NULL"));
			Assert.Equal(0L, Exec("SELECT COUNT(*) FROM " + Database + ".CATCHWORDREL"));
		}
			[Fact]
		public void TheScanReindexRelinksTheFilesAndNumbersTheScanGroupsOfADocument()
		{
			// Three scanned files of a document, their parent key lost and their scan groups 5, 5 and 9.
			Exec("INSERT INTO " + Database + ".ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_CREATED, ITEM_TIMESTAMP, BOL1, NUM3) VALUES " +
				"('D1', 'DOCUMENT', '20260101000000', '20260101000000', NULL, NULL), ('B1', 'BLOB', '20260101000000', '20260101000000', 1, 5), " +
				"('B2', 'BLOB', '20260101000000', '20260101000000', 1, 5), ('B3', 'BLOB', '20260101000000', '20260101000000', 1, 9)");
			Exec("INSERT INTO " + Database + ".ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY, SEQUENCE, PRIMARY_REL) VALUES " +
				"('R1', 'D1', 'DOCUMENT', 'B3', 'BLOB', 'DOCUMENTTIFF', 3, '1'), ('R2', 'D1', 'DOCUMENT', 'B1', 'BLOB', 'DOCUMENTTIFF', 1, '1'), " +
				"('R3', 'D1', 'DOCUMENT', 'B2', 'BLOB', 'DOCUMENTTIFF', 2, '1')");

			var job = new DecosBackgroundProcessScansReindex { User = "admin" };
			job.SetParameters(string.Empty);
			job.BuildStatusURL();
			job.Work();

			Assert.True(job.Done);
			Assert.Equal("B1:D1:1,B2:D1:2,B3:D1:3", Exec("SELECT GROUP_CONCAT(CONCAT(ITEM_KEY, ':', IT_PARENT_KEY, ':', NUM3) ORDER BY ITEM_KEY) FROM " + Database + ".ITEM WHERE ITEMTYPE_KEY = 'BLOB'"));
		}

		[Fact]
		public void TheContactReindexLeavesTheContactsOfAFileOnNoContainerOnTheirFile()
		{
			// F1 lies on container C1, whose default contact is K0; F2, the next file, lies on no container.
			Exec("INSERT INTO " + Database + ".ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_CREATED, ITEM_TIMESTAMP, IT_PARENT_KEY) VALUES " +
				"('C1', 'CONTAINER', '20260101000000', '20260101000000', NULL), ('F1', 'FOLDER', '20260101000000', '20260101000000', NULL), " +
				"('F2', 'FOLDER', '20260101000000', '20260101000000', NULL), ('K0', 'CONTACT', '20260101000000', '20260101000000', 'C1'), " +
				"('K1', 'CONTACT', '20260102000000', '20260102000000', 'F1'), ('K2', 'CONTACT', '20260103000000', '20260103000000', 'F2')");
			Exec("INSERT INTO " + Database + ".ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE, RELTYPE_KEY) VALUES " +
				"('R1', 'C1', 'CONTAINER', 'F1', 'FOLDER', 'CONTAINERFOLDER'), ('R2', 'C1', 'CONTAINER', 'K0', 'CONTACT', 'CONTAINERDEFAULTCONTACT'), " +
				"('R3', 'F1', 'FOLDER', 'K1', 'CONTACT', 'FOLDERCONTACT'), ('R4', 'F2', 'FOLDER', 'K2', 'CONTACT', 'FOLDERCONTACT')");

			var job = (DornenoBackgroundProcess)Activator.CreateInstance(typeof(DornenoBackgroundProcess).Assembly.GetType("Dorneno.BackgroundServices.DecosBackgroundProcessContactReindex"));
			job.User = "ADMIN";
			job.SetParameters(string.Empty);
			job.BuildStatusURL();
			job.Work();

			Assert.True(job.Done);
			Assert.Equal("K0", Exec("SELECT IT_PARENT_KEY FROM " + Database + ".ITEM WHERE ITEM_KEY = 'K1'"));
			Assert.Equal("F2", Exec("SELECT IT_PARENT_KEY FROM " + Database + ".ITEM WHERE ITEM_KEY = 'K2'"));
		}
			[Fact]
		public void AScheduledManagementReportIsGivenItsNextDateFromItsSchedule()
		{
			// (The report layouts' texts are not shipped, so 207 renders no file here and nothing is mailed.)
			DateTime dtDue = DateTime.Today.AddDays(-1).AddHours(8);
			string sReport;
			using (var app = new App(m_sIni, null))
			{
				app.User = new Dorneno.EvdaBex.DornenoUser(app, "admin");
				var book = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				((Dorneno.GaltaNia.IGaltaNia)book).Application = app;
				Assert.True(book.NewItem("CONTAINER", "REPORT", "RPTMANAGEMENTREPORTS", "Management reports"));
				Dorneno.GaltaNia.IGaltaNia report = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("REPORT");
				report.Application = app;
				Assert.True(report.NewItem("RPTMANAGEMENTREPORTS", "REPORT"));
				report.ItemDataRow["BOL3"] = 1;
				report.ItemDataRow["NUM1"] = 0;
				report.ItemDataRow["DATE1"] = dtDue;
				report.Commit();
				sReport = report.ItemKey;
				// Daily, every other day, as the scheduler page (011) keeps it.
				Assert.True(app.Item.SetItemMemo(sReport, "<ManagementReport Recipients=\"manager@example.org\" EmailText=\"Cases\" RecurType=\"DAILY\" EveryWeekDay=\"false\" DayInterval=\"2\" />"));
			}

			RunInAldeRix("DornenoContinuousBackgroundProcessManagementReportGeneration", () => (Exec("SELECT DATE1 FROM " + Database + ".ITEM WHERE ITEM_KEY = '" + sReport + "'") as DateTime?) != dtDue);

			Assert.Equal(dtDue.AddDays(2), Exec("SELECT DATE1 FROM " + Database + ".ITEM WHERE ITEM_KEY = '" + sReport + "'"));
		}

		[Fact]
		public void TheZipJobSkipsAFileWhoseItemIsGoneAndZipsTheOthers()
		{
			string sRoot = Path.Combine(Path.GetTempPath(), "t5_bgjobs_zip");
			Directory.CreateDirectory(Path.Combine(sRoot, "docroot"));
			Directory.CreateDirectory(Path.Combine(sRoot, "temp"));
			string sDocument, sBlob;
			using (var app = new App(m_sIni, null))
			{
				app.Config.SetGlobalVar("DOCROOT", Path.Combine(sRoot, "docroot"));
				app.Config.SetGlobalVar("TEMPPATH", Path.Combine(sRoot, "temp"));
				app.User = new Dorneno.EvdaBex.DornenoUser(app, "ADMIN");
				var book = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
				((Dorneno.GaltaNia.IGaltaNia)book).Application = app;
				Assert.True(book.NewItem("ROOT", "DOCUMENT", "LETTERSBOOK", "Letters", "LETTERS"));
				Dorneno.GaltaNia.IGaltaNia doc = app.Item.CreateItem("LETTERSBOOK", "DOCUMENT");
				doc.Commit();
				sDocument = doc.ItemKey;
				string sFile = Path.Combine(sRoot, "letter.txt");
				File.WriteAllText(sFile, "Dear reader");
				var blob = (Dorneno.GaltaNia.IGaltaNiaBlob)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB");
				((Dorneno.GaltaNia.IGaltaNia)blob).Application = app;
				Assert.True(blob.NewItem(sDocument, "BLOB", "", sFile));
				sBlob = ((Dorneno.GaltaNia.IGaltaNia)blob).ItemKey;
			}
			try
			{
				// The first file chosen was deleted since; the letter is zipped all the same.
				var job = (DornenoBackgroundProcess)Activator.CreateInstance(typeof(DornenoBackgroundProcess).Assembly.GetType("Dorneno.BackgroundServices.DornenoBackgroundProcessGenerateZip"));
				job.User = "ADMIN";
				job.SetParameters("<PARAMETERS><PARAMETER KEY=\"MainItemKey\" VALUE=\"" + sDocument + "\"/><PARAMETER KEY=\"FILES\" VALUE='{\"FileKey\":\"GONE\",\"ChangedName\":\"old\"}|" +
					"{\"FileKey\":\"" + sBlob + "\",\"ChangedName\":\"letter\"}'/></PARAMETERS>");
				job.BuildStatusURL();
				job.Work();

				Assert.True(job.Done);
				using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(job.Output))
					Assert.Equal(new[] { "letter.txt" }, System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>(zip), e => e.Name));
			}
			finally
			{
				Directory.Delete(sRoot, true);
			}
		}

		[Fact]
		public void AnHtmlMailingIsSentForTheUserWhoMayChangeItsDocument()
		{
			// Only ALICE has rights on the letter; the mailing goes to the letter's own address.
			Exec("INSERT INTO " + Database + ".ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEM_CREATED, ITEM_TIMESTAMP, EMAIL1) VALUES ('D1', 'DOCUMENT', '20260101000000', '20260101000000', 'applicant@example.org')");
			Exec("INSERT INTO " + Database + ".ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, ITEM_KEY, ITEMRIGHT_KEY, USER_KEY) VALUES ('P1', 'D1', '0CAD', 'ALICE')");
			using (var app = new App(m_sIni, null))
			{
				app.Config.SetGlobalVar("SMTPSERVER", "127.0.0.1");
				app.Config.SetGlobalVar("SMTPPORT", "9126");
			}
			var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 9126);
			listener.Start();
			string sReceived = null;
			var server = new Thread(() =>
			{
				using (var client = listener.AcceptTcpClient())
				using (var stream = client.GetStream())
				using (var reader = new StreamReader(stream))
				using (var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" })
				{
					var sb = new System.Text.StringBuilder();
					writer.WriteLine("220 localhost");
					for (string line; (line = reader.ReadLine()) != null;)
					{
						sb.AppendLine(line);
						if (line.StartsWith("EHLO") || line.StartsWith("HELO")) writer.WriteLine("250 localhost");
						else if (line == "DATA") writer.WriteLine("354 go on");
						else if (line == ".") writer.WriteLine("250 kept");
						else if (line == "QUIT") { writer.WriteLine("221 bye"); break; }
						else if (line.StartsWith("MAIL") || line.StartsWith("RCPT")) writer.WriteLine("250 ok");
					}
					sReceived = sb.ToString();
				}
			}) { IsBackground = true };
			server.Start();
			try
			{
				var job = new DornenoBackgroundProcessSendHTMLMailing { User = "alice" };
				job.SetParameters("D1||Your permit|registry@town.example|Town registry|0|0");
				job.Work();

				server.Join(10000);
				Assert.Contains("RCPT TO:<applicant@example.org>", sReceived ?? string.Empty);
				Assert.Contains("Subject: Your permit", sReceived);
				Assert.Equal("0", Exec("SELECT SESSION_VALUE FROM " + Database + ".USER_VAR WHERE USER_KEY = 'ALICE' AND SESSION_VARIABLE = 'NOSENDFILESBYDEF'"));
			}
			finally
			{
				listener.Stop();
			}
		}

		[Fact]
		public void TheCatchwordImportOfAMissingFileIsNotReportedDone()
		{
			CreateThesaurusTables();
			var job = (DornenoBackgroundProcess)Activator.CreateInstance(typeof(DornenoBackgroundProcess).Assembly.GetType("Dorneno.BackgroundServices.DornenoBackgroundProcessImportCatchword"));
			job.User = "ADMIN";
			job.SetParameters("<PARAMETERS><IMPORT CTWNAME=\"Subjects\" CHOOSE_FILE=\"1\" GROUP_NODES=\"0\" IMPORT_RELATION=\"0\" IMP_VNG_LIST=\"1\" IMP_TAB_SEP_LIST=\"0\"" +
				" ACTION=\"NEW\" ROOT_ITEM_KEY=\"TH1\" FILE_PATH=\"" + Path.Combine(Path.GetTempPath(), "t5_bgjobs_no_thesaurus.txt") + "\"/></PARAMETERS>");
			job.BuildStatusURL();
			job.Work();

			Assert.True(job.Done);
			Assert.NotEqual("DONE", job.StatusText);
			Assert.NotEqual("NAVIGATETO", job.OutputAction);
		}
	}
}
