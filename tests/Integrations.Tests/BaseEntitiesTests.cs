using System;
using System.Collections.Generic;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Entities;
using Xunit;

namespace Integrations.Tests
{
    public class BaseEntitiesTests
    {
        [Fact]
        public void CaseRoundTripsThroughEntityWithNestedObjects()
        {
            var dto = new CaseDto
            {
                Key = "K1",
                Number = "Z-2024-1",
                StartDate = new DateTime(2024, 3, 1),
                Status = new StatusDto { Code = "S1", Description = "Open" },
                CaseType = new CaseTypeDto { Code = "CT", Anonymous = true },
                DocumentList = new List<DocumentDto>
                {
                    new DocumentDto { Number = "D1", FileList = new List<FileDto> { new FileDto { Name = "a.pdf" } } }
                },
                PersonList = new List<PersonDto>
                {
                    new PersonDto { BsnNumber = "123456782", AdrVbl = new AddressDto { City = "Utrecht" } }
                }
            };

            CaseEntity entity = CaseEntity.FromDto(dto);

            Assert.Equal("K1", entity.Key);
            Assert.Equal(new DateTime(2024, 3, 1), entity.StartDate);
            Assert.Equal(DateTime.MinValue, entity.PlannedEndDate);
            Assert.Equal("Open", entity.Status.Description);
            Assert.True(entity.CaseType.Anonymous);
            Assert.Equal("a.pdf", entity.DocumentList[0].FileList[0].Name);
            Assert.Equal("Utrecht", entity.PersonList[0].AdrVbl.City);

            CaseDto back = CaseEntity.ToDto(entity);
            Assert.Equal("Z-2024-1", back.Number);
            Assert.Equal("D1", back.DocumentList[0].Number);
            Assert.Equal("123456782", back.PersonList[0].BsnNumber);
        }
    }
}
