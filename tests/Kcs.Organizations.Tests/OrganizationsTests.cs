using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Messages;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The organizations Coordinator and Cdr, and the organizations web part (119) under the
    /// ASP.NET host, to whose hub queue they answer.
    /// </summary>
    public sealed class OrganizationsPrograms : AreaPrograms, IDisposable
    {
        readonly Process _web;

        /// <summary>The organizations web part (119) under the ASP.NET host.</summary>
        public string WebUrl { get; }

        public const string Coordinator = "dorneno.kcs.organizations.coordinator";
        public const string Cdr = "dorneno.kcs.organizations.cdr";

        public OrganizationsPrograms()
            : base(new[] { ("Dorneno.Kcs.Organizations.Coordinator.exe", Coordinator), ("Dorneno.Kcs.Organizations.Cdr.exe", Cdr) },
                  new Dorneno.Kcs.Organizations.Cdr.DefaultConfigurationSettings().GetSettingsList(),
                  "Dorneno.Kcs.Organizations.Entities.Organization")
        {
            // The Cdr answers the Coordinator's searches once its subscription is stored.
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(Cdr)))
            {
                System.Threading.Thread.Sleep(200);
            }

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            WebUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            Execute("INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000119', 'c0000000000000000000000000000001', 'KcsApplicationUrl', @value, 0, 0)", NativeDatabase, WebUrl);
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var host = Path.Combine(bin, "Xsp4Host.exe");
            var arguments = "--root \"" + Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "119_Web")) + "\" --port " + new Uri(WebUrl).Port;
            bool mono = Type.GetType("Mono.Runtime") != null;
            _web = Process.Start(new ProcessStartInfo(mono ? "mono" : host, mono ? "\"" + host + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            });
            while (watch.Elapsed < TimeSpan.FromSeconds(120) && !_web.HasExited && !Answers(WebUrl + "signalr/ping"))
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

        void IDisposable.Dispose()
        {
            if (!_web.HasExited)
            {
                _web.StandardInput.WriteLine();
                if (!_web.WaitForExit(10000)) _web.Kill();
            }
            Dispose();
        }

        static string Read(string path)
        {
            try { return File.ReadAllText(path); } catch (IOException) { return ""; }
        }

        public void AddOrganization(string name, string emailAddress)
        {
            Execute("INSERT INTO Organization (OrganizationId, Name, EmailAddress, IsMerged) VALUES (@id, @name, @value, 0)", CdrDatabase, emailAddress, name);
        }

        void Execute(string sql, string database, string value, string name = null)
        {
            using (var connection = new MySqlConnection((Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs") + ";database=" + database))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@id", Guid.NewGuid().ToString("N"));
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@value", value);
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The organizations web part's hub as a browser calls it over SignalR: the hub sends the
    /// search to the Coordinator, whose saga publishes it; the Cdr answers from its store, and
    /// the web part pushes the answer to the caller.
    /// </summary>
    public class OrganizationsWebTests : IClassFixture<OrganizationsPrograms>
    {
        readonly OrganizationsPrograms _programs;

        public OrganizationsWebTests(OrganizationsPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task SearchOfTheHubGetsTheCdrsOrganizations()
        {
            var name = "Bakkerij" + new string(Guid.NewGuid().ToString("N").Where(char.IsLetter).ToArray());
            _programs.AddOrganization(name + " Noord", "noord@example.org");
            _programs.AddOrganization(name + " Zuid", "zuid@example.org");
            _programs.AddOrganization("Slagerij " + name, "slager@example.org");

            var found = await Search(name, list => list.Count > 0);

            Assert.Equal(new[] { name + " Noord", name + " Zuid" }, found.Select(o => (string)o["Name"]).OrderBy(n => n));
        }

        [Fact]
        public async Task AnEmptyQueryIsAnsweredWithNoOrganizations()
        {
            _programs.AddOrganization("Empty query", "empty@example.org");

            var found = await Search("", list => true);

            Assert.Empty(found);
        }

        /// <summary>The first result list the hub pushes that matches.</summary>
        async Task<JArray> Search(string query, Func<JArray, bool> match)
        {
            var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = AreaPrograms.SessionId, ["UICulture"] = "nl-NL" });
            var hub = connection.CreateHubProxy("KcsHub");
            var found = new TaskCompletionSource<JArray>(TaskCreationOptions.RunContinuationsAsynchronously);
            hub.On<JArray, string>("searchResultFound", (list, messageId) => { if (match(list)) found.TrySetResult(list); });
            await connection.Start(new LongPollingTransport());
            try
            {
                await hub.Invoke("Search", query, false, AlternateSearchType.None, null, null, Guid.NewGuid().ToString());
                Assert.Same(found.Task, await Task.WhenAny(found.Task, Task.Delay(TimeSpan.FromSeconds(120))));
                return found.Task.Result;
            }
            finally
            {
                connection.Stop();
            }
        }
    }
}
