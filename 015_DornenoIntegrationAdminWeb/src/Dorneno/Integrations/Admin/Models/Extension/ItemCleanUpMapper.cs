/*
 * Extension methods that convert ItemCleanUp rows to and from the citizen and company DTOs. Name
 * maps to FullName for citizens and to CompanyName for companies, while DornenoUniqueId,
 * Identifier and Status are copied unchanged. Going to entities, each row is stamped with the
 * caller's key and the matching EntityType. Going back, Key and EntityType are dropped and
 * EntityType is not checked, so a company row passed to MapEntityToCitizenDto still becomes a
 * CitizenDto.
 */
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Models;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.Admin.Models.Extension
{
    public static class ItemCleanUpMapper
    {
        public static IList<CitizenDto> MapEntityToCitizenDto(this List<ItemCleanUp> itemCleanUps)
        {
            // Null and empty input both return null rather than an empty list, so callers must
            // check for null.
            if (itemCleanUps == null || !itemCleanUps.Any()) return null;
            var citizenDtos = new List<CitizenDto>();
            foreach (var item in itemCleanUps)
            {
                var citizenDto = new CitizenDto();
                citizenDto.DornenoUniqueId = item.DornenoUniqueId;
                citizenDto.Identifier = item.Identifier;
                citizenDto.FullName = item.Name;
                citizenDto.Status = item.Status;
                citizenDtos.Add(citizenDto);
            }
            return citizenDtos;
        }

        public static List<ItemCleanUp> MapCitizenDtoToEntity(this IList<CitizenDto> citizenDtos, string key)
        {
            if (citizenDtos == null || !citizenDtos.Any()) return null;
            var itemCleanUps = new List<ItemCleanUp>();
            foreach (var item in citizenDtos)
            {
                var itemCleanUp = new ItemCleanUp();
                // Every row gets the same key: three DTOs mapped with key k give three rows whose
                // Key is k.
                itemCleanUp.Key = key;
                itemCleanUp.DornenoUniqueId = item.DornenoUniqueId;
                itemCleanUp.Identifier = item.Identifier;
                itemCleanUp.Name = item.FullName;
                itemCleanUp.Status = item.Status;
                // EntityType is fixed to Citizen here, whatever the DTO holds.
                itemCleanUp.EntityType = EntityType.Citizen;
                itemCleanUps.Add(itemCleanUp);
            }
            return itemCleanUps;
        }

        public static List<ItemCleanUp> MapCompanyDtoToEntity(this IList<CompanyDto> companyDtos, string key)
        {
            // Same null-for-empty rule as the citizen mapping.
            if (companyDtos == null || !companyDtos.Any()) return null;
            var itemCleanUps = new List<ItemCleanUp>();
            foreach (var item in companyDtos)
            {
                var itemCleanUp = new ItemCleanUp();
                itemCleanUp.Key = key;
                itemCleanUp.DornenoUniqueId = item.DornenoUniqueId;
                itemCleanUp.Identifier = item.Identifier;
                itemCleanUp.Name = item.CompanyName;
                itemCleanUp.Status = item.Status;
                itemCleanUp.EntityType = EntityType.Company;
                itemCleanUps.Add(itemCleanUp);
            }
            return itemCleanUps;
        }

        public static IList<CompanyDto> MapEntityToCompanyDto(this List<ItemCleanUp> itemCleanUps)
        {
            if (itemCleanUps == null || !itemCleanUps.Any()) return null;
            var companyDtos = new List<CompanyDto>();
            foreach (var item in itemCleanUps)
            {
                var companyDto = new CompanyDto();
                companyDto.DornenoUniqueId = item.DornenoUniqueId;
                companyDto.Identifier = item.Identifier;
                companyDto.CompanyName = item.Name;
                companyDto.Status = item.Status;
                companyDtos.Add(companyDto);
            }
            return companyDtos;
        }

    }
}
