using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.BB.Messages;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Xunit;

namespace Integrations.Services.Tests
{
    /// <summary>
    /// The BerichtenBox handler program as installed (BerichtenBox/bin, settings file and product
    /// metadata beside it), its settings at the cloud configuration stand-in and its queues in a
    /// folder of its own.
    /// </summary>
    public class BbHandlerProgram : IDisposable
    {
        public const string InstanceId = "9a8b7c6d-0000-4000-8000-000000000001";
        public const string InputQueue = "Dorneno.Integrations.BB.InputQueue";
        public const string InputErrorQueue = "Dorneno.Integrations.BB.InputErrorQueue";
        readonly Process _program;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "i22-bb-" + Guid.NewGuid().ToString("N"));
        public string Queues => Path.Combine(Root, "queues");
        public string Log => Path.Combine(Root, "BerichtenBox", "bin", "Logs", "BerichtenBoxProcessor.log");
        public CloudConfigurationService.ConfigurationService Configuration { get; }
        public Integrations.Tests.ConnectEntityServiceHost Connect { get; }

        public BbHandlerProgram() : this(true)
        {
        }

        /// <summary>Without Connect, the program's Connect address is a port where nothing listens.</summary>
        protected BbHandlerProgram(bool connect)
        {
            Connect = connect ? new Integrations.Tests.ConnectEntityServiceHost("i37_integrations_bb") : null;
            var connectUrl = connect ? Connect.Url : "http://127.0.0.1:" + FreePort() + "/connect/webservices/EntityService.svc";
            var product = Path.Combine(Root, "BerichtenBox");
            var bin = Path.Combine(product, "bin");
            Directory.CreateDirectory(bin);
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            }
            var configPrefix = "http://127.0.0.1:" + FreePort() + "/config/";
            var config = Path.Combine(bin, "Dorneno.BB.Handlers.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:9183/config/", configPrefix));
            Configuration = new CloudConfigurationService.ConfigurationService(configPrefix);
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + "<add key=\"ConnectUrl\" value=\"" + connectUrl + "\" />"
                + "<add key=\"SystemId\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.SystemCode + "\" /><add key=\"SystemPassword\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.Password + "\" />"
                + "<add key=\"CitizenCollection\" value=\"CITIZENS\" />"
                // The BerichtenBox's services: the handler makes their clients at its start, the feedback calls neither.
                + "<add key=\"BBValidationServiceUrl\" value=\"http://127.0.0.1:" + FreePort() + "/bb/validatie\" /><add key=\"BBServiceUrl\" value=\"http://127.0.0.1:" + FreePort() + "/bb/berichten\" />"
                + "</Settings></root>";
            Configuration.Settings[InstanceId.ToUpperInvariant()] = settings;
            File.WriteAllText(Path.Combine(product, "BB_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "BerichtenBox.ixml"), "<Product><Version>1.0.0</Version></Product>");

            var exe = Path.Combine(bin, "Dorneno.BB.Handlers.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            };
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = Queues;
            start.EnvironmentVariables["SERVICEBUS_ROOT"] = Path.Combine(Root, "servicebus");
            _program = Process.Start(start);
            _program.OutputDataReceived += (s, e) => { };
            _program.BeginOutputReadLine();

            // The program is ready once its input queue exists.
            var watch = Stopwatch.StartNew();
            while (!Directory.Exists(Path.Combine(Queues, InputQueue)) && watch.Elapsed < TimeSpan.FromSeconds(90) && !_program.HasExited)
            {
                System.Threading.Thread.Sleep(200);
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

        /// <summary>Sends the message to the program's input queue, as the response service does.</summary>
        public async Task Send(BaseMessage message)
        {
            var previous = Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER");
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", Queues);
            try
            {
                using (var activator = new BuiltinHandlerActivator())
                {
                    Configure.With(activator)
                        .Transport(t => t.UseMsmqAsOneWayClient())
                        .Routing(r => r.TypeBased().MapAssemblyOf<UpdateFeedbackRequest>(InputQueue))
                        .Start();
                    await activator.Bus.Send(message);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", previous);
            }
        }

        public string ReadLog()
        {
            using (var stream = new FileStream(Log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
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
            Configuration.Dispose();
            Connect?.Dispose();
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

    public class BbHandlersTests : IClassFixture<BbHandlerProgram>
    {
        readonly BbHandlerProgram _program;

        public BbHandlersTests(BbHandlerProgram program)
        {
            _program = program;
        }

        [Fact]
        public async Task The_handler_program_takes_a_feedback_request_from_its_queue_and_writes_it_on_the_document_through_Connect()
        {
            Assert.True(Directory.Exists(Path.Combine(_program.Queues, BbHandlerProgram.InputQueue)));
            _program.Connect.AddDocument("DOC4711");
            await _program.Send(new UpdateFeedbackRequest { CorelationId = Guid.NewGuid().ToString(), DocumentIdentifier = "DOC4711", ResponseMessage = "OK" });

            // The handler reads the document by its identifier through Connect's WS entity service
            // (message security), which gives it its collection, and writes the feedback on it.
            var watch = Stopwatch.StartNew();
            // The message leaves the queue once its handler has ended, shortly after the field is written.
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && (_program.Connect.DocumentField("DOC4711", "TEXT2").Length == 0 || Directory.GetFiles(Path.Combine(_program.Queues, BbHandlerProgram.InputQueue)).Length > 0) && !_program.ReadLog().Contains("ERROR Dorneno.BB.Handlers.Processor"))
            {
                await Task.Delay(300);
            }
            Assert.DoesNotContain("ERROR", _program.ReadLog());
            Assert.Contains("OK", _program.Connect.DocumentField("DOC4711", "TEXT2"));
            Assert.Empty(Directory.GetFiles(Path.Combine(_program.Queues, BbHandlerProgram.InputQueue)));
        }
    }

    /// <summary>The handler program with Connect out of reach.</summary>
    public sealed class BbHandlerProgramWithoutConnect : BbHandlerProgram
    {
        public BbHandlerProgramWithoutConnect() : base(false)
        {
        }
    }

    public class BbHandlersWithoutConnectTests : IClassFixture<BbHandlerProgramWithoutConnect>
    {
        readonly BbHandlerProgramWithoutConnect _program;

        public BbHandlersWithoutConnectTests(BbHandlerProgramWithoutConnect program)
        {
            _program = program;
        }

        // A feedback request that fails is retried and then kept in the error queue, not taken and lost.
        [Fact]
        public async Task A_feedback_request_that_cannot_reach_Connect_is_kept_in_the_error_queue()
        {
            Assert.True(Directory.Exists(Path.Combine(_program.Queues, BbHandlerProgram.InputQueue)));
            await _program.Send(new UpdateFeedbackRequest { CorelationId = Guid.NewGuid().ToString(), DocumentIdentifier = "DOC4712", ResponseMessage = "OK" });

            var errorQueue = Path.Combine(_program.Queues, BbHandlerProgram.InputErrorQueue);
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && !(Directory.Exists(errorQueue) && Directory.GetFiles(errorQueue).Length > 0))
            {
                await Task.Delay(300);
            }
            Assert.True(Directory.Exists(errorQueue) && Directory.GetFiles(errorQueue).Length == 1);
            Assert.Empty(Directory.GetFiles(Path.Combine(_program.Queues, BbHandlerProgram.InputQueue)));
        }
    }
}
