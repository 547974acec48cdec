/*
 * Maps external search results into KCS DTOs for a given entity type, logging progress as it goes.
 * ToKcsDto picks a person or organization branch, and each branch filters the result list by item
 * type, converts the items in parallel and keeps only those that come back as BaseDto. Any
 * exception during mapping is logged and rethrown as a business exception carrying only an error
 * code.
 */
using System;
using System.Collections.Generic;
using log4net;
using Dorneno.Integrations.ExternalData.Common;
using EdpSearchResultDto = Dorneno.Integrations.ExternalData.Dtos.SearchResultDto;
using BaseDto = Dorneno.Kcs.Core.Dtos.BaseDto;
using KcsSearchResultDto = Dorneno.Integrations.ExternalData.Dtos.Kcs.SearchResultDto;
using System.Linq;
using Dorneno.Integrations.ExternalData.Dtos;

namespace Dorneno.Integrations.ExternalData.Mappers.Kcs
{
    public static class SearchResultDtoExtention
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SearchResultDtoExtention));

        public static KcsSearchResultDto ToKcsDto(this EdpSearchResultDto edpSearchResultDto,
            QueryableEntityType type, IList<SettingDto> settings)
        {
            // Result starts as an empty list, so callers get an empty list rather than null when
            // nothing is mapped.
            var response = new KcsSearchResultDto
            {
                Result = new List<BaseDto>()
            };

            try
            {
                Logger.DebugFormat("Mapping response to KCS dtos...");

                // A null DTO, a null Result or an empty Result all skip mapping and return the
                // empty list; an entity type other than Person or Organization does the same.
                if (edpSearchResultDto != null && edpSearchResultDto.Result != null
                                               && edpSearchResultDto.Result.Any())
                {
                    if (type == QueryableEntityType.Person)
                    {
                        response.Result = GetPerson(edpSearchResultDto, settings);
                    }
                    else if (type == QueryableEntityType.Organization)
                    {
                        response.Result = GetOrganization(edpSearchResultDto);
                    }
                }
                else
                {
                    Logger.DebugFormat("No '{0}' records found in response.", type);
                }

                Logger.DebugFormat("Response mapped successfully KCS dtos.");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // The original exception is not attached, so its details appear only in the log.
                throw new EdpBusinessException("BE302001");
            }

            return response;
        }

        private static List<BaseDto> GetPerson(EdpSearchResultDto edpSearchResultDto, IList<SettingDto> settings)
        {
            // Items of other types are dropped here, so a mixed result list maps only its
            // PersonDto entries.
            var citizenResponses = edpSearchResultDto.Result.OfType<PersonDto>().Where(x => x != null).ToList();
            Logger.DebugFormat("Total Citizen found = {0}", citizenResponses.Count);

            // PLINQ without AsOrdered does not keep input order, so the output order may differ
            // from the source; OfType also drops null conversion results.
            var allValidRecords = citizenResponses
                .AsParallel()
                .Select(x => x.ToKcsDto(settings))
                .OfType<BaseDto>()
                .ToList();

            return allValidRecords;
        }

        private static List<BaseDto> GetOrganization(EdpSearchResultDto edpSearchResultDto)
        {
            var organizations = edpSearchResultDto.Result.OfType<CompanyDto>()
                .Where(x => x != null).ToList();
            Logger.DebugFormat("Total Company found = {0}", organizations.Count);
            // The settings list is not passed on here, unlike in the person branch.
            var allValidRecords = organizations
                .AsParallel()
                .Select(x => x.ToKcsDto())
                .OfType<BaseDto>()
                .ToList();

            return allValidRecords;
        }
    }
}
