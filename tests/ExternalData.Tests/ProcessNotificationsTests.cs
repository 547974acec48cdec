using System.Collections.Generic;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Messages;
using Dorneno.Integrations.ExternalData.ProcessNotifications;
using Dorneno.Integrations.StUF.BG.v0310;
using Dorneno.Integrations.VelviVia;
using Moq;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Xunit;
using ConnectEntityService = Dorneno.Integrations.ExternalData.ConnectService.ConnectEntityService;

namespace ExternalData.Tests
{
    [Collection("Register")]
    public class ProcessNotificationsTests
    {
        [Fact]
        public void A0310PersonChangeNotificationUpdatesTheCitizenInConnect()
        {
            var configuration = new Mock<IConfigurationSettingManager>();
            configuration.Setup(c => c.GetStringValue("CitizenCollectionIdentifier")).Returns("CITIZENS");
            var configurationBefore = Settings.ConfigurationSettingManager;
            Settings.ConfigurationSettingManager = configuration.Object;

            // Connect keeps the citizen it holds and what it is sent.
            var stored = new Citizen { Identifier = "123456782", DornenoUniqueID = "C1", FirstName = "Jan" };
            var sent = new List<Entity>();
            var connect = new Mock<IConnectEntityService>();
            connect.Setup(c => c.GetCitizenFromCollection("123456782", "CITIZENS")).Returns(() => stored);
            connect.Setup(c => c.Update(It.IsAny<Entity>())).Returns((Entity e) => { sent.Add(e); return e; });
            ConnectEntityService.EntityService = connect.Object;

            var notification = new NPSLK01Request
            {
                CorrelationId = "n-1",
                HeaderInfo = new HeaderInfoDto { MutationType = "W" },
                NpsLk01 = new NPSLk01
                {
                    @object = new[]
                    {
                        new NPSkennisgeving
                        {
                            sleutelOntvangend = "K1",
                            Items = new object[] { new BSNe { Value = "123456782" } },
                            voornamen = new Voornamene { Value = "Johannes" },
                        },
                    },
                },
            };

            try
            {
                new ProcessNotificationMessageHandler(null).Handle(notification).GetAwaiter().GetResult();
            }
            finally
            {
                Settings.ConfigurationSettingManager = configurationBefore;
                ConnectEntityService.EntityService = null;
            }

            var citizen = Assert.IsType<Citizen>(Assert.Single(sent));
            Assert.Equal("C1", citizen.DornenoUniqueID);
            Assert.Equal("Johannes", citizen.FirstName);
        }
    }
}
