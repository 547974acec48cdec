using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.ServiceModel;
using Dorneno.DornenoApp;
using VelviVia.Mapping;
using VelviVia.WCF;
using MySql.Data.MySqlClient;
using Xunit;

namespace VelviVia.Tests
{
    /// <summary>The Connect service host (251) started from the console as its Main runs it, on the database of
    /// the QuanoBex.ini that the registry names (a registry of the test's own, MONO_REGISTRY_PATH).</summary>
    [Collection("Connect registry")]
    public class ConnectServiceTests : IDisposable
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("KCS_TEST_MYSQL") ?? "server=127.0.0.1;uid=kcs;pwd=kcs";
        private const string Database = "h_v23_connect_service";
        private const string Url = "http://127.0.0.1:44405/connect/webservices/BasicHttpEntityService";
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "h_v23_connect_" + Guid.NewGuid().ToString("N"));
        // The host's own build output, as the README starts it (its worker and the engine's data connection beside it).
        private readonly string m_sBin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(ConnectServiceTests).Assembly.CodeBase).LocalPath), "..", "..", "..", "..", "251_VelviViaWCFService", "bin", "Debug"));
        private string Config => Path.Combine(m_sBin, "VelviVia.WCF.Service.exe.config");
        private readonly string m_sBuiltConfig;

        public ConnectServiceTests()
        {
            // An engine database with Connect on, its basic HTTP entity service at an address of this machine (a URL with
            // no .svc segment is hosted as it is given; one with it goes to localhost, port 80, on Unix), and a system
            // with a document collection.
            App app = ConnectEntityServiceTests.CreateEngine(Database, m_sDir);
            File.AppendAllText(Path.Combine(m_sDir, "QuanoBex.ini"), "CONNECTBASICHTTPENTITYSERVICEURL=" + Url + "\n");
            ConnectSystem system = ConnectEntityServiceTests.AddSystem(app, Database, "H38SYS", "secret", "H38CITIZENS");
            var book = (Dorneno.GaltaNia.IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("CONTAINER");
            ((Dorneno.GaltaNia.IGaltaNia)book).Application = app;
            Assert.True(book.NewItem("CONTAINER", "DOCUMENT", Dorneno.EvdaBex.DornenoGlobal.DornenoGetUID(), "Permits"));
            using (var conn = new MySqlConnection(Server + ";database=" + Database))
            {
                conn.Open();
                var cmd = new MySqlCommand("INSERT INTO ENTITYDEFINITION (ENTITYDEFINITION_KEY, SYSTEM_KEY, ENTITYTYPE_KEY, ITEMTYPE_KEY, ITEM_KEY, MARK, UNIQUE_FIELD, DESCRIPTION, FIXED) VALUES ('H38DOCDEF', @s, 'DOCUMENT', 'DOCUMENT', @b, 'H38DOCS', 'TEXT1', 'Permits', '0'), ('H38FILEDEF', @s, 'FILE', 'BLOB', NULL, NULL, 'ITEM_KEY', 'Files', '0');" +
                    "INSERT INTO FIELDMAPPINGS (FIELDMAPPING_KEY, ENTITYDEFINITION_KEY, ITEMFIELD, PROPERTY, ISEXTENDED, FIXED) VALUES ('H38FM1', 'H38DOCDEF', 'SUBJECT1', 'Subject', '0', '0')", conn);
                cmd.Parameters.AddWithValue("@s", system.SystemKey);
                cmd.Parameters.AddWithValue("@b", ((Dorneno.GaltaNia.IGaltaNia)book).ItemKey);
                cmd.ExecuteNonQuery();
            }
            // The trace folder the service base reads from the program's settings, added to the settings its build wrote.
            m_sBuiltConfig = File.Exists(Config) ? File.ReadAllText(Config) : "<?xml version=\"1.0\"?><configuration></configuration>";
            File.WriteAllText(Config, m_sBuiltConfig.Replace("<configuration>", "<configuration><appSettings><add key=\"TracePath\" value=\"" + Path.Combine(m_sDir, "trace") + "\" /></appSettings>"));
        }

        public void Dispose()
        {
            File.WriteAllText(Config, m_sBuiltConfig);
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS " + Database, conn).ExecuteNonQuery();
            }
            Directory.Delete(m_sDir, true);
        }

        private string TraceText()
        {
            string sTrace = Path.Combine(m_sDir, "trace");
            return !Directory.Exists(sTrace) ? string.Empty : string.Join("\n", Directory.GetFiles(sTrace).Select(f =>
            {
                using (var fs = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (var sr = new StreamReader(fs))
                    return sr.ReadToEnd();
            }));
        }

        [Fact]
        public void The_started_host_answers_a_Connect_insert_and_read_and_lists_a_documents_files_through_its_worker()
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(m_sBin, "VelviVia.WCF.Service.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = m_sBin
            };
            // This process keeps the registry folder it first used; the host gets one of its own, written as a file.
            string sKey = Path.Combine(m_sDir, "host-registry", "LocalMachine", "software", "wow6432node", "dorneno", "settings");
            Directory.CreateDirectory(sKey);
            File.WriteAllText(Path.Combine(sKey, "values.xml"), "<values><value name=\"AdminIniPath\" type=\"string\">" + System.Security.SecurityElement.Escape(Path.Combine(m_sDir, "QuanoBex.ini")) + "</value></values>");
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(m_sDir, "host-registry");
            // The worker's task locks in a folder of the test's own.
            psi.EnvironmentVariables["TMPDIR"] = m_sDir;
            using (var p = Process.Start(psi))
            {
                var output = new System.Text.StringBuilder();
                p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                p.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                ChannelFactory<IBasicHttpEntityService> factory = null;
                try
                {
                    // The host connects, starts its worker beside it, and the worker hosts the entity service (a channel
                    // that failed takes its factory with it under Mono).
                    IBasicHttpEntityService service = null;
                    string sToken = null;
                    for (var until = DateTime.Now.AddSeconds(90); sToken == null && DateTime.Now < until && !p.HasExited; )
                    {
                        factory = new ChannelFactory<IBasicHttpEntityService>(new BasicHttpBinding { Namespace = "www.vendor.example/services" }, Url);
                        service = factory.CreateChannel();
                        try { sToken = service.GetToken("H38SYS", "secret"); }
                        catch (CommunicationException) { factory.Abort(); Thread.Sleep(500); }
                    }
                    string sText = TraceText();
                    Assert.True(sToken != null, sText + output);
                    Assert.Contains("Starting " + Path.Combine(m_sBin, "VelviVia.Worker32.exe"), sText);

                    var inserted = service.Insert(new VelviVia.Entities.Document { CollectionIdentifier = "H38DOCS", Identifier = "P-38", Subject = "Permit for a barn" }, sToken);
                    Assert.False(string.IsNullOrEmpty(inserted.DornenoUniqueID));
                    var read = service.GetDocument("P-38", "H38DOCS", sToken);
                    Assert.Equal("Permit for a barn", read.Subject);
                    Assert.Equal(inserted.DornenoUniqueID, read.DornenoUniqueID);

                    // The document's files: one stored by the engine, one inserted and uploaded through Connect; none for a document without one.
                    string sPath = Path.Combine(m_sDir, "drawing.txt");
                    File.WriteAllText(sPath, "a drawing");
                    var blob = (Dorneno.GaltaNia.IGaltaNiaBlob)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB");
                    ((Dorneno.GaltaNia.IGaltaNia)blob).Application = new App(Path.Combine(m_sDir, "QuanoBex.ini"), null);
                    Assert.True(blob.NewItem(inserted.DornenoUniqueID, "BLOB", "", sPath));
                    var file = service.InsertFile(new VelviVia.Entities.File { CollectionIdentifier = "P-38", ParentCollectionIdentifier = "H38DOCS", ParentEntityType = "DOCUMENT", FileName = "letter.txt" }, sToken);
                    service.UploadFilePart(System.Text.Encoding.UTF8.GetBytes("a letter"), file, null, true, sToken);
                    var bare = service.Insert(new VelviVia.Entities.Document { CollectionIdentifier = "H38DOCS", Identifier = "P-39", Subject = "Permit for a shed" }, sToken);
                    Assert.Equal(new[] { "drawing.txt", "letter.txt" }, service.GetLinkedEntities(read, "FILE", "P-38", sToken).Cast<VelviVia.Entities.File>().Select(f => f.FileName).OrderBy(n => n));
                    Assert.Equal(new[] { "drawing.txt", "letter.txt" }, service.GetLinkedFiles(read, "H38DOCS", sToken).Single().Value.Select(f => f.FileName).OrderBy(n => n));
                    Assert.Empty(service.GetLinkedEntities(bare, "FILE", "P-39", sToken) ?? new VelviVia.Entities.Entity[0]);
                    Assert.Empty(service.GetLinkedFiles(bare, "H38DOCS", sToken).Single().Value);
                }
                finally
                {
                    factory?.Abort();
                    // The worker it started does not end with the host.
                    using (Process kill = Process.Start("pkill", "-KILL -P " + p.Id))
                        kill.WaitForExit();
                    if (!p.HasExited)
                        p.Kill();
                    p.WaitForExit(10000);
                }
            }
        }
    }
}
