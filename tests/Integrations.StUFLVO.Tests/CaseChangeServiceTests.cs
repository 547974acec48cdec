using System;
using System.ServiceModel;
using VelviVia.Entities;
using VelviVia.Events.Interface;
using Xunit;

namespace Integrations.StUFLVO.Tests
{
    /// <summary>
    /// The StUF-LVO case change service (198) under xsp4, which Connect calls with its events, and
    /// the Forwarder behind it on the same queues, which writes what it forwards to the portal into
    /// its outgoing folder.
    /// </summary>
    public sealed class CaseChangeService : ServedPart
    {
        static ForwarderProgram forwarder;

        public ForwarderProgram Forwarder => forwarder;

        public CaseChangeService()
            : base("198_DornenoIntegrationsStUFLVOCaseCh", (forwarder = new ForwarderProgram()).Queues, queues => { }, "EventHandler.svc")
        {
        }

        protected override void Stopped()
        {
            forwarder.Dispose();
        }
    }

    public class CaseChangeServiceTests : IClassFixture<CaseChangeService>
    {
        readonly CaseChangeService _service;

        public CaseChangeServiceTests(CaseChangeService service)
        {
            _service = service;
        }

        static Case Case(string status)
        {
            return new Case
            {
                Identifier = "OLO-5001",
                CaseNumber = "Z-OLO-5001",
                Description = "Dakkapel 5001",
                Status = status,
                Channel = ForwarderProgram.Channel,
                CaseType = new CaseType { Identifier = "OMV", Description = "Omgevingsvergunning" },
            };
        }

        [Fact]
        public void A_case_change_in_Connect_is_reported_to_the_portal()
        {
            var factory = new ChannelFactory<IEventHandler>(new BasicHttpBinding(), new EndpointAddress(_service.Url));
            var handler = factory.CreateChannel();

            Assert.True(handler.HandleEvent(new ItemEventData { EventType = "Update", OldEntity = Case("Ontvangen"), Entity = Case("In behandeling") }));

            // The Forwarder has not seen this case before, so it first links the case to its application at the portal.
            var forwarded = InstalledProgram.WaitForFile(_service.Forwarder.Outgoing, "OLO-5001", TimeSpan.FromSeconds(60));
            Assert.NotNull(forwarded);
            Assert.Contains("vrgDi01KoppelZaakAanAanvraag", forwarded);
            Assert.Contains("Z-OLO-5001", forwarded);
            factory.Close();
        }
    }
}
