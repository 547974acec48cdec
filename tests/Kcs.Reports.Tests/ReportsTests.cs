using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Reports.Native;
using Dorneno.Kcs.SupportClasses.Aspose;
using log4net.Appender;
using log4net.Core;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Persistence.InMem;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Rebus.Transport.InMem;
using Xunit;

// The programs and the test buses share the queue folder named in this process's environment.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.Reports.Tests
{
    /// <summary>
    /// Fresh Native, Cdr and Report databases made by the migrator, the report component's default
    /// handler settings imported, and one report template.
    /// </summary>
    public sealed class ReportDatabases : IDisposable
    {
        public const string HandlerId = "e0000000000000000000000000000001";
        static readonly string Server = System.Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly string _suffix = Guid.NewGuid().ToString("N").Substring(0, 12);

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-reports-tests-" + Guid.NewGuid().ToString("N"));
        public Dictionary<string, string> Environment { get; }
        public string Native => "kcstest_rpn_" + _suffix;
        public string Cdr => "kcstest_rpc_" + _suffix;
        public string Report => "kcstest_rpr_" + _suffix;
        public string Cache => "kcstest_rpk_" + _suffix;

        public ReportDatabases()
        {
            var builder = new MySqlConnectionStringBuilder(Server);
            Environment = new Dictionary<string, string>
            {
                ["REBUS_MSMQ_FOLDER"] = Folder,
                ["ALDEVIK_DatabaseType"] = "MYS",
                ["ALDEVIK_EnvironmentType"] = "container",
                ["ALDEVIK_Folder"] = Folder,
                ["ALDEVIK_DatabaseServer"] = builder.Server,
            };
            foreach (var database in new[] { "Native", "Cdr", "Report", "Cache" })
            {
                var name = database == "Native" ? Native : database == "Cdr" ? Cdr : database == "Cache" ? Cache : Report;
                Environment["ALDEVIK_Database" + database] = name;
                Environment["ALDEVIK_Database" + database + "User"] = builder.UserID;
                Environment["ALDEVIK_Database" + database + "Password"] = builder.Password;
                Run(Server, "CREATE DATABASE " + name);
                Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + name, "Dorneno.Kcs.Databases." + database + ".dll", TextWriter.Null);
            }
            foreach (var pair in Environment)
            {
                System.Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            Directory.CreateDirectory(Folder);
            if (System.Environment.GetEnvironmentVariable("KCS_TEST_LOG") != null) log4net.Config.BasicConfigurator.Configure(new ConsoleAppender { Layout = new log4net.Layout.SimpleLayout() });

            // The handler settings, as the configuration manager imports them at setup.
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(new DefaultConfigurationSettings().GetSettingsList()));
            }
            Run(Server + ";database=" + Native, "INSERT INTO Report (ReportId, NameKey, DisplayOrder, Settings, GroupByType) VALUES ('r0000000000000000000000000000001', 'REPORTNAME_GENERAL_WEEKLY', 1, @settings, 0)",
                ("@settings", "<Report><Mode BaseOnType=\"Employee\"/></Report>"));
            Run(Server + ";database=" + Report, "INSERT INTO Report_Employee (Id, FirstName, Surname, Location, DepartmentId, DepartmentName) VALUES (@id, 'Anna', 'Visser', 'Centrum', 'd1', 'Burgerzaken')",
                ("@id", HandlerId));
        }

        public void Execute(string database, string sql, params (string, object)[] parameters)
        {
            var name = database == "Native" ? Native : database == "Cdr" ? Cdr : database == "Report" ? Report : database == "Cache" ? Cache : null;
            Run(name == null ? database : Server + ";database=" + name, sql, parameters);
        }

        public List<string> Column(string database, string sql, params (string, object)[] parameters)
        {
            var values = new List<string>();
            using (var connection = new MySqlConnection(Server + ";database=" + (database == "Cdr" ? Cdr : Report)))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read()) values.Add(Convert.ToString(reader.GetValue(0)));
                }
            }
            return values;
        }

        public void Dispose()
        {
            foreach (var database in new[] { Native, Cdr, Report, Cache })
            {
                Run(Server, "DROP DATABASE IF EXISTS " + database);
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        static void Run(string connectionString, string sql, params (string, object)[] parameters)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The report component's and the trigger listener's jobs, on the databases above.
    /// </summary>
    [Collection("reports")]
    public class ReportsTests
    {
        readonly ReportDatabases _databases;

        public ReportsTests(ReportDatabases databases)
        {
            _databases = databases;
        }

        /// <summary>
        /// A contact report request reads its rows from the Report database and stops where the
        /// export asks Aspose for its licence; the handler logs and rethrows that, and answers nothing.
        /// </summary>
        [Fact]
        public async Task ContactReportRequestComputesItsRowsAndStopsAtTheAsposeLicence()
        {
            var week = new DateTime(2025, 6, 2);
            foreach (var (id, day) in new[] { ("c1", 2), ("c2", 4) })
            {
                _databases.Execute("Report", "INSERT INTO Report_ContactHistory (Id, ContactHistoryId, ContactType, ContactSource, StartDate, EndDate, Question, CreatedById, ContactEmail, ContactPhoneNumber, ForwardedToType, HandledOnBehalfType) " +
                    "VALUES (@id, @id, 1, 0, @end, @end, 'Parking permit', @handler, 'burger@example.org', '020-5551234 / 06-12345678', 0, 0)",
                    ("@id", id), ("@end", new DateTime(2025, 6, day, 10, 0, 0)), ("@handler", ReportDatabases.HandlerId));
            }
            var rows = typeof(ReportHandler).Assembly.GetType("Dorneno.Kcs.Reports.Native.ReportExcelHelper")
                .GetMethod("GetContactObjects", BindingFlags.NonPublic | BindingFlags.Static);
            CustomObjects Rows(DateTime start) => (CustomObjects)rows.Invoke(null, new object[] { start, start.AddDays(5).AddSeconds(-1), ReportType.Weekly, ReportValueType.Contact, false });

            var found = Rows(week).List.Cast<ExportContact>().OrderBy(c => c.Id).ToList();
            Assert.Equal(new[] { "c1", "c2" }, found.Select(c => c.Id));
            Assert.Equal(new[] { "02/06/2025", "04/06/2025" }, found.Select(c => c.HandledOn));
            // Of a landline and a mobile number, the export keeps the mobile one.
            Assert.Equal("0612345678", found[0].ContactNumber);
            Assert.Empty(Rows(week.AddDays(7)).List);

            var log = new MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(log);
            var sent = new List<object>();
            using (var activator = new BuiltinHandlerActivator())
            {
                activator.Handle<CreateReportResponse>(r => { sent.Add(r); return Task.CompletedTask; });
                var bus = StartBus(activator, HubQueueName.SYSTEMCOMPONENT);
                await Assert.ThrowsAsync<FileNotFoundException>(() => new ReportHandler(bus).Handle(new CreateReportRequest
                {
                    ReportType = ReportType.Weekly,
                    ReportValueType = ReportValueType.Contact,
                    ExportType = DocumentFormat.Xlsx,
                    StartDate = week,
                    EndDate = week.AddDays(4),
                    UICulture = "nl-NL",
                    SessionId = SessionTokenManager.StaticSystemSessionId,
                }));
                await Task.Delay(500);
            }
            log4net.LogManager.GetRepository().ResetConfiguration();

            var error = Assert.Single(log.GetEvents(), e => e.Level == Level.Error && e.LoggerName == typeof(ReportHandler).FullName);
            var licence = Assert.IsType<FileNotFoundException>(error.MessageObject);
            Assert.Contains("Aspose.Total.lic", licence.Message);
            Assert.Empty(sent);
        }

        /// <summary>
        /// A department-based callback note sheet keeps the handlers' notes when another note of
        /// the period has no handler entries.
        /// </summary>
        [Fact]
        public void DepartmentCallbackNoteSheetKeepsItsNotesBesideANoteWithoutHandlers()
        {
            var day = new DateTime(2025, 6, 10, 9, 0, 0);
            foreach (var task in new[] { "cn1", "cn2" })
            {
                _databases.Execute("Report", "INSERT INTO Report_Task (Id, TaskId, TaskType, CreatedDate, CreatedById, CurrentStatus, RequiredCallbackDate) VALUES (@id, @id, @type, @day, @handler, @status, @day)",
                    ("@id", task), ("@type", (int)TaskType.CallbackNote), ("@day", day), ("@handler", ReportDatabases.HandlerId), ("@status", (int)CallbackNoteStatus.Unhandled));
            }
            _databases.Execute("Report", "INSERT INTO Report_TaskHandler (Id, TaskId, HandlerId, HandlerType) VALUES ('cnh1', 'cn1', @handler, @type)",
                ("@handler", ReportDatabases.HandlerId), ("@type", (int)ForwardToEntityType.Employee));
            var settings = new ReportSettings("<Report><Mode BaseOnType=\"Department\"/></Report>") { BaseOnType = "Department" };
            var sheet = typeof(ReportHandler).Assembly.GetType("Dorneno.Kcs.Reports.Native.ReportExcelHelper")
                .GetMethod("GetTaskObjects", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new List<Employee> { new Employee { Id = ReportDatabases.HandlerId } }, new List<Department>(), day.Date, day.Date.AddDays(1).AddSeconds(-1), ReportType.Weekly, settings, null, false, null });

            Assert.Single(((CustomObjects)sheet).List);
        }

        /// <summary>
        /// The data sync copies today's contact moments of the Cdr that the Report database misses.
        /// </summary>
        [Fact]
        public async Task DataSyncCopiesMissingContactHistoriesIntoTheReportDatabase()
        {
            var id = Guid.NewGuid().ToString("N");
            _databases.Execute("Cdr", "INSERT INTO ContactHandler (ContactHandlerId, UserId) VALUES (@id, @handler)", ("@id", id), ("@handler", ReportDatabases.HandlerId));
            _databases.Execute("Cdr", "INSERT INTO ContactMoment (ContactMomentId, ContactType, ContactSource, StartDate, EndDate, ContactHandlerId, Subject, Memo, LastChangedDate, CreatedById, ContactEmail, ForwardedToType, HandledOnBehalfType) " +
                "VALUES (@id, 1, 0, @now, @now, @id, 'Waste collection', 'Answered', @now, @handler, 'burger@example.org', 0, 0)",
                ("@id", id), ("@now", DateTime.Now.Date.AddHours(9)), ("@handler", ReportDatabases.HandlerId));

            using (var activator = new BuiltinHandlerActivator())
            {
                await new DataSyncHandler(StartBus(activator, "dorneno.kcs.reports.native")).Handle(new DataSyncMessage());
            }

            Assert.Equal(new[] { "Waste collection" }, _databases.Column("Report", "SELECT Question FROM Report_ContactHistory WHERE ContactHistoryId = @id", ("@id", id)));
            Assert.Equal(new[] { ReportDatabases.HandlerId }, _databases.Column("Report", "SELECT CreatedById FROM Report_ContactHistory WHERE ContactHistoryId = @id", ("@id", id)));
        }

        /// <summary>
        /// The trigger listener, started as its own program, stores a contact history that another
        /// component logs to it.
        /// </summary>
        [Fact]
        public async Task TriggerListenerStoresALoggedContactHistory()
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dorneno.Kcs.Reports.TriggerListener.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            foreach (var pair in _databases.Environment) start.EnvironmentVariables[pair.Key] = pair.Value;
            var id = Guid.NewGuid().ToString("N");
            using (var program = Process.Start(start))
            using (var activator = new BuiltinHandlerActivator())
            {
                try
                {
                    // The listener is ready once its input queue exists.
                    var queue = Path.Combine(_databases.Folder, ComponentQueueName.REPORTS_TRIGGER_LISTENER);
                    var ready = Stopwatch.StartNew();
                    while (!Directory.Exists(queue) && ready.Elapsed < TimeSpan.FromSeconds(60) && !program.HasExited)
                    {
                        await Task.Delay(200);
                    }
                    Configure.With(activator)
                        .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                        .Transport(t => t.UseMsmqAsOneWayClient())
                        .Routing(r => r.TypeBased().Map<LogReportDataRequest>(ComponentQueueName.REPORTS_TRIGGER_LISTENER))
                        .Start();
                    await activator.Bus.Send(new LogReportDataRequest
                    {
                        EntityDto = new ContactHistoryDto
                        {
                            Id = id,
                            ContactHistoryId = id,
                            ContactType = ContactTypeOption.Email,
                            ContactSource = ContactSourceOption.Email,
                            StartDate = DateTime.Now.AddMinutes(-3),
                            EndDate = DateTime.Now,
                            Question = "Building permit",
                            CreatedById = ReportDatabases.HandlerId,
                        },
                        Action = LogReportAction.Insert,
                        SessionId = SessionTokenManager.StaticSystemSessionId,
                    });

                    var watch = Stopwatch.StartNew();
                    List<string> stored;
                    while (!(stored = _databases.Column("Report", "SELECT Question FROM Report_ContactHistory WHERE ContactHistoryId = @id", ("@id", id))).Any()
                        && watch.Elapsed < TimeSpan.FromSeconds(60) && !program.HasExited)
                    {
                        await Task.Delay(300);
                    }
                    Assert.Equal(new[] { "Building permit" }, stored);
                }
                finally
                {
                    if (!program.HasExited)
                    {
                        program.StandardInput.WriteLine();
                        if (!program.WaitForExit(10000)) program.Kill();
                    }
                }
            }
        }

        /// <summary>
        /// Views of one product by one user that the trigger listener's workers handle at once
        /// count in one row.
        /// </summary>
        [Fact]
        public async Task ViewsOfAProductHandledAtOnceCountInOneRow()
        {
            var user = Guid.NewGuid().ToString("N");
            var handler = new Dorneno.Kcs.Reports.TriggerListener.ReportDataLoggerHandler(null);

            await Task.WhenAll(Enumerable.Range(0, 10).Select(_ => handler.Handle(new LogReportDataRequest
            {
                EntityDto = new ProductDto { Detail = "Parking permit", UserId = user, ViewedDate = DateTime.Now },
                Action = LogReportAction.Insert,
            })));

            Assert.Equal(new[] { "10" }, _databases.Column("Report", "SELECT `Count` FROM Report_Product WHERE UserId = @user", ("@user", user)));
        }

        static IBus StartBus(BuiltinHandlerActivator activator, string queue)
        {
            return Configure.With(activator)
                .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(1)))
                .Transport(t => t.UseInMemoryTransport(new InMemNetwork(), queue))
                .Timeouts(t => t.StoreInMemory())
                .Start();
        }
    }
}
