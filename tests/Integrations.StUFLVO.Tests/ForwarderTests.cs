using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUFLVO.Messages;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Xunit;

namespace Integrations.StUFLVO.Tests
{
    /// <summary>
    /// A StUF-LVO program as installed (StUFLVO/bin, settings file and product metadata beside it),
    /// its settings at the cloud configuration stand-in, its SQLite database and its queues in a
    /// folder of its own.
    /// </summary>
    public abstract class InstalledProgram : IDisposable
    {
        public const string InstanceId = "9a8b7c6d-0000-4000-8000-000000000021";
        readonly Process _program;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "l21-lvo-" + Guid.NewGuid().ToString("N"));
        public string Queues { get; }
        public string Database => Path.Combine(Root, "StUFLVO.s3db");
        public CloudConfigurationService.ConfigurationService Configuration { get; }

        protected InstalledProgram(string exeName, Func<string, string> settingsXml, Func<InstalledProgram, bool> ready, string queues = null, string vendorsXml = "")
        {
            Queues = queues ?? Path.Combine(Root, "queues");
            var product = Path.Combine(Root, "StUFLVO");
            var bin = Path.Combine(product, "bin");
            Directory.CreateDirectory(bin);
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            }
            var configPrefix = "http://127.0.0.1:" + FreePort() + "/config/";
            var config = Path.Combine(bin, exeName + ".config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:9180/config/", configPrefix));
            Configuration = new CloudConfigurationService.ConfigurationService(configPrefix);
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + "<add key=\"StUFLVOVersion\" value=\"0312\" />" + settingsXml(Root) + "</Settings>" + vendorsXml + "</root>";
            Configuration.Settings[InstanceId.ToUpperInvariant()] = settings;
            File.WriteAllText(Path.Combine(product, "StUFLVO_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "StUFLVO.ixml"), "<Product><Version>1.0.0</Version></Product>");

            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + Database))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StUFLVO.SQLite.sql"));
                    command.ExecuteNonQuery();
                }
            }

            var exe = Path.Combine(bin, exeName);
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = bin,
            };
            start.EnvironmentVariables["REBUS_MSMQ_FOLDER"] = Queues;
            start.EnvironmentVariables["StUF_DBConnectionString"] = "Data Source=" + Database;
            _program = Process.Start(start);
            _program.OutputDataReceived += (s, e) => { };
            _program.BeginOutputReadLine();

            var watch = Stopwatch.StartNew();
            while (!ready(this) && watch.Elapsed < TimeSpan.FromSeconds(90) && !_program.HasExited)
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

        /// <summary>Waits up to the timeout for a file in the folder whose text contains the given text.</summary>
        public static string WaitForFile(string folder, string contains, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                if (Directory.Exists(folder))
                {
                    var found = Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(File.ReadAllText).FirstOrDefault(t => t.Contains(contains));
                    if (found != null)
                    {
                        return found;
                    }
                }
                System.Threading.Thread.Sleep(250);
            }
            while (watch.Elapsed < timeout);
            return null;
        }

        /// <summary>Waits up to the timeout for a queued message (a Rebus file-system transport file) whose body contains the given text.</summary>
        public static string WaitForMessage(string queue, string contains, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                if (Directory.Exists(queue))
                {
                    var found = Directory.GetFiles(queue)
                        .Select(f => System.Text.RegularExpressions.Regex.Match(File.ReadAllText(f), "\"Body\":\"([^\"]*)\"").Groups[1].Value)
                        .Select(b => System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(b)))
                        .FirstOrDefault(t => t.Contains(contains));
                    if (found != null)
                    {
                        return found;
                    }
                }
                System.Threading.Thread.Sleep(250);
            }
            while (watch.Elapsed < timeout);
            return null;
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

    /// <summary>
    /// The Forwarder. It forwards to the portal by writing each message into its outgoing folder,
    /// which stands for the portal here.
    /// </summary>
    public sealed class ForwarderProgram : InstalledProgram
    {
        public const string InputQueue = "Dorneno.Integrations.StUFLVO.ForwarderQueue";
        public const string Channel = "OLO";

        public string Outgoing => Path.Combine(Root, "outgoing");

        public ForwarderProgram()
            : base("Dorneno.Integrations.StUFLVO.Forwarder.exe", root =>
                  "<add key=\"DefaultChannel\" value=\"" + Channel + "\" />"
                + "<add key=\"SendStatusUpdateMessage\" value=\"true\" />"
                + "<add key=\"ForwardToOloByWebService\" value=\"false\" />"
                + "<add key=\"OutgoingPath\" value=\"" + Path.Combine(root, "outgoing") + "\" />"
                + "<add key=\"SendFailedPath\" value=\"" + Path.Combine(root, "sendfailed") + "\" />"
                + "<add key=\"ReceiverOrganization\" value=\"0363\" /><add key=\"ReceiverApplication\" value=\"BACKOFFICE\" />"
                + "<add key=\"OLOOrganization\" value=\"OLO\" /><add key=\"OLOApplication\" value=\"OLO\" />",
                  program => Directory.Exists(Path.Combine(program.Queues, InputQueue)))
        {
        }

        /// <summary>Sends the message to the Forwarder's queue, as the case change service does.</summary>
        public async Task Send(object message)
        {
            var previous = Environment.GetEnvironmentVariable("REBUS_MSMQ_FOLDER");
            Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", Queues);
            try
            {
                using (var activator = new BuiltinHandlerActivator())
                {
                    Configure.With(activator)
                        .Transport(t => t.UseMsmqAsOneWayClient())
                        .Routing(r => r.TypeBased().MapAssemblyOf<CaseChangedRequest>(InputQueue))
                        .Start();
                    await activator.Bus.Send(message);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("REBUS_MSMQ_FOLDER", previous);
            }
        }
    }

    public class ForwarderTests : IClassFixture<ForwarderProgram>
    {
        readonly ForwarderProgram _program;

        public ForwarderTests(ForwarderProgram program)
        {
            _program = program;
        }

        static CaseDto Case(string key, string status)
        {
            return new CaseDto
            {
                Key = key,
                Channel = ForwarderProgram.Channel,
                ExternalId = "Z-" + key,
                Description = "Dakkapel " + key,
                CaseType = new CaseTypeDto { Code = "OMV", Description = "Omgevingsvergunning" },
                Status = new StatusDto { Description = status },
            };
        }

        [Fact]
        public async Task A_case_change_links_the_case_to_its_application_and_then_reports_its_status()
        {
            // The first change of a case from the portal links the case to the application.
            await _program.Send(new CaseChangedRequest { NewCase = Case("OLO-1001", "Ontvangen"), ChangeType = EventType.New });
            var link = InstalledProgram.WaitForFile(_program.Outgoing, "OLO-1001", TimeSpan.FromSeconds(60));
            Assert.NotNull(link);
            Assert.Contains("vrgDi01KoppelZaakAanAanvraag", link);
            Assert.Contains("Z-OLO-1001", link);
            Assert.Contains("xmlns=\"http://www.egem.nl/StUF/sector/lvo/0312\"", link);

            // A later status change of the same case is reported with the old and new status.
            await _program.Send(new CaseChangedRequest { OldCase = Case("OLO-1001", "Ontvangen"), NewCase = Case("OLO-1001", "In behandeling"), ChangeType = EventType.Update });
            var status = InstalledProgram.WaitForFile(_program.Outgoing, "vrgDi01WijzigStatus", TimeSpan.FromSeconds(60));
            Assert.NotNull(status);
            Assert.Contains("OLO-1001", status);
        }
    }
}
