using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;
using Dorneno.Integrations.DSO.Entities;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Integrations.Services.Tests
{
    /// <summary>
    /// The DSO service as installed: its program in a product folder (DSOService/bin) with the
    /// settings file, product metadata and DSOConfigurations.json beside it, its settings at the cloud
    /// configuration stand-in, the message log in SQLite, and the portal and back office stand-ins.
    /// </summary>
    public sealed class DsoService : IDisposable
    {
        public const string InstanceId = "7d0c2a9e-51b4-4c1e-9f0e-2b6f7a1c3d55";
        public const string CaseTypeKey = "CT1";
        readonly Process _program;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "i22-dso-" + Guid.NewGuid().ToString("N"));
        public string Database => Path.Combine(Root, "db") + "/\\DIA.s3db";
        public CloudConfigurationService.ConfigurationService Configuration { get; }
        public DsoServers.DsoPortal Portal { get; }
        public DsoServers.JoinRestApi Api { get; }

        public DsoService()
        {
            var product = Path.Combine(Root, "DSOService");
            var bin = Path.Combine(product, "bin");
            Directory.CreateDirectory(bin);
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            }
            foreach (var folder in new[] { "runtimes" })
            {
                CopyFolder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder), Path.Combine(bin, folder));
            }

            var configPrefix = "http://127.0.0.1:" + FreePort() + "/config/";
            var config = Path.Combine(bin, "Dorneno.Integrations.DSO.Service.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:9183/config/", configPrefix));
            Configuration = new CloudConfigurationService.ConfigurationService(configPrefix);
            var portal = "http://127.0.0.1:" + FreePort() + "/dso/";
            Portal = new DsoServers.DsoPortal(portal);
            var api = "http://127.0.0.1:" + FreePort() + "/join/";
            Api = new DsoServers.JoinRestApi(api, "system", "secret");
            Api.Add(CaseTypeKey, "Container", new { text1 = "Bouwtekening" });

            // The instance's settings, as the cloud configuration service holds them; the same
            // file beside the product names the instance.
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + Setting("DSOApiUrl", portal) + Setting("ClientSecret", "none") + Setting("TenantName", "test")
                + Setting("DelayTime", "1000") + Setting("ApiBaseUrl", api.TrimEnd('/')) + Setting("SystemId", "system")
                + Setting("SystemPassword", "secret") + Setting("CitizenCollectionIdentifier", "CITIZENS")
                + Setting("CompanyCollectionIdentifier", "COMPANIES") + "</Settings></root>";
            Configuration.Settings[InstanceId.ToUpperInvariant()] = settings;
            File.WriteAllText(Path.Combine(product, "DSO_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "DSOService.ixml"), "<Product><Version>1.0.0</Version></Product>");
            // The program names its files with a backslash after the product folder.
            File.WriteAllText(product + "\\DSOConfigurations.json",
                "{ \"CaseTypeConfiguration\": { \"AanvraagVergunning\": { \"Code\": \"" + CaseTypeKey + "\" } },"
                + " \"AddressBookConfiguration\": { \"CitizenBookKey\": \"CITIZENS\", \"CompanyBookKey\": \"COMPANIES\" } }");

            Directory.CreateDirectory(Path.Combine(Root, "db"));
            var schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IntegrationAdmin.SQLite.sql"));
            foreach (var database in new[] { Database, Path.Combine(Root, "db") + "/\\ApplicationLog.s3db" })
            {
                using (var connection = new SqliteConnection("Data Source=" + database))
                {
                    connection.Open();
                    new SqliteCommand(schema, connection).ExecuteNonQuery();
                }
            }

            var exe = Path.Combine(bin, "Dorneno.Integrations.DSO.Service.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = bin,
            };
            start.EnvironmentVariables["StUF_DBConnectionString"] = "Data Source=" + Database;
            _program = Process.Start(start);
            _program.OutputDataReceived += (s, e) => { };
            _program.ErrorDataReceived += (s, e) => { };
            _program.BeginOutputReadLine();
            _program.BeginErrorReadLine();
        }

        static string Setting(string key, string value) => "<add key=\"" + key + "\" value=\"" + value + "\" />";

        static void CopyFolder(string source, string target)
        {
            if (!Directory.Exists(source))
            {
                return;
            }
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                var copy = Path.Combine(target, file.Substring(source.Length).TrimStart('/', '\\'));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The statuses of the request's message log entries, one per time it was pulled.</summary>
        public List<long> Statuses(string organizationId, string requestId)
        {
            using (var connection = new SqliteConnection("Data Source=" + Database))
            {
                connection.Open();
                var select = new SqliteCommand("SELECT l.Status FROM MessageLog l JOIN MessageLogDetail d ON d.MessageLogId = l.Id WHERE d.UniqueId2 = @key ORDER BY l.Id", connection);
                select.Parameters.AddWithValue("@key", organizationId + "/" + requestId);
                var statuses = new List<long>();
                using (var reader = select.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        statuses.Add(reader.IsDBNull(0) ? -1 : reader.GetInt64(0));
                    }
                }
                return statuses;
            }
        }

        /// <summary>A request's package as the portal hands it out: its verzoek XML and documents.</summary>
        public static byte[] Package(VerzoekXML request, IDictionary<string, byte[]> documents)
        {
            using (var package = new MemoryStream())
            {
                using (var zip = new ZipArchive(package, ZipArchiveMode.Create, true))
                {
                    using (var xml = zip.CreateEntry("verzoek.xml").Open())
                    {
                        new XmlSerializer(typeof(VerzoekXML)).Serialize(xml, request);
                    }
                    foreach (var document in documents)
                    {
                        using (var file = zip.CreateEntry(document.Key).Open())
                        {
                            file.Write(document.Value, 0, document.Value.Length);
                        }
                    }
                }
                return package.ToArray();
            }
        }

        public void Dispose()
        {
            try
            {
                if (!_program.HasExited)
                {
                    _program.Kill();
                    _program.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            Portal.Dispose();
            Api.Dispose();
            Configuration.Dispose();
            // The program's files may still be closing just after it ended.
            for (int attempt = 0; attempt < 5 && Directory.Exists(Root); attempt++)
            {
                try
                {
                    Directory.Delete(Root, true);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }
    }

    public class DsoServiceTests : IClassFixture<DsoService>
    {
        readonly DsoService _service;

        static readonly long Processed = (long)Dorneno.Integrations.Models.MessageStatus.Processed;
        static readonly long Error = (long)Dorneno.Integrations.Models.MessageStatus.Error;

        public DsoServiceTests(DsoService service)
        {
            _service = service;
        }

        [Fact]
        public void A_request_without_activities_is_logged_as_an_error_and_stays_at_the_portal()
        {
            var request = new VerzoekXML
            {
                stuurgegevens = new Stuurgegevens { zender = new Systeem { organisatie = "DSO", applicatie = "Omgevingsloket" }, referentienummer = "R2", tijdstipBericht = DateTime.Now },
                verzoek = new Verzoek { Type = TypeVerzoek.AanvraagVergunning, Verzoeknummer = "2026-0043", Naam = "Shed", IndienDatum = DateTime.Today },
            };
            _service.Portal.Requests["ORG7/REQ43"] = DsoService.Package(request, new Dictionary<string, byte[]>());

            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(150) && !_service.Statuses("ORG7", "REQ43").Contains(Error))
            {
                System.Threading.Thread.Sleep(500);
            }

            Assert.Contains(Error, _service.Statuses("ORG7", "REQ43"));
            Assert.DoesNotContain(Processed, _service.Statuses("ORG7", "REQ43"));
            Assert.True(_service.Portal.Requests.ContainsKey("ORG7/REQ43"));
            Assert.DoesNotContain(_service.Api.Items.Values, i => (string)i.Fields["ExternalId"] == "2026-0043");
        }

        [Fact]
        public void A_request_at_the_portal_becomes_a_case_with_its_documents_and_is_removed_from_the_portal()
        {
            var drawing = Encoding.ASCII.GetBytes("%PDF-1.4 drawing of the dormer");
            var request = new VerzoekXML
            {
                stuurgegevens = new Stuurgegevens { zender = new Systeem { organisatie = "DSO", applicatie = "Omgevingsloket" }, referentienummer = "R1", tijdstipBericht = DateTime.Now },
                verzoek = new Verzoek
                {
                    Type = TypeVerzoek.AanvraagVergunning,
                    Verzoeknummer = "2026-0042",
                    Naam = "Dormer",
                    IndienDatum = DateTime.Today,
                    Projectactiviteiten = new[]
                    {
                        new ProjectActiviteit
                        {
                            Specificaties = new[]
                            {
                                new Specificatie
                                {
                                    VraagId = "Q1",
                                    GevraagdeBijlage = new GevraagdeBijlage
                                    {
                                        DocumentsoortDSO = "Bouwtekening",
                                        Documenten = new[] { new Documenten { Bestandsnaam = "drawing.pdf", DocumentId = "D1" } },
                                    },
                                },
                            },
                        },
                    },
                },
            };
            _service.Portal.Requests["ORG7/REQ42"] = DsoService.Package(request, new Dictionary<string, byte[]> { ["D1"] = drawing });

            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(150) && (_service.Portal.Requests.ContainsKey("ORG7/REQ42") || !_service.Statuses("ORG7", "REQ42").Contains(Processed)))
            {
                System.Threading.Thread.Sleep(500);
            }

            Assert.False(_service.Portal.Requests.ContainsKey("ORG7/REQ42"));
            Assert.Equal(new[] { Processed }, _service.Statuses("ORG7", "REQ42"));
            var @case = _service.Api.Items.Values.Single(i => i.Parent == DsoService.CaseTypeKey && i.Type == "Folder");
            Assert.Equal("2026-0042", (string)@case.Fields["ExternalId"]);
            var document = _service.Api.Items.Values.Single(i => i.Parent == @case.Key && i.Type == "Document");
            var attachment = _service.Api.Items.Values.Single(i => i.Parent == document.Key && i.Type == "BLOB");
            Assert.Equal("drawing.pdf", attachment.FileName);
            Assert.Equal(drawing, attachment.Content);
        }

        [Fact]
        public void A_request_without_documents_becomes_one_case_and_is_removed_from_the_portal()
        {
            var request = new VerzoekXML
            {
                stuurgegevens = new Stuurgegevens { zender = new Systeem { organisatie = "DSO", applicatie = "Omgevingsloket" }, referentienummer = "R3", tijdstipBericht = DateTime.Now },
                verzoek = new Verzoek
                {
                    Type = TypeVerzoek.AanvraagVergunning,
                    Verzoeknummer = "2026-0044",
                    Naam = "Fence",
                    IndienDatum = DateTime.Today,
                    Projectactiviteiten = new[] { new ProjectActiviteit { Specificaties = new[] { new Specificatie { VraagId = "Q1", Antwoord = "2 m" } } } },
                },
            };
            _service.Portal.Requests["ORG7/REQ44"] = DsoService.Package(request, new Dictionary<string, byte[]>());
            try
            {
                var watch = Stopwatch.StartNew();
                while (watch.Elapsed < TimeSpan.FromSeconds(150) && !_service.Statuses("ORG7", "REQ44").Any(s => s == Processed || s == Error))
                {
                    System.Threading.Thread.Sleep(500);
                }

                Assert.Equal(new[] { Processed }, _service.Statuses("ORG7", "REQ44"));
                Assert.False(_service.Portal.Requests.ContainsKey("ORG7/REQ44"));
                Assert.Single(_service.Api.Items.Values, i => i.Type == "Folder" && (string)i.Fields["ExternalId"] == "2026-0044");
            }
            finally
            {
                // The other cases of this fixture look for their own case among the case type's folders.
                _service.Portal.Requests.TryRemove("ORG7/REQ44", out _);
                foreach (var @case in _service.Api.Items.Values.Where(i => i.Type == "Folder" && (string)i.Fields["ExternalId"] == "2026-0044").ToList())
                {
                    _service.Api.Items.TryRemove(@case.Key, out _);
                }
            }
        }
    }
}
