using System;
using System.IO;
using Dorneno;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using MySql.Data.MySqlClient;
using Xunit;

namespace DocumentEngine.Tests
{
	/// <summary>The rules the activities, book lists, forms and menus rest on: a status read in any language and the
	/// action book it puts an activity in (App.WorkFlow), a user's rights on a document (DornenoRights), a list's
	/// filter on its fields (DornenoFilter), a form's fields and their checks (DornenoProfile), the shared cache
	/// reset when what it was built from changes (App.Cache), and a mail sent over SMTP (App.Email); on an engine
	/// opened on MariaDB, its schema from the shipped scripts.</summary>
	public class WorkflowRightsCacheTests : IDisposable
	{
		private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
		private const string Database = "e2_wfrights_tests";
		private readonly string m_sIni;
		private readonly App m_App;

		public WorkflowRightsCacheTests()
		{
			Exec("DROP DATABASE IF EXISTS " + Database + "; CREATE DATABASE " + Database);
			var csb = new MySqlConnectionStringBuilder(Server);
			m_sIni = Path.Combine(Path.GetTempPath(), "e2_wfrights_QuanoBex.ini");
			File.WriteAllText(m_sIni, "[QuanoBex]\nCONNECT=DRIVER={MySQL ODBC 8.0 Unicode Driver};SERVER=" + csb.Server + ";DATABASE=" + Database +
				";USER=" + csb.UserID + ";PASSWORD=" + csb.Password + ";\nSQLDIRPATH=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MySql") + "\n");
			m_App = new App(m_sIni, null);
			m_App.DataConn.UpgradeDbVersion();
		}

		public void Dispose()
		{
			Exec("DROP DATABASE IF EXISTS " + Database);
			File.Delete(m_sIni);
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
		public void AStatusInAnyLanguageIsComparedInDutchAndPutsTheActivityInTheHandlersBook()
		{
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, STRING_KEY) VALUES ('ST_DONE', 'TABLECON', 'S_DONE');" +
				" INSERT INTO ITEMREL (ITEMREL_KEY, PARENT_KEY, CHILD_KEY, CHILD_TYPE) VALUES ('R1', 'ACTSTATUSTBL', 'ST_DONE', 'TABLECON');" +
				" INSERT INTO DORNENO_STRING (STRING_KEY, LANGUAGE_CODE, DESCRIPTION) VALUES ('S_DONE', 'NL', 'Afgehandeld'), ('S_DONE', 'EN', 'Handled')");

			string sStatus = m_App.WorkFlow.TranslateStatus("handled");
			Assert.Equal("Afgehandeld", sStatus);
			Assert.Equal("Handled", m_App.WorkFlow.TranslateStatus("Afgehandeld", "EN"));
			Assert.Equal("WATCH", m_App.WorkFlow.TranslateStatus("WATCH"));

			Assert.Equal("AB_HANDLED_JDOE", m_App.WorkFlow.GetActionBookKey("jdoe", sStatus));
			Assert.Equal("AB_INACTIVE_JDOE", m_App.WorkFlow.GetActionBookKey("jdoe", "Wacht"));
			Assert.Equal("", m_App.WorkFlow.GetActionBookKey("", sStatus));

