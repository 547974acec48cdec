using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Dorneno;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace IxviDex.Tests
{
	/// <summary>The mail jobs of the background services run by their worker (272, AldeRix.exe) as the services start
	/// them: the notify job writes a notification of an item linked to a folder into the outbox, the send job mails
	/// it (456) through the SMTP server set for the application, here a small one in the test.</summary>
	public class EmailNotifyTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "i8_mail_tests";
		private const int SmtpPort = 44441;
		private const int ImapPort = 44442;
		private const string SettingsKey = @"SOFTWARE\WOW6432Node\Dorneno\Settings";
		private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "i8_mail_tests");
		private readonly string m_sIni;
		private readonly object m_oPreviousIniPath;

		public EmailNotifyTests()
		{
			if (Directory.Exists(m_sDir))
				Directory.Delete(m_sDir, true);
			Directory.CreateDirectory(Path.Combine(m_sDir, "outbox"));
			m_sIni = Path.Combine(m_sDir, "QuanoBex.ini");
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") +
				"\nOUTBOXDIRECTORY=" + Path.Combine(m_sDir, "outbox") + "\nTEMPPATH=" + m_sDir + "\nSMTPPORT=" + SmtpPort + "\nSENDPERIOD=1\nCONTINOUSEMAILSENDTASKINTERVAL=1\n");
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
			Directory.Delete(m_sDir, true);
		}

		private static object Exec(string sSql)
		{
			using (var conn = new MySqlConnection(Server))
			{
				conn.Open();
				return new MySqlCommand(sSql, conn).ExecuteScalar();
			}
		}

		private static string UserRow(string sName, string sItemKey)
		{
			return "('" + NortaLia.DornenoEncrypt(sName) + "', '" + NortaLia.DornenoGetKCV(sName) + "', '" + NortaLia.DornenoEncrypt(sItemKey) + "', '" + NortaLia.DornenoGetKCV(sItemKey) + "')";
		}

		/// <summary>Runs one continuous process in the worker until bDone holds (or it ends), then stops it as the
		/// services stop a worker; false when it had to be killed.</summary>
		private static bool RunJob(string sClass, Func<bool> bDone)
		{
			string sBin = AppDomain.CurrentDomain.BaseDirectory, sExe = Path.Combine(sBin, "AldeRix.exe");
			string sProcess = "Dorneno.BackgroundServices.ContinuousBackgroundServices." + sClass;
			bool bMono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(bMono ? "mono" : sExe, (bMono ? "\"" + sExe + "\" " : "") + sProcess)
				{ UseShellExecute = false, WorkingDirectory = sBin, RedirectStandardInput = true };
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			bool bStopped = true;
			using (Process p = Process.Start(start))
			{
				try
				{
					for (int i = 0; i < 240 && !bDone() && !p.HasExited; i++)
						Thread.Sleep(250);
				}
				finally
				{
					if (!p.HasExited)
					{
						p.StandardInput.WriteLine("kill");
						p.WaitForExit(5000);
						if (!p.HasExited)
						{
							p.Kill();
							bStopped = false;
						}
					}
				}
			}
			return bStopped;
		}

		[Fact]
		public void ANotificationOfAnItemLinkedToAFolderIsMailedToTheFoldersUsersButNotToWhoLinkedIt()
		{
			using (var app = new Dorneno.DornenoApp.App(m_sIni, null))
			{
				app.DataConn.UpgradeDbVersion();
				app.Config.SetGlobalVar("SMTPSERVER", "127.0.0.1");
			}
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY, SUBJECT1, URL, SURNAME, EMAIL1, TEXT7) VALUES " +
				"('EMAIL_.DORNENO', 'CONTAINER', 'DOCUMENT', 'EMAIL', 'Dorneno', 'dorneno@example.test', 'Dorneno', NULL, NULL), " +
				"('FOLDER1', 'FOLDER', NULL, NULL, 'Permits', NULL, NULL, NULL, NULL), ('DOC1', 'DOCUMENT', NULL, 'FOLDER1', 'Request', NULL, NULL, NULL, NULL), " +
				"('U1', 'USRINFO', NULL, NULL, NULL, NULL, 'Alice', 'alice@example.test', 'ALICE'), ('U2', 'USRINFO', NULL, NULL, NULL, NULL, 'Bob', 'bob@example.test', 'BOB');" +
				" INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ITEM_KEY, ITEM_KCV) VALUES " + UserRow("ALICE", "U1") + ", " + UserRow("BOB", "U2") + ";" +
				" INSERT INTO ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, ITEM_KEY, ITEMRIGHT_KEY, USER_KEY) VALUES ('R1', 'FOLDER1', '0CAD', 'ALICE'), ('R2', 'FOLDER1', '0CAD', 'BOB');" +
				" INSERT INTO NOTIFICATIONS (ID, CREATEDON, USERNAME, ITEM_KEY, LINKED_ITEM_KEY) VALUES ('0A1B2C3D4E5F60718293A4B5C6D7E8F9', NOW(), 'BOB', 'FOLDER1', 'DOC1')");

			string sOutbox = Path.Combine(m_sDir, "outbox");
			RunJob("DornenoContinuousProcessEmailNotify", () => Directory.GetFiles(sOutbox, "mail*.txt").Length > 0);
			Assert.Single(Directory.GetFiles(sOutbox, "mail*.txt"));

			var smtp = new SmtpReceiver(SmtpPort);
			try
			{
				RunJob("DornenoContinuousProcessEmailSend", () => smtp.Messages.Count > 0);
				Assert.Single(smtp.Messages);
				SmtpReceiver.Mail mail = smtp.Messages[0];
				Assert.Equal(new[] { "alice@example.test" }, mail.To);
				Assert.Equal("dorneno@example.test", mail.From);
				Assert.Contains("Subject: Permits: Request", mail.Data);
				Assert.Empty(Directory.GetFiles(sOutbox, "mail*.txt"));
			}
			finally
			{
				smtp.Stop();
			}
		}

		[Fact]
		public void TheReceiveJobStopsBetweenItsRoundsWhenTheServicesStopIt()
		{
			using (var app = new Dorneno.DornenoApp.App(m_sIni, null))
				app.DataConn.UpgradeDbVersion();
			// A mailbox read over IMAP on this machine; the server here takes the connection and closes it.
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, SUBJECT1, URL, TEXT6, TEXT7) VALUES " +
				"('EMAIL_INBOX', 'CONTAINER', 'DOCUMENT', 'Inbox', 'inbox@example.test', 'inbox', '127.0.0.1');" +
				" INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, PARENT_TYPE, CHILD_KEY, CHILD_TYPE) VALUES ('R1', 'EMAIL', 'CONTAINER', 'EMAIL_INBOX', 'CONTAINER')");
			File.AppendAllText(m_sIni, "IMAPPORT=" + ImapPort + "\nRECVPERIOD=1\n");

			var imap = new TcpListener(IPAddress.Loopback, ImapPort);
			imap.Start();
			try
			{
				var accepted = imap.AcceptTcpClientAsync().ContinueWith(t => t.Result.Close());
				// Stopped during its first round, the job ends then, not after its next one a minute later.
				Assert.True(RunJob("DornenoContinuousProcessEmailReceive", () => accepted.IsCompleted));
				Assert.True(accepted.IsCompleted);
			}
			finally
			{
				imap.Stop();
			}
		}
	}

	/// <summary>A small SMTP server that keeps what it is sent: envelope and message text.</summary>
	internal class SmtpReceiver
	{
		public class Mail
		{
			public string From;
			public List<string> To = new List<string>();
			public string Data;
		}

		private readonly TcpListener m_listener;
		public readonly List<Mail> Messages = new List<Mail>();

		public SmtpReceiver(int iPort)
		{
			m_listener = new TcpListener(IPAddress.Loopback, iPort);
			m_listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			m_listener.Stop();
		}

		private void Serve()
		{
			try
			{
				while (true)
					using (TcpClient client = m_listener.AcceptTcpClient())
					using (NetworkStream ns = client.GetStream())
					{
						var reader = new StreamReader(ns, Encoding.ASCII);
						var writer = new StreamWriter(ns, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
						writer.WriteLine("220 localhost ESMTP");
						Mail mail = new Mail();
						string sLine;
						while ((sLine = reader.ReadLine()) != null)
						{
							string sCmd = sLine.ToUpperInvariant();
							if (sCmd.StartsWith("EHLO") || sCmd.StartsWith("HELO"))
								writer.WriteLine("250 localhost");
							else if (sCmd.StartsWith("MAIL FROM:"))
							{
								mail.From = sLine.Substring(10).Trim().Split(' ')[0].Trim('<', '>');
								writer.WriteLine("250 OK");
							}
							else if (sCmd.StartsWith("RCPT TO:"))
							{
								mail.To.Add(sLine.Substring(8).Trim().Split(' ')[0].Trim('<', '>'));
								writer.WriteLine("250 OK");
							}
							else if (sCmd == "DATA")
							{
								writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
								var sb = new StringBuilder();
								while ((sLine = reader.ReadLine()) != null && sLine != ".")
									sb.AppendLine(sLine.StartsWith("..") ? sLine.Substring(1) : sLine);
								mail.Data = sb.ToString();
								lock (Messages)
									Messages.Add(mail);
								mail = new Mail();
								writer.WriteLine("250 OK");
							}
							else if (sCmd == "QUIT")
							{
								writer.WriteLine("221 Bye");
								break;
							}
							else
								writer.WriteLine("250 OK");
						}
					}
			}
			catch (SocketException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
		}
	}
}
