using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Serialization.Json;
using Xunit;

namespace Integrations.StUFZKN.Tests
{
    /// <summary>
    /// The reception handler (060) installed as a product folder, with its settings from the cloud
    /// configuration stand-in, running its question and notification handlers on the MSMQ stand-in.
    /// </summary>
    public sealed class ReceptionHandlerProgram : IDisposable
    {
        public const string SyncQueue = "Dorneno.Integrations.StUFZKN.ReceptionHandlerSyncQueue";
        const string InstanceId = "6F1C2A4E-0B7D-4C55-9D3E-20A0C0FFEE20";
        readonly Process _program;
        readonly CloudConfigurationService.ConfigurationService _configuration;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "g20-zkn-" + Guid.NewGuid().ToString("N"));
        public string Queues => Path.Combine(Root, "queues");
        public string Log => Path.Combine(Root, "ReceptionHandler", "bin", "Logs", "ReceptionHandler.log");

        public ReceptionHandlerProgram() : this(string.Empty)
        {
        }

        /// <summary>The program with settings of its own beside the vendors' and receiver's (the Connect client's).</summary>
        internal ReceptionHandlerProgram(string settingsXml)
        {
            var product = Path.Combine(Root, "ReceptionHandler");
            var bin = Path.Combine(product, "bin");
            Directory.CreateDirectory(bin);
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            }
            var port = Environment.GetEnvironmentVariable("STUFZKN_CONFIG_TEST_PORT") ?? "42011";
            var prefix = "http://127.0.0.1:" + port + "/config/";
            var exe = Path.Combine(bin, "Dorneno.Integrations.StUFZKN.ReceptionHandler.exe");
            File.WriteAllText(exe + ".config", File.ReadAllText(exe + ".config").Replace("http://127.0.0.1:9183/config/", prefix));
            // The vendor APPA is answered with the identifiers of Connect (UseMarkAsCaseId), the case numbers it sent.
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + "<add key=\"ServiceBusWorkers\" value=\"1\" /><add key=\"ReceiverOrganization\" value=\"GEM\" /><add key=\"ReceiverApplication\" value=\"BACKEND\" />" + settingsXml + "</Settings>"
                + "<ArrayOfVendor><Vendor><Id>1</Id><Application>APPA</Application><Organization>GEM</Organization><UseMarkAsCaseId>true</UseMarkAsCaseId></Vendor></ArrayOfVendor></root>";
            _configuration = new CloudConfigurationService.ConfigurationService(prefix);
            _configuration.Settings[InstanceId] = settings;
            File.WriteAllText(Path.Combine(product, "ReceptionHandler_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "ReceptionHandler.ixml"), "<Product><Version>1.0.0</Version></Product>");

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
            // The integration database (SQLite, beside the program): the handlers' process states and message log.
            File.WriteAllBytes(Path.Combine(bin, "StUFZKN.s3db"), new byte[0]);
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(bin, "StUFZKN.s3db")))
            using (var command = new System.Data.SQLite.SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StUFZKN.SQLite.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            start.EnvironmentVariables["StUF_DBConnectionString"] = "Data Source=StUFZKN.s3db";
            _program = Process.Start(start);
            _program.OutputDataReceived += (s, e) => { };
            _program.BeginOutputReadLine();

            var waited = Stopwatch.StartNew();
            while (!Directory.Exists(Path.Combine(Queues, SyncQueue)) && waited.Elapsed < TimeSpan.FromSeconds(90) && !_program.HasExited)
            {
                System.Threading.Thread.Sleep(200);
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
            if (Environment.GetEnvironmentVariable("G20_KEEP") == null) { try { Directory.Delete(Root, true); } catch (IOException) { } }
        }
    }

    // The programs of this collection share the configuration stand-in's port: they run one after another.
    [Collection("StUF-ZKN programs")]
    public class ReceptionHandlerTests : IClassFixture<ReceptionHandlerProgram>
    {
        readonly ReceptionHandlerProgram _program;

        public ReceptionHandlerTests(ReceptionHandlerProgram program)
        {
            _program = program;
        }

        [Fact]
        public async Task ACaseQuestionFromAnUnknownSenderIsAnsweredWithTheRefusal()
        {
            var question = new ZAKLV01Request
            {
                CorrelationId = Guid.NewGuid().ToString(),
                stuurgegevens = new StuurgegevensLv01 { zender = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "ONBEKEND" } },
                gelijk = new ZAKbasis { entiteittype = "ZAK", identificatie = new ZaakIdentificatiee { Value = "Z-2026-9" } },
                parameters = new ParametersVraag()
            };

            var answer = await Send(ReceptionHandlerProgram.SyncQueue, question);

            Assert.Equal(question.CorrelationId, answer.CorrelationId);
            Assert.Equal("StUF0002", answer.ExceptionDetails.Code);
        }

        // A business refusal of the handler's own (059's StUFZKNBusinessException) carries its code's text.
        [Fact]
        public async Task ACaseQuestionWithoutSortOrderIsAnsweredWithItsCodesText()
        {
            var question = new ZAKLV01Request
            {
                CorrelationId = Guid.NewGuid().ToString(),
                stuurgegevens = new StuurgegevensLv01
                {
                    zender = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "APPA" },
                    ontvanger = new Dorneno.Integrations.StUF.Systeem { organisatie = "GEM", applicatie = "BACKEND" },
                },
                gelijk = new ZAKbasis { entiteittype = "ZAK", identificatie = new ZaakIdentificatiee { Value = "Z-2026-10" } },
                parameters = new ParametersVraag()
            };

            var answer = await Send(ReceptionHandlerProgram.SyncQueue, question);

            Assert.Equal("BE220101", answer.ExceptionDetails.Code);
            Assert.Contains("The search parameters are missing or not valid.", answer.ExceptionDetails.Message);
        }

        // Sends as the reception service does (JSON with type names) and waits for the handler's answer.
        async Task<BusinessExceptionMessage> Send(string queue, object message)
        {
            var answered = new TaskCompletionSource<BusinessExceptionMessage>();
            var previous = Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER");
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", _program.Queues);
            try
            {
                using (var sender = new BuiltinHandlerActivator())
                {
                    sender.Handle<BusinessExceptionMessage>(answer =>
                    {
                        answered.TrySetResult(answer);
                        return Task.CompletedTask;
                    });
                    Configure.With(sender)
                        .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                        .Transport(t => t.UseMsmq("g20.stufzkn.tests.replies"))
                        .Options(o => o.SetWorkerShutdownTimeout(TimeSpan.FromSeconds(2)))
                        .Start();

                    await sender.Bus.Advanced.Routing.Send(queue, message);

                    var done = await Task.WhenAny(answered.Task, Task.Delay(TimeSpan.FromSeconds(60)));
                    Assert.Same(answered.Task, done);
                    return answered.Task.Result;
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", previous);
            }
        }
    }
}
