/*
 * Converts a KCS unique-id search request into the common DTO, copying its fields and logging the
 * ids and caller.
 */
using log4net;
using UniqueIdSearchDto = Dorneno.Integrations.ExternalData.Dtos.UniqueIdSearchDto;
using KcsSearchDto = Dorneno.Integrations.ExternalData.Dtos.Kcs.UniqueIdSearchDto;

namespace Dorneno.Integrations.ExternalData.Mappers.Kcs
{
    public static class UniqueIdSearchDtoExtention
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(UniqueIdSearchDtoExtention));
        public static UniqueIdSearchDto ToCommonDto(this KcsSearchDto edpSearchDto)
        {
            // The request's CorrelationId becomes the common DTO's Id, alongside the Ids list.
            var commonDto = new UniqueIdSearchDto
            {
                EntityType = edpSearchDto.EntityType,
                Id = edpSearchDto.CorrelationId,
                Ids = edpSearchDto.Ids,
                Settings = edpSearchDto.Settings,
                UserName = edpSearchDto.UserName
            };

            // The ids are joined with "|" so that they all appear on one log line.
            Logger.DebugFormat("Provided Ids='{0}'", string.Join("|", commonDto.Ids));
            Logger.DebugFormat("Provided EntityType ='{0}', UserName ='{1}'", commonDto.EntityType, commonDto.UserName);
            return commonDto;
        }
    }
}
