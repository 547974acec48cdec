using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Integrations.StUFLVO.Tests
{
    /// <summary>
    /// The OLO collector: it takes the portal's messages from its incoming folder (In under the
    /// product folder, where the portal delivers them here) and sends each one it can read on;
    /// what it cannot read goes to its Failed folder.
    /// </summary>
    public sealed class CollectorProgram : InstalledProgram
    {
        public string Incoming => Path.Combine(Root, "StUFLVO", "In");
        public string Failed => Path.Combine(Root, "StUFLVO", "Failed");
        public string Log => Path.Combine(Root, "StUFLVO", "bin", "Logs", "OLOCollector.log");

        public CollectorProgram()
            : base("Dorneno.Integrations.StUFLVO.OLOCollector.exe", root => "",
                  program => File.Exists(((CollectorProgram)program).Log) && ReadShared(((CollectorProgram)program).Log).Contains("initialized successfully"))
        {
        }

        static string ReadShared(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// The OLO processor: it takes the applications the collector and the reception service send
    /// it, validates and acknowledges each and creates its case in Connect; what it cannot handle
    /// is archived in its Failed folder (Invalid- before the acknowledgement, Failed- after it).
    /// </summary>
    public sealed class ProcessorProgram : InstalledProgram
    {
        public const string InputQueue = "Dorneno.Integrations.StUFLVO.OLOProcessorQueue";
        public const string ReceptionQueue = "Dorneno.Integrations.StUFLVO.OLOReceptionServiceQueue";

        public string Failed => Path.Combine(Root, "StUFLVO", "Failed");

        public ProcessorProgram(string queues)
            : base("Dorneno.Integrations.StUFLVO.OLOProcessor.exe", root =>
                  // Connect is pointed at this machine (Mono's WCF has no WS message security, so its calls end at the channel).
                  "<add key=\"ConnectUrl\" value=\"http://127.0.0.1:9320/Connect/EntityService.svc\" />"
                + "<add key=\"ConnectSystemIdentifier\" value=\"BACKOFFICE\" /><add key=\"ConnectPassword\" value=\"secret\" />"
                + "<add key=\"ReceiverOrganization\" value=\"0363\" /><add key=\"ReceiverApplication\" value=\"BACKOFFICE\" />",
                  program => Directory.Exists(Path.Combine(program.Queues, InputQueue)), queues,
                  // The portal is a registered sender.
                  "<ArrayOfVendor><Vendor><Id>OLO</Id><Application>OLO</Application><Organization>OLO</Organization><StUFVersion>0312</StUFVersion></Vendor></ArrayOfVendor>")
        {
        }
    }

    /// <summary>The collector and the processor, on one queue folder, as on one machine.</summary>
    public sealed class OloPrograms : IDisposable
    {
        public CollectorProgram Collector { get; } = new CollectorProgram();
        public ProcessorProgram Processor { get; }

        public OloPrograms()
        {
            Processor = new ProcessorProgram(Collector.Queues);
        }

        public void Dispose()
        {
            Processor.Dispose();
            Collector.Dispose();
        }
    }

    public class CollectorTests : IClassFixture<OloPrograms>
    {
        readonly CollectorProgram _program;
        readonly ProcessorProgram _processor;

        public CollectorTests(OloPrograms programs)
        {
            _program = programs.Collector;
            _processor = programs.Processor;
            // An installation has its Failed folder; the collector moves into it and does not create it.
            Directory.CreateDirectory(_program.Failed);
            // The queue of the reception service, to which the processor acknowledges, as the service creates it on its start.
            Directory.CreateDirectory(Path.Combine(_processor.Queues, ProcessorProgram.ReceptionQueue));
        }

        static string Application(string number, string sender)
        {
            return "<omvDi01AanbiedenAanvraag xmlns=\"http://www.egem.nl/StUF/sector/lvo/0312\" xmlns:StUF=\"http://www.egem.nl/StUF/StUF0301\">"
                + "<stuurgegevens><StUF:berichtcode>Di01</StUF:berichtcode>" + sender
                + "<StUF:ontvanger><StUF:organisatie>0363</StUF:organisatie><StUF:applicatie>BACKOFFICE</StUF:applicatie></StUF:ontvanger>"
                + "<StUF:referentienummer>REF-" + number + "</StUF:referentienummer></stuurgegevens>"
                + "<update><object><aanvraagGegevens><aanvraagnummer>" + number + "</aanvraagnummer><projectOmschrijving>Dakkapel " + number + "</projectOmschrijving></aanvraagGegevens></object></update>"
                + "</omvDi01AanbiedenAanvraag>";
        }

        /// <summary>
        /// Written beside the folder and moved in whole, as the portal delivers, so the collector
        /// does not read a file half written.
        /// </summary>
        void Deliver(string name, string text, Encoding encoding = null)
        {
            var written = Path.Combine(_program.Root, name);
            File.WriteAllText(written, text, encoding ?? new UTF8Encoding(false));
            File.Move(written, Path.Combine(_program.Incoming, name));
        }

        [Fact]
        public void A_permit_application_from_the_portal_is_processed_and_malformed_ones_are_refused()
        {
            Deliver("aanvraag-2001.xml",
                Application("2001", "<StUF:zender><StUF:organisatie>OLO</StUF:organisatie><StUF:applicatie>OLO</StUF:applicatie></StUF:zender>"));
            // No sender: the processor refuses it (StUF0002) before acknowledging it.
            Deliver("aanvraag-2003.xml", Application("2003", ""));
            // Not even XML: the collector refuses it.
            Deliver("aanvraag-2002.xml",
                "<omvDi01AanbiedenAanvraag xmlns=\"http://www.egem.nl/StUF/sector/lvo/0312\"><stuurgegevens>");

            Assert.NotNull(InstalledProgram.WaitForFile(_program.Failed, "<stuurgegevens>", TimeSpan.FromSeconds(30)));

            // The well-formed application is acknowledged to the reception service, then its case
            // is created in Connect; Connect's channel is out of reach here, so it is archived as failed.
            Assert.NotNull(InstalledProgram.WaitForMessage(Path.Combine(_processor.Queues, ProcessorProgram.ReceptionQueue), "REF-2001", TimeSpan.FromSeconds(60)));
            var failed = InstalledProgram.WaitForFile(_processor.Failed, "Dakkapel 2001", TimeSpan.FromSeconds(60));
            Assert.NotNull(failed);
            var invalid = InstalledProgram.WaitForFile(_processor.Failed, "Dakkapel 2003", TimeSpan.FromSeconds(60));
            Assert.NotNull(invalid);
            var names = Directory.GetFiles(_processor.Failed).Select(Path.GetFileName).ToList();
            Assert.Contains(names, n => n.StartsWith("Failed-"));
            Assert.Contains(names, n => n.StartsWith("Invalid-"));
            Assert.Null(InstalledProgram.WaitForMessage(Path.Combine(_processor.Queues, ProcessorProgram.ReceptionQueue), "StufLvoResponse\",\"CorrelationId\":\"REF-2003", TimeSpan.FromSeconds(1)));
            Assert.Empty(Directory.GetFiles(_program.Incoming, "*.xml", SearchOption.AllDirectories));
        }

        [Fact]
        public void An_application_written_in_iso_8859_1_keeps_its_accented_text()
        {
            var application = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>"
                + Application("2004", "<StUF:zender><StUF:organisatie>OLO</StUF:organisatie><StUF:applicatie>OLO</StUF:applicatie></StUF:zender>")
                    .Replace("Dakkapel 2004", "Dakkapel 2004 café");
            Deliver("aanvraag-2004.xml", application, Encoding.GetEncoding("ISO-8859-1"));

            // Connect's channel is out of reach here, so the processor archives the application as failed (UTF-8).
            var archived = InstalledProgram.WaitForFile(_processor.Failed, "Dakkapel 2004", TimeSpan.FromSeconds(90));
            Assert.NotNull(archived);
            Assert.Contains("Dakkapel 2004 café", archived);
        }
    }
}
