using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Provider;
using Xunit;

namespace ExternalData.Tests
{
    [Collection("Register")]
    public class CompanyProviderTests
    {
        private readonly RegisterFixture fixture;

        public CompanyProviderTests(RegisterFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void CompanyQuestionOnKvkNumberComesBackWithItsEstablishmentsFromTheRegister()
        {
            var request = new StructuredSearchDto
            {
                Filter = new Filter
                {
                    Conditions = new List<FilterCondition>
                    {
                        new StringFilterCondition { Name = "TradeRegistrationNumber", Value = "12345678", Operator = Operator.Equals }
                    }
                },
                Settings = new List<SettingDto>
                {
                    new SettingDto { Key = "URL", Value = fixture.Register.Url },
                    new SettingDto { Key = "StUFVersion", Value = "0310" },
                    new SettingDto { Key = "SenderOrganization", Value = "1900" },
                    new SettingDto { Key = "SenderApplication", Value = "KCS" },
                    new SettingDto { Key = "RecipientOrganization", Value = "1900" },
                    new SettingDto { Key = "RecipientApplication", Value = "REGISTER" },
                    new SettingDto { Key = "MaximumSearchResults", Value = "10" }
                }
            };

            var result = new CompanyProvider().Query(request).GetAwaiter().GetResult();

            var companies = result.Result.Cast<CompanyDto>().OrderBy(c => c.VestigingsNummer).ToList();
            Assert.Equal(new[] { "000011112222", "000011113333" }, companies.Select(c => c.VestigingsNummer));
            Assert.Equal("Bakkerij Jansen", companies[0].TradeName);
        }
    }
}
