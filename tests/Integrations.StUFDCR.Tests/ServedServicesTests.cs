using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using IWKingProxy.DcV_20140318;
using VelviVia.FileGeneration.Interfaces;
using Xunit;

namespace Integrations.StUFDCR.Tests
{
    /// <summary>
    /// A StUF-DCR web part as installed: its web root is the product folder (Web.config, Global.asax,
    /// the .svc, the settings file and product metadata, bin), served by the xsp4 host, with its
    /// settings at the cloud configuration stand-in.
    /// </summary>
    public sealed class ServedPart : IDisposable
    {
        const string InstanceId = "9a8b7c6d-0000-4000-8000-000000000463";
        readonly Process _host;
        readonly CloudConfigurationService.ConfigurationService _configuration;

        public string Root { get; } = Path.Combine(Path.GetTempPath(), "s21-dcr-" + Guid.NewGuid().ToString("N"));
        public string Url { get; }

        public ServedPart(string partFolder, string service, string settingsXml = "")
        {
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var part = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", partFolder));
            var product = Path.Combine(Root, "StUFDCR");
            Directory.CreateDirectory(Path.Combine(product, "bin"));
            foreach (var file in new[] { "Web.config", "Global.asax", service })
            {
                File.Copy(Path.Combine(part, file), Path.Combine(product, file));
            }
            foreach (var file in Directory.GetFiles(Path.Combine(part, "bin")))
            {
                File.Copy(file, Path.Combine(product, "bin", Path.GetFileName(file)));
            }
            var configPrefix = "http://127.0.0.1:" + FreePort() + "/config/";
            var config = Path.Combine(product, "Web.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:9180/config/", configPrefix));
            _configuration = new CloudConfigurationService.ConfigurationService(configPrefix);
            var settings = "<root><Info><add key=\"InstanceId\" value=\"" + InstanceId + "\" /></Info><Settings>"
                + "<add key=\"MaxWaitPeriod\" value=\"20000\" /><add key=\"WaitInterval\" value=\"100\" />" + settingsXml + "</Settings></root>";
            _configuration.Settings[InstanceId.ToUpperInvariant()] = settings;
            File.WriteAllText(Path.Combine(product, "StUFDCR_Settings.xml"), settings);
            File.WriteAllText(Path.Combine(product, "StUFDCR.ixml"), "<Product><Version>1.0.0</Version></Product>");

            var port = FreePort();
            Url = "http://127.0.0.1:" + port + "/" + service;
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Xsp4Host.exe") + "\" --root \"" + product + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = product,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _host = Process.Start(start);
            _host.OutputDataReceived += (s, e) => { };
            _host.BeginOutputReadLine();
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < TimeSpan.FromSeconds(60) && !_host.HasExited)
            {
                try
                {
                    using (var client = new WebClient())
                    {
                        client.DownloadString(Url);
                    }
                    break;
                }
                catch (WebException)
                {
                    System.Threading.Thread.Sleep(500);
                }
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
            _configuration.Dispose();
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }

    public sealed class ServedReception : IDisposable
    {
        public ServedPart Part { get; } = new ServedPart("051_DornenoIntegrationsStUFDCRDocume", "DcV-Service.svc");

        public void Dispose() => Part.Dispose();
    }

    /// <summary>The reception service (051) and the file generator (500) served with their Connect: 209 hosted on an
    /// engine database; the file generator's document creation application is the stand-in.</summary>
    public sealed class ConnectedReception : IDisposable
    {
        public Integrations.Tests.ConnectEntityServiceHost Connect { get; } = new Integrations.Tests.ConnectEntityServiceHost("i37_stufdcr_connect");
        public global::StUFDCR.DocumentCreation.DocumentCreationService Application { get; }
        public ServedPart Part { get; }
        public ServedPart FileGenerator { get; }

        public ConnectedReception()
        {
            var connect = "<add key=\"ConnectUrl\" value=\"" + Connect.Url + "\" /><add key=\"ConnectSystemIdentifier\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.SystemCode + "\" />"
                + "<add key=\"ConnectPassword\" value=\"" + Integrations.Tests.ConnectEntityServiceHost.Password + "\" />";
            Part = new ServedPart("051_DornenoIntegrationsStUFDCRDocume", "DcV-Service.svc", connect);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var prefix = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/dca/";
            listener.Stop();
            Application = new global::StUFDCR.DocumentCreation.DocumentCreationService(prefix);
            FileGenerator = new ServedPart("500_DornenoIntegrationsStUFDCRFileGe", "FileGeneratorService.svc", connect + "<add key=\"DCAServiceURL\" value=\"" + prefix + "OntvangSynchroon\" />");
        }

        public void Dispose()
        {
            FileGenerator.Dispose();
            Application.Dispose();
            Part.Dispose();
            Connect.Dispose();
        }
    }

    public class ConnectedReceptionTests : IClassFixture<ConnectedReception>
    {
        readonly ConnectedReception _served;

        public ConnectedReceptionTests(ConnectedReception served)
        {
            _served = served;
        }

