/*
 * Converts a KCS structured search request into the common search DTO. Settings, entity type and
 * user name are copied across, and the filter conditions are built by a helper chosen by entity
 * type. A null input throws when its properties are first read.
 */
using log4net;
using KcsStructuredSearchDto = Dorneno.Integrations.ExternalData.Dtos.Kcs.StructuredSearchDto;
using Dtos = Dorneno.Integrations.ExternalData.Dtos;
namespace Dorneno.Integrations.ExternalData.Mappers.Kcs
{
    public static class StructuredSearchDtoExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StructuredSearchDtoExtension));
        public static Dtos.StructuredSearchDto ToCommonDto(this KcsStructuredSearchDto edpSearchDto)
        {
            Logger.Debug("Converting KCS StructuredSearchDto to CommonDto...");

            // Filter is created empty so that Conditions can be assigned below; for entity types
            // other than Person and Organization it stays without conditions.
            var commonDto = new Dtos.StructuredSearchDto
            {
                Settings = edpSearchDto.Settings,
                Filter = new Dtos.Filter(),
                EntityType = edpSearchDto.EntityType,
                UserName = edpSearchDto.UserName
            };

            Logger.DebugFormat("Provided EntityType ='{0}', UserName = '{1}'", commonDto.EntityType, commonDto.UserName);

            if (edpSearchDto.EntityType == Dtos.QueryableEntityType.Person)
            {
                commonDto.Filter.Conditions = CitizenFilterHelper.GetConditions(edpSearchDto);
            }
            else if (edpSearchDto.EntityType == Dtos.QueryableEntityType.Organization)
            {
                commonDto.Filter.Conditions = CompanyFilterHelper.GetConditions(edpSearchDto);
            }


            Logger.Debug("Completed Converting of KCS StructuredSearchDto to CommonDto");
            return commonDto;
        }
    }

}
