using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorneno.Kcs.Configuration.Manager;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.Configuration.Tests
{
    /// <summary>
    /// A Native database made by the migrator, into which the configuration manager's program
    /// imports the defaults as the installer runs it (its components folder: this test's
    /// folder, which holds the ContactHistory Cdr). The settings of this process point at it.
    /// </summary>
    public sealed class ImportedNativeDatabase : IDisposable
    {
        public static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        public static readonly string[] ImportTypes = { "SchemaData", "ApplicationSettings", "HandlerSettings", "MasterPrivileges", "CultureString", "ReportDetail", "FullPrivilegeSet", "UpdateApplicationSettingsXml" };

        public string Database { get; } = "kcstest_cm_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public string ConnectionString => Server + ";database=" + Database;
        public Dictionary<string, int> ExitCodes { get; } = new Dictionary<string, int>();
        public string Output { get; private set; } = string.Empty;

        public ImportedNativeDatabase()
        {
            var builder = new MySqlConnectionStringBuilder(Server);
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseType", "MYS");
            Environment.SetEnvironmentVariable("ALDEVIK_EnvironmentType", "container");
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseServer", builder.Server);
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseNative", Database);
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseNativeUser", builder.UserID);
            Environment.SetEnvironmentVariable("ALDEVIK_DatabaseNativePassword", builder.Password);
            Query(Server, "CREATE DATABASE " + Database);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", ConnectionString, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);
            foreach (string type in ImportTypes)
            {
                ExitCodes[type] = RunManager("Import", "MySql", ConnectionString, type, AppDomain.CurrentDomain.BaseDirectory);
            }
            // The other three databases, which the tool screens use (the settings are read once a process).
            foreach (string kind in new[] { "Cdr", "Cache", "Report" })
            {
                Databases[kind] = Database + "_" + kind.ToLowerInvariant();
                Query(Server, "CREATE DATABASE " + Databases[kind]);
                Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + Databases[kind], "Dorneno.Kcs.Databases." + kind + ".dll", TextWriter.Null);
                Environment.SetEnvironmentVariable("ALDEVIK_Database" + kind, Databases[kind]);
                Environment.SetEnvironmentVariable("ALDEVIK_Database" + kind + "User", builder.UserID);
                Environment.SetEnvironmentVariable("ALDEVIK_Database" + kind + "Password", builder.Password);
            }
        }

        public Dictionary<string, string> Databases { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Runs the program as the startup tool and the installer do: every argument quoted.
        /// </summary>
        public int RunManager(params string[] args)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dorneno.Kcs.Configuration.Manager.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            string arguments = "\"" + string.Join("\" \"", args) + "\"";
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(start))
            {
                var error = process.StandardError.ReadToEndAsync();
                Output += process.StandardOutput.ReadToEnd() + error.Result;
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        public object Scalar(string sql, params object[] values)
        {
            return Query(ConnectionString, sql, values);
        }

        static object Query(string connectionString, string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            foreach (string database in Databases.Values.Concat(new[] { Database }))
            {
                Query(Server, "DROP DATABASE " + database);
            }
        }
    }

    [CollectionDefinition("Imported")]
    public class ImportedCollection : ICollectionFixture<ImportedNativeDatabase>
    {
    }

    [Collection("Imported")]
    public class ConfigurationManagerTests
    {
        readonly ImportedNativeDatabase _db;

        public ConfigurationManagerTests(ImportedNativeDatabase db)
        {
            _db = db;
        }

        [Fact]
        public void ImportStoresTheDefaultApplicationHandlerCultureStringPrivilegeAndReportSettings()
        {
            Assert.True(_db.ExitCodes.Values.All(code => code == 0), string.Join(", ", _db.ExitCodes.Select(p => p.Key + "=" + p.Value)) + "\n" + _db.Output);
            Assert.Equal(1L, _db.Scalar("SELECT COUNT(*) FROM Entity WHERE Fqdn = 'Dorneno.Kcs.ContactHistory.Entities.ContactMoment' AND IsPrimaryEntity = 1"));
            Assert.Equal("", _db.Scalar("SELECT SettingValue FROM ApplicationSettings WHERE SettingKey = 'KcsApplicationUrl'"));
            Assert.Equal("TRUE", _db.Scalar("SELECT Value FROM ConfigurationVariable WHERE Fqdn = 'Dorneno.Kcs.ContactHistory.Cdr' AND Name = 'HANDLERENABLED'"));
            // The Exchange task source names its settings class type Handler, not HANDLERSETTING.
            Assert.Equal("0;1;3;4", _db.Scalar("SELECT Value FROM ConfigurationVariable WHERE Fqdn = 'Dorneno.Kcs.Tasks.Exchange' AND Name = 'REQUIREDTASKSTATUS'"));
            Assert.Equal("Weekly report", _db.Scalar("SELECT Description FROM CultureString WHERE StringId = 'REPORTNAME_GENERAL_WEEKLY' AND LanguageId = 'en-US'"));
            Assert.Contains("<Mode BaseOnType=\"Employee\" />", (string)_db.Scalar("SELECT Settings FROM Report WHERE NameKey = 'REPORTNAME_GENERAL_WEEKLY'"));
            // The full rights set holds every privilege.
            long privileges = (long)_db.Scalar("SELECT COUNT(*) FROM Privilege");
            Assert.True(privileges > 0);
            Assert.Equal(privileges, _db.Scalar("SELECT COUNT(*) FROM PrivilegeSetItem WHERE PrivilegeSetId = '7b58cbb2836d5g02bce85641cd75d11b'"));
        }

        [Fact]
        public void SecondImportAddsNothing()
        {
            long settings = (long)_db.Scalar("SELECT COUNT(*) FROM ConfigurationVariable"), privileges = (long)_db.Scalar("SELECT COUNT(*) FROM Privilege");
            Assert.Equal(0, _db.RunManager("Import", "MySql", _db.ConnectionString, "HandlerSettings", AppDomain.CurrentDomain.BaseDirectory));
            Assert.Equal(0, _db.RunManager("Import", "MySql", _db.ConnectionString, "MasterPrivileges", AppDomain.CurrentDomain.BaseDirectory));
            Assert.Equal(settings, _db.Scalar("SELECT COUNT(*) FROM ConfigurationVariable"));
            Assert.Equal(privileges, _db.Scalar("SELECT COUNT(*) FROM Privilege"));
        }

        [Fact]
        public void UpdateConfigurationSetsTheValuesOfTheSettingsFile()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "<Settings><Setting fqdn=\"dorneno.kcs.contacthistory.cdr\" name=\"RssServicePortNumber\" value=\"12400\" /><ApplicationSetting name=\"ChatApplicationUrl\" value=\"http://127.0.0.1:9180/\" /></Settings>");
            try
            {
                Assert.Equal(0, _db.RunManager("UpdateConfiguration", "MySql", _db.ConnectionString, file));
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Equal("12400", _db.Scalar("SELECT Value FROM ConfigurationVariable WHERE Fqdn = 'Dorneno.Kcs.ContactHistory.Cdr' AND Name = 'RSSSERVICEPORTNUMBER'"));
            Assert.Equal("http://127.0.0.1:9180/", _db.Scalar("SELECT SettingValue FROM ApplicationSettings WHERE SettingKey = 'ChatApplicationUrl'"));
        }

        [Fact]
        public void ExportConfigurationWritesTheSettingsForUpdateConfiguration()
        {
            var folder = Path.Combine(Path.GetTempPath(), "kcstest-backup-" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.Equal(0, _db.RunManager("ExportConfiguration", "MySql", _db.ConnectionString, folder));
                var backup = System.Xml.Linq.XDocument.Load(Path.Combine(folder, "Configuration.xml")).Root;
                Assert.Equal("TRUE", backup.Elements("Setting").Single(e => (string)e.Attribute("fqdn") == "Dorneno.Kcs.ContactHistory.Cdr" && (string)e.Attribute("name") == "HANDLERENABLED").Attribute("value").Value);
                Assert.Single(backup.Elements("ApplicationSetting"), e => (string)e.Attribute("name") == "KcsApplicationUrl");
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void UnknownArgumentsAreRefused()
        {
            Assert.Equal(2, _db.RunManager("Export", "MySql", _db.ConnectionString, "HandlerSettings"));
        }
    }

    /// <summary>
    /// The screens, on an X display: this process's DISPLAY, or an Xvfb started for the tests.
    /// </summary>
    public sealed class Display : IDisposable
    {
        readonly Process _xvfb;

        public Display()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                return;
            }
            string display = ":" + (190 + Process.GetCurrentProcess().Id % 100);
            _xvfb = Process.Start(new ProcessStartInfo("Xvfb", display + " -nolisten tcp") { UseShellExecute = false });
            Environment.SetEnvironmentVariable("DISPLAY", display);
            System.Threading.Thread.Sleep(1500);
        }

        public void Dispose()
        {
            if (_xvfb != null && !_xvfb.HasExited)
            {
                _xvfb.Kill();
            }
        }
    }

    [Collection("Imported")]
    public class ScreenTests : IClassFixture<Display>
    {
        readonly ImportedNativeDatabase _db;

        public ScreenTests(ImportedNativeDatabase db, Display display)
        {
            _db = db;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void CultureStringScreenShowsTheImportedRowsAndSavesAnEdit()
        {
            using (var form = new frmCultureString())
            {
                form.Show();
                Application.DoEvents();
                var weekly = form.Rows.Single(c => c.StringId == "REPORTNAME_GENERAL_WEEKLY" && c.LanguageId == "nl-NL");
                Assert.Equal("Weekrapportage", weekly.Description);
                weekly.Description = "Weekoverzicht";
                form.SaveRows();
                form.Close();
            }
            Assert.Equal("Weekoverzicht", _db.Scalar("SELECT Description FROM CultureString WHERE StringId = 'REPORTNAME_GENERAL_WEEKLY' AND LanguageId = 'nl-NL'"));
        }

        [Fact]
        public void UserScreenSavesNoRowForTheGridsNewRow()
        {
            _db.Scalar("INSERT INTO Users (UserId, LogOnName) VALUES ('u0000000000000000000000000000002', 'editor')");
            using (var form = new frmUser())
            {
                form.Show();
                Application.DoEvents();
                var grid = form.Controls.OfType<DataGridView>().Single();
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                Application.DoEvents();
                // Out of the new row again, onto the row then edited: the grid keeps an empty row.
                var editor = form.Rows.Single(u => u.LogOnName == "editor");
                grid.CurrentCell = grid.Rows[form.Rows.IndexOf(editor)].Cells[1];
                Application.DoEvents();
                editor.FirstName = "Eddie";
                form.SaveRows();
                form.Close();
            }
            Assert.Equal("Eddie", _db.Scalar("SELECT FirstName FROM Users WHERE LogOnName = 'editor'"));
            Assert.Equal(0L, _db.Scalar("SELECT COUNT(*) FROM Users WHERE LogOnName IS NULL"));
        }

        [Fact]
        public void AdminMenuOpensEachScreen()
        {
            var items = new Dictionary<string, string>
            {
                ["userToolStripMenuItem"] = "frmUser",
                ["reportsToolStripMenuItem"] = "frmReport",
                ["cultureStringsToolStripMenuItem"] = "frmCultureString",
                ["customMenuToolStripMenuItem"] = "frmCustomMenuContent",
                ["handlerSettingsToolStripMenuItem1"] = "frmHandlerSettings",
                ["applicationSettingsToolStripMenuItem"] = "frmApplicationSettings",
                ["applicationCategoryToolStripMenuItem"] = "frmApplicationCategory",
                ["employeeImportExportToolStripMenuItem"] = "frmImportExportEmployee",
                ["settingComparerToolToolStripMenuItem"] = "frmSettingsComparer",
                ["dBMergeToolToolStripMenuItem"] = "frmDBMergetTool",
                ["xsltParserToolStripMenuItem"] = "frmXsltParser",
                ["socialMediaToolToolStripMenuItem"] = "frmFacebookTool",
                ["licenseToolStripMenuItem"] = "frmLicense",
                ["departmentIDCorrectToolToolStripMenuItem"] = "frmDepartmentIdCorrectionTool",
                ["duplicateFinderToolStripMenuItem"] = "frmDuplicateFinderTool",
                ["reportSyncToolToolStripMenuItem"] = "frmDataMigrationToRportTool",
            };
            _db.Scalar("INSERT INTO Users (UserId, LogOnName, LogOnPassword) VALUES ('u0000000000000000000000000000001', 'admin', @p0)", Dorneno.Kcs.Core.Global.Cryptographer.Encrypt("Secret#123"));
            var login = new frmLogin();
            login.Show();
            Find<TextBox>(login, "txtUserName").Text = "admin";
            Find<TextBox>(login, "txtPassword").Text = "Secret#123";
            Find<Button>(login, "btnLogin").PerformClick();
            Application.DoEvents();
            var admin = Application.OpenForms.OfType<frmAdmin>().Single();
            foreach (var item in items)
            {
                var menuItem = (ToolStripMenuItem)typeof(frmAdmin).GetField(item.Key, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(admin);
                menuItem.PerformClick();
                Application.DoEvents();
                Assert.Contains(admin.MdiChildren, child => child.GetType().Name == item.Value && child.Visible);
            }
            // Without a licence the licence screen says so.
            Assert.Equal("License: Unlicensed", admin.MdiChildren.Single(child => child is frmLicense).Controls.Find("lblStatus", true).Single().Text);
            admin.Hide();
            login.Dispose();
        }

        [Fact]
        public void ReportSyncToolExportsTheViewedProductsAndTheLoggedCasesAndFaqs()
        {
            var databases = _db.Databases;
            // A product view as the system components log it in the Cdr database, the product as the products web part gives it.
            _db.Scalar("INSERT INTO " + databases["Cdr"] + ".EntityDetailLog (EntityDetailLogId, ObjectId, ObjectSource, ObjectData) VALUES ('d1', 'p1', @p0, @p1)",
                "Dorneno.Kcs.Products.GXPublic", "<ProductDto><Name>Parking permit</Name></ProductDto>");
            _db.Scalar("INSERT INTO " + databases["Cdr"] + ".MainEntityLog (MainEntityLogId, EntityDetailLogId, ObjectId, ObjectSource, UserId, OnDateTime) VALUES ('m1', 'd1', 'p1', @p0, 'u1', @p1)",
                "Dorneno.Kcs.Products.GXPublic", new DateTime(2026, 12, 1, 10, 0, 0));
            // A case creation and an FAQ view as the components' LogMessageHandlers keep them in the Cdr database.
            _db.Scalar("INSERT INTO " + databases["Cdr"] + ".MessageLog (MessageLogId, Name, UserId, OnDateTime, Content) VALUES ('l1', 'Dorneno.Kcs.Cases.Messages.CreateCaseRequest', 'u1', @p0, 'Leaking roof'),"
                + " ('l2', 'Dorneno.Kcs.Faqs.Messages.FetchFaqDetailRequest', 'u1', @p0, 'Opening hours')", new DateTime(2026, 12, 1, 11, 0, 0));

            ExportReportSync(new DateTime(2026, 12, 1), "Product", "Case", "Faq");

            Assert.Equal("Parking permit", _db.Scalar("SELECT Detail FROM " + databases["Report"] + ".Report_Product WHERE ProductId = 'p1'"));
            Assert.Equal("Leaking roof", _db.Scalar("SELECT Detail FROM " + databases["Report"] + ".Report_CaseEntity WHERE CreatedById = 'u1'"));
            Assert.Equal("Opening hours", _db.Scalar("SELECT Detail FROM " + databases["Report"] + ".Report_Faq WHERE UserId = 'u1'"));
        }

        [Fact]
        public void ReportSyncToolExportingARangeAgainCountsEachFaqViewOnce()
        {
            _db.Scalar("INSERT INTO " + _db.Databases["Cdr"] + ".MessageLog (MessageLogId, Name, UserId, OnDateTime, Content) VALUES ('l3', 'Dorneno.Kcs.Faqs.Messages.FetchFaqDetailRequest', 'u2', @p0, 'Waste calendar')",
                new DateTime(2026, 10, 5, 9, 0, 0));
            for (int run = 0; run < 2; run++)
            {
                ExportReportSync(new DateTime(2026, 10, 5), "Faq");
            }

            Assert.Equal("1", _db.Scalar("SELECT GROUP_CONCAT(Count) FROM " + _db.Databases["Report"] + ".Report_Faq WHERE UserId = 'u2'"));
        }

        [Fact]
        public void ReportSyncToolCountsAContactMomentLinkedToATaskAsIndirect()
        {
            string cdr = _db.Databases["Cdr"];
            _db.Scalar("INSERT INTO " + cdr + ".ContactHandler (ContactHandlerId, UserId) VALUES ('ch9', 'u3')");
            _db.Scalar("INSERT INTO " + cdr + ".ContactObject (ContactObjectId, ObjectId, ObjectType) VALUES ('co9', 't9', 'Dorneno.Kcs.Tasks.Entities.Task')");
            _db.Scalar("INSERT INTO " + cdr + ".ContactMoment (ContactMomentId, ContactType, ContactSource, ContactHandlerId, LastChangedDate, StartDate, EndDate, Subject) VALUES ('k9', 0, 0, 'ch9', @p0, @p0, @p0, 'Call back on the permit')",
                new DateTime(2026, 9, 7, 10, 0, 0));
            _db.Scalar("INSERT INTO " + cdr + ".MomentObjectRelationship (ContactMomentId, ContactObjectId) VALUES ('k9', 'co9')");

            ExportReportSync(new DateTime(2026, 9, 7), "ContactHistory");

            Assert.Equal("1", _db.Scalar("SELECT GROUP_CONCAT(HandleType) FROM " + _db.Databases["Report"] + ".Report_ContactHistory WHERE ContactHistoryId = 'k9'"));
        }

        /// <summary>Runs the report sync tool's export of one day for the tables named.</summary>
        static void ExportReportSync(DateTime day, params string[] tableNames)
        {
            using (var form = new frmReportConvertTool())
            {
                form.Show();
                Find<DateTimePicker>(form, "dtpFromDate").Value = day;
                Find<DateTimePicker>(form, "dtpToDate").Value = day;
                var tables = Find<CheckedListBox>(form, "clstTableList");
                for (int i = 0; i < tables.Items.Count; i++)
                {
                    tables.SetItemChecked(i, tableNames.Contains(tables.Items[i].ToString()));
                }
                Find<Button>(form, "btnExport").PerformClick();
                form.Close();
            }
        }

        [Fact]
        public void XsltParserTransformsTheXml()
        {
            using (var form = new frmXsltParser())
            {
                form.Show();
                Find<TextBox>(form, "txtXml").Text = "<Settings><Setting name=\"HANDLERENABLED\" value=\"TRUE\" /></Settings>";
                Find<TextBox>(form, "txtXslt").Text = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"text\" /><xsl:template match=\"/\"><xsl:for-each select=\"Settings/Setting\"><xsl:value-of select=\"@name\" />=<xsl:value-of select=\"@value\" /></xsl:for-each></xsl:template></xsl:stylesheet>";
                Find<Button>(form, "btnParse").PerformClick();
                Assert.Equal("HANDLERENABLED=TRUE", Find<TextBox>(form, "txtResult").Text);
                form.Close();
            }
        }

        /// <summary>
        /// Answers every message box the screens show with Yes (an OK box closes), as the user
        /// would, and keeps their captions.
        /// </summary>
        sealed class MessageBoxAnswers : IDisposable
        {
            readonly Timer _timer = new Timer { Interval = 100 };

            public List<string> Captions { get; } = new List<string>();

            public MessageBoxAnswers()
            {
                _timer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        Captions.Add(box.Text);
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                _timer.Start();
            }

            public void Dispose()
            {
                _timer.Dispose();
            }
        }

        /// <summary>
        /// Runs an AD conversion wizard on a CSV of old and new ids: the file, the mapping columns,
        /// the connections from the settings and every table, confirmed.
        /// </summary>
        static void Convert(Form form, string csv)
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, csv);
            using (new MessageBoxAnswers())
            {
                form.Show();
                Find<TextBox>(form, "txtImportFile").Text = file;
                form.GetType().GetMethod("ReadCSV").Invoke(form, new object[] { file });
                Find<ComboBox>(form, "cbxOldColumn").SelectedItem = "OldId";
                Find<ComboBox>(form, "cbxNewColumn").SelectedItem = "NewId";
                Find<Button>(form, "btnNext").PerformClick();
                Find<ComboBox>(form, "cbxDatabaseType").SelectedIndex = 1;
                Find<RadioButton>(form, "rbtAuto").Checked = true;
                Find<Button>(form, "btnNext").PerformClick();
                Find<Button>(form, "btnNext").PerformClick();
                Assert.Equal("Conversion is completed successfully!", Find<Label>(form, "lblStepInfo").Text);
                form.Close();
            }
            File.Delete(file);
        }

        [Fact]
        public void AdConversionToolsConvertTheIdsOfTheCsvInEveryTable()
        {
            string cdr = _db.Databases["Cdr"];
            _db.Scalar("INSERT INTO LogOnHistory (LogOnHistoryId, UserId, LogOnDateTime) VALUES ('h1', 'olduser1', NOW()), ('h2', 'OldUser2', NOW()), ('h3', 'otheruser', NOW())");
            _db.Scalar("INSERT INTO " + cdr + ".ContactHandler (ContactHandlerId, UserId) VALUES ('ch0', 'olduser1')");
            _db.Scalar("INSERT INTO " + cdr + ".ContactMoment (ContactMomentId, ContactType, ContactSource, ContactHandlerId, LastChangedDate, CreatedById) VALUES ('cm1', 0, 0, 'ch0', NOW(), 'olduser2'), ('cm2', 0, 0, 'ch0', NOW(), 'otheruser')");
            _db.Scalar("INSERT INTO UserGroup (UserGroupId, Name) VALUES ('oldgroup1', 'a'), ('oldgroup2', 'b'), ('othergroup', 'c')");

            Convert(new frmADConvertTool(), "OldId;NewId\nolduser1;newuser1\nolduser2;newuser2\n");
            Convert(new frmADUserGroupConvertTool(), "OldId;NewId\noldgroup1;newgroup1\noldgroup2;newgroup2\n");

            Assert.Equal("newuser1,newuser2,otheruser", _db.Scalar("SELECT GROUP_CONCAT(UserId ORDER BY LogOnHistoryId) FROM LogOnHistory WHERE LogOnHistoryId LIKE 'h_'"));
            Assert.Equal("newuser1", _db.Scalar("SELECT UserId FROM " + cdr + ".ContactHandler WHERE ContactHandlerId = 'ch0'"));
            Assert.Equal("newuser2,otheruser", _db.Scalar("SELECT GROUP_CONCAT(CreatedById ORDER BY ContactMomentId) FROM " + cdr + ".ContactMoment WHERE ContactMomentId LIKE 'cm_'"));
            Assert.Equal("newgroup1,newgroup2,othergroup", _db.Scalar("SELECT GROUP_CONCAT(UserGroupId ORDER BY Name) FROM UserGroup WHERE Name IN ('a', 'b', 'c')"));
        }

        [Fact]
        public void DbQueryToolDeletesTheContactMomentsFound()
        {
            string cdr = _db.Databases["Cdr"];
            _db.Scalar("INSERT INTO " + cdr + ".ContactHandler (ContactHandlerId, UserId) VALUES ('ch1', 'u1')");
            _db.Scalar("INSERT INTO " + cdr + ".ContactObject (ContactObjectId, ObjectId, ObjectType) VALUES ('co1', 'p1', 'Person')");
            _db.Scalar("INSERT INTO " + cdr + ".ContactMoment (ContactMomentId, ContactType, ContactSource, ContactHandlerId, LastChangedDate, StartDate, EndDate, Subject) VALUES"
                + " ('q1', 0, 0, 'ch1', @p0, @p0, @p0, 'Parking permit renewal'), ('q2', 0, 0, 'ch1', @p0, @p0, @p0, 'Lost parking permit'), ('q3', 0, 0, 'ch1', @p0, @p0, @p0, 'Waste collection'), ('q4', 0, 0, 'ch1', @p0, @p0, @p0, 'Passport')",
                new DateTime(2026, 11, 2, 10, 0, 0));
            _db.Scalar("INSERT INTO " + cdr + ".MomentObjectRelationship (ContactMomentId, ContactObjectId) VALUES ('q1', 'co1'), ('q3', 'co1')");

            using (var answers = new MessageBoxAnswers())
            using (var form = new frmDBQueryTool())
            {
                form.Show();
                Find<DateTimePicker>(form, "dtpFromDate").Value = new DateTime(2026, 11, 1);
                Find<DateTimePicker>(form, "dtpToDate").Value = new DateTime(2026, 11, 3);
                Find<TextBox>(form, "txbQuestion").Text = "permit";
                Find<Button>(form, "btnSearch").PerformClick();
                Assert.Equal(2, Find<ListView>(form, "lvContactHistory").Items.Count);
                Find<CheckBox>(form, "cbxSelectAll").Checked = true;
                Find<Button>(form, "btnDelete").PerformClick();
                Assert.Equal(new[] { "Confirmation - Contact History", "Information - Contact History" }, answers.Captions);
                form.Close();
            }
            Assert.Equal("q3,q4", _db.Scalar("SELECT GROUP_CONCAT(ContactMomentId ORDER BY ContactMomentId) FROM " + cdr + ".ContactMoment WHERE ContactMomentId LIKE 'q_'"));
        }

        [Fact]
        public void DataCorrectionToolFixesTheBadlyStoredCallers()
        {
            string cdr = _db.Databases["Cdr"];
            _db.Scalar("INSERT INTO " + cdr + ".CallerId (CallerIdId, PhoneNumber, ObjectId, ObjectType) VALUES ('c1', '020 1234563', 'p1', 'Person'), ('c2', '0201234564', 'p2', 'Person'), ('c3', '+31201234565', 'p3', 'Person')");

            using (var answers = new MessageBoxAnswers())
            using (var form = new frmDataCorrectionTool())
            {
                form.Show();
                Find<ComboBox>(form, "cbxOperation").SelectedIndex = 3;
                Find<Button>(form, "btnCheckData").PerformClick();
                Assert.Equal("Failed", Find<ListView>(form, "lvData").Items[0].SubItems[4].Text);
                Find<Button>(form, "btnFixData").PerformClick();
                Assert.Equal(new[] { "Data Correction Tool" }, answers.Captions);
                form.Close();
            }
            Assert.Equal("+31201234563,+31201234564,+31201234565", _db.Scalar("SELECT GROUP_CONCAT(PhoneNumber ORDER BY CallerIdId) FROM " + cdr + ".CallerId WHERE CallerIdId LIKE 'c_'"));
        }

        [Fact]
        public void SchemaCorrectionToolComesBackCleanOnTheMigratedSchemaAndRestoresADroppedIndex()
        {
            _db.Scalar("DROP INDEX IDX_ContactMoment_EndDate ON " + _db.Databases["Cdr"] + ".ContactMoment");
            using (new MessageBoxAnswers())
            using (var form = new frmSchemaCorrectionTool())
            {
                form.Show();
                Find<Button>(form, "btnCheckSchema").PerformClick();
                Assert.Contains(Find<ListView>(form, "lvSchema").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "CONTACTMOMENT" && i.SubItems[4].Text == "Failed");
                Find<Button>(form, "btnFixSchema").PerformClick();
                Find<Button>(form, "btnCheckSchema").PerformClick();
                Assert.True(Find<Label>(form, "lblStatusSchema").Text == "There is NO invalid schema found", string.Join("\n", Find<ListView>(form, "lvSchema").Items.Cast<ListViewItem>()
                    .Where(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == "Failed")).Select(i => i.SubItems[1].Text + "." + i.SubItems[2].Text)));
                form.Close();
            }
        }
    }
}
