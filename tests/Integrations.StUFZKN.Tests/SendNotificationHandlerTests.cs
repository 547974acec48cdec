using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUFZKN.Messages;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Serialization.Json;
using StUFZKN.Register;
using Xunit;

namespace Integrations.StUFZKN.Tests
{
    /// <summary>
    /// The send notification handler (316) installed as a product folder, with its settings from the cloud
    /// configuration stand-in (one back-office case system, the stand-in of stubs/StUFZKN.Register) and the
    /// integration database of 059's schema, running on the MSMQ stand-in.
    /// </summary>
    public sealed class SendNotificationHandlerProgram : IDisposable
    {
        public const string Queue = "Dorneno.Integrations.StUFZKN.SendNotificationHandlerQueue";
        public const string InstanceId = "7A2D3B5F-1C8E-4D66-8E4F-31B1D1FFEE31";
        readonly Process _program;
        readonly CloudConfigurationService.ConfigurationService _configuration;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "stufzkn-send-" + Guid.NewGuid().ToString("N"));
        public string Queues => Path.Combine(Root, "queues");
        public ZknRegister CaseSystem { get; }
        public string Database { get; }

        public SendNotificationHandlerProgram()
        {
            CaseSystem = new ZknRegister(int.Parse(Environment.GetEnvironmentVariable("STUFZKN_SEND_TEST_PORT") ?? "44340"));
            var product = Path.Combine(Root, "SendNotificationHandler");
            var bin = Path.Combine(product, "bin");
            Directory.CreateDirectory(bin);
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            }
            var prefix = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("STUFZKN_SEND_CONFIG_TEST_PORT") ?? "44341") + "/config/";
            var exe = Path.Combine(bin, "Dorneno.Integrations.StUFZKN.SendNotificationHandler.exe");
            File.WriteAllText(exe + ".config", File.ReadAllText(exe + ".config").Replace("http://127.0.0.1:9183/config/", prefix));
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + "<add key=\"ServiceBusWorkers\" value=\"1\" /><add key=\"SendCaseNotificationTimerInterval\" value=\"200\" />"
                + "<add key=\"SenderOrganizationBackOffice\" value=\"0363\" /><add key=\"SenderApplicationBackOffice\" value=\"KCS\" /></Settings>"
                + "<ArrayOfVendor><Vendor><Id>ZSA</Id><Application>ZSA</Application><Organization>0363</Organization>"
                + "<OrganizationType>BackOffice</OrganizationType><Async>true</Async><StUFVersion>0310</StUFVersion>"
                + "<SubscriberEndPoint>" + CaseSystem.Url + "</SubscriberEndPoint><UseMarkAsCaseId>true</UseMarkAsCaseId>"
                + "<SendDeleteNotifications>true</SendDeleteNotifications></Vendor></ArrayOfVendor></root>";
            _configuration = new CloudConfigurationService.ConfigurationService(prefix);
            _configuration.Settings[InstanceId] = settings;
            File.WriteAllText(Path.Combine(product, "SendNotificationHandler_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "SendNotificationHandler.ixml"), "<Product><Version>1.0.0</Version></Product>");

            // The integration database (SQLite, beside the program) with 059's schema.
            Database = Path.Combine(bin, "StUFZKN.s3db");
            SQLiteConnection.CreateFile(Database);
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StUFZKN.SQLite.sql")));

            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            };
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = Queues;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["StUF_DBConnectionString"] = "Data Source=StUFZKN.s3db";
            _program = Process.Start(start);
            _program.OutputDataReceived += (s, e) => { };
            _program.BeginOutputReadLine();

            var waited = Stopwatch.StartNew();
            while (!Directory.Exists(Path.Combine(Queues, Queue)) && waited.Elapsed < TimeSpan.FromSeconds(90) && !_program.HasExited)
            {
                System.Threading.Thread.Sleep(200);
            }
        }

        public void Execute(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + Database))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            if (!_program.HasExited)
            {
                _program.Kill();
                _program.WaitForExit(10000);
            }
            _configuration.Dispose();
            CaseSystem.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    [Collection("StUF-ZKN programs")]
    public class SendNotificationHandlerTests : IClassFixture<SendNotificationHandlerProgram>
    {
        readonly SendNotificationHandlerProgram _program;

        public SendNotificationHandlerTests(SendNotificationHandlerProgram program)
        {
            _program = program;
        }

        /// <summary>
        /// A case deletion reaches the case system that was sent the case before: the handler waits its
        /// interval, takes the stored event and sends a zakLk01 with the case marked for deletion.
        /// </summary>
        [Fact]
        public async Task ACaseDeletionIsSentOnToTheCaseSystem()
        {
            // The case system was sent this case before (the handler sends a deletion only then).
            _program.Execute("insert into CaseStatus (SystemId, CaseId, InstanceId) values ('ZSA', 'ZK2026-000077', '" + SendNotificationHandlerProgram.InstanceId + "')");
            var deletion = new SendCaseNotificationRequest
            {
                CorrelationId = Guid.NewGuid().ToString(),
                ChangeType = SendCaseNotificationTypeDto.Delete,
                NewCase = new CaseDto
                {
                    Number = "77", ExternalId = "ZK2026-000077", UniqueId = "ZK2026-000077", ItemKey = "77",
                    Description = "Melding geluidsoverlast",
                    CaseType = new CaseTypeDto { Code = "MG", Description = "Melding", Subscribers = "ZSA" }
                }
            };

            await Send(deletion);

            XElement kept = null;
            var waited = Stopwatch.StartNew();
            while (kept == null && waited.Elapsed < TimeSpan.FromSeconds(60))
            {
                await Task.Delay(250);
                kept = _program.CaseSystem.Cases.FirstOrDefault(c => (string)c.Element(ZknRegister.ZKN + "identificatie") == "ZK2026-000077");
            }
            Assert.NotNull(kept);
            Assert.Equal("V", (string)kept.Attribute(ZknRegister.StUF + "verwerkingssoort"));
        }

        // Sends as the send notification service (186) does: JSON with type names, one way.
        async Task Send(object message)
        {
            var previous = Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER");
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", _program.Queues);
            try
            {
                using (var sender = new BuiltinHandlerActivator())
                {
                    Configure.With(sender)
                        .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                        .Transport(t => t.UseMsmqAsOneWayClient())
                        .Start();
                    await sender.Bus.Advanced.Routing.Send(SendNotificationHandlerProgram.Queue, message);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", previous);
            }
        }
    }
}
