namespace Kcs.Core.Tests
{
    using System;
    using Dorneno.Kcs.Core.Entities;
    using Xunit;

    public class CoreEntitiesTests
    {
        [Fact]
        public void AnAddressKeepsItsCountrysValidityDatesThroughItsDto()
        {
            var start = new DateTime(1990, 10, 3);
            var end = new DateTime(2030, 12, 31);
            var address = new Address { City = "Utrecht", Country = new Country { CodeIso = "NL", Name = "Nederland", StartDateValidity = start, EndDateValidity = end } };

            Address back = Address.FromDto(Address.ToDto(address));

            Assert.Equal(start, back.Country.StartDateValidity);
            Assert.Equal(end, back.Country.EndDateValidity);
        }
    }
}
