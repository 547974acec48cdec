using System.Collections.Generic;
using System.Collections.Specialized;
using Dorneno.Integrations.Connect.Dtos;
using Dorneno.Integrations.Connect.Entities;
using Xunit;

namespace Integrations.Tests
{
    public class ConnectEntitiesTests
    {
        [Fact]
        public void CaseFromDtoNormalisesAddressesAndKeepsRoles()
        {
            var dto = new CaseDto
            {
                Number = "Z1",
                PersonList = new List<PersonDto>
                {
                    new PersonDto
                    {
                        Surname = "Jansen",
                        Role = new RoleDto { Type = RoleType.Gemachtigde },
                        AdrVbl = new AddressDto { PostCode = "1234 ab", City = "Utrecht" }
                    }
                },
                CompanyList = new List<CompanyDto> { new CompanyDto { CompanyType = CompanyType.Ves, Name = "BV" } }
            };

            var entity = CaseEntity.FromDto(dto);

            var person = entity.PersonList[0];
            Assert.Equal("1234AB", person.AdrVbl.PostCode);
            Assert.Equal("Gemachtigde", person.Role.Type.ToConnectName());
            Assert.Equal(CompanyType.Ves, entity.CompanyList[0].CompanyType);

            var back = CaseEntity.ToDto(entity);
            Assert.Equal("Jansen", back.PersonList[0].Surname);
            Assert.Equal("1234AB", back.PersonList[0].AdrVbl.PostCode);
        }

        [Fact]
        public void InvalidPostCodeIsDropped()
        {
            var address = AddressEntity.FromDto(new AddressDto { PostCode = "0123XY" });

            Assert.Equal(string.Empty, address.PostCode);
        }

        [Fact]
        public void FilterCarriesItsNameValuePairs()
        {
            var filter = new FilterDto { Filters = new NameValueCollection { { "CaseNumber", "Z1" }, { "ApplicationCode", "APP" } } };

            var entity = FilterEntity.FromDto(filter);
            var back = FilterEntity.ToDto(entity);

            Assert.Equal("Z1", entity.Filters["CaseNumber"]);
            Assert.Equal("APP", back.Filters["ApplicationCode"]);
        }

        [Fact]
        public void RefusedConnectCallIsAnsweredWithTheTextOfItsCode()
        {
            // As the Connect request handler answers a call that the adapter refused.
            var refused = new Dorneno.Integrations.ConnectCommon.BusinessExceptions.ConnectBusinessException("BE130106", "Z-1");
            var answer = Dorneno.Integrations.ConnectCommon.BusinessExceptions.ConnectBusinessException.ToDto(refused);

            Assert.Equal("BE130106", answer.Code);
            Assert.Equal("Exception BE130106: Case Z-1 was not found in Connect.", answer.Message);
        }
    }
}
