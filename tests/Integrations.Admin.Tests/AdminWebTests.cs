using System;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using Microsoft.IdentityModel.Tokens;
using System.Text;
using Xunit;

namespace Integrations.Admin.Tests
{
    /// <summary>
    /// The admin web site (015) served by xsp4 from a copy of its folder (Web.config, Global.asax,
    /// bin) on this machine.
    /// </summary>
    public sealed class AdminWebSite : IDisposable
    {
        public const int Port = 42100;
        readonly Process _host;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "g22-adminweb-" + Guid.NewGuid().ToString("N"));

        /// <summary>The site's admin database (SQLite).</summary>
        public AdminDatabase Database { get; } = new AdminDatabase();

        /// <summary>The cloud configuration service and the back office's REST API (its system's basic credentials), on this machine.</summary>
        public CloudConfigurationService.ConfigurationService Configuration { get; } = new CloudConfigurationService.ConfigurationService("http://127.0.0.1:42107/config/");
        public DsoServers.JoinRestApi BackOffice { get; } = new DsoServers.JoinRestApi("http://127.0.0.1:42108/", "admin-system", "admin-password");

        public AdminWebSite()
        {
            var part = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "015_DornenoIntegrationAdminWeb"));
            Directory.CreateDirectory(Path.Combine(Root, "bin"));
            foreach (var file in Directory.GetFiles(Path.Combine(part, "bin")))
                File.Copy(file, Path.Combine(Root, "bin", Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(Root, "Web.config"), File.ReadAllText(Path.Combine(part, "Web.config")).Replace("http://127.0.0.1:9183/config/", "http://127.0.0.1:42107/config/"));
            File.Copy(Path.Combine(part, "Global.asax"), Path.Combine(Root, "Global.asax"));
            foreach (var screen in Directory.GetFiles(part, "*.aspx").Concat(Directory.GetFiles(part, "*.master")))
                File.Copy(screen, Path.Combine(Root, Path.GetFileName(screen)));

            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xsp4Host.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var arguments = "--root \"" + Root + "\" --port " + Port;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Root,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["StUF_DBConnectionString"] = Database.ConnectionString;
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = Path.Combine(Root, "queues");
            _host = Process.Start(start);
            _host.OutputDataReceived += (s, e) => { };
            _host.BeginOutputReadLine();
        }

        /// <summary>Posts JSON as the admin page does, retrying while the site starts.</summary>
        public HttpResponseMessage Post(string path, string json)
        {
            return Send(() => new HttpRequestMessage(HttpMethod.Post, "http://127.0.0.1:" + Port + path) { Content = new StringContent(json, Encoding.UTF8, "application/json") });
        }

        /// <summary>Sends a request, made anew for each try while the site starts.</summary>
        public HttpResponseMessage Send(Func<HttpRequestMessage> request)
        {
            var watch = Stopwatch.StartNew();
            using (var client = new HttpClient())
            {
                while (true)
                {
                    try
                    {
                        return client.SendAsync(request()).Result;
                    }
                    catch (AggregateException) when (watch.Elapsed < TimeSpan.FromSeconds(90) && !_host.HasExited)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
        }

        public void Dispose()
        {
            try
            {
                if (!_host.HasExited)
                {
                    _host.Kill();
                    _host.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            Database.Dispose();
            Configuration.Dispose();
            BackOffice.Dispose();
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }

    public class AdminWebTests : IClassFixture<AdminWebSite>
    {
        readonly AdminWebSite _site;

        public AdminWebTests(AdminWebSite site)
        {
            _site = site;
        }

        /// <summary>
        /// The API answers through its attribute routes, and every controller sits behind the
        /// admin's authorization: a call with neither the sign-in cookie nor a bearer token is refused.
        /// </summary>
        [Fact]
        public void ApiCallWithoutSignInIsRefused()
        {
            var response = _site.Post("/api/message/SendTestMessage", "{\"Url\":\"http://127.0.0.1:42101/\",\"Content\":\"<a/>\"}");

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        /// <summary>
        /// A call signed in with a bearer token, as the admin checks it against its database (the
        /// caller's address among the whitelisted ones, the token signed with the Connect client
        /// secret and naming the Connect system), is answered from the database; a token signed
        /// with another key is refused.
        /// </summary>
        [Fact]
        public void SignedInCallIsAnsweredFromTheDatabase()
        {
            const string secret = "g22b-connect-client-secret-for-the-admin-tests";
            foreach (var setting in new[] { new[] { "WhitelistedIPs", "10.0.0.9|127.0.0.1" }, new[] { "ConnectClientSecret", secret }, new[] { "ConnectSystem", "connect-system-1" }, new[] { "BG_OLD_MSG_CLEANUP_DURATION", "30" } })
                _site.Database.Execute("INSERT OR REPLACE INTO GlobalVar (sessionVariable, SessionValue) VALUES (@p0, @p1)", setting[0], setting[1]);

            var signedIn = _site.Send(() => Get("/api/configuration", Token(secret, "connect-system-1")));
            var body = signedIn.Content.ReadAsStringAsync().Result;
            Assert.Equal(HttpStatusCode.OK, signedIn.StatusCode);
            Assert.Contains("BG_OLD_MSG_CLEANUP_DURATION", body);
            Assert.Contains("\"30\"", body);

            var otherKey = _site.Send(() => Get("/api/configuration", Token("another-secret-key-of-at-least-32-bytes", "connect-system-1")));
            Assert.Equal(HttpStatusCode.Unauthorized, otherKey.StatusCode);
        }

        /// <summary>The site's screens are served from their markup: the page for a signed-in user who is no administrator
        /// says so.</summary>
        [Fact]
        public void TheNotAuthorizedPageSaysWhy()
        {
            var response = _site.Send(() => new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:" + AdminWebSite.Port + "/NotAuthorizedError.aspx"));
            var body = response.Content.ReadAsStringAsync().Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("only available for users with administrative rights", body);
        }

        /// <summary>The sign-in page's button, posted as its form posts it, leads to the logout.</summary>
        [Fact]
        public void TheLoginButtonLeadsToTheLogout()
        {
            var page = _site.Send(() => new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:" + AdminWebSite.Port + "/Login.aspx")).Content.ReadAsStringAsync().Result;
            var fields = System.Text.RegularExpressions.Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"").Cast<System.Text.RegularExpressions.Match>()
                .Select(m => new System.Collections.Generic.KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)))
                .Concat(new[] { new System.Collections.Generic.KeyValuePair<string, string>("btnLogin", "Login") }).ToList();
            var handler = new HttpClientHandler { AllowAutoRedirect = false };
            using (var client = new HttpClient(handler))
            {
                var response = client.PostAsync("http://127.0.0.1:" + AdminWebSite.Port + "/Login.aspx", new FormUrlEncodedContent(fields)).Result;
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.EndsWith("/Logout.aspx", response.Headers.Location.ToString());
            }
        }

        /// <summary>
        /// A job's progress (with the status of the audit its token started), the products, and a message's child are read
        /// from their tables of the schema, and the progress is deleted.
        /// </summary>
        [Fact]
        public void ProgressProductsAndMessageRelationsAreAnsweredFromTheirTables()
        {
            var token = SignIn();
            // The page asks a token for an install, which starts the job's audit.
            var job = (string)Newtonsoft.Json.Linq.JToken.Parse(_site.Send(() => Get("/api/integration/token/Install", token)).Content.ReadAsStringAsync().Result);
            _site.Database.Execute("INSERT INTO Progress (ID, ProcessId, ProgressPercentage, Message, timestamp) VALUES ('p1', @p0, 40, 'Listing', '202401011200000000')", job);
            _site.Database.Execute("INSERT INTO Product (ProductID, Name, FTPPath) VALUES ('DSO', 'DSO service', '/dso'), ('CH', 'Connect handler', '/ch')");
            _site.Database.Execute("INSERT INTO MessageLog (SessionId, Status) VALUES ('parent-1', @p0)", (int)Dorneno.Integrations.Models.MessageStatus.ChildCreated);
            _site.Database.Execute("INSERT INTO MessageLogRel (ParentSessionID, ChildSessionID) VALUES ('parent-1', 'child-1')");

            var progress = Newtonsoft.Json.Linq.JObject.Parse(_site.Send(() => Get("/api/progress/" + job, token)).Content.ReadAsStringAsync().Result);
            Assert.Equal(new[] { "40", "NotStarted" }, new[] { (string)progress["ProgressPercentage"], (string)progress["Status"] });
            var products = Newtonsoft.Json.Linq.JArray.Parse(_site.Send(() => Get("/api/integration/products", token)).Content.ReadAsStringAsync().Result);
            Assert.Equal(new[] { "Connect handler", "DSO service" }, products.Select(p => (string)p["Name"]).OrderBy(n => n));
            Assert.Equal("\"PARENT|child-1\"", _site.Send(() => Get("/api/message/GetParentChildMessageType/parent-1", token)).Content.ReadAsStringAsync().Result);
            var deleted = _site.Send(() => { var request = Get("/api/cleanup/delete/progress/" + job, token); request.Method = HttpMethod.Post; return request; });
            Assert.Equal(HttpStatusCode.OK, deleted.StatusCode);
            Assert.Equal(0L, _site.Database.Execute("SELECT count(*) FROM Progress WHERE ProcessId = @p0", job));
        }

        /// <summary>
        /// The clean-up lists the citizens of the integration's citizen collection at the back office (all, and all again),
        /// keeps them, and answers them again from what it kept.
        /// </summary>
        [Fact]
        public void TheCleanUpListsTheBackOfficesCitizensAndAnswersThemFromWhatItKept()
        {
            var token = SignIn();
            var instance = Integration();
            _site.BackOffice.Add("CITIZENS", "Citizen", new { identifier = "111222333", firstName = "Anna", subscribed = true });
            _site.BackOffice.Add("CITIZENS", "Citizen", new { identifier = "444555666", firstName = "Bert", subscribed = false });
            foreach (var list in new[] { "entities", "allEntities", "entities/fromcache" })
            {
                var listed = Newtonsoft.Json.Linq.JObject.Parse(_site.Send(() => Get("/api/cleanup/" + list + "/job-1/" + instance + "/Citizen", token)).Content.ReadAsStringAsync().Result);
                Assert.Equal(new[] { "An**", "Be**" }, listed["Records"].Select(r => (string)r["Name"]).OrderBy(i => i));
            }
        }

        /// <summary>
        /// The citizens listed for a clean-up are subscribed in bulk, and unsubscribed in bulk: a subscription request for
        /// each on the bus, to the queue of the route of the site's Web.config.
        /// </summary>
        [Fact]
        public void TheListedCitizensAreSubscribedAndUnsubscribedInBulk()
        {
            var token = SignIn();
            var instance = Integration();
            _site.BackOffice.Add("CITIZENS", "Citizen", new { identifier = "777888999", firstName = "Cora", subscribed = false });
            _site.BackOffice.Add("CITIZENS", "Citizen", new { identifier = "123123123", firstName = "Dirk", subscribed = true });
            var listed = Newtonsoft.Json.Linq.JObject.Parse(_site.Send(() => Get("/api/cleanup/entities/job-2/" + instance + "/Citizen", token)).Content.ReadAsStringAsync().Result);
            Assert.True((int)listed["TotalCount"] >= 2);
            foreach (var action in new[] { "bulkSubscribe", "bulkUnsubscribe" })
            {
                var sent = _site.Send(() => { var request = Get("/api/cleanup/" + action + "?token=job-2&instanceId=" + instance + "&entityType=Citizen&recordType=All", token); request.Method = HttpMethod.Post; return request; });
                Assert.Equal(HttpStatusCode.OK, sent.StatusCode);
            }
            var requests = Directory.GetFiles(Path.Combine(_site.Root, "queues", "dorneno.integrations.stufbg.processeventupdate"))
                .Select(f => Encoding.UTF8.GetString(Convert.FromBase64String((string)Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(f))["Body"]))).ToList();
            foreach (var subscribe in new[] { "true", "false" })
                foreach (var identifier in new[] { "777888999", "123123123" })
                    Assert.Contains(requests, r => r.Contains(identifier) && r.Replace(" ", "").Contains("\"Subscribe\":" + subscribe));
        }

        /// <summary>A citizen read by its identifier is subscribed, read again and unsubscribed: one subscription request each on the bus.</summary>
        [Fact]
        public void ACitizenReadByItsIdentifierIsSubscribedAndUnsubscribed()
        {
            var token = SignIn();
            var instance = Integration();
            _site.BackOffice.Add("CITIZENS", "Citizen", new { identifier = "246813579", firstName = "Eva", subscribed = false });
            foreach (var action in new[] { "subscribe", "unsubscribe" })
            {
                var read = Newtonsoft.Json.Linq.JObject.Parse(_site.Send(() => Get("/api/cleanup/entity/job-3/" + instance + "/Citizen/246813579", token)).Content.ReadAsStringAsync().Result);
                Assert.Equal("Unsubscribed", (string)read["Status"]);
                var sent = _site.Send(() => { var request = Get("/api/cleanup/" + action + "?token=job-3&instanceId=" + instance + "&entityType=Citizen", token); request.Method = HttpMethod.Post; return request; });
                Assert.Equal(HttpStatusCode.OK, sent.StatusCode);
            }
            var requests = Directory.GetFiles(Path.Combine(_site.Root, "queues", "dorneno.integrations.stufbg.processeventupdate"))
                .Select(f => Encoding.UTF8.GetString(Convert.FromBase64String((string)Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(f))["Body"]))).Where(r => r.Contains("246813579")).ToList();
            Assert.Equal(2, requests.Count);
        }

        /// <summary>
        /// Signed in at the back office as the site's page signs in (its sign-in page given the authorization's code), the
        /// clean-up lists two active citizens (a folder not processed), two inactive ones (a processed folder) and two
        /// orphans (no folder), and deletes the orphans listed at the back office.
        /// </summary>
        [Fact]
        public void ActiveInactiveAndOrphanCitizensAreListedAndTheOrphansDeleted()
        {
            SignIn();
            var instance = Integration("6F2D1B88-3C5E-4D7F-8A21-42107B0C2EAD", "CLEANUPCITIZENS");
            var citizens = new[] { "Gijs", "Hans", "Iris", "Joop", "Kees", "Lies" }.Select((name, i) => _site.BackOffice.Add("CLEANUPCITIZENS", "Citizen", new { identifier = "30000000" + i, firstName = name, subscribed = true })).ToList();
            for (int i = 0; i < 4; i++)
                _site.BackOffice.Add(citizens[i].Key, "Folder", new { isProcessed = i >= 2 });
            string cookie;
            using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false }))
                cookie = client.GetAsync("http://127.0.0.1:" + AdminWebSite.Port + "/Login.aspx?code=authorized").Result.Headers.GetValues("Set-Cookie").First(c => c.StartsWith("Token=")).Split(';')[0];
            Func<string, HttpRequestMessage> signedIn = path => { var request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:" + AdminWebSite.Port + path); request.Headers.Add("Cookie", cookie); return request; };
            foreach (var list in new[] { new[] { "activeEntities", "Gi**", "Ha**" }, new[] { "inActiveEntities", "Ir**", "Jo**" }, new[] { "orphanEntities", "Ke**", "Li**" } })
            {
                var listed = Newtonsoft.Json.Linq.JObject.Parse(_site.Send(() => signedIn("/api/cleanup/" + list[0] + "/job-4/" + instance + "/Citizen")).Content.ReadAsStringAsync().Result);
                Assert.Equal(list.Skip(1), listed["Records"].Select(r => (string)r["Name"]).OrderBy(n => n));
            }
            var deleted = _site.Send(() => { var request = signedIn("/api/cleanup/deleteOrphanEntities/job-4/" + instance + "/Citizen"); request.Method = HttpMethod.Post; return request; });
            Assert.Equal(HttpStatusCode.OK, deleted.StatusCode);
            Assert.Equal(citizens.Take(4).Select(c => c.Key), citizens.Where(c => _site.BackOffice.Items.ContainsKey(c.Key)).Select(c => c.Key));
        }

        /// <summary>
        /// A product's versions newer than the installed integration's are read from the package index at the download
        /// address (FTP_DOWNLOAD_BASEURL, here a listener on this machine serving the product's index.txt), newest first.
        /// </summary>
        [Fact]
        public void TheProductVersionsNewerThanTheInstalledOneAreListed()
        {
            var token = SignIn();
            var instance = Integration();
            _site.Database.Execute("INSERT OR REPLACE INTO GlobalVar (sessionVariable, SessionValue) VALUES ('FTP_DOWNLOAD_BASEURL', 'http://127.0.0.1:42109/packages')");
            _site.Database.Execute("INSERT OR REPLACE INTO Product (ProductID, Name, FTPPath) VALUES ('DSOV', 'DSO service', '/dso')");
            using (var packages = new HttpListener())
            {
                packages.Prefixes.Add("http://127.0.0.1:42109/packages/");
                packages.Start();
                packages.BeginGetContext(ar =>
                {
                    var context = packages.EndGetContext(ar);
                    var index = context.Request.Url.AbsolutePath == "/packages/dso/index.txt" ? Encoding.UTF8.GetBytes("[{\"Url\":\"http://127.0.0.1:42109/packages/dso/1.1.0.zip\",\"Version\":\"1.1.0\"},{\"Url\":\"u\",\"Version\":\"0.9.0\"},{\"Url\":\"http://127.0.0.1:42109/packages/dso/1.2.0.zip\",\"Version\":\"1.2.0\"}]") : new byte[0];
                    context.Response.StatusCode = index.Length > 0 ? 200 : 404;
                    context.Response.OutputStream.Write(index, 0, index.Length);
                    context.Response.Close();
                }, null);
                var versions = Newtonsoft.Json.Linq.JArray.Parse(_site.Send(() => Get("/api/integration/productVersionById/" + instance + "/DSOV", token)).Content.ReadAsStringAsync().Result);
                _site.Database.Execute("DELETE FROM Product WHERE ProductID = 'DSOV'");
                Assert.Equal(new[] { "1.2.0", "1.1.0" }, versions.Select(v => (string)v["Version"]));
            }
        }

        /// <summary>
        /// A failed message of the StUF-LVO forwarder, kept in its message log folder, is reprocessed as the page asks it: sent
        /// again to the back office's address of the integration's settings.
        /// </summary>
        [Fact]
        public void AFailedForwarderMessageIsReprocessed()
        {
            var token = SignIn();
            const string instance = "7A3E2C99-4D6F-4E80-9B32-42107C0D3EAD";
            var product = Path.Combine(_site.Root, "StUFLVO");
            Directory.CreateDirectory(Path.Combine(product, "Messages"));
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + instance + "\" /></Info><Settings><add key=\"BackOfficeURL\" value=\"http://127.0.0.1:42109/backoffice/\" /></Settings></root>";
            File.WriteAllText(Path.Combine(product, "StUFLVO_Settings.xml"), settings);
            _site.Configuration.Settings[instance] = settings;
            File.WriteAllText(Path.Combine(product, "Messages", "failed-1.xml"), "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Header /><s:Body><vrgDi01IntrekkenAanvraag xmlns=\"http://www.egem.nl/StUF/sector/lvo/0312\"><stuurgegevens xmlns=\"http://www.egem.nl/StUF/StUF0301\"><referentienummer>r1</referentienummer><tijdstipBericht>2024010112000000</tijdstipBericht></stuurgegevens></vrgDi01IntrekkenAanvraag></s:Body></s:Envelope>");
            _site.Database.Execute("INSERT OR REPLACE INTO Integration (GUID, IntegrationId, Name, Version, InstanceName, InstallPath, IsDeleted) VALUES (@p0, 'StUFLVO', 'StUF-LVO', '1.0.0', 'lvo', @p1, 'FALSE')", instance, product);
            _site.Database.Execute("INSERT OR REPLACE INTO Module (ShortName, Name, ProductId, IsServer, MessageLogPath) VALUES ('LVO_FWDR', 'Forwarder', 'StUFLVO', 0, 'Messages')");
            _site.Database.Execute("INSERT INTO MessageLog (SessionId, ModuleId, TimeStamp, InstanceId, Status, RequestPath) VALUES ('failed-1', 'LVO_FWDR', '202401011200000000', @p0, @p1, 'failed-1.xml')", instance, (int)Dorneno.Integrations.Models.MessageStatus.Failed);
            using (var backOffice = new HttpListener())
            {
                backOffice.Prefixes.Add("http://127.0.0.1:42109/backoffice/");
                backOffice.Start();
                var received = backOffice.GetContextAsync();
                var reprocessed = System.Threading.Tasks.Task.Run(() => _site.Send(() => { var request = Get("/api/bulkreprocessmessage/ReprocessFailureMessage/", token); request.Method = HttpMethod.Post; request.Content = new StringContent("{\"InstanceId\":\"" + instance + "\",\"Token\":\"job-5\",\"FailSessionIds\":[\"failed-1\"]}", Encoding.UTF8, "application/json"); return request; }));
                Assert.True(received.Wait(TimeSpan.FromSeconds(30)));
                var context = received.Result;
                Assert.Contains("vrgDi01IntrekkenAanvraag", new StreamReader(context.Request.InputStream).ReadToEnd());
                var answer = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><Bv03Bericht xmlns=\"http://www.egem.nl/StUF/StUF0301\" /></s:Body></s:Envelope>");
                context.Response.ContentType = "text/xml";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
                Assert.Equal(HttpStatusCode.OK, reprocessed.Result.StatusCode);
            }
        }

        /// <summary>Installs an integration whose settings (at the cloud configuration service) name the back office's system and citizen collection.</summary>
        string Integration(string instance = "5E1C0A77-2B4D-4C6E-9F10-42107A0C1EAD", string collection = "CITIZENS")
        {
            _site.Database.Execute("INSERT OR REPLACE INTO Integration (GUID, IntegrationId, Name, Version, InstanceName, IsDeleted) VALUES (@p0, 'DSO', 'DSO service', '1.0.0', 'dso', 'FALSE')", instance);
            _site.Database.Execute("INSERT OR REPLACE INTO GlobalVar (sessionVariable, SessionValue) VALUES ('APIUrl', 'http://127.0.0.1:42108')");
            _site.Configuration.Settings[instance] = "<root><Info><add key=\"InstanceId\" value=\"" + instance + "\" /></Info><Settings>"
                + "<add key=\"ConnectUrl\" value=\"http://127.0.0.1:42108/\" /><add key=\"ConnectSystemIdentifier\" value=\"admin-system\" />"
                + "<add key=\"ConnectPassword\" value=\"admin-password\" /><add key=\"CitizenCollectionIdentifier\" value=\"" + collection + "\" /></Settings></root>";
            return instance;
        }

        /// <summary>Makes this machine a whitelisted caller of the Connect system and returns its bearer token.</summary>
        string SignIn()
        {
            const string secret = "g22b-connect-client-secret-for-the-admin-tests";
            foreach (var setting in new[] { new[] { "WhitelistedIPs", "10.0.0.9|127.0.0.1" }, new[] { "ConnectClientSecret", secret }, new[] { "ConnectSystem", "connect-system-1" } })
                _site.Database.Execute("INSERT OR REPLACE INTO GlobalVar (sessionVariable, SessionValue) VALUES (@p0, @p1)", setting[0], setting[1]);
            return Token(secret, "connect-system-1");
        }

        static HttpRequestMessage Get(string path, string token)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:" + AdminWebSite.Port + path);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return request;
        }

        static string Token(string secret, string connectSystemId)
        {
            var credentials = new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(secret)), SecurityAlgorithms.HmacSha256);
            return new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(
                claims: new[] { new Claim("ConnectSystemId", connectSystemId) }, expires: DateTime.UtcNow.AddMinutes(5), signingCredentials: credentials));
        }
    }
}
