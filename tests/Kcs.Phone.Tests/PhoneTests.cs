using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.SupportClasses.Phone;
using MySql.Data.MySqlClient;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kcs.Phone.Tests
{
    /// <summary>
    /// Fresh Native, Cdr and Cache databases made by the migrator, the Basic connector's default
    /// handler settings imported (its web endpoint on a free port, Communicativ integration), and
    /// the phone Coordinator and the Basic connector running under Mono on one queue folder.
    /// </summary>
    public sealed class PhonePrograms : IDisposable
    {
        public const string CoordinatorQueue = "dorneno.kcs.phone.coordinator";
        public const string BasicQueue = "dorneno.kcs.phone.basic";
        public const string UnexusQueue = "dorneno.kcs.phone.unexus";
        public const string GTConnectQueue = "dorneno.kcs.phone.gtconnect";
        public const string AvayaQueue = "dorneno.kcs.phone.avayaaes";
        public const string CiscoQueue = "dorneno.kcs.phone.cisco";
        public const string CstaQueue = "dorneno.kcs.phone.csta";
        public const string MitelQueue = "dorneno.kcs.phone.mitel";
        static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        readonly string _suffix = Guid.NewGuid().ToString("N").Substring(0, 12);
        readonly List<Process> _programs = new List<Process>();

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "kcs-phone-tests-" + Guid.NewGuid().ToString("N"));
        public int Port { get; } = FreePort();
        public string WebUrl { get; } = "http://127.0.0.1:" + FreePort() + "/";
        public const string SessionId = "agent-session";
        readonly HttpListener _odata = new HttpListener();
        readonly HttpListener _unexusApi = new HttpListener();
        readonly TcpListener _aes = new TcpListener(IPAddress.Loopback, 0);
        StreamWriter _aesLink;
        readonly HttpListener _finesse = new HttpListener();
        readonly TcpListener _notifications = new TcpListener(IPAddress.Loopback, 0);
        StreamWriter _notificationLink;
        readonly TcpListener _pbx = new TcpListener(IPAddress.Loopback, 0);
        StreamWriter _pbxLink;

        /// <summary>The requests the CSTA connector has sent the PBX, as their lines without the invoke id.</summary>
        public System.Collections.Concurrent.ConcurrentQueue<string> PbxRequests { get; } = new System.Collections.Concurrent.ConcurrentQueue<string>();
        readonly HttpListener _oig = new HttpListener();

        /// <summary>The operations the Mitel connector has called at the OIG, each with its arguments.</summary>
        public System.Collections.Concurrent.ConcurrentQueue<string> OigRequests { get; } = new System.Collections.Concurrent.ConcurrentQueue<string>();

        /// <summary>The agents the Cisco connector has logged in at Finesse's notification server, with their presence.</summary>
        public System.Collections.Concurrent.ConcurrentDictionary<string, string> FinesseAgents { get; } = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

        /// <summary>The extensions' devices the Avaya connector monitors at the AES, with their monitor ids.</summary>
        public System.Collections.Concurrent.ConcurrentDictionary<string, string> AvayaMonitors { get; } = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

        /// <summary>The Unexus connector's webhook, where the exchange reports the extensions' calls.</summary>
        public int UnexusWebhookPort { get; } = FreePort();

        /// <summary>The GT Connect connector's webhook, where GT Connect reports the extensions' calls.</summary>
        public int GTConnectWebhookPort { get; } = FreePort();
        readonly HttpListener _gtConnectApi = new HttpListener();

        /// <summary>The extensions the GT Connect connector has logged on at GT Connect.</summary>
        public System.Collections.Concurrent.ConcurrentQueue<string> GTConnectLogons { get; } = new System.Collections.Concurrent.ConcurrentQueue<string>();

        /// <summary>The Authorization headers of the GT Connect connector's log-ons.</summary>
        public System.Collections.Concurrent.ConcurrentQueue<string> GTConnectLogonTokens { get; } = new System.Collections.Concurrent.ConcurrentQueue<string>();

        /// <summary>The extensions the Unexus connector has logged in at the exchange.</summary>
        public System.Collections.Concurrent.ConcurrentQueue<string> UnexusLogins { get; } = new System.Collections.Concurrent.ConcurrentQueue<string>();

        public PhonePrograms()
        {
            var builder = new MySqlConnectionStringBuilder(Server);
            var environment = new Dictionary<string, string>
            {
                ["REBUS_MSMQ_FOLDER"] = Folder,
                ["ALDEVIK_DatabaseType"] = "MYS",
                ["ALDEVIK_EnvironmentType"] = "container",
                ["ALDEVIK_DatabaseServer"] = builder.Server,
                ["ALDEVIK_ApplicationUrl"] = WebUrl,
                ["ALDEVIK_Folder"] = Folder,
                ["MONO_IOMAP"] = "all",
            };
            foreach (var kind in new[] { "Native", "Cdr", "Cache" })
            {
                environment["ALDEVIK_Database" + kind] = Database(kind);
                environment["ALDEVIK_Database" + kind + "User"] = builder.UserID;
                environment["ALDEVIK_Database" + kind + "Password"] = builder.Password;
            }
            foreach (var pair in environment)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            foreach (var kind in new[] { "Native", "Cdr", "Cache" })
            {
                ExecuteOn(Server, "CREATE DATABASE " + Database(kind));
                Dorneno.Kcs.Databases.MigratorApp.Program.Run("MySql", Server + ";database=" + Database(kind), "Dorneno.Kcs.Databases." + kind + ".dll", TextWriter.Null);
            }

            var settings = new Dorneno.Kcs.Phone.Basic.DefaultConfigurationSettings().GetSettingsList();
            settings.First(v => v.Name == "PORTNUMBER").Value = Port.ToString();
            settings.First(v => v.Name == "INTEGRATIONTYPE").Value = "2";
            // The configuration manager stores the values of encrypted settings encrypted.
            foreach (var setting in settings.Where(v => v.IsEncrypted)) setting.Value = Cryptographer.Encrypt(setting.Value);
            // The Unexus connector: its exchange's API is the listener below, its webhook on a free port.
            int unexusApiPort = FreePort();
            var unexus = new Dorneno.Kcs.Phone.Unexus.DefaultConfigurationSettings().GetSettingsList();
            unexus.First(v => v.Name == "HANDLERENABLED").Value = "TRUE";
            unexus.First(v => v.Name == "APIURL").Value = "http://127.0.0.1:" + unexusApiPort;
            unexus.First(v => v.Name == "WEBHOOKPORTNUMBER").Value = UnexusWebhookPort.ToString();
            unexus.First(v => v.Name == "WEBHOOKURL").Value = "http://127.0.0.1:" + UnexusWebhookPort + "/api/phone/webhook";
            foreach (var setting in unexus.Where(v => v.IsEncrypted)) setting.Value = Cryptographer.Encrypt(setting.Value);
            foreach (var setting in unexus) settings.Add(setting);
            // The GT Connect connector: GT Connect's web API is the listener below, its webhook on a free port.
            int gtConnectApiPort = FreePort();
            var gtConnect = new Dorneno.Kcs.Phone.GTConnect.DefaultConfigurationSettings().GetSettingsList();
            gtConnect.First(v => v.Name == "HANDLERENABLED").Value = "TRUE";
            gtConnect.First(v => v.Name == "APIURL").Value = "http://127.0.0.1:" + gtConnectApiPort;
            gtConnect.First(v => v.Name == "WEBHOOKPORTNUMBER").Value = GTConnectWebhookPort.ToString();
            gtConnect.First(v => v.Name == "WEBHOOKURL").Value = "http://127.0.0.1:" + GTConnectWebhookPort + "/api/phone/webhook";
            gtConnect.First(v => v.Name == "ALLOWEDEXTENSIONS").Value = "401";
            foreach (var setting in gtConnect.Where(v => v.IsEncrypted)) setting.Value = Cryptographer.Encrypt(setting.Value ?? "");
            foreach (var setting in gtConnect) settings.Add(setting);
            _gtConnectApi.Prefixes.Add("http://127.0.0.1:" + gtConnectApiPort + "/restsdk/");
            _gtConnectApi.Start();
            _gtConnectApi.BeginGetContext(AnswerGTConnect, null);
            // The Avaya AES connector: its AES (DMCC) link is the listener below.
            _aes.Start();
            _aes.BeginAcceptTcpClient(AnswerAes, null);
            var avaya = new Dorneno.Kcs.Phone.AvayaAES.DefaultConfigurationSettings().GetSettingsList();
            avaya.First(v => v.Name == "HANDLERENABLED").Value = "TRUE";
            avaya.First(v => v.Name == "SERVERIP").Value = "127.0.0.1";
            avaya.First(v => v.Name == "SERVERPORT").Value = ((IPEndPoint)_aes.LocalEndpoint).Port.ToString();
            avaya.First(v => v.Name == "SWITCHNAME").Value = "S1";
            foreach (var setting in avaya.Where(v => v.IsEncrypted)) setting.Value = Cryptographer.Encrypt(setting.Value);
            foreach (var setting in avaya) settings.Add(setting);
            // The Cisco connector: Finesse's REST API and its notification (XMPP) server are the listeners below.
            int finessePort = FreePort();
            _finesse.Prefixes.Add("http://127.0.0.1:" + finessePort + "/finesse/api/");
            _finesse.Start();
            _finesse.BeginGetContext(AnswerFinesse, null);
            _notifications.Start();
            _notifications.BeginAcceptTcpClient(AnswerNotifications, null);
            var cisco = new Dorneno.Kcs.Phone.Cisco.DefaultConfigurationSettings().GetSettingsList();
            cisco.First(v => v.Name == "HANDLERENABLED").Value = "TRUE";
            cisco.First(v => v.Name == "FINESSEURL").Value = "http://127.0.0.1:" + finessePort + "/finesse/api/";
            // The notification server is the server name joined to the domain: here 127.0.0.1 and the listener's port.
            cisco.First(v => v.Name == "XMPPSERVERNAME").Value = "127.0.0";
            cisco.First(v => v.Name == "XMPPDOMAINNAME").Value = "1:" + ((IPEndPoint)_notifications.LocalEndpoint).Port;
            foreach (var setting in cisco.Where(v => v.IsEncrypted)) setting.Value = Cryptographer.Encrypt(setting.Value);
            foreach (var setting in cisco) settings.Add(setting);
            // The CSTA connector: its PBX link is the listener below.
            _pbx.Start();
            _pbx.BeginAcceptTcpClient(AnswerPbx, null);
            var csta = new Dorneno.Kcs.Phone.Csta.DefaultConfigurationSettings().GetSettingsList();
            csta.First(v => v.Name == "HANDLERENABLED").Value = "TRUE";
            csta.First(v => v.Name == "PBXIPADDRESS").Value = "127.0.0.1";
            csta.First(v => v.Name == "PBXPORT").Value = ((IPEndPoint)_pbx.LocalEndpoint).Port.ToString();
            csta.First(v => v.Name == "PBXTYPE").Value = "GenericCSTAp3";
            foreach (var setting in csta.Where(v => v.IsEncrypted)) setting.Value = Cryptographer.Encrypt(setting.Value);
            foreach (var setting in csta) settings.Add(setting);
            // The Mitel connector: the OIG's web services are the listener below.
            int oigPort = FreePort();
            _oig.Prefixes.Add("http://127.0.0.1:" + oigPort + "/axis2/services/");
            _oig.Start();
            _oig.BeginGetContext(AnswerOig, null);
            var mitel = new Dorneno.Kcs.Phone.Mitel.DefaultConfigurationSettings().GetSettingsList();
            mitel.First(v => v.Name == "HANDLERENABLED").Value = "TRUE";
            mitel.First(v => v.Name == "MITELOIGSERVER").Value = "127.0.0.1:" + oigPort;
            mitel.First(v => v.Name == "MITELAPPLICATIONNAME").Value = "kcs-test";
            mitel.First(v => v.Name == "ENABLEPHONESTATUS").Value = "True";
            // Employee extension 701 is monitored; the ACD group 7011 is another number.
            mitel.First(v => v.Name == "MONITORINGAGENTLIST").Value = "701";
            mitel.First(v => v.Name == "ACDGROUPNUMBERS").Value = "7011";
            foreach (var setting in mitel.Where(v => v.IsEncrypted)) setting.Value = Cryptographer.Encrypt(setting.Value);
            foreach (var setting in mitel) settings.Add(setting);
            using (var persistenceManager = new PersistenceManager())
            using (var native = persistenceManager.NativePersistenceManager())
            {
                native.Save<ConfigurationVariable>(ConfigurationVariable.FromDto(settings));
            }
            _unexusApi.Prefixes.Add("http://127.0.0.1:" + unexusApiPort + "/ucs-ws/");
            _unexusApi.Start();
            _unexusApi.BeginGetContext(AnswerUnexus, null);

            // The web api's OData service, where the Coordinator checks the agent's session.
            int odataPort = FreePort();
            _odata.Prefixes.Add("http://127.0.0.1:" + odataPort + "/odata/");
            _odata.Start();
            _odata.BeginGetContext(AnswerOData, null);
            Execute("Native", "INSERT INTO ApplicationSettingsCategory (ApplicationSettingsCategoryId, Category) VALUES ('c0000000000000000000000000000001', 'General')");
            Execute("Native", "INSERT INTO ApplicationSettings (ApplicationSettingId, ApplicationSettingsCategoryId, SettingKey, SettingValue, ValueType, IsEnvironmentDependant) VALUES ('a0000000000000000000000000000001', 'c0000000000000000000000000000001', 'ODataBaseURL', @p0, 0, 0)",
                "http://127.0.0.1:" + odataPort + "/odata/");

            var bin = AppDomain.CurrentDomain.BaseDirectory;
            Start(Path.Combine(bin, "Dorneno.Kcs.Phone.Coordinator.exe"), "", environment);
            // The connector runs from its own exe on an installed server, whose database settings
            // are kept encrypted; there its web endpoint listens on PORTNUMBER.
            var installed = environment.ToDictionary(p => p.Key, p => p.Key.StartsWith("ALDEVIK_Database") && p.Key != "ALDEVIK_DatabaseType" ? Cryptographer.Encrypt(p.Value) : p.Value);
            installed["ALDEVIK_EnvironmentType"] = null;
            Start(Path.Combine(bin, "Dorneno.Kcs.Phone.Basic.exe"), "", installed);
            Start(Path.Combine(bin, "Dorneno.Kcs.Phone.Unexus.exe"), "", installed);
            Start(Path.Combine(bin, "Dorneno.Kcs.Phone.GTConnect.exe"), "", installed);
            Start(Path.Combine(bin, "Dorneno.Kcs.Phone.AvayaAES.exe"), "", installed);
            Start(Path.Combine(bin, "Dorneno.Kcs.Phone.Cisco.exe"), "", installed);
            Start(Path.Combine(bin, "Dorneno.Kcs.Phone.Csta.exe"), "", installed);
            Start(Path.Combine(bin, "Dorneno.Kcs.Phone.Mitel.exe"), "", installed);
            var parts = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", ".."));
            Start(Path.Combine(bin, "Xsp4Host.exe"), "--root \"" + Path.Combine(parts, "279_DornenoKcsPhoneWeb") + "\" --port " + new Uri(WebUrl).Port, environment);
            // Ready once the connectors' web endpoints and the web part answer and each connector's
            // subscriptions (as many as its start makes) are stored.
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromMinutes(5) && _programs.All(p => !p.HasExited) && !Ready())
            {
                System.Threading.Thread.Sleep(300);
            }
        }

        bool Ready()
        {
            if (!new[] { CoordinatorQueue, BasicQueue, UnexusQueue, GTConnectQueue, AvayaQueue, CiscoQueue, CstaQueue, MitelQueue }.All(q => Directory.Exists(Path.Combine(Folder, q))) || _aesLink == null || _pbxLink == null) return false;
            var topics = Topics();
            var subscribed = new Dictionary<string, int> { [BasicQueue] = 4, [UnexusQueue] = 11, [GTConnectQueue] = 11, [AvayaQueue] = 12, [CiscoQueue] = 6, [CstaQueue] = 11, [MitelQueue] = 2 };
            if (!subscribed.All(q => topics.Properties().Count(t => t.Value.Values<string>().Contains(q.Key)) == q.Value)) return false;
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, Port);
                }
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, UnexusWebhookPort);
                }
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, GTConnectWebhookPort);
                }
                using (var web = new WebClient())
                {
                    web.DownloadString(WebUrl + "signalr/ping");
                }
                return true;
            }
            catch (Exception e) when (e is SocketException || e is WebException)
            {
                return false;
            }
        }

        /// <summary>The subscriptions the Coordinator has stored, by topic.</summary>
        JObject Topics()
        {
            try
            {
                using (var reader = new StreamReader(new FileStream(Path.Combine(Folder, "subscriptions.json"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                {
                    return JObject.Parse(reader.ReadToEnd());
                }
            }
            catch (IOException)
            {
                return new JObject();
            }
        }

        string Database(string kind) => "kcstest_ph" + kind.Substring(0, 2).ToLowerInvariant() + "_" + _suffix;

        public void Execute(string database, string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(Server + (database == null ? "" : ";database=" + Database(database))))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                command.ExecuteNonQuery();
            }
        }

        public List<string> Column(string database, string sql, string parameter)
        {
            var values = new List<string>();
            using (var connection = new MySqlConnection(Server + ";database=" + Database(database)))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddWithValue("@p", parameter);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read()) values.Add(Convert.ToString(reader.GetValue(0)));
                }
            }
            return values;
        }

        static void ExecuteOn(string connectionString, string sql)
        {
            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        public string Failure
        {
            get
            {
                var stopped = _programs.FirstOrDefault(p => p.HasExited);
                return stopped == null ? null : stopped.StartInfo.Arguments + " stopped: " + stopped.StandardOutput.ReadToEnd();
            }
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
            var filter = context.Request.QueryString["$filter"] ?? string.Empty;
            if (context.Request.Url.AbsolutePath.EndsWith("/SessionTokens") && filter.Contains("'" + SessionId + "'"))
            {
                body = Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new SessionToken { Id = SessionId, UserId = "agent", LogOnName = "agent", Expires = DateTime.UtcNow.AddHours(1) } });
            }
            else if (context.Request.Url.AbsolutePath.EndsWith("/Employees") && (context.Request.QueryString["$select"] ?? string.Empty).Contains("EXTENSIONNUMBER"))
            {
                body = "[{\"EMAILADDRESS\":\"agent@example.org\",\"EXTENSIONNUMBER\":\"701\"}]";
            }
            var bytes = System.Text.Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>GT Connect's web API as its connector calls it: the application is registered, every extension logs on and is listened to.</summary>
        void AnswerGTConnect(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _gtConnectApi.EndGetContext(result);
                _gtConnectApi.BeginGetContext(AnswerGTConnect, null);
            }
            catch (Exception)
            {
                return;
            }
            string request;
            using (var reader = new StreamReader(context.Request.InputStream)) request = reader.ReadToEnd();
            if (context.Request.Url.AbsolutePath.EndsWith("/telephony/logon"))
            {
                GTConnectLogonTokens.Enqueue(context.Request.Headers["Authorization"]);
                GTConnectLogons.Enqueue((string)Newtonsoft.Json.Linq.JObject.Parse(request)["extension"]);
            }
            var bytes = System.Text.Encoding.UTF8.GetBytes("{\"errorCode\":\"NO_ERROR\",\"errorDetails\":\"\",\"sessionToken\":\"gt-session\"}");
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>The exchange's web API as the Unexus connector calls it: the webhook is taken, every extension logs on.</summary>
        void AnswerUnexus(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _unexusApi.EndGetContext(result);
                _unexusApi.BeginGetContext(AnswerUnexus, null);
            }
            catch (Exception)
            {
                return;
            }
            string body = "";
            var path = context.Request.Url.AbsolutePath;
            if (path.EndsWith("/login") && path.Contains("/users/"))
            {
                UnexusLogins.Enqueue(path.Split('/')[3]);
                body = "{\"Action\":\"Logon\"}";
            }
            var bytes = System.Text.Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The AES as the Avaya connector's DMCC link reaches it: a monitor started on a device is
        /// answered with its monitor id, every other request with success.
        /// </summary>
        void AnswerAes(IAsyncResult result)
        {
            TcpClient client;
            try
            {
                client = _aes.EndAcceptTcpClient(result);
            }
            catch (Exception)
            {
                return;
            }
            var reader = new StreamReader(client.GetStream());
            var link = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
            _aesLink = link;
            Task.Run(async () =>
            {
                string line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    var fields = line.Split('\t');
                    string value = "";
                    if (fields[0] == "StartMonitor")
                    {
                        value = "monitor-" + fields[2];
                        AvayaMonitors[fields[2]] = value;
                        // The connector keeps the extension once its start-monitor request returns.
                        await Task.Delay(500);
                    }
                    AesSend("Response\t" + fields[1] + "\t\t" + value);
                }
            });
        }

        /// <summary>The PBX as the CSTA connector's link reaches it: every request is answered with success, a monitor with its id.</summary>
        void AnswerPbx(IAsyncResult result)
        {
            TcpClient client;
            try
            {
                client = _pbx.EndAcceptTcpClient(result);
            }
            catch (Exception)
            {
                return;
            }
            var reader = new StreamReader(client.GetStream());
            _pbxLink = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
            Task.Run(async () =>
            {
                string line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    var fields = line.Split('\t');
                    PbxRequests.Enqueue(fields[0] + "\t" + string.Join("\t", fields.Skip(2)));
                    PbxSend("Response\t" + fields[1] + "\t\t" + (fields[0] == "MonitorStart" ? "xref-" + fields[2] : ""));
                }
            });
        }

        /// <summary>
        /// The OIG's web services as the Mitel connector calls them: a log-in opens session 77, a
        /// monitor answers the device id 9000 + extension, the event handler has no events.
        /// </summary>
        void AnswerOig(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _oig.EndGetContext(result);
                _oig.BeginGetContext(AnswerOig, null);
            }
            catch (Exception)
            {
                return;
            }
            var operation = System.Xml.Linq.XDocument.Load(context.Request.InputStream).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            var arguments = operation.Elements().Select(e => e.Value).ToList();
            OigRequests.Enqueue(operation.Name.LocalName + "\t" + string.Join("\t", arguments));
            string value = null;
            if (operation.Name.LocalName == "login") value = "77";
            else if (operation.Name.LocalName == "monitorObject") value = (9000 + int.Parse(arguments[1])).ToString();
            else if (operation.Name.LocalName == "advGetEvents") System.Threading.Thread.Sleep(500);
            var body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><" + operation.Name.LocalName + "Response xmlns=\"" +
                operation.Name.NamespaceName + "\">" + (value == null ? "" : "<return>" + value + "</return>") + "</" + operation.Name.LocalName + "Response></soap:Body></soap:Envelope>";
            var bytes = System.Text.Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>A line from the PBX to the CSTA connector: a response or a call event.</summary>
        public void PbxSend(string line)
        {
            lock (_pbx)
            {
                _pbxLink.WriteLine(line);
            }
        }

        /// <summary>Finesse's REST API: every agent is found logged out, and may change its state.</summary>
        void AnswerFinesse(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _finesse.EndGetContext(result);
                _finesse.BeginGetContext(AnswerFinesse, null);
            }
            catch (Exception)
            {
                return;
            }
            var user = context.Request.Url.AbsolutePath.Split('/').Last();
            var bytes = System.Text.Encoding.UTF8.GetBytes(context.Request.HttpMethod == "GET"
                ? "<User><uri>/finesse/api/User/" + user + "</uri><state>LOGOUT</state><loginId>" + user + "</loginId><loginName>" + user + "</loginName></User>" : "");
            context.Response.StatusCode = context.Request.HttpMethod == "GET" ? 200 : 202;
            context.Response.ContentType = "application/xml";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>Finesse's notification server: every log-in is accepted, the agent's presence kept.</summary>
        void AnswerNotifications(IAsyncResult result)
        {
            TcpClient client;
            try
            {
                client = _notifications.EndAcceptTcpClient(result);
                _notifications.BeginAcceptTcpClient(AnswerNotifications, null);
            }
            catch (Exception)
            {
                return;
            }
            var reader = new StreamReader(client.GetStream());
            var link = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
            Task.Run(async () =>
            {
                string line, agent = null;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    var fields = line.Split('\t');
                    if (fields[0] == "LOGIN")
                    {
                        agent = fields[1];
                        _notificationLink = link;
                        link.WriteLine("OK");
                    }
                    else if (fields[0] == "PRESENCE" && agent != null)
                    {
                        FinesseAgents[agent] = fields[1];
                    }
                }
            });
        }

        /// <summary>A dialog update for the agent, as Finesse publishes it on the agent's Dialogs node.</summary>
        public void FinesseDialog(string agent, string extension, string caller, string state)
        {
            var participant = "<Participant><mediaAddress>{0}</mediaAddress><mediaAddressType>{1}</mediaAddressType><state>{2}</state><stateCause></stateCause><startTime>2026-12-15T03:00:00Z</startTime><stateChangeTime>2026-12-15T03:00:0{3}Z</stateChangeTime></Participant>";
            var dialog = "<Update><data><dialogs><Dialog><uri>/finesse/api/Dialog/7001</uri><fromAddress>" + caller + "</fromAddress><toAddress>" + extension + "</toAddress><state>" + state +
                "</state><mediaProperties><callType>ACD_IN</callType></mediaProperties><participants>" + string.Format(participant, extension, "AGENT_DEVICE", state, 1) +
                string.Format(participant, caller, "PHONE", state == "ALERTING" ? "ACTIVE" : state, 0) + "</participants></Dialog></dialogs></data></Update>";
            var notification = "<event xmlns=\"http://jabber.org/protocol/pubsub#event\"><items node=\"/finesse/api/User/" + agent + "/Dialogs\"><item><notification xmlns=\"http://jabber.org/protocol/pubsub\">" +
                System.Security.SecurityElement.Escape(dialog) + "</notification></item></items></event>";
            lock (_notifications)
            {
                _notificationLink.WriteLine("MESSAGE\tpubsub.127.0.0.1\t" + notification);
            }
        }

        /// <summary>A line from the AES to the Avaya connector: a response or a call event.</summary>
        public void AesSend(string line)
        {
            lock (_aes)
            {
                _aesLink.WriteLine(line);
            }
        }

        public void Dispose()
        {
            // All are asked to stop at once, then given the same 5 s together (most do not end by
            // themselves and are killed).
            var running = _programs.Where(p => !p.HasExited).ToList();
            running.ForEach(program => program.StandardInput.WriteLine());
            var stopping = Stopwatch.StartNew();
            foreach (var program in running)
            {
                if (!program.WaitForExit((int)Math.Max(0, 5000 - stopping.ElapsedMilliseconds))) program.Kill();
            }
            _odata.Close();
            _unexusApi.Close();
            _gtConnectApi.Close();
            _aes.Stop();
            _finesse.Close();
            _notifications.Stop();
            _pbx.Stop();
            _oig.Close();
            foreach (var kind in new[] { "Native", "Cdr", "Cache" })
            {
                ExecuteOn(Server, "DROP DATABASE IF EXISTS " + Database(kind));
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        void Start(string exe, string arguments, Dictionary<string, string> environment)
        {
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
                if (pair.Value == null) start.EnvironmentVariables.Remove(pair.Key);
                else start.EnvironmentVariables[pair.Key] = pair.Value;
            }
            _programs.Add(Process.Start(start));
        }
    }

    /// <summary>
    /// A phone call as the exchange reports it to the Basic connector, after the agent's browser
    /// has registered its extension through the phone web part and the Coordinator.
    /// </summary>
    public class PhoneTests : IClassFixture<PhonePrograms>
    {
        readonly PhonePrograms _programs;

        public PhoneTests(PhonePrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task AnIncomingCallReachesTheRegisteredAgentWithItsCallerAndEnds()
        {
            // The caller's number is linked to a person.
            _programs.Execute("Cdr", "INSERT INTO CallerId (CallerIdId, PhoneNumber, ObjectId, ObjectType, ObjectSource) VALUES (@p0, @p1, 'person-17', 'Person', 'Dorneno.Kcs.Persons.Cdr')",
                Guid.NewGuid().ToString("N"), PhoneNumberParser.ParseNumber("0612345678"));
            var registered = new TaskCompletionSource<JToken>();
            var newCall = new TaskCompletionSource<JToken>();
            var endCall = new TaskCompletionSource<JToken>();
            // The agent's browser: a SignalR connection to the phone web part's KcsHub.
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = PhonePrograms.SessionId, ["UICulture"] = "nl-NL" }))
            using (var exchange = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + _programs.Port + "/api/phone/") })
            {
                var hub = connection.CreateHubProxy("KcsHub");
                // Every subscribed connector answers; one that does not take the extension (GT Connect
                // allows only its ALLOWEDEXTENSIONS) with Success false.
                hub.On<JToken>("registerPeerResponse", r => { if ((bool)r["Success"]) registered.TrySetResult(r); });
                hub.On<JToken>("newCallEvent", e => newCall.TrySetResult(e));
                hub.On<JToken>("endCallEvent", e => endCall.TrySetResult(e));
                await connection.Start(new LongPollingTransport());

                await hub.Invoke("RegisterPeerRequest", new ExtensionDto { Id = "201" });
                await WithTimeout(registered.Task);

                var rings = await exchange.GetAsync("Communicativ?number=0612345678&extension=201&action=1");
                Assert.Equal(HttpStatusCode.OK, rings.StatusCode);
                var call = (await WithTimeout(newCall.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal(CallStatusEnum.Ringing, call.Status);
                Assert.Equal("201", call.Id);
                Assert.False(call.CallerId.Anonymous);
                Assert.Equal("person-17", Assert.Single(call.CallerId.CallerDetails).ObjectId);

                var ends = await exchange.GetAsync("Communicativ?number=0612345678&extension=201&action=2");
                Assert.Equal(HttpStatusCode.OK, ends.StatusCode);
                var ended = (await WithTimeout(endCall.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal(CallStatusEnum.Terminated, ended.Status);
                Assert.Equal("0612345678", ended.CallerId.RawCallerId);
            }
        }

        [Fact]
        public async Task ACallTheUnexusExchangeReportsReachesTheAgentAndEnds()
        {
            var newCall = new TaskCompletionSource<JToken>();
            var endCall = new TaskCompletionSource<JToken>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = PhonePrograms.SessionId, ["UICulture"] = "nl-NL" }))
            using (var exchange = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + _programs.UnexusWebhookPort + "/api/phone/") })
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On<JToken>("newCallEvent", e => { if ((string)e["CallDto"]["Id"] == "301") newCall.TrySetResult(e); });
                hub.On<JToken>("endCallEvent", e => { if ((string)e["CallDto"]["Id"] == "301") endCall.TrySetResult(e); });
                await connection.Start(new LongPollingTransport());

                await hub.Invoke("RegisterPeerRequest", new ExtensionDto { Id = "301" });
                var watch = Stopwatch.StartNew();
                while (!_programs.UnexusLogins.Contains("301"))
                {
                    if (watch.Elapsed > TimeSpan.FromSeconds(120)) throw new TimeoutException("The Unexus connector did not log the extension in");
                    await Task.Delay(200);
                }
                // The connector monitors the extension once its log-in is answered.
                await Task.Delay(1000);

                var rings = await exchange.PostAsync("webhook", new StringContent("{\"ExtensionCallStatuses\":[{\"Extension\":\"301\",\"User\":\"301\",\"NumberOfCalls\":1,\"CurrentActive\":1,\"Status1\":\"Delivered\",\"CTICallID1\":7,\"Cli1\":\"0612345679\"}]}", System.Text.Encoding.UTF8, "application/json"));
                Assert.Equal(HttpStatusCode.OK, rings.StatusCode);
                var call = (await WithTimeout(newCall.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal(CallStatusEnum.Ringing, call.Status);
                Assert.Equal(PhoneNumberParser.ParseNumber("0612345679"), call.CallerId.RawCallerId);

                var ends = await exchange.PostAsync("webhook", new StringContent("{\"ExtensionCallStatuses\":[{\"Extension\":\"301\",\"User\":\"301\",\"NumberOfCalls\":1,\"CurrentActive\":0,\"Status1\":\"Released\",\"CTICallID1\":7,\"Cli1\":\"0612345679\"}]}", System.Text.Encoding.UTF8, "application/json"));
                Assert.Equal(HttpStatusCode.OK, ends.StatusCode);
                await WithTimeout(endCall.Task);
            }
        }

        [Fact]
        public async Task ACallGTConnectReportsReachesTheAgentsBrowser()
        {
            var newCall = new TaskCompletionSource<JToken>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = PhonePrograms.SessionId, ["UICulture"] = "nl-NL" }))
            using (var gtConnect = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + _programs.GTConnectWebhookPort + "/api/phone/") })
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On<JToken>("newCallEvent", e => { if ((string)e["CallDto"]["Id"] == "401") newCall.TrySetResult(e); });
                await connection.Start(new LongPollingTransport());

                await hub.Invoke("RegisterPeerRequest", new ExtensionDto { Id = "401" });
                var watch = Stopwatch.StartNew();
                while (!_programs.GTConnectLogons.Contains("401"))
                {
                    if (watch.Elapsed > TimeSpan.FromSeconds(120)) throw new TimeoutException("The GT Connect connector did not log the extension on");
                    await Task.Delay(200);
                }
                // The log-on carries the session token that the application's registration returned.
                Assert.Contains("gt-session", _programs.GTConnectLogonTokens);
                // The connector monitors the extension once its listening is answered.
                await Task.Delay(1000);

                var rings = await gtConnect.PostAsync("webhook", new StringContent("{\"type\":0,\"data\":{\"type\":\"DELIVERED_EVENT\",\"data\":{\"resource\":\"401\",\"uniqueCallId\":\"gt-1\",\"fromParty\":{\"device\":\"0612345670\"},\"toParty\":{\"device\":\"401\"}}}}", System.Text.Encoding.UTF8, "application/json"));
                Assert.Equal(HttpStatusCode.OK, rings.StatusCode);
                var call = (await WithTimeout(newCall.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal(CallStatusEnum.Ringing, call.Status);
                Assert.Equal(PhoneNumberParser.ParseNumber("0612345670"), call.CallerId.RawCallerId);
            }
        }

        [Fact]
        public async Task ACallTheAvayaAesReportsOnAMonitoredExtensionReachesTheAgentAndEnds()
        {
            var registered = new TaskCompletionSource<JToken>();
            var newCall = new TaskCompletionSource<JToken>();
            var endCall = new TaskCompletionSource<JToken>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = PhonePrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                // Every subscribed connector answers; one that does not take the extension (GT Connect
                // allows only its ALLOWEDEXTENSIONS) with Success false.
                hub.On<JToken>("registerPeerResponse", r => { if ((bool)r["Success"]) registered.TrySetResult(r); });
                hub.On<JToken>("newCallEvent", e => { if ((string)e["CallDto"]["Id"] == "401") newCall.TrySetResult(e); });
                hub.On<JToken>("endCallEvent", e => { if ((string)e["CallDto"]["Id"] == "401") endCall.TrySetResult(e); });
                await connection.Start(new LongPollingTransport());

                // The connector starts a monitor on the extension's device at the AES.
                await hub.Invoke("RegisterPeerRequest", new ExtensionDto { Id = "401" });
                await WithTimeout(registered.Task);
                string monitor;
                var watch = Stopwatch.StartNew();
                while (!_programs.AvayaMonitors.TryGetValue("401:S1::0", out monitor))
                {
                    if (watch.Elapsed > TimeSpan.FromSeconds(120)) throw new TimeoutException("The Avaya connector did not monitor the extension");
                    await Task.Delay(200);
                }
                // The AES answers the monitor after half a second; the connector keeps its id.
                await Task.Delay(1500);

                _programs.AesSend("Delivered\t" + monitor + "\t\tcall-9\t401:S1::0\t0612345670:S1::0\t401:S1::0");
                var call = (await WithTimeout(newCall.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal(CallStatusEnum.Ringing, call.Status);
                Assert.Equal(PhoneNumberParser.ParseNumber("0612345670"), call.CallerId.RawCallerId);

                _programs.AesSend("ConnectionCleared\t" + monitor + "\t\tcall-9\t401:S1::0");
                var ended = (await WithTimeout(endCall.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal("401", ended.Id);
            }
        }

        [Fact]
        public async Task ADialogFinesseNotifiesForALoggedInAgentReachesItAndEnds()
        {
            var newCall = new TaskCompletionSource<JToken>();
            var endCall = new TaskCompletionSource<JToken>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = PhonePrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On<JToken>("newCallEvent", e => { if ((string)e["CallDto"]["Id"] == "501") newCall.TrySetResult(e); });
                hub.On<JToken>("endCallEvent", e => { if ((string)e["CallDto"]["Id"] == "501") endCall.TrySetResult(e); });
                await connection.Start(new LongPollingTransport());

                // The connector logs the extension's agent in at Finesse and at its notification server.
                await hub.Invoke("RegisterPeerRequest", new ExtensionDto { Id = "501", LoginName = "agent501", LoginPassword = "secret" });
                var watch = Stopwatch.StartNew();
                while (!_programs.FinesseAgents.ContainsKey("agent501"))
                {
                    if (watch.Elapsed > TimeSpan.FromSeconds(120)) throw new TimeoutException("The Cisco connector did not log the agent in");
                    await Task.Delay(200);
                }
                // The connector keeps the agent once its log-in returns.
                await Task.Delay(1000);

                _programs.FinesseDialog("agent501", "501", "0612345672", "ALERTING");
                var call = (await WithTimeout(newCall.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal(CallStatusEnum.Ringing, call.Status);
                Assert.Equal(PhoneNumberParser.ParseNumber("0612345672"), call.CallerId.RawCallerId);

                _programs.FinesseDialog("agent501", "501", "0612345672", "DROPPED");
                var ended = (await WithTimeout(endCall.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal(CallStatusEnum.Terminated, ended.Status);
            }
        }

        [Fact]
        public async Task ACallThePbxDeliversOverCstaIsAnsweredByTheAgentAndEnds()
        {
            var changed = new TaskCompletionSource<JToken>();
            var held = new TaskCompletionSource<JToken>();
            var newCall = new TaskCompletionSource<JToken>();
            var endCall = new TaskCompletionSource<JToken>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = PhonePrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On<JToken>("newCallEvent", e => { if ((string)e["CallDto"]["Id"] == "601") newCall.TrySetResult(e); });
                hub.On<JToken>("callStatusChangedEvent", e =>
                {
                    if ((string)e["CallDto"]["Id"] != "601") return;
                    if (e["CallDto"].ToObject<CallDto>().Status == CallStatusEnum.Held) held.TrySetResult(e); else changed.TrySetResult(e);
                });
                hub.On<JToken>("endCallEvent", e => { if ((string)e["CallDto"]["Id"] == "601") endCall.TrySetResult(e); });
                await connection.Start(new LongPollingTransport());

                // The connector monitors the extension at the PBX (asked again until its subscription has reached the Coordinator).
                var watch = Stopwatch.StartNew();
                do
                {
                    await hub.Invoke("RegisterPeerRequest", new ExtensionDto { Id = "601" });
                    await Task.Delay(3000);
                }
                while (!_programs.PbxRequests.Contains("MonitorStart\t601") && watch.Elapsed < TimeSpan.FromSeconds(120));
                await WaitForPbxRequest("MonitorStart\t601");

                _programs.PbxSend("Delivered\tcall-6\t601\t0612345671\t");
                var call = (await WithTimeout(newCall.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal(CallStatusEnum.Ringing, call.Status);
                Assert.Equal("0612345671", call.CallerId.RawCallerId);

                // The agent picks the call up: the connector answers the call's connection at the PBX.
                await hub.Invoke("PickupCallRequest", call);
                await WaitForPbxRequest("AnswerCall\tcall-6\t601");
                _programs.PbxSend("Established\tcall-6\t601\t0612345671\t");
                Assert.Equal(CallStatusEnum.Established, (await WithTimeout(changed.Task))["CallDto"].ToObject<CallDto>().Status);

                // The agent holds the call: the connector holds its connection at the PBX, which reports it held.
                await hub.Invoke("HoldCallRequest", call);
                await WaitForPbxRequest("HoldCall\tcall-6\t601");
                _programs.PbxSend("Held\tcall-6\t601\t\t");
                await WithTimeout(held.Task);

                _programs.PbxSend("ConnectionCleared\tcall-6\t601\t\t");
                var ended = (await WithTimeout(endCall.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal(CallStatusEnum.Terminated, ended.Status);
            }
        }

        [Fact]
        public async Task TheMitelConnectorLogsInAtTheOigAndAnswersAPhoneStatusRequest()
        {
            var watch = Stopwatch.StartNew();
            while (!_programs.OigRequests.Any(r => r.StartsWith("login\tkcs-test\t")))
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(120)) throw new TimeoutException("The Mitel connector did not log in at the OIG");
                await Task.Delay(200);
            }
            // Extension 701 was reported busy today; 702 has no status.
            _programs.Execute("Cache", "INSERT INTO PhoneStatus (PhoneStatusId, StatusValue, Extension, LastUpdated) VALUES (@p0, @p1, '701', @p2)",
                Guid.NewGuid().ToString("N"), (int)PhoneStatusEnum.Busy, DateTime.Now);
            var answered = new TaskCompletionSource<JToken>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = PhonePrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On<JToken>("fetchPhoneStatusResponse", r => answered.TrySetResult(r));
                await connection.Start(new LongPollingTransport());

                // Asked again until the connector's subscription has reached the Coordinator.
                do
                {
                    await hub.Invoke("FetchPhoneStatus", new List<PhoneStatusDto> { new PhoneStatusDto { Extension = "701" }, new PhoneStatusDto { Extension = "702" } });
                }
                while (await Task.WhenAny(answered.Task, Task.Delay(3000)) != answered.Task && watch.Elapsed < TimeSpan.FromSeconds(120));
                var statuses = (await WithTimeout(answered.Task))["StatusList"].ToObject<List<PhoneStatusDto>>();
                Assert.Equal(PhoneStatusEnum.Busy, statuses.Single(p => p.Extension == "701").Status);
                // An extension with no status kept today is offline for calls.
                Assert.Equal(PhoneStatusEnum.OfflineForCalls, statuses.Single(p => p.Extension == "702").Status);
            }
        }

        [Fact]
        public async Task TheMitelConnectorMonitorsAnEmployeeExtensionThatIsNoAcdGroup()
        {
            var watch = Stopwatch.StartNew();
            while (!_programs.OigRequests.Any(r => r.StartsWith("monitorObject\t") && r.Split('\t')[2] == "701"))
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(120)) throw new TimeoutException("The Mitel connector did not monitor extension 701");
                await Task.Delay(200);
            }
        }

        [Fact]
        public async Task AnAgentPlacesACallOverCstaAndHangsItUp()
        {
            var dialing = new TaskCompletionSource<JToken>();
            var endCall = new TaskCompletionSource<JToken>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = PhonePrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On<JToken>("callStatusChangedEvent", e => { if ((string)e["CallDto"]["Id"] == "602") dialing.TrySetResult(e); });
                hub.On<JToken>("endCallEvent", e => { if ((string)e["CallDto"]["Id"] == "602") endCall.TrySetResult(e); });
                await connection.Start(new LongPollingTransport());
                var watch = Stopwatch.StartNew();
                do
                {
                    await hub.Invoke("RegisterPeerRequest", new ExtensionDto { Id = "602" });
                    await Task.Delay(3000);
                }
                while (!_programs.PbxRequests.Contains("MonitorStart\t602") && watch.Elapsed < TimeSpan.FromSeconds(120));
                await WaitForPbxRequest("MonitorStart\t602");

                // An outside number of ten digits is dialled with the exchange's outside-line zero.
                await hub.Invoke("PlaceCallRequest", "602", "020-1234567");
                await WaitForPbxRequest("MakeCall\t602\t00201234567");
                _programs.PbxSend("Originated\tcall-7\t602\t00201234567\t");
                var call = (await WithTimeout(dialing.Task))["CallDto"].ToObject<CallDto>();
                Assert.Equal(CallStatusEnum.Dialing, call.Status);
                Assert.Equal(CallType.Outgoing, call.CallType);

                await hub.Invoke("HangupCallRequest", call);
                await WaitForPbxRequest("ClearConnection\tcall-7\t602");
                _programs.PbxSend("ConnectionCleared\tcall-7\t602\t\t");
                Assert.Equal(CallStatusEnum.Terminated, (await WithTimeout(endCall.Task))["CallDto"].ToObject<CallDto>().Status);
            }
        }

        async Task WaitForPbxRequest(string request)
        {
            var watch = Stopwatch.StartNew();
            while (!_programs.PbxRequests.Contains(request))
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(120)) throw new TimeoutException("The CSTA connector did not send " + request);
                await Task.Delay(200);
            }
        }

        [Fact]
        public async Task CallerNumbersTheAgentLinksToAPersonAreStoredEachOnItsOwn()
        {
            var person = "person-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = PhonePrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                await connection.Start(new LongPollingTransport());

                // Two numbers of one person, as the browser sends them: separated by a slash.
                await hub.Invoke("UpdateCallerIdRequest", new CallerInfoDto { PhoneNumber = "0201234567 / 0687654321", ObjectId = person, ObjectType = "Person", ObjectSource = "Dorneno.Kcs.Persons.Cdr" });

                var watch = Stopwatch.StartNew();
                while (_programs.Column("Cdr", "select PhoneNumber from CallerId where ObjectId = @p", person).Count < 2)
                {
                    if (watch.Elapsed > TimeSpan.FromSeconds(120)) throw new TimeoutException("The caller ids were not stored within two minutes");
                    await Task.Delay(300);
                }
            }
            Assert.Equal(new[] { PhoneNumberParser.ParseNumber("0201234567"), PhoneNumberParser.ParseNumber("0687654321") }.OrderBy(n => n),
                _programs.Column("Cdr", "select PhoneNumber from CallerId where ObjectId = @p", person).OrderBy(n => n));
        }

        [Fact]
        public async Task TheAgentsStatisticIsAnswered()
        {
            var answered = new TaskCompletionSource<JToken>();
            using (var connection = new HubConnection(_programs.WebUrl, new Dictionary<string, string> { ["SessionId"] = PhonePrograms.SessionId, ["UICulture"] = "nl-NL" }))
            {
                var hub = connection.CreateHubProxy("KcsHub");
                hub.On<JToken>("fetchStatisticResponse", r => answered.TrySetResult(r));
                await connection.Start(new LongPollingTransport());

                await hub.Invoke("FetchStatistic", null, null, null, "statistic-1");

                Assert.Equal("statistic-1", (string)(await WithTimeout(answered.Task))["UniqueId"]);
            }
        }

        static async Task<T> WithTimeout<T>(Task<T> task)
        {
            if (await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(120))) != task)
            {
                throw new TimeoutException("No answer arrived within two minutes");
            }
            return await task;
        }
    }
}
