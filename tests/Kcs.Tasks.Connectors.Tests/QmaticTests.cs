using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Messages;
using Kcs.Areas.Tests;
using Newtonsoft.Json;
using Xunit;

namespace Kcs.Tasks.Connectors.Tests
{
    /// <summary>
    /// A replacement of Qmatic's public calendar API on 127.0.0.1: keeps the branches and their
    /// services it is given and answers the branch and service lists from them.
    /// </summary>
    public sealed class QmaticCalendar : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly Dictionary<string, (string Name, List<string> Services)> _branches = new Dictionary<string, (string, List<string>)>();

        public QmaticCalendar(int port)
        {
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public void AddBranch(string publicId, string name, params string[] services)
        {
            lock (_branches) _branches[publicId] = (name, services.ToList());
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                var path = context.Request.Url.AbsolutePath.TrimEnd('/').Split('/');
                object answer;
                lock (_branches)
                {
                    // .../branches or .../branches/{id}/services
                    answer = path.Last() == "branches"
                        ? new { branchList = _branches.Select(b => new { publicId = b.Key, name = b.Value.Name }).ToList() }
                        : (object)new { serviceList = _branches.TryGetValue(path[path.Length - 2], out var b) ? b.Services.Select(s => new { publicId = s, name = s, active = true }).ToList() : null };
                }
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }

    /// <summary>The Tasks Coordinator, started first so that its queue is there when the connector subscribes.</summary>
    public sealed class TasksCoordinatorPrograms : AreaPrograms
    {
        public TasksCoordinatorPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.Coordinator.exe", QmaticPrograms.Coordinator) }, Enumerable.Empty<ConfigurationVariableDto>())
        {
        }
    }

    /// <summary>
    /// The Tasks Coordinator and the Qmatic connector (281), pointed at the calendar replacement
    /// (QMATIC_TEST_PORT, default 42220).
    /// </summary>
    public sealed class QmaticPrograms : AreaPrograms, IDisposable
    {
        public const string Coordinator = "dorneno.kcs.tasks.coordinator";
        public const string Qmatic = "dorneno.kcs.tasks.qmatic";
        static QmaticCalendar _calendar;
        static TasksCoordinatorPrograms _coordinator;

        public QmaticCalendar Calendar => _calendar;

        public QmaticPrograms()
            : base(new[] { ("Dorneno.Kcs.Tasks.Qmatic.exe", Qmatic) }, Settings())
        {
            var subscriptions = Path.Combine(Folder, "subscriptions.json");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && Failure == null
                && !(File.Exists(subscriptions) && Read(subscriptions).Contains(Qmatic)) && _coordinator.Failure == null)
            {
                Thread.Sleep(200);
            }
        }

        static IEnumerable<ConfigurationVariableDto> Settings()
        {
            _coordinator = new TasksCoordinatorPrograms();
            _calendar = new QmaticCalendar(int.Parse(Environment.GetEnvironmentVariable("QMATIC_TEST_PORT") ?? "42220"));
            var settings = new Dorneno.Kcs.Tasks.Qmatic.DefaultConfigurationSettings().GetSettingsList();
            foreach (var setting in settings)
            {
                setting.Value = setting.Name == "HANDLERENABLED" ? "TRUE" : setting.Name == "QMATICWEBSERVICEURL" ? _calendar.Url : setting.Value;
                if (setting.IsEncrypted)
                {
                    setting.Value = Cryptographer.Encrypt(setting.Value ?? "");
                }
            }
            return settings;
        }

        static string Read(string path)
        {
            try { return File.ReadAllText(path); } catch (IOException) { return ""; }
        }

        void IDisposable.Dispose()
        {
            Dispose();
            _coordinator.Dispose();
            _calendar.Dispose();
        }
    }

    /// <summary>
    /// The branches and a branch's services, asked through the Tasks Coordinator and answered by
    /// the Qmatic connector from the calendar.
    /// </summary>
    [Collection("Areas")]
    public class QmaticTests : IClassFixture<QmaticPrograms>
    {
        readonly QmaticPrograms _programs;

        public QmaticTests(QmaticPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task TheBranchesAreListed()
        {
            var id = "b" + new Random().Next(100000, 999999);
            _programs.Calendar.AddBranch(id, "Stadhuis " + id);

            var response = await _programs.Ask<FetchAppointmentRelatedLocationResponse>(HubQueueName.TASK, QmaticPrograms.Coordinator, new FetchAppointmentRelatedLocationRequest(),
                r => r.QmaticLocationList != null && r.QmaticLocationList.Any(l => l.PublicId == id));

            Assert.Equal("Stadhuis " + id, response.QmaticLocationList.Single(l => l.PublicId == id).Name);
        }

        [Fact]
        public async Task ABranchsServicesAreListed()
        {
            var id = "b" + new Random().Next(100000, 999999);
            _programs.Calendar.AddBranch(id, "Wijkkantoor", "paspoort", "rijbewijs");

            var response = await _programs.Ask<FetchAppointmentRelatedServicesResponse>(HubQueueName.TASK, QmaticPrograms.Coordinator, new FetchAppointmentRelatedServicesRequest { SelectedLocationPublicId = id });

            Assert.Equal(new[] { "paspoort", "rijbewijs" }, response.QmaticServicesList.Select(s => s.PublicId));
        }
    }
}
