using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;

namespace Dorneno.Integrations.ExternalData.Dtos.Kcs
{
    // The persons and organizations the search answers with; Mono's WCF dispatcher does not hand the
    // contract's ServiceKnownType on to the reply's serializer.
    [System.Runtime.Serialization.KnownType(typeof(Dorneno.Kcs.Persons.Dtos.PersonDto))]
    [System.Runtime.Serialization.KnownType(typeof(Dorneno.Kcs.Organizations.Dtos.OrganizationDto))]
    public class SearchResultDto 
    {
        /// <summary>
        /// Holds the matching records, each typed as BaseDto, so one reply shape serves every
        /// entity type.
        /// </summary>
        public IList<Dorneno.Kcs.Core.Dtos.BaseDto> Result { get; set; }
    }
}
