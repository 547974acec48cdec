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
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Rebus.Serialization.Json;

// The programs and the test buses share the queue folder named in this process's environment.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.Users.Tests
{
    /// <summary>
    /// Fresh Native and Cache databases made by the migrator, one queue folder, the web api's
    /// OData service answered from <see cref="ODataAnswers"/>, and component programs started
    /// under Mono with the settings of this machine.
    /// </summary>
    public class Programs : IDisposable
    {
        static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly string _suffix = Guid.NewGuid().ToString("N").Substring(0, 12);
        readonly List<Process> _programs = new List<Process>();
        readonly HttpListener _odata;
        protected readonly Dictionary<string, string> Environment_;

        /// <summary>Answers of the OData service by entity set name: (query string) => JSON.</summary>
        public Dictionary<string, Func<string, string>> ODataAnswers { get; } = new Dictionary<string, Func<string, string>>();

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-users-tests-" + Guid.NewGuid().ToString("N"));
        public string NativeDatabase => "kcstest_usn_" + _suffix;
        public string CacheDatabase => "kcstest_usc_" + _suffix;
        public string CdrDatabase => "kcstest_usd_" + _suffix;

        public Programs()
        {
            var builder = new MySqlConnectionStringBuilder(Server);
            Environment_ = new Dictionary<string, string>
            {
                ["REBUS_MSMQ_FOLDER"] = Folder,
                ["ALDEVIK_DatabaseType"] = "MYS",
                ["ALDEVIK_EnvironmentType"] = "container",
                ["ALDEVIK_Folder"] = Folder,
                ["ALDEVIK_DatabaseServer"] = builder.Server,
            };
            foreach (var db in new[] { "Native", "Cache", "Cdr" })
            {
                Environment_["ALDEVIK_Database" + db] = db == "Native" ? NativeDatabase : db == "Cache" ? CacheDatabase : CdrDatabase;
                Environment_["ALDEVIK_Database" + db + "User"] = builder.UserID;
                Environment_["ALDEVIK_Database" + db + "Password"] = builder.Password;
            }
            foreach (var pair in Environment_)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            // The settings imports of this process go to this instance's Native database.
            Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.NativeConnectionString = null;
            Directory.CreateDirectory(Folder);
            foreach (var database in new[] { NativeDatabase, CacheDatabase, CdrDatabase })
            {
                Execute(Server, "CREATE DATABASE " + database);
            }
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + NativeDatabase, "Dorneno.Kcs.Databases.Native.dll", TextWriter.Null);
            Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + CacheDatabase, "Dorneno.Kcs.Databases.Cache.dll", TextWriter.Null);

            _odata = new HttpListener();
            int port = FreePort();
            _odata.Prefixes.Add("http://127.0.0.1:" + port + "/odata/");
            _odata.Start();
            _odata.BeginGetContext(AnswerOData, null);
            Execute(Server + ";database=" + NativeDatabase, "INSERT INTO ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
            NativeSql("INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000001', 'c0000000000000000000000000000001', 'ODataBaseURL', @url, 0, 0)",
                "@url", "http://127.0.0.1:" + port + "/odata/");
        }

        /// <summary>
        /// Imports a component's default handler settings, as the configuration manager does at
        /// setup, with the given values changed.
        /// </summary>
        public void ImportSettings(IList<ConfigurationVariableDto> settings, IDictionary<string, string> values)
        {
            foreach (var value in values)
            {
                settings.First(s => s.Name == value.Key).Value = value.Value;
            }
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(settings));
            }
        }

        /// <summary>
        /// As <see cref="ImportSettings"/>, with the values of the settings marked encrypted stored
        /// encrypted, as the handlers read them.
        /// </summary>
        public void ImportEncryptedSettings(IList<ConfigurationVariableDto> settings, IDictionary<string, string> values)
        {
            var all = new Dictionary<string, string>(values);
            foreach (var setting in settings.Where(s => s.IsEncrypted))
            {
                all[setting.Name] = Dorneno.Kcs.Core.Global.Cryptographer.Encrypt(all.ContainsKey(setting.Name) ? all[setting.Name] : setting.Value ?? string.Empty);
            }
            ImportSettings(settings, all);
        }

        public string Failure
        {
            get
            {
                var stopped = _programs.FirstOrDefault(p => p.HasExited);
                return stopped == null ? null : stopped.StartInfo.Arguments + " stopped: " + stopped.StandardOutput.ReadToEnd() + stopped.StandardError.ReadToEnd();
            }
        }

        /// <summary>Starts a program and waits until its input queue folder exists (when one is named).</summary>
        public void Start(string exeName, string inputQueue, string arguments = "")
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(exe),
            };
            foreach (var pair in Environment_)
            {
                start.EnvironmentVariables[pair.Key] = pair.Value;
            }
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _programs.Add(Process.Start(start));
            if (inputQueue != null)
            {
                WaitFor(() => Directory.Exists(Path.Combine(Folder, inputQueue)));
            }
        }

        public void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(90) && _programs.All(p => !p.HasExited) && !condition())
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        public bool Subscribed(string queue)
        {
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            return File.Exists(subscriptions) && ReadShared(subscriptions).Contains(queue);
        }

        /// <summary>A bus on a web hub's queue, which sends the messages as mapped.</summary>
        public BuiltinHandlerActivator StartHub(string hubQueue, Action<BuiltinHandlerActivator> handlers, Action<TypeBasedRouterConfigurationExtensions.TypeBasedRouterConfigurationBuilder> routes)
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

        public static async Task<T> WithTimeout<T>(Task<T> task, int seconds = 120)
        {
            if (await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(seconds))) != task)
            {
                throw new TimeoutException("No answer arrived within " + seconds + " s");
            }
            return await task;
        }

        public void NativeSql(string sql, params string[] parameters) => Sql(NativeDatabase, sql, parameters);

        public void Sql(string database, string sql, params string[] parameters)
        {
            using (var connection = new MySqlConnection(Server + ";database=" + database))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    command.Parameters.AddWithValue(parameters[i], parameters[i + 1]);
                }
                command.ExecuteNonQuery();
            }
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
            _odata?.Close();
            foreach (var database in new[] { NativeDatabase, CacheDatabase, CdrDatabase })
            {
                Execute(Server, "DROP DATABASE IF EXISTS " + database);
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        void AnswerOData(IAsyncResult result)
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
            var set = context.Request.Url.AbsolutePath.Split('/').Last();
            if (ODataAnswers.TryGetValue(set, out var answer))
            {
                body = answer(WebUtility.UrlDecode(context.Request.Url.Query));
            }
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static string ReadShared(string path)
        {
            try
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (IOException)
            {
                return string.Empty;
            }
        }

        static void Execute(string connectionString, string sql)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }
    }
}
