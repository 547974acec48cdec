using System;
using System.ServiceModel;
using Xunit;
using Forwarding = Dorneno.Integrations.StUFLVO.Common.Forwarder;
using LV = Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening;

namespace Integrations.StUFLVO.Tests
{
    /// <summary>
    /// The StUF-LVO forward service (055) under xsp4, which the back office calls, and the
    /// Forwarder behind it on the same queues, which writes what it forwards to the portal into
    /// its outgoing folder.
    /// </summary>
    public sealed class ForwardService : ServedPart
    {
        static ForwarderProgram forwarder;

        public ForwarderProgram Forwarder => forwarder;

        public ForwardService()
            : base("055_DornenoIntegrationsStUFLVOForwar", (forwarder = new ForwarderProgram()).Queues, queues => { })
        {
        }

        protected override void Stopped()
        {
            forwarder.Dispose();
        }
    }

    public class ForwardServiceTests : IClassFixture<ForwardService>
    {
        readonly ForwardService _service;

        public ForwardServiceTests(ForwardService service)
        {
            _service = service;
        }

        [Fact]
        public void A_status_change_from_the_back_office_is_acknowledged_and_forwarded_to_the_portal()
        {
            var client = new Forwarding.OntvangAsynchroonClient(new BasicHttpBinding(), new EndpointAddress(_service.Url));
            var change = new LV.vrgDi01WijzigStatus
            {
                stuurgegevens = new LV.StuurgegevensDi01WijzigenVerzoek { referentienummer = "REF-4001", functie = "WijzigenVerzoek" },
                update = new LV.vrgDi01WijzigStatusUpdate
                {
                    @object = new[] { new LV.VRGwijzigStatus { aanvraagGegevens = new LV.VRGAanvraagGegevensGrp { aanvraagnummer = new LV.FRMAanvraagnummere { Value = "4001" } } } },
                },
            };

            var answer = client.vrgDi01WijzigStatus(new Forwarding.VrgDi01WijzigStatusRequestWrapper(change));

            Assert.NotNull(answer.Bv03Bericht);
            Assert.Equal("REF-4001", answer.Bv03Bericht.stuurgegevens.crossRefnummer);
            var forwarded = InstalledProgram.WaitForFile(_service.Forwarder.Outgoing, "4001", TimeSpan.FromSeconds(60));
            Assert.NotNull(forwarded);
            Assert.Contains("vrgDi01WijzigStatus", forwarded);
        }
    }
}
