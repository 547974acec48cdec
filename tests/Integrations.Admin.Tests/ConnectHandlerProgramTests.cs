using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Connect.Messages;
using NServiceBus;
using Integrations.Tests;
using Xunit;

namespace Integrations.Admin.Tests
{
    /// <summary>
    /// The Connect handler (024) installed as a product folder (ConnectHandler/bin, its settings file
    /// and product metadata beside it), its settings at the cloud configuration stand-in, started as
    /// its README says, on NServiceBus's learning transport in a folder of its own.
    /// </summary>
    public sealed class ConnectHandlerProgram : IDisposable
    {
        const string InstanceId = "7D2B9E41-5A3C-4F10-8E6D-037C0FFEE024";
        readonly Process _program;
        readonly CloudConfigurationService.ConfigurationService _configuration;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "i37-ch-" + Guid.NewGuid().ToString("N"));
        public string Storage => Path.Combine(Root, "nsb");
        public ConnectEntityServiceHost Connect { get; } = new ConnectEntityServiceHost("i37_integrations_connect");

        public ConnectHandlerProgram()
        {
            var product = Path.Combine(Root, "ConnectHandler");
            var bin = Path.Combine(product, "bin");
            Directory.CreateDirectory(bin);
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            }
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var prefix = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/config/";
            listener.Stop();
            var exe = Path.Combine(bin, "Dorneno.Integrations.ConnectHandler.exe");
            File.WriteAllText(exe + ".config", File.ReadAllText(exe + ".config").Replace("http://127.0.0.1:9183/config/", prefix));
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + "<add key=\"ConnectUrl\" value=\"" + Connect.Url + "\" />"
                + "<add key=\"ConnectSystemIdentifier\" value=\"" + ConnectEntityServiceHost.SystemCode + "\" />"
                + "<add key=\"ConnectPassword\" value=\"" + ConnectEntityServiceHost.Password + "\" />"
                + "<add key=\"CaseCollectionIdentifier\" value=\"" + ConnectEntityServiceHost.NumberedCasesCollection + "\" />"
                + "</Settings></root>";
            _configuration = new CloudConfigurationService.ConfigurationService(prefix);
            _configuration.Settings[InstanceId] = settings;
            File.WriteAllText(Path.Combine(product, "ConnectHandler_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "ConnectHandler.ixml"), "<Product><Version>1.0.0</Version></Product>");

            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            };
            start.EnvironmentVariables["NSERVICEBUS_FOLDER"] = Storage;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _program = Process.Start(start);
            var started = new TaskCompletionSource<bool>();
            _program.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("Connect handler started")) started.TrySetResult(true); };
            _program.BeginOutputReadLine();
            started.Task.Wait(TimeSpan.FromSeconds(90));
        }

        public void Dispose()
        {
            if (!_program.HasExited)
            {
                _program.Kill();
                _program.WaitForExit(10000);
            }
            _configuration.Dispose();
            Connect.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    public class ConnectHandlerProgramTests : IClassFixture<ConnectHandlerProgram>
    {
        readonly ConnectHandlerProgram _program;

        public ConnectHandlerProgramTests(ConnectHandlerProgram program)
        {
            _program = program;
        }

        // Sent as the integrations send it (XML serializer, the BaseMessage convention); the reply
        // comes from the handler after the case was inserted through Connect's WS entity service.
        [Fact]
        public async Task ACaseRequestCreatesTheCaseInTheEngineThroughConnectAndIsAnswered()
        {
            var config = new EndpointConfiguration("i37.connectclient");
            config.UseTransport<LearningTransport>().StorageDirectory(_program.Storage);
            config.UsePersistence<LearningPersistence>();
            config.UseSerialization<XmlSerializer>();
            config.Conventions().DefiningMessagesAs(t => typeof(BaseMessage).IsAssignableFrom(t));
            config.SendFailedMessagesTo("error");
            ConnectHandlerTests.ReplyCatcher.Reply = new TaskCompletionSource<BaseMessage>();
            var client = await NServiceBus.Endpoint.Start(config);
            try
            {
                await client.Send("Dorneno.Integrations.ConnectHandler", new CaseRequest
                {
                    CorrelationId = "i37-case-1",
                    Case = new CaseDto { IsEmpty = true },
                    Action = Dorneno.Integrations.Base.Dtos.Action.Create
                });

                var done = await Task.WhenAny(ConnectHandlerTests.ReplyCatcher.Reply.Task, Task.Delay(TimeSpan.FromSeconds(90)));
                Assert.Same(ConnectHandlerTests.ReplyCatcher.Reply.Task, done);
                var refusal = ConnectHandlerTests.ReplyCatcher.Reply.Task.Result as BusinessExceptionMessage;
                Assert.True(refusal == null, refusal?.ExceptionDetails?.Code + ": " + refusal?.ExceptionDetails?.Message);
                var response = Assert.IsType<CaseResponse>(ConnectHandlerTests.ReplyCatcher.Reply.Task.Result);
                Assert.True(response.Success);
                Assert.False(string.IsNullOrEmpty(Assert.Single(response.Cases).Number));
                Assert.Equal(1, _program.Connect.Cases());
            }
            finally
            {
                await client.Stop();
            }
        }
    }
}
