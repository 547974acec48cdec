using DI.StUFZKN.Repository;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Connect.DataServices;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.VelviVia;
using Moq;
using VelviVia.Entities;
using Xunit;

namespace Integrations.StUFZKN.Tests
{
    /// <summary>
    /// The StUF-ZKN repository asks Connect, through the data services and the Connect adapter.
    /// Connect itself (the VelviVia entity service) is an outside server: a mock stands for it.
    /// </summary>
    public class ConnectRepositoryTests
    {
        [Fact]
        public void CaseTypeIsReadFromTheConfiguredCaseTypeCollection()
        {
            var connect = new Mock<IConnectEntityService>();
            connect.Setup(c => c.GetCaseTypeFromCollection("ZT1", "ZTC"))
                .Returns(new CaseType { Identifier = "ZT1", Description = "Vergunning", Statusses = new[] { "S1", "S2" } });
            var settings = new Mock<IConnectConfigurationProvider>();
            settings.Setup(s => s.CaseTypeCollectionIdentifier).Returns("ZTC");

            var repository = new ConnectRepository(new Mock<IConfigurationSettingManager>().Object)
            {
                ServiceFactory = new ServiceFactory(new DataServiceContext { ConnectEntityService = connect.Object, ConfigurationProvider = settings.Object })
            };

            var caseType = repository.GetCaseType("ZT1");

            Assert.Equal("Vergunning", caseType.Description);
            Assert.Equal(new[] { "S1", "S2" }, caseType.Statusses);
            Assert.Null(repository.GetCaseType("ZT9"));
        }
    }
}
