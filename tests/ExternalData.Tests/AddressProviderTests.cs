using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Provider;
using Xunit;

namespace ExternalData.Tests
{
    [Collection("Register")]
    public class AddressProviderTests
    {
        private readonly RegisterFixture fixture;

        public AddressProviderTests(RegisterFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void AddressQuestionsOnPostcodeAndNumberComeBackMappedFromTheRegister()
        {
            var request = new UniqueIdSearchDto
            {
                Ids = new List<string> { "1234 AB 12", "9999ZZ1" },
                Settings = new List<SettingDto>
                {
                    new SettingDto { Key = "URL", Value = fixture.Register.Url },
                    new SettingDto { Key = "SenderOrganization", Value = "1900" },
                    new SettingDto { Key = "SenderApplication", Value = "KCS" },
                    new SettingDto { Key = "RecipientOrganization", Value = "1900" },
                    new SettingDto { Key = "RecipientApplication", Value = "REGISTER" },
                    new SettingDto { Key = "MaximumSearchResults", Value = "10" }
                }
            };

            var result = new BAGProvider().Query(request).GetAwaiter().GetResult();

            var bag = Assert.Single(result.Result.Cast<BagDto>());
            Assert.Equal("1234AB12", bag.Identifier);
            Assert.Equal("Kerkstraat", bag.Address.Street);
            Assert.Equal("12", bag.Address.HouseNumber);
        }
    }
}
