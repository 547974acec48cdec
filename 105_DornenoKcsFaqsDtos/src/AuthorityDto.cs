/*
 * Describes an authority by identification string and name, plus a nested AuthorityTypeDto;
 * OwmsCoreDto and OwmsMantelDto reuse it for several roles.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class AuthorityDto : BaseDto
    {
        public AuthorityTypeDto AuthorityType;
        public string Identification;
        public string Name;
    }
}
