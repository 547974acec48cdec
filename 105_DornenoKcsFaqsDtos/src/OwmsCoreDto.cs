/*
 * Core metadata block: identifier, title, language, modification date, information type, authority
 * and creator, time period and spatial location. MetadataDto holds one in OwmsCore.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class OwmsCoreDto : BaseDto
    {
        public string Identifier;

        public string Title;

        public InformationTypeDto InformationType;

        public string Language;

        public AuthorityDto Authority;

        public AuthorityDto Creator;

        public DateTime? Modified;

        public PeriodDto Temporal;

        public LocationDto Spatial;
    }
}
