using System.Collections.Generic;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Messages;
using Dorneno.Integrations.ExternalData.ProcessEventsUpdate;
using Dorneno.Integrations.VelviVia;
using Moq;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Xunit;
using ConnectEntityService = Dorneno.Integrations.ExternalData.ConnectService.ConnectEntityService;

namespace ExternalData.Tests
{
    [Collection("Register")]
    public class ProcessEventsUpdateTests
    {
        private readonly RegisterFixture fixture;

        public ProcessEventsUpdateTests(RegisterFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ALinkedCitizenIsSubscribedAtTheRegisterAndMarkedSubscribedInConnect()
        {
            var configuration = new Mock<IConfigurationSettingManager>();
            configuration.Setup(c => c.GetStringValue("StUFVersion")).Returns("0310");
            configuration.Setup(c => c.GetStringValue("NotificationServiceUrl")).Returns(fixture.Register.Url);
            configuration.Setup(c => c.GetStringValue("CitizenCollectionIdentifier")).Returns("CITIZENS");
            configuration.Setup(c => c.GetStringValue("DornenoOrganisation")).Returns("Gemeente");
            configuration.Setup(c => c.GetStringValue("DornenoApplication")).Returns("Backend");
            configuration.Setup(c => c.GetStringValue("AsyncDataBrokerOrganisation")).Returns("Gemeente");
            configuration.Setup(c => c.GetStringValue("AsyncDataBrokerApplication")).Returns("Register");
            var configurationBefore = Settings.ConfigurationSettingManager;
            Settings.ConfigurationSettingManager = configuration.Object;

            // Connect holds the citizen, not yet subscribed, and keeps what it is sent.
            var stored = new Citizen { Identifier = "123456782", DornenoUniqueID = "C2", FirstName = "Anna", FamilyName = "Bakker", ExtendedProperties = new List<ExtendedPropertyValue>() };
            var sent = new List<Entity>();
            var connect = new Mock<IConnectEntityService>();
            connect.Setup(c => c.GetCitizenFromCollection("123456782", "CITIZENS")).Returns(() => stored);
            connect.Setup(c => c.Update(It.IsAny<Entity>())).Returns((Entity e) => { sent.Add(e); return e; });
            ConnectEntityService.EntityService = connect.Object;

            try
            {
                new ProcessEventRequestHandler(null)
                    .Handle(new PersonSubscriptionRequest { CorrelationId = "e-1", Identifier = "123456782", Subscribe = true })
                    .GetAwaiter().GetResult();
            }
            finally
            {
                Settings.ConfigurationSettingManager = configurationBefore;
                ConnectEntityService.EntityService = null;
            }

            Assert.Contains("123456782", fixture.Register.Subscriptions);
            var citizen = Assert.IsType<Citizen>(Assert.Single(sent));
            Assert.True(citizen.Subscribed);
        }
    }
}
