using System;
using System.IO;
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

    public class CollectorTests : IClassFixture<CollectorProgram>
    {
        readonly CollectorProgram _program;

        public CollectorTests(CollectorProgram program)
        {
            _program = program;
            // An installation has its Failed folder; the collector moves into it and does not create it.
            Directory.CreateDirectory(_program.Failed);
            // The queue the collector sends to, as the Forwarder creates it on its start.
            Directory.CreateDirectory(Path.Combine(_program.Queues, ForwarderProgram.InputQueue));
        }

        [Fact]
        public void A_permit_application_from_the_portal_is_sent_on_and_a_malformed_one_is_refused()
        {
            File.WriteAllText(Path.Combine(_program.Incoming, "aanvraag-2001.xml"),
                "<omvDi01AanbiedenAanvraag xmlns=\"http://www.egem.nl/StUF/sector/lvo/0312\" xmlns:StUF=\"http://www.egem.nl/StUF/StUF0301\">"
                + "<stuurgegevens><StUF:berichtcode>Di01</StUF:berichtcode><StUF:referentienummer>REF-2001</StUF:referentienummer></stuurgegevens>"
                + "<update><object><aanvraagGegevens><aanvraagnummer>2001</aanvraagnummer><projectOmschrijving>Dakkapel</projectOmschrijving></aanvraagGegevens></object></update>"
                + "</omvDi01AanbiedenAanvraag>");
            File.WriteAllText(Path.Combine(_program.Incoming, "aanvraag-2002.xml"),
                "<omvDi01AanbiedenAanvraag xmlns=\"http://www.egem.nl/StUF/sector/lvo/0312\"><stuurgegevens>");

            // The application goes on the bus to the Forwarder's queue, with its reference and its data.
            var sent = InstalledProgram.WaitForFile(Path.Combine(_program.Queues, ForwarderProgram.InputQueue), "OmvDi01AanbiedenAanvraagRequest", TimeSpan.FromSeconds(60));
            Assert.NotNull(sent);
            var body = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Match(sent, "\"Body\":\"([^\"]*)\"").Groups[1].Value));
            Assert.Contains("REF-2001", body);
            Assert.Contains("Dakkapel", body);

            // The malformed one is refused into the failed folder; neither stays in the incoming folder.
            Assert.NotNull(InstalledProgram.WaitForFile(_program.Failed, "<stuurgegevens>", TimeSpan.FromSeconds(30)));
            Assert.Empty(Directory.GetFiles(_program.Incoming, "*.xml", SearchOption.AllDirectories));
        }
    }
}
