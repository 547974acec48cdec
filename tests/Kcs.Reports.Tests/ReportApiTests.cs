using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.Reports.Tests
{
    [CollectionDefinition("reports")]
    public class ReportsCollection : ICollectionFixture<ReportDatabases>
    {
    }

    /// <summary>The report API (168) under the ASP.NET host, on the report databases: a client's token, then its report call.</summary>
    public sealed class ReportApiHost : IDisposable
    {
        public const string ClientId = "reporting";
        public const string ClientSecret = "a-client-secret-of-at-least-32-bytes";
        /// <summary>A second client, which reads tasks and handlers.</summary>
        public const string ReaderId = "handlers";
        Process _host;

        public string Url { get; private set; }

        /// <summary>Registers the client and two contact histories of March 2024, and starts the API; once.</summary>
        public void Start(ReportDatabases databases)
        {
            if (_host != null) return;
            databases.Execute("Native", "INSERT INTO ApiUsers (UserId, ClientId, ClientSecret, Claims, CreatedDate, ExpireDate) VALUES ('u1', @id, @secret, 'contacthistory.read', @now, @now)",
                ("@id", ClientId), ("@secret", ClientSecret), ("@now", DateTime.Now));
            databases.Execute("Native", "INSERT INTO ApiUsers (UserId, ClientId, ClientSecret, Claims, CreatedDate, ExpireDate) VALUES ('u2', @id, @secret, 'task.read|handler.read', @now, @now)",
                ("@id", ReaderId), ("@secret", ClientSecret), ("@now", DateTime.Now));
            foreach (var (id, day) in new[] { ("a1", 4), ("a2", 6) })
            {
                databases.Execute("Report", "INSERT INTO Report_ContactHistory (Id, ContactHistoryId, ContactType, ContactSource, StartDate, EndDate, Question, CreatedById, ForwardedToType, HandledOnBehalfType) " +
                    "VALUES (@id, @id, 1, 0, @start, @start, 'Parking permit', @handler, 0, 0)",
                    ("@id", id), ("@start", new DateTime(2024, 3, day, 10, 0, 0)), ("@handler", ReportDatabases.HandlerId));
            }

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var root = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "168_DornenoKcsWebReportApi"));
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Xsp4Host.exe") + "\" --root \"" + root + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            };
            foreach (var pair in databases.Environment) start.EnvironmentVariables[pair.Key] = pair.Value;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _host = Process.Start(start);
        }

        public HttpResponseMessage Send(HttpRequestMessage request)
        {
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) })
            {
                var watch = Stopwatch.StartNew();
                while (true)
                {
                    try
                    {
                        return client.SendAsync(request).Result;
                    }
                    catch (AggregateException) when (watch.Elapsed < TimeSpan.FromSeconds(60) && !_host.HasExited)
                    {
                        // The host is still starting.
                        System.Threading.Thread.Sleep(300);
                        request = Copy(request);
                    }
                }
            }
        }

        static HttpRequestMessage Copy(HttpRequestMessage request)
        {
            var copy = new HttpRequestMessage(request.Method, request.RequestUri) { Content = request.Content };
            foreach (var header in request.Headers) copy.Headers.TryAddWithoutValidation(header.Key, header.Value);
            return copy;
        }

        public void Dispose()
        {
            if (_host != null && !_host.HasExited)
            {
                _host.StandardInput.WriteLine();
                if (!_host.WaitForExit(10000)) _host.Kill();
            }
        }
    }

    [Collection("reports")]
    public class ReportApiTests : IClassFixture<ReportApiHost>
    {
        readonly ReportApiHost _api;
        readonly ReportDatabases _databases;

        public ReportApiTests(ReportDatabases databases, ReportApiHost api)
        {
            _api = api;
            _databases = databases;
            _api.Start(databases);
        }

        string Token(string claims, string clientId = ReportApiHost.ClientId)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, _api.Url + "api/token")
            {
                Content = new StringContent("{\"ClientId\":\"" + clientId + "\",\"ClientSecret\":\"" + ReportApiHost.ClientSecret + "\",\"Claims\":\"" + claims + "\"}", Encoding.UTF8, "application/json"),
            };
            var answer = _api.Send(request);
            return answer.IsSuccessStatusCode ? (string)JObject.Parse(answer.Content.ReadAsStringAsync().Result)["Data"] : null;
        }

        HttpResponseMessage ContactHistories(string token, string period)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, _api.Url + "api/ContactHistories?" + period);
            if (token != null) request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return _api.Send(request);
        }

        [Fact]
        public void ContactHistoriesOfAPeriodComeFromTheReportDatabaseForAClientWithAToken()
        {
            var token = Token("contacthistory.read");

            var march = JObject.Parse(ContactHistories(token, "StartDate=2024-03-01&EndDate=2024-03-31").Content.ReadAsStringAsync().Result);
            Assert.Equal(2, (int)march["TotalCount"]);
            Assert.Equal(new[] { "a1", "a2" }, new[] { (string)march["Items"][0]["ContactHistoryId"], (string)march["Items"][1]["ContactHistoryId"] });
            var april = JObject.Parse(ContactHistories(token, "StartDate=2024-04-01&EndDate=2024-04-30").Content.ReadAsStringAsync().Result);
            Assert.Equal(0, (int)april["TotalCount"]);
        }

        /// <summary>A page of a list call with the reader client's token.</summary>
        JToken Items(string path, string filter = "")
        {
            var request = new HttpRequestMessage(HttpMethod.Get, _api.Url + path + "?" + filter + "PageNumber=1&PageSize=10");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token("task.read|handler.read", ReportApiHost.ReaderId));
            return JObject.Parse(_api.Send(request).Content.ReadAsStringAsync().Result)["Items"];
        }

        [Fact]
        public void TheTaskMailboxesAreListed()
        {
            _databases.Execute("Native", "INSERT INTO TaskMailbox (TaskMailboxId, Name, EmailAddress, IsActive) VALUES ('m1', 'Balie', 'balie@example.org', 1), ('m2', 'Vergunningen', 'vergunningen@example.org', 1)");

            Assert.Equal(new[] { "Balie", "Vergunningen" }, Items("api/Mailboxes").Select(m => (string)m["Name"]).OrderBy(n => n));
        }

        [Fact]
        public void EachEmployeeHasTheFullNameOfItsGrammar()
        {
            var employee = Assert.Single(Items("api/Handlers/Employees"));
            Assert.Equal("Visser, Anna", (string)employee["FullName"]);
        }

        [Fact]
        public void TheHandlersRolesAreListed()
        {
            _databases.Execute("Cache", "INSERT INTO Role (RoleId, Name, Description) VALUES ('r1', 'Frontoffice', 'Balie'), ('r2', 'Backoffice', NULL)");

            Assert.Equal(new[] { "Backoffice", "Frontoffice" }, Items("api/Handlers/Roles").Select(r => (string)r["Name"]).OrderBy(n => n));
        }

        [Fact]
        public void ATaskWithTwoHandlersIsListedOnceAndADepartmentOfNoEmployeeListsNone()
        {
            _databases.Execute("Report", "INSERT INTO Report_Task (Id, TaskId, TaskType, CreatedDate, CreatedById, CurrentStatus, MainEntityType) VALUES ('t1', 't1', 1, @created, @handler, 0, 0)",
                ("@created", new DateTime(2024, 5, 8, 10, 0, 0)), ("@handler", ReportDatabases.HandlerId));
            _databases.Execute("Report", "INSERT INTO Report_TaskHandler (Id, TaskId, HandlerId, HandlerType, AssignedToType) VALUES ('th1', 't1', 'h1', 0, 0), ('th2', 't1', 'h2', 0, 0)");

            var task = Assert.Single(Items("api/Tasks", "StartDate=2024-05-01&EndDate=2024-05-31&IsWeekendIncluded=true&"));
            Assert.Equal(2, task["TaskHandlerList"].Count());
            Assert.Empty(Items("api/Tasks", "StartDate=2024-05-01&EndDate=2024-05-31&IsWeekendIncluded=true&DepartmentId=d2&"));
        }

        [Fact]
        public void ReportCallsNeedATokenOfTheRegisteredClaims()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, ContactHistories(null, "StartDate=2024-03-01&EndDate=2024-03-31").StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, ContactHistories("not.a.token", "StartDate=2024-03-01&EndDate=2024-03-31").StatusCode);
            // A client asking for other rights than it was given gets no token.
            Assert.Null(Token("contacthistory.read|task.read"));
        }
    }
}
