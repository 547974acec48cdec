/*
 * Wraps a single location identifier string; OwmsCoreDto holds one as its Spatial field.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class LocationDto : BaseDto
    {
        public string Identifier;
    }
}
