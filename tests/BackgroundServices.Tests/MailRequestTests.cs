using System;
using System.IO;
using System.Linq;
using System.Text;
using Dorneno.BackgroundServices;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Office.AddIn.Model;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Xunit;

namespace BackgroundServices.Tests
{
	/// <summary>The mail request job (PROCESSMAILREQUEST, 460's DornenoBackgroundProcessMailRequest on 518/532's Email)
	/// started by its name as the service host starts a background process: the mail the Office add-in uploaded in
	/// slices is saved as an EML file with its attachments in a ZIP, and its metadata is kept for the web part.</summary>
	public class MailRequestTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "n11_mailrequest_tests";
		private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
		private readonly string m_sRoot = Path.Combine(Path.GetTempPath(), "n11_mailrequest");
		private readonly string m_sIni;
		private readonly object m_oPreviousIniPath;

		public MailRequestTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			if (Directory.Exists(m_sRoot))
				Directory.Delete(m_sRoot, true);
			Directory.CreateDirectory(Path.Combine(m_sRoot, "common"));
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(m_sRoot, "QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nCOMMONPATH=" + Path.Combine(m_sRoot, "common") + "\n");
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
		public void AMailUploadedInSlicesIsSavedAsEmlWithItsAttachmentsAndMetadata()
		{
			const string sId = "AAMkAGI2TG93AAA=";
			string sMime = "From: Ann Sender <ann@example.org>\r\nTo: admin@example.org\r\nSubject: Permit 42\r\nMIME-Version: 1.0\r\n" +
				"Content-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n--b1\r\nContent-Type: text/html; charset=utf-8\r\n\r\n" +
				"<html><body><p>Dear &amp; welcome,</p><p>see the plan.</p></body></html>\r\n--b1\r\n" +
				"Content-Type: text/plain; name=\"plan.txt\"\r\nContent-Disposition: attachment; filename=\"plan.txt\"\r\nContent-Transfer-Encoding: base64\r\n\r\n" +
				Convert.ToBase64String(Encoding.ASCII.GetBytes("the plan")) + "\r\n--b1--\r\n";
			string sBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(sMime));
			int iHalf = sBase64.Length / 2;
			string sHash = Dorneno.Office.AddIn.Config.Hash(sId);
			using (var app = new App(m_sIni, null))
			{
				app.DataConn.UpgradeDbVersion();
				app.Config.SetGlobalMemo("FILESLICE_" + sHash + "_0", sBase64.Substring(0, iHalf));
				app.Config.SetGlobalMemo("FILESLICE_" + sHash + "_1", sBase64.Substring(iHalf));
			}

			var job = (DornenoBackgroundProcess)Activator.CreateInstance(typeof(DornenoBackgroundProcess).Assembly
				.GetType("Dorneno.BackgroundServices.DornenoBackgroundProcessMailRequest", true));
			Assert.Equal("PROCESSMAILREQUEST", job.GetName());
			job.User = "ADMIN";
			job.SetParameters(JsonConvert.SerializeObject(new MailRequest { Id = sId, Method = "Save", FileSliceCount = 2, Token = "t0ken" }));
			job.Work();

			string sEml = Directory.GetFiles(Path.Combine(m_sRoot, "common"), "*.eml").Single();
			Assert.Contains("Subject: Permit 42", File.ReadAllText(sEml));
			using (var zip = new ZipFile(Path.ChangeExtension(sEml, ".zip")))
			{
				ZipEntry entry = zip.Cast<ZipEntry>().Single();
				Assert.Equal("0", entry.Name);
				using (var reader = new StreamReader(zip.GetInputStream(entry)))
					Assert.Equal("the plan", reader.ReadToEnd());
			}
			using (var app = new App(m_sIni, null))
			{
				var metadata = JsonConvert.DeserializeObject<EmailMetaData>(app.Config.GetGlobalMemo("EMAILMETADATA_" + sHash, true));
				Assert.Equal("Permit 42", metadata.Subject);
				Assert.Equal("ann@example.org", metadata.From);
				Assert.True(metadata.IsReceived);
				Assert.Equal("Dear & welcome,\nsee the plan.", metadata.BodyText);
				Assert.Equal("plan.txt", metadata.Attachments.Single().Name);
				Assert.Equal("", app.Config.GetGlobalMemo("FILESLICE_" + sHash + "_0", true));
			}
		}

		[Fact]
		public void AMailUploadedAsPlainTextIsSavedWithItsAttachmentsSize()
		{
			const string sId = "AAMkAGI2TG94AAA=";
			string sMime = "From: Ann Sender <ann@example.org>\r\nTo: admin@example.org\r\nSubject: Permit 43\r\nMIME-Version: 1.0\r\n" +
				"Content-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n--b1\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nSee the plan.\r\n--b1\r\n" +
				"Content-Type: text/plain; name=\"plan.txt\"\r\nContent-Disposition: attachment; filename=\"plan.txt\"\r\nContent-Transfer-Encoding: base64\r\n\r\n" +
				Convert.ToBase64String(Encoding.ASCII.GetBytes("the plan")) + "\r\n--b1--\r\n";
			string sHash = Dorneno.Office.AddIn.Config.Hash(sId);
			using (var app = new App(m_sIni, null))
			{
				app.DataConn.UpgradeDbVersion();
				app.Config.SetGlobalMemo("FILESLICE_" + sHash + "_0", sMime);
			}

			var job = (DornenoBackgroundProcess)Activator.CreateInstance(typeof(DornenoBackgroundProcess).Assembly
				.GetType("Dorneno.BackgroundServices.DornenoBackgroundProcessMailRequest", true));
			job.User = "ADMIN";
			job.SetParameters(JsonConvert.SerializeObject(new MailRequest { Id = sId, Method = "Save", FileSliceCount = 1, Token = "t0ken" }));
			job.Work();

			Assert.Contains("Subject: Permit 43", File.ReadAllText(Directory.GetFiles(Path.Combine(m_sRoot, "common"), "*.eml").Single()));
			using (var app = new App(m_sIni, null))
			{
				var metadata = JsonConvert.DeserializeObject<EmailMetaData>(app.Config.GetGlobalMemo("EMAILMETADATA_" + sHash, true));
				Assert.Equal("plan.txt", metadata.Attachments.Single().Name);
				Assert.Equal(8, metadata.Attachments.Single().Size);
			}
		}
	}
}