			// A user's action books are keyed by the first 18 characters of the name; the book still tells whose it is.
			string sBook = m_App.Item.InitActionBook("ACTIVE", "Actief", "Alexandra.Vandenberghe", false);
			Assert.Equal(m_App.WorkFlow.GetActionBookKey("alexandra.vandenberghe", "Actief"), sBook);
			Assert.Equal("AB_ROOT_ALEXANDRA.VANDENBE", m_App.Item.GetItemParent(sBook));
			Assert.Equal("ALEXANDRA.VANDENBERGHE", m_App.WorkFlow.GetActionBookUserName(sBook));
		}

		private static string UserRow(string sName, string sItemKey)
		{
			return "('" + NortaLia.DornenoEncrypt(sName) + "', '" + NortaLia.DornenoGetKCV(sName) + "', '|P_CLERKS|', '" + NortaLia.DornenoEncrypt(sItemKey) + "')";
		}

		[Fact]
		public void ADocumentTakesItsBooksRightsTheUsersOwnRowBeforeItsProfilesAndNoneForOthers()
		{
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, ITEMTYPE_KEY2, IT_PARENT_KEY) VALUES ('BOOK1', 'CONTAINER', 'DOCUMENT', 'DOCUMENT'), ('DOC1', 'DOCUMENT', NULL, 'BOOK1');" +
				" INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, USERPROFILE_KEY, ITEM_KEY) VALUES " + UserRow("CLERK", "U1") + ", " + UserRow("BOSS", "U2") + ";" +
				" INSERT INTO ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, ITEM_KEY, ITEMRIGHT_KEY, USERPROFILE_KEY) VALUES ('IU1', 'BOOK1', '0C', 'P_CLERKS')");

			m_App.User = new DornenoUser(m_App, "clerk");
			var clerk = new DornenoRights(m_App, "DOC1", "DOCUMENT", m_App.User, null);
			Assert.True(clerk.MayView && clerk.MayEdit);
			Assert.False(clerk.MayAdd || clerk.MayDelete);

			new DornenoRights(m_App).SetUserItemRights("boss", "BOOK1", 15);
			var boss = new DornenoRights(m_App, "DOC1", "", "boss", "");
			Assert.True(boss.MayDelete);

			var other = new DornenoRights(m_App, "DOC1", "", "visitor", "");
			Assert.False(other.MayView);
			// The user's own action books are the user's alone.
			Assert.NotEqual(0, new DornenoRights(m_App).CalculateRightsForSpecialContainer("AB_ACTIVE_CLERK"));
			Assert.Equal(0, new DornenoRights(m_App).CalculateRightsForSpecialContainer("AB_ACTIVE_BOSS"));

			// Read once for the user, the rows answer as the table does.
			m_App.Cache.Rights.CacheAllUserRights();
			Assert.True(new DornenoRights(m_App, "DOC1", "DOCUMENT", m_App.User, null).MayEdit);
		}

		[Fact]
		public void AListFilterFindsDocumentsByAValueAPatternOrAnEmptyFieldAndNoneForAnUnknownValue()
		{
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, TEXT2, NUM1) VALUES" +
				" ('D1', 'DOCUMENT', 'BOOK1', 'Permit O''Brien', 'A-1', 3), ('D2', 'DOCUMENT', 'BOOK1', 'Permit Smith', NULL, 5), ('D3', 'DOCUMENT', 'BOOK2', 'Permit Jones', 'A-1', 3)");
			Func<DornenoFilter, string> find = f => string.Join(",", Keys("SELECT I.ITEM_KEY FROM ITEM I WHERE I.IT_PARENT_KEY = 'BOOK1' AND " + f.GetFilterSQL("I") + " ORDER BY I.ITEM_KEY"));

			var filter = new DornenoFilter(m_App, null);
			filter.AddFilter("SUBJECT1", "Permit O'Brien");
			Assert.Equal("D1", find(filter));

			filter.ClearFilter();
			filter.AddFilter("SUBJECT1", "permit*");
			filter.AddFilter("TEXT2", "IS NULL");
			Assert.Equal("D2", find(filter));

			filter.ClearFilter();
			filter.AddFilter("NUM1", ">=4 OR =3");
			Assert.Equal("D1,D2", find(filter));

			filter.ClearFilter();
			filter.AddFilter("SUBJECT1", "Unknown");
			Assert.Equal("", find(filter));

			// A bracket left open cannot be read: the field is left out and the filter says so.
			filter.AddFilter("TEXT2", "(A-1 OR IS NULL");
			filter.GetFilterSQL("I");
			Assert.Equal(DornenoFilter.SqlErrorMsgIds.stInvalidValue, filter.SqlErrorMsgId);
		}

		[Fact]
		public void AFormProfileHasItsFormFieldsCaptionedInTheUsersLanguageAndRefusesAMissingMandatoryValue()
		{
			Exec("USE " + Database + "; INSERT INTO ITEMFIELD (ITEMFIELD_KEY, ITEMPROFILE_KEY, FIELD, STRING_KEY, MANDATORY, SHOW_IN_FORM, USED_LEN, INPUTMASK) VALUES" +
				" ('F1', 'DOCUMENT', 'SUBJECT1', 'S_SUBJ', 1, 1, 10, NULL), ('F2', 'DOCUMENT', 'ZIPCODE', NULL, 0, 1, 7, '9999 AA'), ('F3', 'DOCUMENT', 'TEXT9', NULL, 1, 0, 10, NULL);" +
				" INSERT INTO DORNENO_STRING (STRING_KEY, LANGUAGE_CODE, STRING_TYPE, DESCRIPTION) VALUES ('S_SUBJ', 'EN', 'SINGULAR', 'Subject'), ('S_SUBJ', 'NL', 'SINGULAR', 'Onderwerp')");
			m_App.User = new DornenoUser(m_App, "clerk") { Language = "EN" };

			var profile = new DornenoProfile(m_App, DornenoProfile.GetDefaultProfileByType("document"), DornenoProfile.ProfileType.Form);
			profile.Load();
			Assert.Equal(2, profile.Count);
			Assert.Equal("Subject", profile["SUBJECT1", true].Description);
			Assert.Null(profile.FindField("TEXT9"));

			Assert.Equal("Subject: a value is required", profile.ValidateItem(new System.Collections.Hashtable { { "ZIPCODE", "1234 AB" } }, DornenoProfile.ValidateItemFormat.NotifyBookValidationErrors, null));
			Assert.Equal("", profile.ValidateItem(new System.Collections.Hashtable { { "SUBJECT1", "Permit" } }, DornenoProfile.ValidateItemFormat.NotifyBookValidationErrors, null));
			Assert.Equal("1234AB", DornenoProfile.StripInputMaskFromValue(profile["ZIPCODE", true], "1234 AB"));
			Assert.Equal("", DornenoProfile.StripInputMaskFromValue("9999 AA", "AB 1234", false, true));
		}

		[Fact]
		public void AMailIsSentThroughTheSmtpServerFromTheDornenoMailboxWithItsFile()
		{
			var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 9121);
			listener.Start();
			string sReceived = null;
			var server = new System.Threading.Thread(() =>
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
				m_App.Config.SetGlobalVar("SMTPSERVER", "127.0.0.1");
				m_App.Config.SMTPPort = 9121;
				Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, URL, SURNAME) VALUES ('EMAIL_.DORNENO', 'MAILBOX', 'registry@town.example', 'Town registry')");
				string sFile = Path.Combine(Path.GetTempPath(), "e2_report.txt");
				File.WriteAllText(sFile, "report");
				var p = new Dorneno.DornenoApp.Email.SendEmailParameter();
				p.Initialize();
				p.To = "clerk@town.example; boss@town.example";
				p.Subject = "Monthly report";
				p.BodyText = "See the file.";
				p.AddAttachment(sFile);

				Assert.True(m_App.Email.SendEmail(p));
				server.Join(10000);
				Assert.Contains("MAIL FROM:<registry@town.example>", sReceived);
				Assert.Contains("RCPT TO:<boss@town.example>", sReceived);
				Assert.Contains("Subject: Monthly report", sReceived);
				Assert.Contains("e2_report.txt", sReceived);

				// Without recipients nothing is sent.
				p.To = "";
				Assert.False(m_App.Email.SendEmail(p));
			}
			finally
			{
				listener.Stop();
			}
		}

		private string[] Keys(string sSql)
		{
			var ds = new System.Data.DataSet();
			m_App.DataConn.SqlQuery(sSql, ds, "ITEM");
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<System.Data.DataRow>(ds.Tables[0].Rows), r => r[0].ToString()));
		}

		[Fact]
		public void ResettingABookDropsTheTextsBuiltBelowItAndAMenuResetOnlyThatUsersMenu()
		{
			Exec("USE " + Database + "; INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY) VALUES ('DOCUMENT', 'CONTAINER', NULL), ('BOOK1', 'CONTAINER', 'DOCUMENT'), ('FOLDER', 'CONTAINER', NULL)");
			string sDepends = m_App.Cache.CacheDepends("BOOK1");
			Assert.Equal("BOOK-DOCUMENT", sDepends);
			m_App.Cache.Add("<books/>", "BOOKLIST_BOOK1", sDepends, "jdoe", null);
			m_App.Cache.Add("<folders/>", "BOOKLIST_F", m_App.Cache.CacheDepends("FOLDER"), "jdoe", null);
			m_App.Cache.Add("<menu/>", "MENU_EN_AB_ROOT", "MENU", "jdoe");
			m_App.Cache.Add("<menu/>", "MENU_EN_AB_ROOT", "MENU", "other");
			Assert.Equal("<books/>", m_App.Cache.Get("BOOKLIST_BOOK1", "JDOE"));

			m_App.Cache.CacheReset("BOOK", "", m_App.Cache.CacheDependsItemType("BOOK1"));
			Assert.Equal("", m_App.Cache.Get("BOOKLIST_BOOK1", "jdoe"));
			Assert.Equal("<folders/>", m_App.Cache.Get("BOOKLIST_F", "jdoe"));

			m_App.Cache.CacheReset("MENU_NL_AB_ROOT|MENU_EN_AB_ROOT", "jdoe");
			Assert.Equal("", m_App.Cache.Get("MENU_EN_AB_ROOT", "jdoe"));
			Assert.Equal("<menu/>", m_App.Cache.Get("MENU_EN_AB_ROOT", "other"));
		}
	}
}
