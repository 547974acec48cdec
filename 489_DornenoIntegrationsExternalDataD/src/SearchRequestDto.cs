/*
 * Base search request with correlation, user, settings and entity type; KnownType lets data
 * contract serialization carry either derived request as this type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.ExternalData.Dtos.Kcs
{
    [KnownType(typeof(UniqueIdSearchDto))]
    [KnownType(typeof(StructuredSearchDto))]
    public class SearchRequestDto
    {
        public string CorrelationId { get; set; }
        public string UserName { get; set; }
        public IList<SettingDto> Settings { get; set; }
        public QueryableEntityType EntityType { get; set; }
    }
}