        // The document creation application delivers a finished document for the job of a Connect file;
        // 051 stores it on that file through Connect (in the background, after its Bv03).
        [Fact]
        public void A_delivered_result_is_stored_on_its_Connect_file()
        {
            _served.Connect.AddDocument("DOC-3002");
            var file = _served.Connect.AddFile("DOC-3002", "brief.txt", "concept");
            var channel = new ChannelFactory<IOntvangResultaat>(new BasicHttpBinding(), new EndpointAddress(_served.Part.Url)).CreateChannel();
            var request = new OntvangDocumentcreatieResultaatDi01Request(new VerstrekDocumentcreatieResultaatDi01
            {
                Stuurgegevens = new Stuurgegevens { Berichtcode = Berichtcode.Di01, Referentienummer = "REF-3002", Zender = new Systeem { Applicatie = "DCA" } },
                Parameters = new Parameters { Jobidentificatie = file, CreatieJobStatus = CreatieJobStatus.klaar },
                Document = new Document { Inhoud = new BinaireInhoud { Bestandsnaam = "brief.txt", Value = System.Text.Encoding.ASCII.GetBytes("definitief") } },
            });

            Assert.Equal(Berichtcode.Bv03, channel.OntvangDocumentcreatieResultaatDi01(request).Bv03Bericht.Stuurgegevens.Berichtcode);
            var watch = Stopwatch.StartNew();
            while (_served.Connect.FileText(file) != "definitief" && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                System.Threading.Thread.Sleep(300);
            }
            Assert.Equal("definitief", _served.Connect.FileText(file));
            Assert.Equal("2", _served.Connect.FileField(file, "NUM1"));
        }

        // Connect asks the served file generator (500) for the document of its file: the application merges it at once,
        // and 500 stores it on the file through Connect and answers that it is done.
        [Fact]
        public void A_generation_merged_at_once_is_stored_on_its_Connect_file_and_answered_done()
        {
            _served.Connect.AddDocument("DOC-3003");
            var file = _served.Connect.AddFile("DOC-3003", "besluit.txt", "concept");
            _served.Application.Templates["Besluit"] = "Besluit aan {NAME}";
            var channel = new ChannelFactory<IFileGenerator>(new BasicHttpBinding(), new EndpointAddress(_served.FileGenerator.Url)).CreateChannel();

            var result = channel.StartFileGeneration(file, "Besluit", DocumentCreation.MergeData("Besluit", "DOC-3003"));

            Assert.True(result.FileGenerationType != FileGenerationType.Error, result.Result);
            Assert.Equal("Besluit aan J. de Vries", _served.Connect.FileText(file));
        }
    }

    public sealed class ServedFileGenerator : IDisposable
    {
        public ServedPart Part { get; } = new ServedPart("500_DornenoIntegrationsStUFDCRFileGe", "FileGeneratorService.svc");

        public void Dispose() => Part.Dispose();
    }

    public class ServedReceptionTests : IClassFixture<ServedReception>
    {
        readonly ServedPart _part;

        public ServedReceptionTests(ServedReception served)
        {
            _part = served.Part;
        }

        [Fact]
        public void The_served_reception_service_acknowledges_a_delivered_result()
        {
            var channel = new ChannelFactory<IOntvangResultaat>(new BasicHttpBinding(), new EndpointAddress(_part.Url)).CreateChannel();
            var request = new OntvangDocumentcreatieResultaatDi01Request(new VerstrekDocumentcreatieResultaatDi01
            {
                Stuurgegevens = new Stuurgegevens { Berichtcode = Berichtcode.Di01, Referentienummer = "REF-3001", Zender = new Systeem { Applicatie = "DCA" } },
                Parameters = new Parameters { Jobidentificatie = "F-3001", CreatieJobStatus = CreatieJobStatus.klaar },
                Document = new Document { Inhoud = new BinaireInhoud { Bestandsnaam = "brief.pdf", Value = new byte[] { 37, 80, 68, 70 } } },
            });

            var answer = channel.OntvangDocumentcreatieResultaatDi01(request);

            Assert.Equal(Berichtcode.Bv03, answer.Bv03Bericht.Stuurgegevens.Berichtcode);
            Assert.Equal("REF-3001", answer.Bv03Bericht.Stuurgegevens.CrossRefnummer);
            Assert.Equal("DCA", answer.Bv03Bericht.Stuurgegevens.Ontvanger.Applicatie);
        }
    }

    public class ServedFileGeneratorTests : IClassFixture<ServedFileGenerator>
    {
        readonly ServedPart _part;

        public ServedFileGeneratorTests(ServedFileGenerator served)
        {
            _part = served.Part;
        }

        // Connect's entity service is not reachable from the served part here (no ConnectUrl), so the
        // status of any file is InProgress, as the service answers a failed lookup.
        [Fact]
        public void The_served_file_generator_answers_a_status_query()
        {
            var channel = new ChannelFactory<IFileGenerator>(new BasicHttpBinding(), new EndpointAddress(_part.Url)).CreateChannel();

            var status = channel.FileGenerationStatus("F-4001");

            Assert.Equal(FileGenerationStatusValue.InProgress, status.FileGenerationStatus);
        }
    }
}
