using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Integrations.Tests;
using Xunit;

namespace Integrations.StUFLVO.Tests
{
    /// <summary>
    /// The reception service (498) and the OLO processor (057) on one queue folder, the processor's
    /// Connect at Connect's WS entity service (209) on an engine database.
    /// </summary>
    public sealed class ConnectedReceptionService : ServedPart
    {
        static ConnectEntityServiceHost connect;
        static InstalledProgram processor;

        public ConnectEntityServiceHost Connect => connect;
        public InstalledProgram Processor => processor;

        public ConnectedReceptionService()
            : base("498_DornenoIntegrationsStUFLVORecept", (processor = new ConnectedProcessor(connect = new ConnectEntityServiceHost("i37b_stuflvo_connect"))).Queues, queues => { })
        {
        }

        protected override void Stopped()
        {
            processor.Dispose();
            connect.Dispose();
        }
    }

    public sealed class ConnectedProcessor : InstalledProgram
    {
        public ConnectedProcessor(ConnectEntityServiceHost connect)
            : base("Dorneno.Integrations.StUFLVO.OLOProcessor.exe", root =>
                  "<add key=\"ConnectUrl\" value=\"" + connect.Url + "\" />"
                + "<add key=\"ConnectSystemIdentifier\" value=\"" + ConnectEntityServiceHost.SystemCode + "\" />"
                + "<add key=\"ConnectPassword\" value=\"" + ConnectEntityServiceHost.Password + "\" />"
                + "<add key=\"CaseCollectionIdentifier\" value=\"" + ConnectEntityServiceHost.CasesCollection + "\" />"
                + "<add key=\"CaseTypeCollectionIdentifier\" value=\"" + ConnectEntityServiceHost.CaseTypesCollection + "\" />"
                + "<add key=\"CitizenCollectionIdentifier\" value=\"" + ConnectEntityServiceHost.CitizensCollection + "\" />"
                + "<add key=\"ReceiverOrganization\" value=\"0363\" /><add key=\"ReceiverApplication\" value=\"BACKOFFICE\" />",
                  program => Directory.Exists(Path.Combine(program.Queues, ProcessorProgram.InputQueue)), null,
                  "<ArrayOfVendor><Vendor><Id>OLO</Id><Application>OLO</Application><Organization>OLO</Organization><StUFVersion>0312</StUFVersion></Vendor></ArrayOfVendor>")
        {
            connect.AddCaseType("OMV", "Omgevingsvergunning", "OLO");
        }
    }

    public class ConnectedProcessorTests : IClassFixture<ConnectedReceptionService>
    {
        readonly ConnectedReceptionService _service;

        public ConnectedProcessorTests(ConnectedReceptionService service)
        {
            _service = service;
        }

        // The portal's application, its body in the lvo 0312 namespace, is acknowledged by the
        // reception service, taken by the processor and its case created in the engine through Connect.
        [Fact]
        public void A_permit_application_sent_to_the_reception_service_becomes_a_case_in_the_engine()
        {
            var envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + "<lvo:omvDi01AanbiedenAanvraag xmlns:lvo=\"http://www.egem.nl/StUF/sector/lvo/0312\" xmlns:StUF=\"http://www.egem.nl/StUF/StUF0301\">"
                + "<lvo:stuurgegevens><StUF:berichtcode>Di01</StUF:berichtcode>"
                + "<StUF:zender><StUF:organisatie>OLO</StUF:organisatie><StUF:applicatie>OLO</StUF:applicatie></StUF:zender>"
                + "<StUF:ontvanger><StUF:organisatie>0363</StUF:organisatie><StUF:applicatie>BACKOFFICE</StUF:applicatie></StUF:ontvanger>"
                + "<StUF:referentienummer>REF-3701</StUF:referentienummer></lvo:stuurgegevens>"
                + "<lvo:update><lvo:object><lvo:aanvraagGegevens><lvo:aanvraagnummer>3701</lvo:aanvraagnummer><lvo:projectOmschrijving>Dakkapel 3701</lvo:projectOmschrijving></lvo:aanvraagGegevens></lvo:object></lvo:update>"
                + "</lvo:omvDi01AanbiedenAanvraag></s:Body></s:Envelope>";
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"omvDi01AanbiedenAanvraag\"";

                Assert.Contains("REF-3701", client.UploadString(_service.Url, envelope));
            }
            var watch = Stopwatch.StartNew();
            while (_service.Connect.Cases() == 0 && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                System.Threading.Thread.Sleep(500);
            }
            Assert.Equal(1, _service.Connect.Cases());
        }
    }
}
