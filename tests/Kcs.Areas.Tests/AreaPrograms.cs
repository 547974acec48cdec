using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Dtos;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;
using Xunit;

// The programs and the test buses share the queue folder named in this process's environment.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.Areas.Tests
{
    [CollectionDefinition("Areas")]
    public class AreasCollection : ICollectionFixture<AreasDatabases>
    {
    }

    public sealed class AreasDatabases : IDisposable
    {
        public void Dispose() => AreaPrograms.DropShared();
    }

    /// <summary>
    /// Fresh Native, Cdr and Cache databases made by the migrator, a valid session token for the
    /// test user, the web API's OData privileges, and the area's components running under Mono on
    /// one queue folder, each with its default handler settings imported.
    /// </summary>
    public abstract class AreaPrograms : IDisposable
    {
        public const string UserId = "0f1e2d3c4b5a69788796a5b4c3d2e1f0";
        public const string SessionId = "a1b2c3d4e5f60718293a4b5c6d7e8f90";
        /// <summary>Another user's session: that user has the view privileges only.</summary>
        public const string ViewerId = "5e5e5e5e5e5e5e5e5e5e5e5e5e5e5e5e";
        public const string ViewerSessionId = "b2c3d4e5f60718293a4b5c6d7e8f90a1";
        public const string DepartmentId = "d1e2p3a4r5t6m7e8n9t0000000000001";
        public const string UserEmail = "tester@example.org";
        static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        // The core caches the database names of the environment, so every area of this test
        // process shares one set of databases and one queue folder.
        static readonly string Suffix = Guid.NewGuid().ToString("N").Substring(0, 12);
        static readonly string[] Databases = { "kcstest_arn_" + Suffix, "kcstest_arc_" + Suffix, "kcstest_ark_" + Suffix };
        static readonly Dictionary<string, string> SharedEnvironment = new Dictionary<string, string>();
        static readonly List<string> EntityPrivileges = new List<string>();
        /// <summary>Further privileges of the test user (ahead of the view privileges), and further OData answers by entity set (the path's last segment), or by entity set and the filter's first value ("ApplicationSettings/&lt;key&gt;"), which is taken first.</summary>
        protected static readonly List<EntityPrivilegeDto> MorePrivileges = new List<EntityPrivilegeDto>();
        protected static readonly Dictionary<string, string> ODataAnswers = new Dictionary<string, string>();
        static HttpListener _odata;
        readonly List<Process> _programs = new List<Process>();
        // What each program writes, read as it comes so that a full pipe never stops a program.
        readonly Dictionary<Process, StringBuilder> _output = new Dictionary<Process, StringBuilder>();

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-areas-tests-" + Suffix);
        public string NativeDatabase => Databases[0];
        public string CdrDatabase => Databases[1];
        public string CacheDatabase => Databases[2];

        /// <param name="components">exe name and queue of each component</param>
        /// <param name="settings">the components' default handler settings</param>
        /// <param name="entityPrivileges">entity names on which the test user may view</param>
        protected AreaPrograms(IEnumerable<(string Exe, string Queue)> components, IEnumerable<ConfigurationVariableDto> settings, params string[] entityPrivileges)
        {
            lock (EntityPrivileges)
            {
                if (_odata == null)
                {
                    CreateDatabases();
                }
                EntityPrivileges.AddRange(entityPrivileges);
            }

            // The handler settings, as the configuration manager imports them at setup; those that
            // an earlier area of this run imported stay as they are.
            var imported = new HashSet<string>(Column(NativeDatabase, "select concat(Name, '|', Fqdn) from ConfigurationVariable where @id is null", null));
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(settings.Where(v => !imported.Contains(v.Name + "|" + v.NamespaceFqdn)).ToList()));
            }

            foreach (var component in components)
            {
                Start(component.Exe, SharedEnvironment);
            }
            // A component is ready once its input queue exists.
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(90) && _programs.All(p => !p.HasExited)
                && !components.All(c => Directory.Exists(Path.Combine(Folder, c.Queue))))
            {
                System.Threading.Thread.Sleep(200);
            }
            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// Drops the shared databases and queue folder once the last area's tests have run.
        /// </summary>
        internal static void DropShared()
        {
            if (_odata == null)
            {
                return;
            }
            _odata.Close();
            foreach (var database in Databases)
            {
                Execute(Server, "DROP DATABASE IF EXISTS " + database, null);
            }
            try { Directory.Delete(Path.Combine(Path.GetTempPath(), "kcs-areas-tests-" + Suffix), true); } catch (IOException) { }
        }

        void CreateDatabases()
        {
            var builder = new MySqlConnectionStringBuilder(Server);
            SharedEnvironment["REBUS_MSMQ_FOLDER"] = Folder;
            SharedEnvironment["ALDEVIK_DatabaseType"] = "MYS";
            SharedEnvironment["ALDEVIK_EnvironmentType"] = "container";
            SharedEnvironment["ALDEVIK_Folder"] = Folder;
            SharedEnvironment["ALDEVIK_DatabaseServer"] = builder.Server;
            var kinds = new[] { "Native", "Cdr", "Cache" };
            for (int i = 0; i < kinds.Length; i++)
            {
                SharedEnvironment["ALDEVIK_Database" + kinds[i]] = Databases[i];
                SharedEnvironment["ALDEVIK_Database" + kinds[i] + "User"] = builder.UserID;
                SharedEnvironment["ALDEVIK_Database" + kinds[i] + "Password"] = builder.Password;
                Execute(Server, "CREATE DATABASE " + Databases[i], null);
            }
            foreach (var pair in SharedEnvironment)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            Parallel.For(0, kinds.Length, i => Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + Databases[i], "Dorneno.Kcs.Databases." + kinds[i] + ".dll", TextWriter.Null));

            // The web hub signs the user in: a session token that has not expired.
            Execute(Server + ";database=" + Databases[2], "INSERT INTO SessionToken (SessionTokenId, Expires, UserId, LogOnName) VALUES (@id, @expires, @user, 'tester')",
                new Dictionary<string, object> { ["@id"] = SessionId, ["@expires"] = DateTime.UtcNow.AddDays(1), ["@user"] = UserId });

            // The web api's OData service, which the authorization reads the user's privileges from.
            _odata = new HttpListener();
            int port = FreePort();
            _odata.Prefixes.Add("http://127.0.0.1:" + port + "/odata/");
            _odata.Start();
            _odata.BeginGetContext(AnswerOData, null);
            Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')", null);
            Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000001', 'c0000000000000000000000000000001', 'ODataBaseURL', @url, 0, 0)",
                new Dictionary<string, object> { ["@url"] = "http://127.0.0.1:" + port + "/odata/" });
        }

        public string Failure
        {
            get
            {
                var stopped = _programs.FirstOrDefault(p => p.HasExited);
                return stopped == null ? null : stopped.StartInfo.Arguments + " stopped: " + Output(stopped);
            }
        }

        string Output(Process program)
        {
            var output = _output[program];
            lock (output)
            {
                return output.ToString();
            }
        }

        /// <summary>
        /// A bus on a web hub's queue, as the web part sends.
        /// </summary>
        public BuiltinHandlerActivator StartHub(string hubQueue, Action<TypeBasedRouterConfigurationExtensions.TypeBasedRouterConfigurationBuilder> routes, Action<BuiltinHandlerActivator> handlers)
        {
            var hub = new BuiltinHandlerActivator();
            handlers(hub);
            Configure.With(hub)
                .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(1)))
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Transport(t => t.UseMsmq(hubQueue))
                .Routing(r => routes(r.TypeBased()))
                .Start();
            return hub;
        }

        /// <summary>
        /// Sends the request from the hub and waits for the first answer of type T.
        /// </summary>
        public async Task<T> Ask<T>(string hubQueue, string queue, Dorneno.Kcs.Core.Messages.Message request, Func<T, bool> match = null) where T : class
        {
            // The test goes on off the bus's worker, which then finishes the message before the bus stops
            // (else the answer stays in the queue and reaches the next request's bus).
            var answered = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            request.SessionId = SessionId;
            request.UserId = UserId;
            request.UICulture = "nl-NL";
            int others = 0;
            using (var hub = StartHub(hubQueue, r => r.Map(request.GetType(), queue), h => h.Handle<T>(m => { if (match == null || match(m)) answered.TrySetResult(m); else others++; return Task.CompletedTask; })))
            {
                await hub.Bus.Send(request);
                if (await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(120))) != answered.Task)
                {
                    throw new TimeoutException("No " + typeof(T).Name + " arrived within two minutes (" + others + " others did); the programs wrote:\n"
                        + string.Join("\n", _programs.Select(p => p.StartInfo.Arguments + ": " + Tail(Output(p)))));
                }
                return await answered.Task;
            }
        }

        /// <summary>
        /// Sends the request from the hub, for a job that answers nothing, and waits until the
        /// query gives a row.
        /// </summary>
        public async Task<List<string>> SendAndWait(string hubQueue, string queue, Dorneno.Kcs.Core.Messages.Message request, string database, string sql, string id)
        {
            request.SessionId = SessionId;
            request.UserId = UserId;
            request.UICulture = "nl-NL";
            using (var hub = StartHub(hubQueue, r => r.Map(request.GetType(), queue), h => { }))
            {
                await hub.Bus.Send(request);
            }
            var watch = Stopwatch.StartNew();
            List<string> rows;
            while ((rows = Column(database, sql, id)).Count == 0 && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(200);
            }
            return rows;
        }

        /// <summary>
        /// The query's rows once they equal the expected ones, or after ten seconds: a store may
        /// answer before its transaction is committed.
        /// </summary>
        public List<string> ColumnOnceEqual(string database, string sql, string id, params string[] expected)
        {
            var watch = Stopwatch.StartNew();
            List<string> rows;
            while (!(rows = Column(database, sql, id)).SequenceEqual(expected) && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                System.Threading.Thread.Sleep(100);
            }
            return rows;
        }

        public List<string> Column(string database, string sql, string id)
        {
            var values = new List<string>();
            using (var connection = new MySqlConnection(Server + ";database=" + database))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@id", id);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        values.Add(Convert.ToString(reader.GetValue(0)));
                    }
                }
            }
            return values;
        }

        public virtual void Dispose()
        {
            foreach (var program in _programs.Where(p => !p.HasExited))
            {
                program.StandardInput.WriteLine();
                if (!program.WaitForExit(10000)) program.Kill();
            }
        }

        static void AnswerOData(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _odata.EndGetContext(result);
                _odata.BeginGetContext(AnswerOData, null);
            }
            catch (Exception)
            {
                return;
            }
            string body = "[]";
            var filtered = (context.Request.QueryString["$filter"] ?? "").Split('\'');
            var id = filtered.Length > 1 ? filtered[1] : null;
            // Privileges per user: the test user's, the viewer's; none for another id.
            if (context.Request.Url.AbsolutePath.EndsWith("/UserPrivilegeData") && (id == UserId || id == ViewerId))
            {
                var privileges = new PrivilegeDataDto();
                lock (EntityPrivileges)
                {
                    // The further privileges first: the authorization reads an entity's first entry.
                    if (id == UserId) privileges.EntityPrivileges.AddRange(MorePrivileges);
                    foreach (var entity in EntityPrivileges)
                    {
                        var entityPrivilege = new EntityPrivilegeDto { EntityFqdn = entity };
                        entityPrivilege.privilegeItems.Add(new PrivilegeSetItemDto { Allow = true, Privilege = new PrivilegeDto { OperationType = Dorneno.Kcs.Core.Global.OperationType.View } });
                        privileges.EntityPrivileges.Add(entityPrivilege);
                    }
                }
                body = JsonConvert.SerializeObject(new[] { new { Id = id, PrivilegeData = JsonConvert.SerializeObject(privileges) } });
            }
            else if (context.Request.Url.AbsolutePath.EndsWith("/SessionTokens") && (id == SessionId || id == ViewerSessionId))
            {
                // The sessions that 497's AuthenticationHandler looks up for every message.
                body = JsonConvert.SerializeObject(new[] { new { Id = id, UserId = id == SessionId ? UserId : ViewerId, LogOnName = id == SessionId ? "tester" : "viewer", Expires = DateTime.UtcNow.AddHours(1) } });
            }
            else if (context.Request.Url.AbsolutePath.EndsWith("/Employees"))
            {
                // The test user is the one employee (of department DepartmentId).
                var filter = context.Request.QueryString["$filter"];
                if (filter == null || filter == "ID eq '" + UserId + "'" || filter == "DEPARTMENTID eq '" + DepartmentId + "'")
                {
                    body = JsonConvert.SerializeObject(new[] { new { Id = UserId, DepartmentId = DepartmentId, EMAILADDRESS = UserEmail } });
                }
            }
            else
            {
                lock (EntityPrivileges) if (!ODataAnswers.TryGetValue(context.Request.Url.Segments.Last() + "/" + id, out body)) ODataAnswers.TryGetValue(context.Request.Url.Segments.Last(), out body);
                body = body ?? "[]";
            }
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Serves a web part's folder under the ASP.NET host on a free port, with CORS allowed for
        /// its own address, and returns its address once its SignalR endpoint answers.
        /// </summary>
        protected string StartWeb(string part)
        {
            var url = "http://127.0.0.1:" + FreePort() + "/";
            var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", part));
            var environment = new Dictionary<string, string>(SharedEnvironment) { ["ALDEVIK_ApplicationUrl"] = url, ["MONO_IOMAP"] = "all" };
            Start("Xsp4Host.exe", environment, "--root \"" + root + "\" --port " + new Uri(url).Port);
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(90) && _programs.All(p => !p.HasExited) && !Answers(url + "signalr/ping"))
            {
                System.Threading.Thread.Sleep(500);
            }
            return url;
        }

        static string Tail(string text) => text.Length > 4000 ? text.Substring(text.Length - 4000) : text;

        static bool Answers(string url)
        {
            try
            {
                using (var client = new WebClient()) client.DownloadString(url);
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        void Start(string exeName, Dictionary<string, string> environment, string arguments = "")
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            foreach (var pair in environment)
            {
                start.EnvironmentVariables[pair.Key] = pair.Value;
            }
            var program = Process.Start(start);
            var output = new StringBuilder();
            program.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            program.BeginOutputReadLine();
            _output[program] = output;
            _programs.Add(program);
        }

        static void Execute(string connectionString, string sql, Dictionary<string, object> parameters)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                foreach (var pair in parameters ?? new Dictionary<string, object>())
                {
                    command.Parameters.AddWithValue(pair.Key, pair.Value);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
