using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.DataService;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Provider;
using Xunit;

namespace Integrations.Tests.ExternalData
{
    // The providers these tests use are named in the test assembly's App.config
    // (DataProviderConfiguation section), as the service program names its real providers.
    public class DataProviderServiceTests
    {
        [Fact]
        public async Task QueryIsAnsweredByTheProviderConfiguredForTheEntityType()
        {
            var request = new UniqueIdSearchDto { EntityType = QueryableEntityType.Citizen, Ids = new List<string> { "123456782" } };

            var result = await DataProviderService.Instance.Query(request);

            var record = Assert.IsType<FoundRecord>(Assert.Single(result.Result));
            Assert.Same(request, record.Request);
            Assert.NotNull(record.SettingManager);
        }

        [Fact]
        public void FactoryHandsOutTheFirstConfiguredProviderAndReusesIt()
        {
            var first = DataProviderFactory.Instance.Get(QueryableEntityType.Company);
            var second = DataProviderFactory.Instance.Get(QueryableEntityType.Company);

            Assert.IsType<FirstCompanyProvider>(first);
            Assert.Same(first, second);
        }

        [Fact]
        public async Task BusinessErrorOfAnUnconfiguredEntityReachesTheCallerUnchanged()
        {
            var error = await Assert.ThrowsAsync<EdpBusinessException>(
                () => DataProviderService.Instance.Query(new StructuredSearchDto { EntityType = QueryableEntityType.Bag, Filter = new Filter() }));

            Assert.Equal("BE100101", error.ExceptionId);
        }

        [Fact]
        public void ConfiguredTypeThatIsNoProviderIsRefused()
        {
            var error = Assert.Throws<EdpBusinessException>(() => DataProviderFactory.Instance.Get(QueryableEntityType.Organization));

            Assert.Equal("BE100101", error.ExceptionId);
        }

        [Fact]
        public async Task ProviderFailureIsReportedAsSystemError()
        {
            var error = await Assert.ThrowsAsync<EdpBusinessException>(
                () => DataProviderService.Instance.Query(new UniqueIdSearchDto { EntityType = QueryableEntityType.Person, Ids = new List<string>() }));

            Assert.Equal("BE100001", error.ExceptionId);
            Assert.Null(error.InnerException);
        }
    }

    public class FoundRecord : BaseDto
    {
        public SearchRequestDto Request { get; set; }

        public IConfigurationSettingManager SettingManager { get; set; }
    }

    public class EchoProvider : IDataProvider
    {
        public IConfigurationSettingManager SettingManager { get; set; }

        public Task<SearchResultDto> Query(SearchRequestDto searchData)
        {
            return Task.FromResult(new SearchResultDto
            {
                Result = new List<BaseDto> { new FoundRecord { Request = searchData, SettingManager = SettingManager } }
            });
        }
    }

    public class FirstCompanyProvider : EchoProvider
    {
    }

    public class SecondCompanyProvider : EchoProvider
    {
    }

    public class FailingProvider : IDataProvider
    {
        public IConfigurationSettingManager SettingManager { get; set; }

        public Task<SearchResultDto> Query(SearchRequestDto searchData)
        {
            throw new InvalidOperationException("register unreachable");
        }
    }
}
