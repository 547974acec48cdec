using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// An area's web part under the ASP.NET host, with the areas' databases and queue folder
    /// (the environment that AreaPrograms set), and its hub as a browser calls it over SignalR.
    /// </summary>
    public sealed class WebPart : IDisposable
    {
        readonly Process _host;

        public string Url { get; }

        public WebPart(string part, string nativeDatabase)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            // The hub's CORS policy allows the application's own address.
            using (var connection = new MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + nativeDatabase))
            {
                connection.Open();
                var command = new MySqlCommand("DELETE FROM ApplicationSettings WHERE SettingKey = 'KcsApplicationUrl'; INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES (@id, 'c0000000000000000000000000000001', 'KcsApplicationUrl', @url, 0, 0)", connection);
                command.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("N"));
                command.Parameters.AddWithValue("@url", Url);
                command.ExecuteNonQuery();
            }
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var host = Path.Combine(bin, "Xsp4Host.exe");
            var arguments = "--root \"" + Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", part)) + "\" --port " + new Uri(Url).Port;
            bool mono = Type.GetType("Mono.Runtime") != null;
            _host = Process.Start(new ProcessStartInfo(mono ? "mono" : host, mono ? "\"" + host + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            });
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(120) && !_host.HasExited && !Answers(Url + "signalr/ping"))
            {
                System.Threading.Thread.Sleep(500);
            }
        }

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

        /// <summary>
        /// Calls the hub's full text search and gathers the results that it pushes, until they are
        /// complete.
        /// </summary>
        public Task<JArray> Search(string query, Func<JArray, bool> complete)
            => SearchBy("Search", complete, query, false, AlternateSearchType.None, null, null, Guid.NewGuid().ToString());

        /// <summary>
        /// As above, with the hub's advanced search on the given criteria (a SearchDto).
        /// </summary>
        public Task<JArray> AdvancedSearch(object searchDto, Func<JArray, bool> complete)
            => SearchBy("AdvancedSearch", complete, searchDto, AlternateSearchType.None, null, null, Guid.NewGuid().ToString());

        async Task<JArray> SearchBy(string method, Func<JArray, bool> complete, params object[] args)
        {
            var connection = new HubConnection(Url, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" });
            var hub = connection.CreateHubProxy("KcsHub");
            var found = new TaskCompletionSource<JArray>(TaskCreationOptions.RunContinuationsAsynchronously);
            var all = new JArray();
            hub.On<JArray, string>("searchResultFound", (list, messageId) =>
            {
                lock (all)
                {
                    foreach (var item in list) all.Add(item);
                    if (complete(all)) found.TrySetResult(all);
                }
            });
            await connection.Start(new LongPollingTransport());
            try
            {
                await hub.Invoke(method, args);
                Assert.Same(found.Task, await Task.WhenAny(found.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                return found.Task.Result;
            }
            finally
            {
                connection.Stop();
            }
        }

        /// <summary>
        /// Calls a method of the hub as the browser does and waits for the named callback's first
        /// argument.
        /// </summary>
        public Task<JToken> Invoke(string callback, string method, params object[] args) => InvokeAs(AreaPrograms.SessionId, callback, method, args);

        /// <summary>
        /// As above, in the given session.
        /// </summary>
        public async Task<JToken> InvokeAs(string sessionId, string callback, string method, params object[] args)
        {
            var connection = new HubConnection(Url, new Dictionary<string, string> { ["SessionId"] = sessionId, ["UICulture"] = "nl-NL" });
            var hub = connection.CreateHubProxy("KcsHub");
            var answered = new TaskCompletionSource<JToken>(TaskCreationOptions.RunContinuationsAsynchronously);
            hub.On<JToken>(callback, answer => answered.TrySetResult(answer));
            await connection.Start(new LongPollingTransport());
            try
            {
                await hub.Invoke(method, args);
                Assert.Same(answered.Task, await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                return answered.Task.Result;
            }
            finally
            {
                connection.Stop();
            }
        }

        public void Dispose()
        {
            if (!_host.HasExited)
            {
                _host.StandardInput.WriteLine();
                if (!_host.WaitForExit(10000)) _host.Kill();
            }
        }
    }
}
