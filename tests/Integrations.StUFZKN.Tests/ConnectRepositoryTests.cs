using System.Collections.Generic;
using DI.StUFZKN.Repository;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Connect.DataServices;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using Dorneno.Integrations.VelviVia;
using Moq;
using CaseType = VelviVia.Entities.CaseType;
using Entity = VelviVia.Entities.Entity;
using ExtendedPropertyStringValue = VelviVia.Entities.ExtendedPropertyStringValue;
using ExtendedPropertyValue = VelviVia.Entities.ExtendedPropertyValue;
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

        [Fact]
        public void CaseFromASystemThatIsNeitherInitiatorNorSubscriberOfItsCaseTypeIsRefused()
        {
            var connect = new Mock<IConnectEntityService>();
            connect.Setup(c => c.GetCaseTypeFromCollection("ZT1", "ZTC")).Returns(new CaseType
            {
                Identifier = "ZT1",
                ExtendedProperties = new List<ExtendedPropertyValue>
                {
                    new ExtendedPropertyStringValue { Name = "Initiators", Value = "APPA" },
                    new ExtendedPropertyStringValue { Name = "Subscribers", Value = "APPC" }
                }
            });
            var settings = new Mock<IConnectConfigurationProvider>();
            settings.Setup(s => s.CaseTypeCollectionIdentifier).Returns("ZTC");
            var configuration = new Mock<IConfigurationSettingManager>();
            configuration.Setup(c => c.GetVendorByApplication("APPB")).Returns(new Vendor { Id = "2", Application = "APPB", User = "appb" });

            var repository = new ConnectRepository(configuration.Object, new SystemDto { Application = "APPB" })
            {
                ServiceFactory = new ServiceFactory(new DataServiceContext { ConnectEntityService = connect.Object, ConfigurationProvider = settings.Object })
            };

            var refused = Assert.Throws<ConnectBusinessException>(() =>
                repository.CaseRequest(new CaseDto { CaseType = new CaseTypeDto { Code = "ZT1" } }, Action.Create, true));
            Assert.Equal("BE120006", refused.ExceptionId);
            connect.Verify(c => c.Insert(It.IsAny<Entity>()), Times.Never());
        }

        [Fact]
        public void ALinkedCompanysMailingAddressKeepsItsOwnHouseNumberIndication()
        {
            var company = new VelviVia.Entities.Government.CompanyNHR
            {
                Identifier = "B1", MailingStreetName = "Postbusweg", MailingHouseNumber = "1", VisitingStreetName = "Dorpsstraat", VisitingHouseNumber = "2",
                ExtendedProperties = new List<ExtendedPropertyValue>
                {
                    new ExtendedPropertyStringValue { Name = "HouseNumberIndication", Value = "by" },
                    new ExtendedPropertyStringValue { Name = "VisitHouseNumberIndication", Value = "to" }
                }
            };
            var connect = new Mock<IConnectEntityService>();
            connect.Setup(c => c.GetCaseFromCollection("ZK1", "ZC")).Returns(new VelviVia.Entities.Case { Identifier = "ZK1" });
            connect.Setup(c => c.GetLinkedEntities(It.IsAny<Entity>(), "CompanyNHR", "BC")).Returns(new Entity[] { company });
            var settings = new Mock<IConnectConfigurationProvider>();
            settings.Setup(s => s.CaseCollectionIdentifier).Returns("ZC");
            settings.Setup(s => s.CompanyCollectionIdentifier).Returns("BC");
            var repository = new ConnectRepository(new Mock<IConfigurationSettingManager>().Object)
            {
                ServiceFactory = new ServiceFactory(new DataServiceContext { ConnectEntityService = connect.Object, ConfigurationProvider = settings.Object })
            };
            var filter = new FilterDto { Filters = new System.Collections.Specialized.NameValueCollection { { "CaseNumber", "ZK1" }, { "ApplicationCode", "SkipApplicationCode" } } };

            var mapped = repository.CaseQueryRequest(filter, LinkedObjectEnum.Company)[0].CompanyList[0];

            Assert.Equal("by", mapped.AdrCor.HouseNumberIndication);
            Assert.Equal("to", mapped.AdrVbl.HouseNumberIndication);
        }
    }
}
