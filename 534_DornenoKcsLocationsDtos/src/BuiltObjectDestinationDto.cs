/*
 * A numeric code paired with its text, held by BuiltObjectDto.ArchitecturalDestinationDto.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class BuiltObjectDestinationDto : BaseDto
    {
        public int Code;

        public string Description;
    }
}
